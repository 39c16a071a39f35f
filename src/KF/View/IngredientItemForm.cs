using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Forms;
using KF.Model;

namespace KF.View
{
	public partial class IngredientItemForm : Form
	{
		private IngredientItemController ingredientItemController = null;
		private List<Ingredient> ingredientList = null;
		private double purchasePrice = 0;
		private bool isFilling = false;
		
		public IngredientItemForm(IngredientItemController controller)
		{
			ingredientItemController = controller;
			InitializeComponent();
			
			isFilling = true;
			ingredientList = ingredientItemController.GetAllIngredients();
			cboIngredient.DataSource = ingredientList;
			cboIngredient.DisplayMember = "Description";
			isFilling = false;
		}
		
		/// <summary>
		/// the ingredient; one that is not in the list clears the selection
		/// </summary>
		public Ingredient Ingredient
		{
			get { return (Ingredient) cboIngredient.SelectedItem; }
			set
			{
				isFilling = true;
				cboIngredient.SelectedIndex = (value != null) ? ingredientList.IndexOf(value) : -1;
				isFilling = false;
			}
		}
		
		/// <summary>
		/// purchase price per unit of the ingredient
		/// </summary>
		public double PurchasePrice
		{
			get
			{
				// The text shows cents only, so the exact value is kept as long as the text is
				// unchanged.
				if (txtPurchasePrice.Text == String.Format("{0:c2}", purchasePrice))
					return purchasePrice;
				
				double value = 0;
				double.TryParse(txtPurchasePrice.Text, NumberStyles.Currency, null, out value);
				return value;
			}
			set
			{
				purchasePrice = value;
				txtPurchasePrice.Text = String.Format("{0:c2}", value);
			}
		}
		
		public double Quantity
		{
			get
			{
				double quantity = 0;
				double.TryParse(txtQuantity.Text, NumberStyles.Number, null, out quantity);
				return quantity;
			}
			set { txtQuantity.Text = String.Format("{0:n3}", value); }
		}
		
		/// <summary>
		/// loss in percent
		/// </summary>
		public int Loss
		{
			get
			{
				int loss = 0;
				int.TryParse(txtLoss.Text, NumberStyles.Integer, null, out loss);
				return loss;
			}
			set { txtLoss.Text = value.ToString(); }
		}
		
		void IngredientItemFormLoad(object sender, EventArgs e)
		{
			this.Text = Constants.INGREDIENT_ITEM_FORM_DIALOG_TEXT;
		}
		
		void CboIngredientSelectedIndexChanged(object sender, EventArgs e)
		{
			// The price follows the ingredient the user chooses, not the one the controller sets.
			if (!isFilling && Ingredient != null)
				PurchasePrice = Ingredient.PurchasePrice;
		}
		
		void TxtPurchasePriceLeave(object sender, EventArgs e)
		{
			PurchasePrice = PurchasePrice;
		}
		
		void TxtQuantityLeave(object sender, EventArgs e)
		{
			Quantity = Quantity;
		}
		
		void TxtLossLeave(object sender, EventArgs e)
		{
			Loss = Loss;
		}
		
		void BtnOKClick(object sender, EventArgs e)
		{
			// The dialog stays open until an ingredient is chosen.
			if (Ingredient == null)
			{
				MessageBox.Show(this, "Bitte eine Zutat auswählen!", "Hinweis", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				return;
			}
			// Set here, after the checks: Mono closes a modal form as soon as a button that
			// carries DialogResult.OK is clicked.
			this.DialogResult = DialogResult.OK;
			ingredientItemController.CloseDialog();
		}
	}
}
