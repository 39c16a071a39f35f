/*
 * Shows a modal recipe picker and returns the recipes chosen in it, or null if the dialog does not
 * end with OK; GetAllRecipes supplies the candidates.
 */
using System.Collections.Generic;
using System.Windows.Forms;

using KF.Model;
using KF.View;

namespace KF {
	public class SelectRecipeController {
		private SelectRecipeForm selectRecipeForm = null;

		public SelectRecipeController() {
			selectRecipeForm = new SelectRecipeForm(this);
		}

		public List<Recipe> OpenDialog() {
			FillForm();
			selectRecipeForm.ShowDialog();

			if (selectRecipeForm.DialogResult != DialogResult.OK)
				return null;

			return selectRecipeForm.SelectedRecipes;
		}

		private void FillForm() {
		}

		/// <summary>
		/// Returns a new list of the recipes from GetRecipeCalculationRecipes, ordered by Recipe's
		/// default comparison.
		/// </summary>
		public List<Recipe> GetAllRecipes() {
			List<Recipe> recipeList = new List<Recipe>();
			RecipeBackend recipeBackend = new RecipeBackend();

			foreach (Recipe recipe in recipeBackend.GetRecipeCalculationRecipes())
				recipeList.Add(recipe);

			recipeList.Sort();
			return recipeList;
		}
	}
}
