namespace KF.View
{
	partial class EditCourseForm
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
			this.lblPercent = new System.Windows.Forms.Label();
			this.txtQuote = new System.Windows.Forms.TextBox();
			this.lblQuote = new System.Windows.Forms.Label();
			this.txtDescription = new System.Windows.Forms.TextBox();
			this.lblDescription = new System.Windows.Forms.Label();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
			this.btnCancel.Location = new System.Drawing.Point(310, 98);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(100, 25);
			this.btnCancel.TabIndex = 4;
			this.btnCancel.Text = "&Abbrechen";
			// 
			// btnOK
			// 
			this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOK.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
			this.btnOK.Location = new System.Drawing.Point(204, 98);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(100, 25);
			this.btnOK.TabIndex = 3;
			this.btnOK.Text = "&OK";
			this.btnOK.Click += new System.EventHandler(this.BtnOKClick);
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.lblPercent);
			this.groupBox1.Controls.Add(this.txtQuote);
			this.groupBox1.Controls.Add(this.lblQuote);
			this.groupBox1.Controls.Add(this.txtDescription);
			this.groupBox1.Controls.Add(this.lblDescription);
			this.groupBox1.Location = new System.Drawing.Point(12, 12);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(398, 80);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			// 
			// lblPercent
			// 
			this.lblPercent.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
			this.lblPercent.Location = new System.Drawing.Point(230, 50);
			this.lblPercent.Name = "lblPercent";
			this.lblPercent.Size = new System.Drawing.Size(20, 16);
			this.lblPercent.TabIndex = 0;
			this.lblPercent.Text = "%";
			// 
			// txtQuote
			// 
			this.txtQuote.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
			this.txtQuote.Location = new System.Drawing.Point(133, 47);
			this.txtQuote.Name = "txtQuote";
			this.txtQuote.Size = new System.Drawing.Size(91, 22);
			this.txtQuote.TabIndex = 2;
			this.txtQuote.Leave += new System.EventHandler(this.TxtQuoteLeave);
			// 
			// lblQuote
			// 
			this.lblQuote.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
			this.lblQuote.Location = new System.Drawing.Point(10, 50);
			this.lblQuote.Name = "lblQuote";
			this.lblQuote.Size = new System.Drawing.Size(117, 16);
			this.lblQuote.TabIndex = 0;
			this.lblQuote.Text = "Soll-WE-Quote";
			// 
			// txtDescription
			// 
			this.txtDescription.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
			this.txtDescription.Location = new System.Drawing.Point(133, 19);
			this.txtDescription.Name = "txtDescription";
			this.txtDescription.Size = new System.Drawing.Size(255, 22);
			this.txtDescription.TabIndex = 1;
			// 
			// lblDescription
			// 
			this.lblDescription.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
			this.lblDescription.Location = new System.Drawing.Point(10, 22);
			this.lblDescription.Name = "lblDescription";
			this.lblDescription.Size = new System.Drawing.Size(117, 16);
			this.lblDescription.TabIndex = 0;
			this.lblDescription.Text = "Bezeichnung";
			// 
			// EditCourseForm
			// 
			this.AcceptButton = this.btnOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(422, 135);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOK);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "EditCourseForm";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "[EDIT_COURSE_FORM_DIALOG_TEXT]";
			this.Load += new System.EventHandler(this.EditCourseFormLoad);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.ResumeLayout(false);
		}
		private System.Windows.Forms.Label lblDescription;
		private System.Windows.Forms.TextBox txtDescription;
		private System.Windows.Forms.Label lblQuote;
		private System.Windows.Forms.TextBox txtQuote;
		private System.Windows.Forms.Label lblPercent;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;
	}
}
