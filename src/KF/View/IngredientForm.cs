using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using KF.Model;

namespace KF.View
{
	public partial class IngredientForm : Form
	{
		
		private List<IngredientItem> ingredientItemList = null;
		private IngredientController ingredientController = null;
		private Ingredient ingredient = null;
		private bool isFormLoading = false;
		
		/// <summary>
		/// The controller is stored before InitFields, which reads the units from it.
		/// </summary>
		public IngredientForm(IngredientController controller)
		{
			// The InitializeComponent() call is required for Windows Forms designer support.
			ingredientController = controller;
			InitializeComponent();
			
			// initialize the fields
			InitFields();
		}
		
		private void InitFields() 
		{
			// initialize the combo box field
			cboUnit.DataSource = null;
			// Clearing the DataSource first makes the combo rebind even when the same list
			// instance comes back.
			cboUnit.DataSource = ingredientController.GetAllUnits();
			cboUnit.DisplayMember = "Description";
			cboUnit.ValueMember = "ID";			
		}
		
		public bool IsFormLoading 
		{
			get { return isFormLoading; }
			set { isFormLoading = value; }
		}		
		
		/// <summary>
		/// the ingredient
		/// </summary>
		public Ingredient Ingredient 
		{
			get { return ingredient; } 
			set { ingredient = value; }
		}
		
		
		/// <summary>
		/// description
		/// </summary>
		public string Description
		{
			get {return txtDescription.Text.Trim(); }
			set { txtDescription.Text = value; }
		}
		
		/// <summary>
		/// purchase unit
		/// </summary>
		public double PurchaseUnit 
		{
			get 
			{
				double purchaseUnit = 0;
				// If parsing fails, this returns 0. The null provider means the current culture's
				// separators apply, so "2,500" parses as 2.5 under a German culture.
				double.TryParse(txtPurchaseUnit.Text, System.Globalization.NumberStyles.Number, null, out purchaseUnit);
				return purchaseUnit;
			}
			set 
			{
				txtPurchaseUnit.Text = String.Format("{0:n3}", value);
			}
		}
		
		/// <summary>
		/// purchase price per unit
		/// </summary>
		public double PurchasePricePerUnit
		{
			get 
			{
				double purchasePricePerUnit = 0;
				// Currency style accepts the currency symbol that the "c2" setter writes, so the
				// displayed text parses back to its value.
				double.TryParse(txtPurchasePricePerUnit.Text, System.Globalization.NumberStyles.Currency, null, out purchasePricePerUnit);
				return purchasePricePerUnit;
			}
			set 
			{
				txtPurchasePricePerUnit.Text = String.Format("{0:c2}", value);
			}
		}
		
		/// <summary>
		/// purchase price
		/// </summary>
		public double PurchasePrice
		{
			get 
			{
				double purchasePrice = 0;
				double.TryParse(txtPurchasePrice.Text, System.Globalization.NumberStyles.Currency, null, out purchasePrice);
				return purchasePrice;
			}
			set 
			{
				txtPurchasePrice.Text = String.Format("{0:c2}", value);
			}
		}		
		
		/// <summary>
		/// unit
		/// </summary>
		public Unit Unit 
		{
			get { return (Unit) cboUnit.SelectedItem; }
			set 
			{
				if (value != null) 
				{
					// A unit that is not among the loaded units clears the selection rather than
					// adding it.
					if (cboUnit.Items.Contains(value))
						cboUnit.SelectedIndex = cboUnit.Items.IndexOf(value);
					else
						cboUnit.SelectedIndex = -1;
				} 
				else 
				{
					// A null unit selects the first entry. The combo must therefore hold at least
					// one unit, or setting index 0 throws.
					cboUnit.SelectedIndex = 0;
				}
			}
		}
		
		/// <summary>
		/// date that the ingredient was last modified
		/// </summary>
		public DateTime ModifiedDate
		{
			set
			{
				txtModifiedDate.Text = value.ToShortDateString();
			}
		}
		
		/// <summary>
		/// the list of ingredient items
		/// </summary>
		public List<IngredientItem> IngredientItemList 
		{
			set { ingredientItemList = value; }
			get { return ingredientItemList; }
		}
		
