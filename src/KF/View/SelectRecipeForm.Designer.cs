namespace KF.View
{
	partial class SelectRecipeForm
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
			this.clbRecipes = new System.Windows.Forms.CheckedListBox();
			this.SuspendLayout();
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
			this.btnCancel.Location = new System.Drawing.Point(288, 322);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(100, 25);
			this.btnCancel.TabIndex = 2;
			this.btnCancel.Text = "&Abbrechen";
			// 
			// btnOK
			// 
			this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOK.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
			this.btnOK.Location = new System.Drawing.Point(182, 322);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(100, 25);
			this.btnOK.TabIndex = 1;
			this.btnOK.Text = "&OK";
			// 
			// clbRecipes
			// 
			this.clbRecipes.CheckOnClick = true;
			this.clbRecipes.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
			this.clbRecipes.FormattingEnabled = true;
			this.clbRecipes.IntegralHeight = false;
			this.clbRecipes.Location = new System.Drawing.Point(12, 12);
			this.clbRecipes.Name = "clbRecipes";
			this.clbRecipes.Size = new System.Drawing.Size(376, 300);
			this.clbRecipes.TabIndex = 0;
			// 
			// SelectRecipeForm
			// 
			this.AcceptButton = this.btnOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(400, 359);
			this.Controls.Add(this.clbRecipes);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOK);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "SelectRecipeForm";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "[SELECT_RECIPE_FORM_DIALOG_TEXT]";
			this.Load += new System.EventHandler(this.SelectRecipeFormLoad);
			this.ResumeLayout(false);
		}
		private System.Windows.Forms.CheckedListBox clbRecipes;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;
	}
}
