namespace KF.View
{
	partial class LicenseForm
	{
		/// <summary>
		/// Designer variable used to keep track of non-visual components.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		
		/// <summary>
		/// Disposes resources used by the form.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		
		/// <summary>
		/// This method is required for Windows Forms designer support.
		/// </summary>
		private void InitializeComponent()
		{
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnOK = new System.Windows.Forms.Button();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.txtLicenseKey = new System.Windows.Forms.TextBox();
			this.lblLicenseKey = new System.Windows.Forms.Label();
			this.txtLicenseName = new System.Windows.Forms.TextBox();
			this.lblLicenseName = new System.Windows.Forms.Label();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
			this.btnCancel.Location = new System.Drawing.Point(414, 98);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(100, 25);
			this.btnCancel.TabIndex = 4;
			this.btnCancel.Text = "&Abbrechen";
			// 
			// btnOK
			// 
			this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOK.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
			this.btnOK.Location = new System.Drawing.Point(308, 98);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(100, 25);
			this.btnOK.TabIndex = 3;
			this.btnOK.Text = "&OK";
			this.btnOK.Click += new System.EventHandler(this.BtnOKClick);
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.txtLicenseKey);
			this.groupBox1.Controls.Add(this.lblLicenseKey);
			this.groupBox1.Controls.Add(this.txtLicenseName);
			this.groupBox1.Controls.Add(this.lblLicenseName);
			this.groupBox1.Location = new System.Drawing.Point(12, 12);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(502, 80);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Lizenz";
			// 
			// txtLicenseKey
			// 
			this.txtLicenseKey.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
			this.txtLicenseKey.Location = new System.Drawing.Point(133, 47);
			this.txtLicenseKey.Name = "txtLicenseKey";
			this.txtLicenseKey.Size = new System.Drawing.Size(363, 22);
			this.txtLicenseKey.TabIndex = 2;
			// 
			// lblLicenseKey
			// 
			this.lblLicenseKey.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
			this.lblLicenseKey.Location = new System.Drawing.Point(10, 50);
			this.lblLicenseKey.Name = "lblLicenseKey";
			this.lblLicenseKey.Size = new System.Drawing.Size(117, 16);
			this.lblLicenseKey.TabIndex = 0;
			this.lblLicenseKey.Text = "Lizenzschlüssel";
			// 
			// txtLicenseName
			// 
			this.txtLicenseName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
			this.txtLicenseName.Location = new System.Drawing.Point(133, 19);
			this.txtLicenseName.Name = "txtLicenseName";
			this.txtLicenseName.Size = new System.Drawing.Size(363, 22);
			this.txtLicenseName.TabIndex = 1;
			// 
			// lblLicenseName
			// 
			this.lblLicenseName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
			this.lblLicenseName.Location = new System.Drawing.Point(10, 22);
			this.lblLicenseName.Name = "lblLicenseName";
			this.lblLicenseName.Size = new System.Drawing.Size(117, 16);
			this.lblLicenseName.TabIndex = 0;
			this.lblLicenseName.Text = "Lizenzname";
			// 
			// LicenseForm
			// 
			this.AcceptButton = this.btnOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(526, 135);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOK);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "LicenseForm";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "[APPLICATION_NAME]";
			this.Load += new System.EventHandler(this.LicenseFormLoad);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.ResumeLayout(false);
		}
		private System.Windows.Forms.Label lblLicenseName;
		private System.Windows.Forms.TextBox txtLicenseName;
		private System.Windows.Forms.Label lblLicenseKey;
		private System.Windows.Forms.TextBox txtLicenseKey;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;
	}
}
