namespace KF.View
{
	partial class IngredientForm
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
			this.btnOK = new System.Windows.Forms.Button();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.label26 = new System.Windows.Forms.Label();
			this.lblTotalPurchasePrice = new System.Windows.Forms.Label();
			this.btnEditIngredientItem = new System.Windows.Forms.Button();
			this.dgvIngredientItems = new System.Windows.Forms.DataGridView();
			this.dgvColumnID = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dgvColumnParentIngredientID = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dgvColumnIngredientID = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dgvColumnDescription = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dgvColumnUnit = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dgvColumnPurchasePrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dgvColumnQuantity = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dgvColumnLoss = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dgvColumnTotalQuantity = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dgvColumnTotalPurchasePrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.btnDeleteIngredientItem = new System.Windows.Forms.Button();
			this.btnAddIngredientItem = new System.Windows.Forms.Button();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.txtModifiedDate = new System.Windows.Forms.TextBox();
			this.lblModifiedDate = new System.Windows.Forms.Label();
			this.txtPurchasePrice = new System.Windows.Forms.TextBox();
			this.lblPurchasePrice = new System.Windows.Forms.Label();
			this.txtPurchasePricePerUnit = new System.Windows.Forms.TextBox();
			this.lblPurchasePricePerUnit = new System.Windows.Forms.Label();
			this.txtPurchaseUnit = new System.Windows.Forms.TextBox();
			this.lblPurchaseUnit = new System.Windows.Forms.Label();
			this.cboUnit = new System.Windows.Forms.ComboBox();
			this.txtDescription = new System.Windows.Forms.TextBox();
			this.lblUnit = new System.Windows.Forms.Label();
			this.lblDescription = new System.Windows.Forms.Label();
			this.groupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgvIngredientItems)).BeginInit();
			this.groupBox2.SuspendLayout();
			this.SuspendLayout();
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
			this.btnCancel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.btnCancel.Location = new System.Drawing.Point(576, 422);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(100, 25);
			this.btnCancel.TabIndex = 11;
			this.btnCancel.Text = "&Abbrechen";
			// 
			// btnOK
			// 
			this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOK.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
			this.btnOK.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.btnOK.Location = new System.Drawing.Point(470, 422);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(100, 25);
			this.btnOK.TabIndex = 12;
			this.btnOK.Text = "&OK";
			this.btnOK.Click += new System.EventHandler(this.BtnOKClick);
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.label26);
			this.groupBox1.Controls.Add(this.lblTotalPurchasePrice);
			this.groupBox1.Controls.Add(this.btnEditIngredientItem);
			this.groupBox1.Controls.Add(this.dgvIngredientItems);
			this.groupBox1.Controls.Add(this.btnDeleteIngredientItem);
			this.groupBox1.Controls.Add(this.btnAddIngredientItem);
			this.groupBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
			this.groupBox1.Location = new System.Drawing.Point(12, 203);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(664, 213);
			this.groupBox1.TabIndex = 10;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Zutaten-Bestandteile";
			// 
			// label26
			// 
			this.label26.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.label26.Location = new System.Drawing.Point(443, 178);
			this.label26.Name = "label26";
			this.label26.Size = new System.Drawing.Size(87, 23);
			this.label26.TabIndex = 0;
			this.label26.Text = "EKP-Summe:";
			// 
			// lblTotalPurchasePrice
			// 
			this.lblTotalPurchasePrice.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.lblTotalPurchasePrice.Location = new System.Drawing.Point(536, 178);
			this.lblTotalPurchasePrice.Name = "lblTotalPurchasePrice";
			this.lblTotalPurchasePrice.Size = new System.Drawing.Size(118, 23);
			this.lblTotalPurchasePrice.TabIndex = 0;
			this.lblTotalPurchasePrice.Text = "lblTotalPurchasePrice";
			// 
			// btnEditIngredientItem
			// 
			this.btnEditIngredientItem.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.btnEditIngredientItem.Location = new System.Drawing.Point(114, 174);
			this.btnEditIngredientItem.Name = "btnEditIngredientItem";
			this.btnEditIngredientItem.Size = new System.Drawing.Size(100, 25);
			this.btnEditIngredientItem.TabIndex = 9;
			this.btnEditIngredientItem.Text = "&Bearbeiten";
			this.btnEditIngredientItem.UseVisualStyleBackColor = true;
			this.btnEditIngredientItem.Click += new System.EventHandler(this.BtnEditIngredientItemClick);
			// 
			// dgvIngredientItems
			// 
			this.dgvIngredientItems.AllowUserToAddRows = false;
			this.dgvIngredientItems.AllowUserToDeleteRows = false;
			this.dgvIngredientItems.AllowUserToResizeRows = false;
			dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
			this.dgvIngredientItems.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
			this.dgvIngredientItems.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.dgvIngredientItems.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dgvIngredientItems.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
									this.dgvColumnID,
									this.dgvColumnParentIngredientID,
									this.dgvColumnIngredientID,
									this.dgvColumnDescription,
									this.dgvColumnUnit,
									this.dgvColumnPurchasePrice,
									this.dgvColumnQuantity,
									this.dgvColumnLoss,
									this.dgvColumnTotalQuantity,
									this.dgvColumnTotalPurchasePrice});
			this.dgvIngredientItems.Location = new System.Drawing.Point(8, 23);
			this.dgvIngredientItems.MultiSelect = false;
			this.dgvIngredientItems.Name = "dgvIngredientItems";
			this.dgvIngredientItems.ReadOnly = true;
			this.dgvIngredientItems.RowHeadersVisible = false;
			this.dgvIngredientItems.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.dgvIngredientItems.Size = new System.Drawing.Size(646, 145);
			this.dgvIngredientItems.TabIndex = 7;
			this.dgvIngredientItems.DoubleClick += new System.EventHandler(this.DgvIngredientItemsDoubleClick);
			// 
			// dgvColumnID
			// 
			this.dgvColumnID.HeaderText = "ID";
			this.dgvColumnID.Name = "dgvColumnID";
			this.dgvColumnID.ReadOnly = true;
			this.dgvColumnID.Visible = false;
			// 
			// dgvColumnParentIngredientID
			// 
			this.dgvColumnParentIngredientID.HeaderText = "ParentIngredientID";
			this.dgvColumnParentIngredientID.Name = "dgvColumnParentIngredientID";
			this.dgvColumnParentIngredientID.ReadOnly = true;
			this.dgvColumnParentIngredientID.Visible = false;
			// 
			// dgvColumnIngredientID
			// 
			this.dgvColumnIngredientID.HeaderText = "IngredientID";
			this.dgvColumnIngredientID.Name = "dgvColumnIngredientID";
			this.dgvColumnIngredientID.ReadOnly = true;
			this.dgvColumnIngredientID.Visible = false;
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
			// dgvColumnPurchasePrice
			// 
			this.dgvColumnPurchasePrice.DataPropertyName = "PurchasePrice";
			dataGridViewCellStyle2.Format = "c2";
			this.dgvColumnPurchasePrice.DefaultCellStyle = dataGridViewCellStyle2;
			this.dgvColumnPurchasePrice.HeaderText = "EK-Preis";
			this.dgvColumnPurchasePrice.Name = "dgvColumnPurchasePrice";
			this.dgvColumnPurchasePrice.ReadOnly = true;
			this.dgvColumnPurchasePrice.Width = 61;
			// 
			// dgvColumnQuantity
			// 
			this.dgvColumnQuantity.DataPropertyName = "Quantity";
			dataGridViewCellStyle3.Format = "n3";
			this.dgvColumnQuantity.DefaultCellStyle = dataGridViewCellStyle3;
			this.dgvColumnQuantity.HeaderText = "Einsatz";
			this.dgvColumnQuantity.Name = "dgvColumnQuantity";
			this.dgvColumnQuantity.ReadOnly = true;
			this.dgvColumnQuantity.Width = 61;
			// 
			// dgvColumnLoss
			// 
			this.dgvColumnLoss.DataPropertyName = "Loss";
			dataGridViewCellStyle4.Format = "#0";
			this.dgvColumnLoss.DefaultCellStyle = dataGridViewCellStyle4;
			this.dgvColumnLoss.HeaderText = "Verlust";
			this.dgvColumnLoss.Name = "dgvColumnLoss";
			this.dgvColumnLoss.ReadOnly = true;
			this.dgvColumnLoss.Width = 51;
			// 
			// dgvColumnTotalQuantity
			// 
			this.dgvColumnTotalQuantity.DataPropertyName = "TotalQuantity";
			dataGridViewCellStyle5.Format = "n3";
			this.dgvColumnTotalQuantity.DefaultCellStyle = dataGridViewCellStyle5;
			this.dgvColumnTotalQuantity.HeaderText = "Gesamtmenge";
			this.dgvColumnTotalQuantity.Name = "dgvColumnTotalQuantity";
			this.dgvColumnTotalQuantity.ReadOnly = true;
			this.dgvColumnTotalQuantity.Width = 101;
			// 
			// dgvColumnTotalPurchasePrice
			// 
			this.dgvColumnTotalPurchasePrice.DataPropertyName = "TotalPurchasePrice";
			dataGridViewCellStyle6.Format = "c2";
			this.dgvColumnTotalPurchasePrice.DefaultCellStyle = dataGridViewCellStyle6;
			this.dgvColumnTotalPurchasePrice.HeaderText = "Gesamtsumme";
			this.dgvColumnTotalPurchasePrice.Name = "dgvColumnTotalPurchasePrice";
			this.dgvColumnTotalPurchasePrice.ReadOnly = true;
			this.dgvColumnTotalPurchasePrice.Width = 101;
			// 
			// btnDeleteIngredientItem
			// 
			this.btnDeleteIngredientItem.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.btnDeleteIngredientItem.Location = new System.Drawing.Point(220, 174);
			this.btnDeleteIngredientItem.Name = "btnDeleteIngredientItem";
			this.btnDeleteIngredientItem.Size = new System.Drawing.Size(100, 25);
			this.btnDeleteIngredientItem.TabIndex = 10;
			this.btnDeleteIngredientItem.Text = "&Löschen";
			this.btnDeleteIngredientItem.UseVisualStyleBackColor = true;
			this.btnDeleteIngredientItem.Click += new System.EventHandler(this.BtnDeleteIngredientItemClick);
			// 
			// btnAddIngredientItem
			// 
			this.btnAddIngredientItem.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnAddIngredientItem.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.btnAddIngredientItem.Location = new System.Drawing.Point(8, 174);
			this.btnAddIngredientItem.Name = "btnAddIngredientItem";
			this.btnAddIngredientItem.Size = new System.Drawing.Size(100, 25);
			this.btnAddIngredientItem.TabIndex = 8;
			this.btnAddIngredientItem.Text = "&Neu";
			this.btnAddIngredientItem.UseVisualStyleBackColor = true;
			this.btnAddIngredientItem.Click += new System.EventHandler(this.BtnAddIngredientItemClick);
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.txtModifiedDate);
			this.groupBox2.Controls.Add(this.lblModifiedDate);
			this.groupBox2.Controls.Add(this.txtPurchasePrice);
			this.groupBox2.Controls.Add(this.lblPurchasePrice);
			this.groupBox2.Controls.Add(this.txtPurchasePricePerUnit);
			this.groupBox2.Controls.Add(this.lblPurchasePricePerUnit);
			this.groupBox2.Controls.Add(this.txtPurchaseUnit);
			this.groupBox2.Controls.Add(this.lblPurchaseUnit);
			this.groupBox2.Controls.Add(this.cboUnit);
			this.groupBox2.Controls.Add(this.txtDescription);
			this.groupBox2.Controls.Add(this.lblUnit);
			this.groupBox2.Controls.Add(this.lblDescription);
			this.groupBox2.Location = new System.Drawing.Point(12, 12);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(664, 185);
			this.groupBox2.TabIndex = 114;
			this.groupBox2.TabStop = false;
			// 
			// txtModifiedDate
			// 
			this.txtModifiedDate.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.txtModifiedDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
			this.txtModifiedDate.Location = new System.Drawing.Point(137, 158);
			this.txtModifiedDate.Name = "txtModifiedDate";
			this.txtModifiedDate.ReadOnly = true;
			this.txtModifiedDate.Size = new System.Drawing.Size(87, 15);
			this.txtModifiedDate.TabIndex = 6;
			this.txtModifiedDate.TabStop = false;
			// 
			// lblModifiedDate
			// 
			this.lblModifiedDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
			this.lblModifiedDate.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.lblModifiedDate.Location = new System.Drawing.Point(10, 158);
			this.lblModifiedDate.Name = "lblModifiedDate";
			this.lblModifiedDate.Size = new System.Drawing.Size(117, 16);
			this.lblModifiedDate.TabIndex = 0;
			this.lblModifiedDate.Text = "Datum";
			// 
			// txtPurchasePrice
			// 
			this.txtPurchasePrice.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.txtPurchasePrice.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtPurchasePrice.Location = new System.Drawing.Point(137, 133);
			this.txtPurchasePrice.Name = "txtPurchasePrice";
			this.txtPurchasePrice.ReadOnly = true;
			this.txtPurchasePrice.Size = new System.Drawing.Size(87, 15);
			this.txtPurchasePrice.TabIndex = 5;
			this.txtPurchasePrice.TabStop = false;
			// 
			// lblPurchasePrice
			// 
			this.lblPurchasePrice.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblPurchasePrice.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.lblPurchasePrice.Location = new System.Drawing.Point(10, 133);
			this.lblPurchasePrice.Name = "lblPurchasePrice";
			this.lblPurchasePrice.Size = new System.Drawing.Size(117, 16);
			this.lblPurchasePrice.TabIndex = 0;
			this.lblPurchasePrice.Text = "EK-Preis";
			// 
			// txtPurchasePricePerUnit
			// 
			this.txtPurchasePricePerUnit.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
			this.txtPurchasePricePerUnit.Location = new System.Drawing.Point(133, 105);
			this.txtPurchasePricePerUnit.Name = "txtPurchasePricePerUnit";
			this.txtPurchasePricePerUnit.Size = new System.Drawing.Size(91, 22);
			this.txtPurchasePricePerUnit.TabIndex = 4;
			this.txtPurchasePricePerUnit.Leave += new System.EventHandler(this.TxtPurchasePricePerUnitLeave);
			// 
			// lblPurchasePricePerUnit
			// 
			this.lblPurchasePricePerUnit.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
			this.lblPurchasePricePerUnit.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.lblPurchasePricePerUnit.Location = new System.Drawing.Point(10, 108);
			this.lblPurchasePricePerUnit.Name = "lblPurchasePricePerUnit";
			this.lblPurchasePricePerUnit.Size = new System.Drawing.Size(117, 16);
			this.lblPurchasePricePerUnit.TabIndex = 0;
			this.lblPurchasePricePerUnit.Text = "EK-Preis Gebinde";
			// 
			// txtPurchaseUnit
			// 
			this.txtPurchaseUnit.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
			this.txtPurchaseUnit.Location = new System.Drawing.Point(133, 77);
			this.txtPurchaseUnit.Name = "txtPurchaseUnit";
			this.txtPurchaseUnit.Size = new System.Drawing.Size(91, 22);
			this.txtPurchaseUnit.TabIndex = 3;
			this.txtPurchaseUnit.Leave += new System.EventHandler(this.TxtPurchaseUnitLeave);
			// 
			// lblPurchaseUnit
			// 
			this.lblPurchaseUnit.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
			this.lblPurchaseUnit.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.lblPurchaseUnit.Location = new System.Drawing.Point(10, 80);
			this.lblPurchaseUnit.Name = "lblPurchaseUnit";
			this.lblPurchaseUnit.Size = new System.Drawing.Size(117, 16);
			this.lblPurchaseUnit.TabIndex = 0;
			this.lblPurchaseUnit.Text = "EK-Gebinde";
			// 
			// cboUnit
			// 
			this.cboUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboUnit.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
			this.cboUnit.FormattingEnabled = true;
			this.cboUnit.Location = new System.Drawing.Point(133, 47);
			this.cboUnit.Name = "cboUnit";
			this.cboUnit.Size = new System.Drawing.Size(91, 24);
			this.cboUnit.TabIndex = 2;
			// 
			// txtDescription
			// 
			this.txtDescription.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
			this.txtDescription.Location = new System.Drawing.Point(133, 19);
			this.txtDescription.Name = "txtDescription";
			this.txtDescription.Size = new System.Drawing.Size(525, 22);
			this.txtDescription.TabIndex = 1;
			// 
			// lblUnit
			// 
			this.lblUnit.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
			this.lblUnit.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.lblUnit.Location = new System.Drawing.Point(10, 50);
			this.lblUnit.Name = "lblUnit";
			this.lblUnit.Size = new System.Drawing.Size(117, 16);
			this.lblUnit.TabIndex = 0;
			this.lblUnit.Text = "Gebinde";
			// 
			// lblDescription
			// 
			this.lblDescription.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
			this.lblDescription.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.lblDescription.Location = new System.Drawing.Point(10, 22);
			this.lblDescription.Name = "lblDescription";
			this.lblDescription.Size = new System.Drawing.Size(117, 16);
			this.lblDescription.TabIndex = 0;
			this.lblDescription.Text = "Bezeichnung";
			// 
			// IngredientForm
			// 
			this.AcceptButton = this.btnOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(687, 458);
			this.Controls.Add(this.groupBox2);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOK);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "IngredientForm";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "[INGREDIENT_FORM_DIALOG_TEXT]";
			this.Load += new System.EventHandler(this.IngredientFormLoad);
			this.groupBox1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dgvIngredientItems)).EndInit();
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			this.ResumeLayout(false);
		}
		private System.Windows.Forms.DataGridViewTextBoxColumn dgvColumnTotalPurchasePrice;
		private System.Windows.Forms.DataGridViewTextBoxColumn dgvColumnTotalQuantity;
		private System.Windows.Forms.DataGridViewTextBoxColumn dgvColumnLoss;
		private System.Windows.Forms.DataGridViewTextBoxColumn dgvColumnQuantity;
		private System.Windows.Forms.DataGridViewTextBoxColumn dgvColumnPurchasePrice;
		private System.Windows.Forms.DataGridViewTextBoxColumn dgvColumnUnit;
		private System.Windows.Forms.DataGridViewTextBoxColumn dgvColumnDescription;
		private System.Windows.Forms.DataGridViewTextBoxColumn dgvColumnIngredientID;
		private System.Windows.Forms.DataGridViewTextBoxColumn dgvColumnParentIngredientID;
		private System.Windows.Forms.DataGridViewTextBoxColumn dgvColumnID;
		private System.Windows.Forms.Label lblUnit;
		private System.Windows.Forms.Label lblDescription;
		private System.Windows.Forms.Label lblPurchaseUnit;
		private System.Windows.Forms.Label lblPurchasePricePerUnit;
		private System.Windows.Forms.Label lblPurchasePrice;
		private System.Windows.Forms.Label lblModifiedDate;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.TextBox txtModifiedDate;
		private System.Windows.Forms.Button btnAddIngredientItem;
		private System.Windows.Forms.Button btnDeleteIngredientItem;
		private System.Windows.Forms.DataGridView dgvIngredientItems;
		private System.Windows.Forms.Button btnEditIngredientItem;
		private System.Windows.Forms.Label lblTotalPurchasePrice;
		private System.Windows.Forms.Label label26;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.TextBox txtPurchaseUnit;
		private System.Windows.Forms.TextBox txtPurchasePricePerUnit;
		private System.Windows.Forms.TextBox txtPurchasePrice;
		private System.Windows.Forms.TextBox txtDescription;
		private System.Windows.Forms.ComboBox cboUnit;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;
	}
}
