namespace KF.View
{
	partial class InventoryForm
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
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnSave = new System.Windows.Forms.Button();
			this.btnPrint = new System.Windows.Forms.Button();
			this.dgvIngredients = new System.Windows.Forms.DataGridView();
			this.dgvColumnDescription = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dgvColumnUnit = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dgvColumnPurchaseUnit = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dgvColumnPurchasePricePerUnit = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dgvColumnPurchasePrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dgvColumnQuantity = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dgvColumnWorth = new System.Windows.Forms.DataGridViewTextBoxColumn();
			((System.ComponentModel.ISupportInitialize)(this.dgvIngredients)).BeginInit();
			this.SuspendLayout();
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
			this.btnCancel.Location = new System.Drawing.Point(680, 482);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(100, 25);
			this.btnCancel.TabIndex = 3;
			this.btnCancel.Text = "&Schließen";
			this.btnCancel.Click += new System.EventHandler(this.BtnCancelClick);
			// 
			// btnSave
			// 
			this.btnSave.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
			this.btnSave.Location = new System.Drawing.Point(12, 482);
			this.btnSave.Name = "btnSave";
			this.btnSave.Size = new System.Drawing.Size(100, 25);
			this.btnSave.TabIndex = 1;
			this.btnSave.Text = "&Speichern";
			this.btnSave.Click += new System.EventHandler(this.BtnSaveClick);
			// 
			// btnPrint
			// 
			this.btnPrint.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
			this.btnPrint.Location = new System.Drawing.Point(118, 482);
			this.btnPrint.Name = "btnPrint";
			this.btnPrint.Size = new System.Drawing.Size(100, 25);
			this.btnPrint.TabIndex = 2;
			this.btnPrint.Text = "&Drucken";
			this.btnPrint.Click += new System.EventHandler(this.BtnPrintClick);
			// 
			// dgvIngredients
			// 
			this.dgvIngredients.AllowUserToAddRows = false;
			this.dgvIngredients.AllowUserToDeleteRows = false;
			this.dgvIngredients.AllowUserToResizeRows = false;
			dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
			this.dgvIngredients.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
			this.dgvIngredients.AutoGenerateColumns = false;
			this.dgvIngredients.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dgvIngredients.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
									this.dgvColumnDescription,
									this.dgvColumnUnit,
									this.dgvColumnPurchaseUnit,
									this.dgvColumnPurchasePricePerUnit,
									this.dgvColumnPurchasePrice,
									this.dgvColumnQuantity,
									this.dgvColumnWorth});
			this.dgvIngredients.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
			this.dgvIngredients.Location = new System.Drawing.Point(12, 12);
			this.dgvIngredients.MultiSelect = false;
			this.dgvIngredients.Name = "dgvIngredients";
			this.dgvIngredients.RowHeadersVisible = false;
			this.dgvIngredients.Size = new System.Drawing.Size(768, 462);
			this.dgvIngredients.TabIndex = 0;
			this.dgvIngredients.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.DgvIngredientsCellEndEdit);
			this.dgvIngredients.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.DgvIngredientsDataError);
			// 
			// dgvColumnDescription
			// 
			this.dgvColumnDescription.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.dgvColumnDescription.DataPropertyName = "Description";
			this.dgvColumnDescription.HeaderText = "Zutat";
			this.dgvColumnDescription.Name = "dgvColumnDescription";
			this.dgvColumnDescription.ReadOnly = true;
			// 
			// dgvColumnUnit
			// 
			this.dgvColumnUnit.DataPropertyName = "Unit";
			this.dgvColumnUnit.HeaderText = "Gebinde";
			this.dgvColumnUnit.Name = "dgvColumnUnit";
			this.dgvColumnUnit.ReadOnly = true;
			this.dgvColumnUnit.Width = 71;
			// 
			// dgvColumnPurchaseUnit
			// 
			this.dgvColumnPurchaseUnit.DataPropertyName = "PurchaseUnit";
			dataGridViewCellStyle2.Format = "n3";
			this.dgvColumnPurchaseUnit.DefaultCellStyle = dataGridViewCellStyle2;
			this.dgvColumnPurchaseUnit.HeaderText = "EK-Gebinde";
			this.dgvColumnPurchaseUnit.Name = "dgvColumnPurchaseUnit";
			this.dgvColumnPurchaseUnit.ReadOnly = true;
			this.dgvColumnPurchaseUnit.Width = 81;
			// 
			// dgvColumnPurchasePricePerUnit
			// 
			this.dgvColumnPurchasePricePerUnit.DataPropertyName = "PurchasePricePerUnit";
			dataGridViewCellStyle3.Format = "c2";
			this.dgvColumnPurchasePricePerUnit.DefaultCellStyle = dataGridViewCellStyle3;
			this.dgvColumnPurchasePricePerUnit.HeaderText = "EK-Preis Gebinde";
			this.dgvColumnPurchasePricePerUnit.Name = "dgvColumnPurchasePricePerUnit";
			this.dgvColumnPurchasePricePerUnit.ReadOnly = true;
			this.dgvColumnPurchasePricePerUnit.Width = 101;
			// 
			// dgvColumnPurchasePrice
			// 
			this.dgvColumnPurchasePrice.DataPropertyName = "PurchasePrice";
			dataGridViewCellStyle4.Format = "c2";
			this.dgvColumnPurchasePrice.DefaultCellStyle = dataGridViewCellStyle4;
			this.dgvColumnPurchasePrice.HeaderText = "EK-Preis";
			this.dgvColumnPurchasePrice.Name = "dgvColumnPurchasePrice";
			this.dgvColumnPurchasePrice.ReadOnly = true;
			this.dgvColumnPurchasePrice.Width = 81;
			// 
			// dgvColumnQuantity
			// 
			this.dgvColumnQuantity.DataPropertyName = "Quantity";
			dataGridViewCellStyle5.Format = "n3";
			dataGridViewCellStyle5.BackColor = System.Drawing.Color.LightYellow;
			this.dgvColumnQuantity.DefaultCellStyle = dataGridViewCellStyle5;
			this.dgvColumnQuantity.HeaderText = "Menge";
			this.dgvColumnQuantity.Name = "dgvColumnQuantity";
			this.dgvColumnQuantity.ReadOnly = false;
			this.dgvColumnQuantity.Width = 81;
			// 
			// dgvColumnWorth
			// 
			this.dgvColumnWorth.DataPropertyName = "Worth";
			dataGridViewCellStyle6.Format = "c2";
			this.dgvColumnWorth.DefaultCellStyle = dataGridViewCellStyle6;
			this.dgvColumnWorth.HeaderText = "Wert";
			this.dgvColumnWorth.Name = "dgvColumnWorth";
			this.dgvColumnWorth.ReadOnly = true;
			this.dgvColumnWorth.Width = 91;
			// 
			// InventoryForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(792, 519);
			this.Controls.Add(this.dgvIngredients);
			this.Controls.Add(this.btnPrint);
			this.Controls.Add(this.btnSave);
			this.Controls.Add(this.btnCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "InventoryForm";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "[INVENTORY_FORM_DIALOG_TEXT]";
			this.Load += new System.EventHandler(this.InventoryFormLoad);
			((System.ComponentModel.ISupportInitialize)(this.dgvIngredients)).EndInit();
			this.ResumeLayout(false);
		}
		private System.Windows.Forms.DataGridViewTextBoxColumn dgvColumnWorth;
		private System.Windows.Forms.DataGridViewTextBoxColumn dgvColumnQuantity;
		private System.Windows.Forms.DataGridViewTextBoxColumn dgvColumnPurchasePrice;
		private System.Windows.Forms.DataGridViewTextBoxColumn dgvColumnPurchasePricePerUnit;
		private System.Windows.Forms.DataGridViewTextBoxColumn dgvColumnPurchaseUnit;
		private System.Windows.Forms.DataGridViewTextBoxColumn dgvColumnUnit;
		private System.Windows.Forms.DataGridViewTextBoxColumn dgvColumnDescription;
		private System.Windows.Forms.DataGridView dgvIngredients;
		private System.Windows.Forms.Button btnPrint;
		private System.Windows.Forms.Button btnSave;
		private System.Windows.Forms.Button btnCancel;
	}
}
