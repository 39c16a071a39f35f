/*
 * Lists every recipe the controller returns as a checkable list and hands back the ticked ones;
 * the designer's OK and Cancel buttons carry dialog results, so either one closes the dialog
 * before the caller reads SelectedRecipes.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using KF.Model;

namespace KF.View
{
	public partial class SelectRecipeForm : Form
	{
		private SelectRecipeController selectRecipeController = null;
		
		public SelectRecipeForm(SelectRecipeController controller)
		{
			selectRecipeController = controller;
			// InitializeComponent must come first, because clbRecipes is null until it creates the
			// list.
			InitializeComponent();
			
			clbRecipes.DataSource = selectRecipeController.GetAllRecipes();
			clbRecipes.DisplayMember = "Description";
		}
		
		/// <summary>
		/// the checked recipes
		/// </summary>
		public List<Recipe> SelectedRecipes
		{
			get
			{
				List<Recipe> recipeList = new List<Recipe>();
				foreach (Recipe recipe in clbRecipes.CheckedItems)
					recipeList.Add(recipe);
				
				return recipeList;
			}
		}
		
		void SelectRecipeFormLoad(object sender, EventArgs e)
		{
			this.Text = Constants.SELECT_RECIPE_FORM_DIALOG_TEXT;
		}
	}
}
