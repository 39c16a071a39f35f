/*
 * Drives a modal dialog for editing one recipe item. OpenDialog copies the item's values into the
 * single RecipeItemForm created with the controller, shows it, and returns the item only when the
 * dialog ends with OK. CloseDialog writes the form's values back into that same RecipeItem object
 * before closing the form. The controller also caches the ingredient list for the form and keeps a
 * lazily created NewIngredientList.
 */
using System.Collections.Generic;
using System.Windows.Forms;

using KF.Model;
using KF.View;

namespace KF {
	public class RecipeItemController {
		private RecipeItemForm recipeItemForm = null;
		private RecipeItem recipeItem = null;
		private List<Ingredient> ingredientList = null;
		private List<Ingredient> newIngredientList = null;

		public RecipeItemController() {
			recipeItemForm = new RecipeItemForm(this);
		}

		public List<Ingredient> NewIngredientList {
			get {
				if (newIngredientList == null)
					newIngredientList = new List<Ingredient>();

				return newIngredientList;
			}
		}

		/// <summary>
		/// Tests the field directly, so the list is not created just to be checked.
		/// </summary>
		public bool HasNewIngredients() {
			if ((newIngredientList != null) && (newIngredientList.Count > 0))
				return true;

			return false;
		}
		public RecipeItem RecipeItem {
			get {
				return recipeItem;
			}
			set {
				recipeItem = value;
			}
		}

		public void OpenDialog() {
			recipeItemForm.ShowDialog();
		}

		/// <summary>
		/// The returned object is the one passed in, changed in place by CloseDialog. A null return
		/// means the dialog ended with a result other than OK.
		/// </summary>
		public RecipeItem OpenDialog(RecipeItem recipeItem) {
			RecipeItem = recipeItem;

			FillForm();
			recipeItemForm.ShowDialog();

			if (recipeItemForm.DialogResult != DialogResult.OK)
				return null;

			return RecipeItem;
		}

		private void FillForm() {
			recipeItemForm.Ingredient = RecipeItem.Ingredient;

			if (RecipeItem.Ingredient != null) {
				recipeItemForm.PurchasePrice = RecipeItem.PurchasePrice;
				recipeItemForm.Quantity = RecipeItem.Quantity;
				recipeItemForm.Loss = RecipeItem.Loss;
			}
			else {
				recipeItemForm.Quantity = 0.0;
				recipeItemForm.Loss = 0;
			}
		}

		private void SaveFormToObject() {
			if (recipeItemForm.PurchasePrice != RecipeItem.PurchasePrice)
				RecipeItem.PurchasePrice = recipeItemForm.PurchasePrice;

			// The ingredient is replaced only when the form has one and it differs by Equals, so a
			// cleared selection never removes the item's ingredient.
			if ((recipeItemForm.Ingredient != null) && (!recipeItemForm.Ingredient.Equals(RecipeItem.Ingredient)))
				RecipeItem.Ingredient = recipeItemForm.Ingredient;

			if (recipeItemForm.Quantity != RecipeItem.Quantity)
				RecipeItem.Quantity = recipeItemForm.Quantity;

			if (recipeItemForm.Loss != RecipeItem.Loss)
				RecipeItem.Loss = recipeItemForm.Loss;
		}

		public void CloseDialog() {
			SaveFormToObject();
			recipeItemForm.Close();
		}

		/// <summary>
		/// Ingredients are read once per controller and cached. Each call returns a new list, so
		/// callers can add or remove entries without altering the cache.
		/// </summary>
		public List<Ingredient> GetAllIngredients() {
			IngredientBackend ingredientBackend = new IngredientBackend();

			if (ingredientList == null) {
				ingredientList = new List<Ingredient>();
				foreach (Ingredient ingredient in ingredientBackend.GetAll())
					ingredientList.Add(ingredient);
			}

			return new List<Ingredient>(ingredientList.ToArray());
		}
	}
}
