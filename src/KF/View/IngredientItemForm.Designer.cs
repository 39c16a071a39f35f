namespace KF.View
{
	partial class IngredientItemForm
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
			this.txtLoss = new System.Windows.Forms.TextBox();
			this.lblLoss = new System.Windows.Forms.Label();
			this.txtQuantity = new System.Windows.Forms.TextBox();
			this.lblQuantity = new System.Windows.Forms.Label();
			this.txtPurchasePrice = new System.Windows.Forms.TextBox();
			this.lblPurchasePrice = new System.Windows.Forms.Label();
			this.cboIngredient = new System.Windows.Forms.ComboBox();
			this.lblIngredient = new System.Windows.Forms.Label();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
			this.btnCancel.Location = new System.Drawing.Point(288, 146);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(100, 25);
			this.btnCancel.TabIndex = 6;
			this.btnCancel.Text = "&Abbrechen";
			// 
			// btnOK
			// 
			this.btnOK.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
			this.btnOK.Location = new System.Drawing.Point(182, 146);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(100, 25);
			this.btnOK.TabIndex = 5;
			this.btnOK.Text = "&OK";
			this.btnOK.Click += new System.EventHandler(this.BtnOKClick);
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.txtLoss);
			this.groupBox1.Controls.Add(this.lblLoss);
			this.groupBox1.Controls.Add(this.txtQuantity);
			this.groupBox1.Controls.Add(this.lblQuantity);
			this.groupBox1.Controls.Add(this.txtPurchasePrice);
			this.groupBox1.Controls.Add(this.lblPurchasePrice);
			this.groupBox1.Controls.Add(this.cboIngredient);
			this.groupBox1.Controls.Add(this.lblIngredient);
			this.groupBox1.Location = new System.Drawing.Point(12, 12);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(376, 128);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			// 
			// txtLoss
			// 
			this.txtLoss.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
			this.txtLoss.Location = new System.Drawing.Point(133, 99);
			this.txtLoss.Name = "txtLoss";
			this.txtLoss.Size = new System.Drawing.Size(91, 22);
			this.txtLoss.TabIndex = 4;
			this.txtLoss.Leave += new System.EventHandler(this.TxtLossLeave);
			// 
			// lblLoss
			// 
			this.lblLoss.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
			this.lblLoss.Location = new System.Drawing.Point(10, 102);
			this.lblLoss.Name = "lblLoss";
			this.lblLoss.Size = new System.Drawing.Size(117, 16);
			this.lblLoss.TabIndex = 0;
			this.lblLoss.Text = "Verlust (%)";
			// 
			// txtQuantity
			// 
			this.txtQuantity.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
			this.txtQuantity.Location = new System.Drawing.Point(133, 73);
			this.txtQuantity.Name = "txtQuantity";
			this.txtQuantity.Size = new System.Drawing.Size(91, 22);
			this.txtQuantity.TabIndex = 3;
			this.txtQuantity.Leave += new System.EventHandler(this.TxtQuantityLeave);
			// 
			// lblQuantity
			// 
			this.lblQuantity.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
			this.lblQuantity.Location = new System.Drawing.Point(10, 76);
			this.lblQuantity.Name = "lblQuantity";
			this.lblQuantity.Size = new System.Drawing.Size(117, 16);
			this.lblQuantity.TabIndex = 0;
			this.lblQuantity.Text = "Einsatz";
			// 
			// txtPurchasePrice
			// 
			this.txtPurchasePrice.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
			this.txtPurchasePrice.Location = new System.Drawing.Point(133, 47);
			this.txtPurchasePrice.Name = "txtPurchasePrice";
			this.txtPurchasePrice.Size = new System.Drawing.Size(91, 22);
			this.txtPurchasePrice.TabIndex = 2;
			this.txtPurchasePrice.Leave += new System.EventHandler(this.TxtPurchasePriceLeave);
			// 
			// lblPurchasePrice
			// 
			this.lblPurchasePrice.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
			this.lblPurchasePrice.Location = new System.Drawing.Point(10, 50);
			this.lblPurchasePrice.Name = "lblPurchasePrice";
			this.lblPurchasePrice.Size = new System.Drawing.Size(117, 16);
			this.lblPurchasePrice.TabIndex = 0;
			this.lblPurchasePrice.Text = "EK-Preis";
			// 
			// cboIngredient
			// 
			this.cboIngredient.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboIngredient.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
			this.cboIngredient.FormattingEnabled = true;
			this.cboIngredient.Location = new System.Drawing.Point(133, 19);
			this.cboIngredient.Name = "cboIngredient";
			this.cboIngredient.Size = new System.Drawing.Size(235, 24);
			this.cboIngredient.TabIndex = 1;
			this.cboIngredient.SelectedIndexChanged += new System.EventHandler(this.CboIngredientSelectedIndexChanged);
			// 
			// lblIngredient
			// 
			this.lblIngredient.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
			this.lblIngredient.Location = new System.Drawing.Point(10, 22);
			this.lblIngredient.Name = "lblIngredient";
			this.lblIngredient.Size = new System.Drawing.Size(117, 16);
			this.lblIngredient.TabIndex = 0;
			this.lblIngredient.Text = "Zutat";
			// 
			// IngredientItemForm
			// 
			this.AcceptButton = this.btnOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(400, 183);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOK);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "IngredientItemForm";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "[INGREDIENT_ITEM_FORM_DIALOG_TEXT]";
			this.Load += new System.EventHandler(this.IngredientItemFormLoad);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.ResumeLayout(false);
		}
		private System.Windows.Forms.Label lblIngredient;
		private System.Windows.Forms.ComboBox cboIngredient;
		private System.Windows.Forms.Label lblPurchasePrice;
		private System.Windows.Forms.TextBox txtPurchasePrice;
		private System.Windows.Forms.Label lblQuantity;
		private System.Windows.Forms.TextBox txtQuantity;
		private System.Windows.Forms.Label lblLoss;
		private System.Windows.Forms.TextBox txtLoss;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;
	}
}
