/*
 * Edits one ingredient item in a modal form. OpenDialog copies the item's values into the form,
 * shows it, and returns the same item object if the form closes with OK, or null otherwise.
 * CloseDialog copies the form's values back onto that item before closing, so changes go straight
 * into the object that was passed in. GetAllIngredients builds the ingredient pick list once per
 * controller and leaves out the ingredient given to the constructor.
 */
using System;

using System.Collections.Generic;
using System.Linq;

using System.Windows.Forms;

namespace KF {
	public class IngredientItemController {
		#region Private Fields

		// the application view
		private KF.View.IngredientItemForm ingredientItemForm = null;

		// the model objects
		private KF.Model.IngredientItem ingredientItem = null;
		/// <summary>
		/// The ingredient passed to the constructor; GetAllIngredients leaves it out of the pick
		/// list.
		/// </summary>
		private KF.Model.Ingredient ingredient = null;
		/// <summary>
		/// Cached pick list, filled on the first GetAllIngredients call and reused afterwards.
		/// </summary>
		private List<KF.Model.Ingredient> ingredientList = null;

		#endregion	// Private Fields




		#region Public Construction

		public IngredientItemController( KF.Model.Ingredient ingredient ) {
			this.Ingredient = ingredient;

			// Create the view that we are controlling
			ingredientItemForm = new KF.View.IngredientItemForm( this );
		}

		#endregion	// Public Construction




		#region Public Properties

		public KF.Model.Ingredient Ingredient {
			get { return ingredient; }

			set { ingredient = value; }
		}

		public KF.Model.IngredientItem IngredientItem {
			get { return ingredientItem; }

			set { ingredientItem = value; }
		}

		#endregion	// Public Properties




		#region Public Functions

		public KF.Model.IngredientItem OpenDialog( KF.Model.IngredientItem ingredientItem ) {
			this.IngredientItem = ingredientItem;
			this.FillForm();

			this.ingredientItemForm.ShowDialog();

			// Any result other than OK, such as closing the window, returns null.
			if (this.ingredientItemForm.DialogResult != DialogResult.OK) {
				return null;
			} else {
				return this.IngredientItem;
			}
		}

		private void FillForm() {
			ingredientItemForm.Ingredient = this.IngredientItem.Ingredient;

			// An item without an ingredient gets zero quantity and loss, and the form keeps
			// whatever PurchasePrice it already shows.
			if (this.IngredientItem.Ingredient != null) {
				ingredientItemForm.PurchasePrice = this.IngredientItem.PurchasePrice;
				ingredientItemForm.Quantity = this.IngredientItem.Quantity;
				ingredientItemForm.Loss = this.IngredientItem.Loss;
			} else {
				ingredientItemForm.Quantity = 0;
				ingredientItemForm.Loss = 0;
			}
		}

		private void SaveFormToObject() {
			if (ingredientItemForm.PurchasePrice != this.IngredientItem.PurchasePrice) this.IngredientItem.PurchasePrice = ingredientItemForm.PurchasePrice;
			// A null ingredient in the form never clears the ingredient the item already has.
			if (ingredientItemForm.Ingredient != null && !ingredientItemForm.Ingredient.Equals( this.IngredientItem.Ingredient )) this.IngredientItem.Ingredient = ingredientItemForm.Ingredient;
			if (ingredientItemForm.Quantity != this.IngredientItem.Quantity) this.IngredientItem.Quantity = ingredientItemForm.Quantity;
			if (ingredientItemForm.Loss != this.IngredientItem.Loss) this.IngredientItem.Loss = ingredientItemForm.Loss;
		}

		public void CloseDialog() {
			this.SaveFormToObject();
			this.ingredientItemForm.Close();
		 }

		public List<KF.Model.Ingredient> GetAllIngredients() {
			IngredientBackend backend = new IngredientBackend();
			
			if (ingredientList == null) {
				ingredientList = new List<KF.Model.Ingredient>();
				foreach (KF.Model.Ingredient item in backend.GetAll()) {
					// When the controller's Ingredient is null, no item passes this test, so the
					// list stays empty.
					if (this.Ingredient != null && this.Ingredient.ID != item.ID) {
						ingredientList.Add( item );
					}
				}
			}
			// Returns a copy, so callers can change the list without touching the cache.
			return new List<KF.Model.Ingredient>(ingredientList.ToArray());
		}

		#endregion	// Public Functions
	}
}
