using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Forms;
using KF.Model;

namespace KF.View
{
	public partial class RecipeItemForm : Form
	{
		private RecipeItemController recipeItemController = null;
		private List<Ingredient> ingredientList = null;
		private Ingredient ingredient = null;
		private double purchasePrice = 0;
		
		public RecipeItemForm(RecipeItemController controller)
		{
			recipeItemController = controller;
			InitializeComponent();
			
			ingredientList = recipeItemController.GetAllIngredients();
			BindIngredients();
		}
		
		private void BindIngredients()
		{
			cboIngredient.DataSource = null;
			cboIngredient.DataSource = ingredientList;
			cboIngredient.DisplayMember = "Description";
		}
		
		/// <summary>
		/// the ingredient; one that is not in the list is shown by its name only
		/// </summary>
		public Ingredient Ingredient
		{
			get { return ingredient; }
			set
			{
				ingredient = value;
				cboIngredient.SelectedIndex = (value != null) ? ingredientList.IndexOf(value) : -1;
				cboIngredient.Text = (value != null) ? value.Description : String.Empty;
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
		
		void RecipeItemFormLoad(object sender, EventArgs e)
		{
			this.Text = Constants.RECIPE_ITEM_FORM_DIALOG_TEXT;
		}
		
		/// <summary>
		/// takes the chosen ingredient and its current purchase price
		/// </summary>
		private void SetIngredient(Ingredient value)
		{
			Ingredient = value;
			PurchasePrice = value.PurchasePrice;
		}
		
		/// <summary>
		/// Resolves the typed name to an ingredient. An unknown name can be created as a new
		/// ingredient; returns false when it is not.
		/// </summary>
		private bool CheckIngredient()
		{
			string description = cboIngredient.Text.Trim();
			if (description.Length == 0)
			{
				ingredient = null;
				return true;
			}
			if (ingredient != null && ingredient.Description == description)
				return true;
			
			Ingredient found = ingredientList.Find(i => String.Compare(i.Description, description, true) == 0);
			if (found == null)
			{
				if (MessageBox.Show(this, String.Format(Constants.RECIPE_ITEM_FORM_MSGBOX_NEW_INGREDIENT_TEXT, description), "Hinweis", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
					return false;
				
				found = new IngredientController().OpenDialog(new Ingredient(description));
				if (found == null)
					return false;
				
				// MainForm adds the new ingredients to its list after the dialog.
				found = new IngredientBackend().Save(found);
				recipeItemController.NewIngredientList.Add(found);
				ingredientList.Add(found);
				ingredientList.Sort();
				BindIngredients();
			}
			SetIngredient(found);
			return true;
		}
		
		void CboIngredientSelectionChangeCommitted(object sender, EventArgs e)
		{
			if (cboIngredient.SelectedItem != null)
				SetIngredient((Ingredient) cboIngredient.SelectedItem);
		}
		
		void CboIngredientValidating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			CheckIngredient();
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
			if (!CheckIngredient())
			{
				return;
			}
			if (ingredient == null)
			{
				MessageBox.Show(this, "Bitte eine Zutat auswählen!", "Hinweis", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				return;
			}
			// Set here, after the checks: Mono closes a modal form as soon as a button that
			// carries DialogResult.OK is clicked.
			this.DialogResult = DialogResult.OK;
			recipeItemController.CloseDialog();
		}
	}
}
