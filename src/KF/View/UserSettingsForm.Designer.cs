namespace KF.View
{
	partial class UserSettingsForm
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
			this.chkCheckForUpdates = new System.Windows.Forms.CheckBox();
			this.txtPersonnelCosts = new System.Windows.Forms.TextBox();
			this.lblPersonnelCosts = new System.Windows.Forms.Label();
			this.txtVAT2 = new System.Windows.Forms.TextBox();
			this.lblVAT2 = new System.Windows.Forms.Label();
			this.txtVAT1 = new System.Windows.Forms.TextBox();
			this.lblVAT1 = new System.Windows.Forms.Label();
			this.txtDatabasePath = new System.Windows.Forms.TextBox();
			this.lblDatabasePath = new System.Windows.Forms.Label();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
			this.btnCancel.Location = new System.Drawing.Point(414, 178);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(100, 25);
			this.btnCancel.TabIndex = 7;
			this.btnCancel.Text = "&Abbrechen";
			// 
			// btnOK
			// 
			this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOK.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
			this.btnOK.Location = new System.Drawing.Point(308, 178);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(100, 25);
			this.btnOK.TabIndex = 6;
			this.btnOK.Text = "&OK";
			this.btnOK.Click += new System.EventHandler(this.BtnOKClick);
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.chkCheckForUpdates);
			this.groupBox1.Controls.Add(this.txtPersonnelCosts);
			this.groupBox1.Controls.Add(this.lblPersonnelCosts);
			this.groupBox1.Controls.Add(this.txtVAT2);
			this.groupBox1.Controls.Add(this.lblVAT2);
			this.groupBox1.Controls.Add(this.txtVAT1);
			this.groupBox1.Controls.Add(this.lblVAT1);
			this.groupBox1.Controls.Add(this.txtDatabasePath);
			this.groupBox1.Controls.Add(this.lblDatabasePath);
			this.groupBox1.Location = new System.Drawing.Point(12, 12);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(502, 160);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			// 
			// chkCheckForUpdates
			// 
			this.chkCheckForUpdates.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
			this.chkCheckForUpdates.Location = new System.Drawing.Point(133, 131);
			this.chkCheckForUpdates.Name = "chkCheckForUpdates";
			this.chkCheckForUpdates.Size = new System.Drawing.Size(363, 20);
			this.chkCheckForUpdates.TabIndex = 5;
			this.chkCheckForUpdates.Text = "Beim Start nach Updates suchen";
			this.chkCheckForUpdates.UseVisualStyleBackColor = true;
			// 
			// txtPersonnelCosts
			// 
			this.txtPersonnelCosts.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
			this.txtPersonnelCosts.Location = new System.Drawing.Point(133, 103);
			this.txtPersonnelCosts.Name = "txtPersonnelCosts";
			this.txtPersonnelCosts.Size = new System.Drawing.Size(91, 22);
			this.txtPersonnelCosts.TabIndex = 4;
			this.txtPersonnelCosts.Leave += new System.EventHandler(this.TxtPersonnelCostsLeave);
			// 
			// lblPersonnelCosts
			// 
			this.lblPersonnelCosts.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
			this.lblPersonnelCosts.Location = new System.Drawing.Point(10, 106);
			this.lblPersonnelCosts.Name = "lblPersonnelCosts";
			this.lblPersonnelCosts.Size = new System.Drawing.Size(117, 16);
			this.lblPersonnelCosts.TabIndex = 0;
			this.lblPersonnelCosts.Text = "Personalkosten/h";
			// 
			// txtVAT2
			// 
			this.txtVAT2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
			this.txtVAT2.Location = new System.Drawing.Point(133, 75);
			this.txtVAT2.Name = "txtVAT2";
			this.txtVAT2.Size = new System.Drawing.Size(91, 22);
			this.txtVAT2.TabIndex = 3;
			this.txtVAT2.Leave += new System.EventHandler(this.TxtVATLeave);
			// 
			// lblVAT2
			// 
			this.lblVAT2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
			this.lblVAT2.Location = new System.Drawing.Point(10, 78);
			this.lblVAT2.Name = "lblVAT2";
			this.lblVAT2.Size = new System.Drawing.Size(117, 16);
			this.lblVAT2.TabIndex = 0;
			this.lblVAT2.Text = "MwSt. 2 (%)";
			// 
			// txtVAT1
			// 
			this.txtVAT1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
			this.txtVAT1.Location = new System.Drawing.Point(133, 47);
			this.txtVAT1.Name = "txtVAT1";
			this.txtVAT1.Size = new System.Drawing.Size(91, 22);
			this.txtVAT1.TabIndex = 2;
			this.txtVAT1.Leave += new System.EventHandler(this.TxtVATLeave);
			// 
			// lblVAT1
			// 
			this.lblVAT1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
			this.lblVAT1.Location = new System.Drawing.Point(10, 50);
			this.lblVAT1.Name = "lblVAT1";
			this.lblVAT1.Size = new System.Drawing.Size(117, 16);
			this.lblVAT1.TabIndex = 0;
			this.lblVAT1.Text = "MwSt. 1 (%)";
			// 
			// txtDatabasePath
			// 
			this.txtDatabasePath.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
			this.txtDatabasePath.Location = new System.Drawing.Point(133, 19);
			this.txtDatabasePath.Name = "txtDatabasePath";
			this.txtDatabasePath.Size = new System.Drawing.Size(363, 22);
			this.txtDatabasePath.TabIndex = 1;
			// 
			// lblDatabasePath
			// 
			this.lblDatabasePath.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
			this.lblDatabasePath.Location = new System.Drawing.Point(10, 22);
			this.lblDatabasePath.Name = "lblDatabasePath";
			this.lblDatabasePath.Size = new System.Drawing.Size(117, 16);
			this.lblDatabasePath.TabIndex = 0;
			this.lblDatabasePath.Text = "Datenbank";
			// 
			// UserSettingsForm
			// 
			this.AcceptButton = this.btnOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(526, 215);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOK);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "UserSettingsForm";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "[USER_SETTINGS_FORM_DIALOG_TEXT]";
			this.Load += new System.EventHandler(this.UserSettingsFormLoad);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.ResumeLayout(false);
		}
		private System.Windows.Forms.Label lblDatabasePath;
		private System.Windows.Forms.TextBox txtDatabasePath;
		private System.Windows.Forms.Label lblVAT1;
		private System.Windows.Forms.TextBox txtVAT1;
		private System.Windows.Forms.Label lblVAT2;
		private System.Windows.Forms.TextBox txtVAT2;
		private System.Windows.Forms.Label lblPersonnelCosts;
		private System.Windows.Forms.TextBox txtPersonnelCosts;
		private System.Windows.Forms.CheckBox chkCheckForUpdates;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;
	}
}