		/// <summary>
		/// event method to load the form
		/// </summary>
		void IngredientFormLoad(object sender, EventArgs e)
		{
			// Set before binding the grid, so SetTotalPurchasePrice leaves the loaded pack price
			// and unit price untouched.
			IsFormLoading = true;
			
			this.Text = Constants.INGREDIENT_FORM_DIALOG_TEXT;
			
			// dynamic tooltips
			ToolTip t = new ToolTip();
			t.SetToolTip(this.txtDescription, "Bezeichnung der Zutat");
			t.SetToolTip(this.cboUnit, "Maßeinheit, mit der die Zutat eingekauft wird (Hinweis: Die Gebinde Stück, Portion und Tüte, Bund sind nicht volumenrelevant)");
			t.SetToolTip(this.txtPurchaseUnit, "Pakettierung/Stückzahl, mit der die Zutat eingekauft wird");
			t.SetToolTip(this.txtPurchasePricePerUnit, "Einkaufspreis pro Gebinde, z.B. 1 KG Fleisch = 10,00 Euro, 2,5 KG Broccoli = 4,50 Euro");
			t.SetToolTip(this.txtPurchasePrice, "Einkaufspreis (automatisch berechnet)");
			t.SetToolTip(this.txtModifiedDate, "Datum der letzten Änderung");
			t.SetToolTip(this.btnAddIngredientItem, "Einen neuen Zutaten-Bestandteil erstellen");
			t.SetToolTip(this.btnEditIngredientItem, "Ausgewählten Zutaten-Bestandteil bearbeiten");
			t.SetToolTip(this.btnDeleteIngredientItem, "Ausgewählten Zutaten-Bestandteil löschen");
			t.SetToolTip(this.lblTotalPurchasePrice, "Gesamtsumme der Zutaten-Bestandteile");
			t.SetToolTip(this.btnCancel, "Änderungen verwerfen und Fenster schließen");
			t.SetToolTip(this.btnOK, "Änderungen speichern und Fenster schließen");
			
			// set the ingredient items to load
			dgvIngredientItems.AutoGenerateColumns = false;
			this.BindDataGridViewIngredientItems();
			
			IsFormLoading = false;
		}
		
		/// <summary>
		/// event method when the ok button is clicked
		/// </summary>
		void BtnOKClick(object sender, EventArgs e)
		{
			// Closing is left to the controller. btnOK also carries DialogResult.OK.
			ingredientController.CloseDialog();
		}
		
		/// <summary>
		/// event method when the purchase price per unit textbox is focus lost
		/// </summary>
		void TxtPurchasePricePerUnitLeave(object sender, EventArgs e)
		{
			// Re-formats whatever was typed to the currency form before the unit price is
			// recalculated. Unparseable input becomes 0,00.
			txtPurchasePricePerUnit.Text = String.Format("{0:c2}", PurchasePricePerUnit);
			CalculatePurchasePrice();
		}
		
		/// <summary>
		/// event method when the purchase unit textbox is focus lost
		/// </summary>
		void TxtPurchaseUnitLeave(object sender, EventArgs e)
		{
			// Re-formats the typed pack size to three decimals. Unparseable input becomes 0,000.
			txtPurchaseUnit.Text = String.Format("{0:n3}", PurchaseUnit);
			CalculatePurchasePrice();
		}
		
		/// <summary>
		/// calculates the purchase price
		/// </summary>
		private void CalculatePurchasePrice() 
		{
			double purchasePrice = 0;
			
			try 
			{
				// must not throw division by zero
				if (PurchaseUnit == 0) {
					// A pack size of 0 shows a unit price of 0 instead of infinity. An empty or
					// unparseable pack size also reads as 0.
					throw new DivideByZeroException();
				}
				
				// This is the unit price: pack price divided by pack size. For example, 4,50 for a
				// pack of 2,5 gives 1,80.
				purchasePrice = PurchasePricePerUnit / PurchaseUnit;
			} 
			catch(Exception) 
			{
				purchasePrice = 0;
			}
			
			PurchasePrice = purchasePrice;
		}
		
		/// <summary>
		/// event method when the Add button is clicked
		/// </summary>
		void BtnAddIngredientItemClick(object sender, EventArgs e)
		{
			IngredientItemController ingredientItemController = new IngredientItemController(this.Ingredient);
			IngredientItem ingredientItem = ingredientItemController.OpenDialog(new IngredientItem());
			if (ingredientItem != null) 
			{
				// IngredientItemList must be set before this dialog is used, because adding,
				// binding and summing all read it.
				ingredientItemList.Add(ingredientItem);
				BindDataGridViewIngredientItems();
			}
		}
		
		/// <summary>
		/// event method when the Edit button is clicked
		/// </summary>
		void BtnEditIngredientItemClick(object sender, EventArgs e)
		{
			IngredientItemController ingredientItemController = null;
			
			// must be selected
			if (dgvIngredientItems.CurrentRow != null) 
			{
				IngredientItem selectedIngredientItem = (IngredientItem) dgvIngredientItems.CurrentRow.DataBoundItem;
				if (selectedIngredientItem != null) 
				{
					ingredientItemController = new IngredientItemController(this.Ingredient);
					IngredientItem returnIngredientItem = ingredientItemController.OpenDialog(selectedIngredientItem);
					
					if (returnIngredientItem != null) 
					{
						// object must be in list
						if (ingredientItemList.IndexOf(returnIngredientItem) != -1)
						{
							// The returned item is only written back when it equals an entry
							// already in the list. Otherwise the grid is left as it was.
							ingredientItemList[ingredientItemList.IndexOf(returnIngredientItem)] = returnIngredientItem;
							BindDataGridViewIngredientItems();
						}
					}
				}
			} 
			else 
			{
				MessageBox.Show(this, "Kein Datensatz zum Bearbeiten vorhanden!", "Hinweis", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			}
		}
		
		/// <summary>
		/// event method when the Delete button is clicked
		/// </summary>
		void BtnDeleteIngredientItemClick(object sender, EventArgs e)
		{
			// must be selected
			if (dgvIngredientItems.CurrentRow != null) 
			{
				DialogResult dr = MessageBox.Show(this, "Löschen kann nicht rückgängig gemacht werden, möchten Sie dennoch fortfahren?", "Achtung", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);
				if (dr == DialogResult.Yes) 
				{
					IngredientItem selectedIngredientItem = (IngredientItem) dgvIngredientItems.CurrentRow.DataBoundItem;
					if (selectedIngredientItem != null) 
					{
						
						// set deleted flag
						selectedIngredientItem.IsDeleted = true;
						
						// object must be in list
						if (ingredientItemList.IndexOf(selectedIngredientItem) != -1)
						{
							// Writes back the same object. The rebind afterwards is what hides the
							// flagged row and updates the sum.
							ingredientItemList[ingredientItemList.IndexOf(selectedIngredientItem)] = selectedIngredientItem;
							BindDataGridViewIngredientItems();
						}
						
					}
				}				
			} 
			else 
			{
				MessageBox.Show(this, "Kein Datensatz zum Löschen vorhanden!", "Hinweis", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			}
		}
		
		/// <summary>
		/// loads the data grid view with ingredient items and binds it
		/// </summary>
		private void BindDataGridViewIngredientItems()
		{
			// sort by description
			ingredientItemList.Sort();
				
			// unbind the data grid view
			if (dgvIngredientItems.DataBindings.Count > 0) 
				dgvIngredientItems.DataBindings.Clear();
			
			// filter the ingredient items by default
			List<IngredientItem> filteredIngredientItemList = new List<IngredientItem>();
			foreach(IngredientItem item in ingredientItemList) 
			{
				if (!item.IsDeleted)
					filteredIngredientItemList.Add(item);
			}
			
			// Setting null first forces the grid to drop its old rows before the freshly filtered
			// list is bound.
			dgvIngredientItems.DataSource = null;
			dgvIngredientItems.DataSource = filteredIngredientItemList;
			
			// bind and set total purchase price textbox
			SetTotalPurchasePrice();
			
			// disable the purchase price per unit textbox if data grid view contains entries
			if (ingredientItemList != null && ingredientItemList.FindAll(ingredientItem => ingredientItem.IsDeleted == false ).Count > 0) 
			{
				txtPurchasePricePerUnit.ReadOnly = true;
				txtPurchasePricePerUnit.BorderStyle = BorderStyle.None;
				txtPurchasePricePerUnit.TabStop = false;
				// Shifting right by 4 pixels lines the borderless read-only box up with
				// txtPurchasePrice and txtModifiedDate, which sit at x=137. The 3D border needs
				// the designer's x=133.
				txtPurchasePricePerUnit.Location = new Point(137, txtPurchasePricePerUnit.Location.Y);
			} 
			else 
			{ 
				txtPurchasePricePerUnit.ReadOnly = false;
				txtPurchasePricePerUnit.BorderStyle = BorderStyle.Fixed3D;
				txtPurchasePricePerUnit.TabStop = true;
				// Restores the designer position 133, which goes with the Fixed3D border.
				txtPurchasePricePerUnit.Location = new Point(133, txtPurchasePricePerUnit.Location.Y);
			}
		}
		
		/// <summary>
		/// calculats the total purchase price
		/// </summary>
		private void SetTotalPurchasePrice()
		{
			double totalPurchasePrice = 0.0;
			if (ingredientItemList != null && ingredientItemList.Count > 0) 
			{
				foreach(IngredientItem ingredientItem in ingredientItemList)
				{
					// filter only valid ones
					if (!ingredientItem.IsDeleted)
						totalPurchasePrice += ingredientItem.TotalPurchasePrice;
				}
				
				// preload the purchase price per unit
				if (!isFormLoading)
				{
					// The item sum becomes the pack price. For example, items costing 3,00 and
					// 1,50 give a pack price of 4,50.
					this.PurchasePricePerUnit = totalPurchasePrice;
					
					// set the purchase price (calculation)
					try 
					{
						// must not throw division by zero
						if (this.PurchaseUnit == 0) {
							throw new DivideByZeroException();
						}
						
						this.PurchasePrice = this.PurchasePricePerUnit / this.PurchaseUnit;
					} 
					catch(Exception) 
					{
						this.PurchasePrice = 0;
					}
				}
			}
			
			// The label always shows the sum of undeleted items, including while the form loads
			// and when the sum is 0.
			lblTotalPurchasePrice.Text = String.Format("{0:c}", totalPurchasePrice);
		}
		
		/// <summary>
		/// event method when the user double clicks to edit item
		/// </summary>
		void DgvIngredientItemsDoubleClick(object sender, EventArgs e)
		{
			// Double-click goes through the same selection checks as the Edit button.
			BtnEditIngredientItemClick(null, EventArgs.Empty);
		}
	}
}
