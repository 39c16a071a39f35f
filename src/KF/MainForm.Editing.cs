/*
 * Handles the editing actions of the main window's two calculation views, one for single recipe
 * calculations and one for buffet calculations, plus printing and the settings and inventory
 * dialogs. Tree view handlers create, rename and delete categories, and a label edit of at least
 * three characters writes the new name to the model and saves it through a backend object. Grid
 * buttons add, edit and delete recipe items or buffet recipes in the form's current
 * RecipeCalculation, BuffetCalculation or BuffetRecipe, then call the matching Save method. Each
 * Save method stores the object only when the form is not loading and the object reports
 * HasChanged, replaces the form's reference with the saved result and redisplays it. Text boxes
 * and combo boxes call the same Save methods when validated or committed, and the Convert handlers
 * turn bound doubles into text and back.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Equin.ApplicationFramework;
using OutlookStyleControls;
using Infralution.Licensing;

using KF.Model;
using KF.Report;


#endregion

namespace KF
{
	public partial class MainForm : Form
	{
		// methods

		private void DeleteRecipeCategory()
		{
			// Only a node whose Tag is exactly a Category, compared with GetType, can be deleted;
			// recipe nodes or an empty selection do nothing.
			TreeNode node = this.tvRecipeCalculation.SelectedNode;
			if(node!=null && node.Tag != null && node.Tag.GetType() == typeof(Category))
			{
				if( MessageBox.Show(this,
				                    "Löschen kann nicht rückgängig gemacht werden, möchten Sie dennoch fortfahren?",
				                    "Achtung",
				                    MessageBoxButtons.YesNo,
				                    MessageBoxIcon.Exclamation) == DialogResult.Yes)
				{
					CategoryBackend backend = new CategoryBackend();
					Category category = (Category)node.Tag;
					
					// A category that still has children is kept and the user is told to delete
					// them first; this check comes after the confirmation, so the user confirms
					// before seeing it.
					if(category.HasChilds())
					{
						MessageBox.Show(this,
						                "Bitte löschen Sie zuerst alle zugeordneten Einzelkalkulationen!",
						                "Hinweis",
						                MessageBoxButtons.OK,
						                MessageBoxIcon.Exclamation);
					} else {
						// The backend delete runs before the node is removed, so an exception from
						// Delete leaves the node in the tree.
						backend.Delete(ref category);
						node.Remove();
					}
				}
			}
		}
		/// <summary>
		/// Only starts in-place editing; the new name is checked and stored in
		/// TvRecipeCalculationAfterLabelEdit.
		/// </summary>
		void mnuRenameRecipeCategory_Click(object sender, EventArgs e)
		{
			TreeNode node = this.tvRecipeCalculation.SelectedNode;
			if(node!=null && node.Tag != null && node.Tag.GetType() == typeof(Category))
			{
				node.BeginEdit();
			}
		}

		/// <summary>
		/// Creates a buffet category named "Neu" and saves it before adding its node, so the node's
		/// Tag holds the object Save returned, which later rename and delete calls work on.
		/// </summary>
		void mnuAddBuffetCategory_Click(object sender, EventArgs e)
		{
			Category category = new Category("Neu", Category.Buffet);
			CategoryBackend backend = new CategoryBackend();
			
			category = backend.Save(category);
			
			TreeNode node = new TreeNode();
			node.Text = category.Description;
			node.Tag = category;
			
			this.tvBuffetCalculation.Nodes.Add(node);
			
			this.tvBuffetCalculation.SelectedNode = node;
			// Opens the rename editor right away, after the selection change that would end it;
			// the name is stored in TvBuffetCalculationAfterLabelEdit.
			node.BeginEdit();
		}

		void mnuDeleteBuffetCategory_Click(object sender, EventArgs e)
		{
			DeleteBuffetCategory();
		}

		/// <summary>
		/// Same steps as DeleteRecipeCategory applied to the buffet tree; only the hint text
		/// differs.
		/// </summary>
		private void DeleteBuffetCategory()
		{
			TreeNode node = this.tvBuffetCalculation.SelectedNode;
			if(node!=null && node.Tag != null && node.Tag.GetType() == typeof(Category))
			{
				if( MessageBox.Show(this,
				                    "Löschen kann nicht rückgängig gemacht werden, möchten Sie dennoch fortfahren?",
				                    "Achtung",
				                    MessageBoxButtons.YesNo,
				                    MessageBoxIcon.Exclamation) == DialogResult.Yes)
				{
					CategoryBackend backend = new CategoryBackend();
					Category category = (Category)node.Tag;
					
					if(category.HasChilds())
					{
						MessageBox.Show(this,
						                "Bitte löschen Sie zuerst alle zugeordneten Büffetkalkulationen!",
						                "Hinweis",
						                MessageBoxButtons.OK,
						                MessageBoxIcon.Exclamation);
					} else {
						backend.Delete(ref category);
						node.Remove();
					}
				}
			}
		}

		/// <summary>
		/// Category nodes only; TvBuffetCalculationAfterLabelEdit checks and saves the new name.
		/// </summary>
		void mnuRenameBuffetCategory_Click(object sender, EventArgs e)
		{
			TreeNode node = this.tvBuffetCalculation.SelectedNode;
			if(node!=null && node.Tag != null && node.Tag.GetType() == typeof(Category))
			{
				node.BeginEdit();
			}
		}

		/// <summary>
		/// Runs after an in-place rename in the recipe tree; a null Label means the edit was
		/// cancelled and nothing changes. The Tag's exact type picks what is renamed: a
		/// RecipeCalculation renames the current calculation's recipe, a Category renames the
		/// tagged category.
		/// </summary>
		void TvRecipeCalculationAfterLabelEdit(object sender, NodeLabelEditEventArgs e)
		{
			RecipeCalculationBackend backend = null;
			CategoryBackend categoryBackend = null;
			
			if(e.Label != null)
			{
				TreeNode node = this.tvRecipeCalculation.SelectedNode;
				if(node!=null && node.Tag != null)
				{
					if(node.Tag.GetType() == typeof(RecipeCalculation))
					{
						// Names shorter than 3 characters are refused: "ab" has length 2, so the
						// edit is cancelled and the editor reopens on the same node until a longer
						// name is entered or the edit is cancelled.
						if(e.Label.Length < 3)
						{
							MessageBox.Show(this,
							                "Die Bezeichnung einer Speise muss aus mindestens 3 Buchstaben bestehen!",
							                "Hinweis",
							                MessageBoxButtons.OK,
							                MessageBoxIcon.Exclamation);
							
							e.CancelEdit = true;
							
							e.Node.BeginEdit();
						} else {
							backend = new RecipeCalculationBackend();
							
							// The name is written to the form's current RecipeCalculation, not to
							// the object in node.Tag.
							RecipeCalculation recipeCalculation = this.RecipeCalculation;
							
							// A calculation without a recipe gets a new Recipe carrying the name;
							// otherwise only the existing recipe's description changes.
							if(recipeCalculation.Recipe == null)
							{
								recipeCalculation.Recipe = new Recipe(e.Label);
							} else {
								recipeCalculation.Recipe.Description = e.Label;
							}
							
							// Save's result replaces the current calculation, and the controls are
							// rebound so they show the saved object instead of the old one.
							this.RecipeCalculation = backend.Save(recipeCalculation);
							BindRecipeCalculationControls();
						}
					} else if(node.Tag.GetType() == typeof(KF.Model.Category))
					{
						if(e.Label.Length < 3)
						{
							MessageBox.Show(this,
							                "Die Bezeichnung einer Hauptgruppe muss aus mindestens 3 Buchstaben bestehen!",
							                "Hinweis",
							                MessageBoxButtons.OK,
							                MessageBoxIcon.Exclamation);
							
							e.CancelEdit = true;
							
							e.Node.BeginEdit();
						} else {
							categoryBackend = new CategoryBackend();
							Category modelCategory = (Category)node.Tag;
							modelCategory.Description = e.Label;
							
							// The Save result is not kept; the renamed object stays in node.Tag.
							categoryBackend.Save(modelCategory);
						}
					}
				}
			}
		}

		/// <summary>
		/// Same pattern as the recipe tree with three node kinds: a BuffetCalculation renames the
		/// current calculation's buffet, a Recipe renames the form's BuffetRecipe, a Category
		/// renames the tagged category. Each requires at least 3 characters.
		/// </summary>
		void TvBuffetCalculationAfterLabelEdit(object sender, NodeLabelEditEventArgs e)
		{
			BuffetCalculationBackend backend = null;
			RecipeBackend recipeBackend = null;
			CategoryBackend categoryBackend = null;
			
			if(e.Label != null)
			{
				TreeNode node = this.tvBuffetCalculation.SelectedNode;
				if(node!=null && node.Tag != null)
				{
					if(node.Tag.GetType() == typeof(BuffetCalculation))
					{
						if(e.Label.Length < 3)
						{
							MessageBox.Show(this,
							                "Die Bezeichnung eines Büffets muss aus mindestens 3 Buchstaben bestehen!",
							                "Hinweis",
							                MessageBoxButtons.OK,
							                MessageBoxIcon.Exclamation);
							
							e.CancelEdit = true;
							
							e.Node.BeginEdit();
						} else {
							backend = new BuffetCalculationBackend();
							
							BuffetCalculation buffetCalculation = this.BuffetCalculation;
							
							// A calculation without a buffet gets a new Buffet carrying the name;
							// otherwise only its description changes.
							if(buffetCalculation.Buffet == null)
							{
								buffetCalculation.Buffet = new Buffet(e.Label);
							} else {
								buffetCalculation.Buffet.Description = e.Label;
							}
							
							this.BuffetCalculation = backend.Save(buffetCalculation);
							BindBuffetCalculationControls();
						}
					} else if(node.Tag.GetType() == typeof(Recipe))
					{
						if(e.Label.Length < 3)
						{
							MessageBox.Show(this,
							                "Die Bezeichnung einer Speise muss aus mindestens 3 Buchstaben bestehen!",
							                "Hinweis",
							                MessageBoxButtons.OK,
							                MessageBoxIcon.Exclamation);
							
							e.CancelEdit = true;
							
							e.Node.BeginEdit();
						} else {
							recipeBackend = new RecipeBackend();
							
							// The name goes to this.BuffetRecipe, the recipe currently shown, and
							// its saved version replaces it before the recipe controls are
							// rebound.
							this.BuffetRecipe.Description = e.Label;
							this.BuffetRecipe = recipeBackend.Save(this.BuffetRecipe);
							BindBuffetRecipeControls();
						}
					} else if(node.Tag.GetType() == typeof(KF.Model.Category))
					{
						if(e.Label.Length < 3)
						{
							MessageBox.Show(this,
							                "Die Bezeichnung einer Hauptgruppe muss aus mindestens 3 Buchstaben bestehen!",
							                "Hinweis",
							                MessageBoxButtons.OK,
							                MessageBoxIcon.Exclamation);
							
							e.CancelEdit = true;
							
							e.Node.BeginEdit();
						} else {
							categoryBackend = new CategoryBackend();
							Category modelCategory = (Category)node.Tag;
							modelCategory.Description = e.Label;
							
							categoryBackend.Save(modelCategory);
						}
					}
				}
			}
		}

		/// <summary>
		/// Format handler for bindings: a stored number becomes text with two decimals and a KG
		/// suffix, so 1.5 shows as "1.50 KG" in a culture using "." as decimal separator. DBNull
		/// values and targets other than string pass through unchanged.
		/// </summary>
		void DoubleToWeightString(object sender, ConvertEventArgs cevent)
		{
			if(cevent.DesiredType != typeof(string)) return;
			if(cevent.Value.GetType().ToString().Equals("System.DBNull")) return;
			
			// The value goes through ToString and double.Parse, so any numeric type that prints as
			// a number in the current culture is accepted.
			cevent.Value = string.Format("{0} KG", double.Parse(cevent.Value.ToString()).ToString("n2"));
		}

		/// <summary>
		/// Same as the weight formatter without the unit: 3.1 becomes "3.10", and 1234 becomes
		/// "1,234.00" in an en-US culture because "n2" adds group separators.
		/// </summary>
		void DoubleToNumericString(object sender, ConvertEventArgs cevent)
		{
			if(cevent.DesiredType != typeof(string)) return;
			if(cevent.Value.GetType().ToString().Equals("System.DBNull")) return;
			
			cevent.Value = double.Parse(cevent.Value.ToString()).ToString("n2");
		}
		/// <summary>
		/// Parse handler for bindings, used only when the target type is double.
		/// NumberStyles.Number allows sign, group separators and a decimal point, so "1,234.50"
		/// reads as 1234.50 in an en-US culture.
		/// </summary>
		void NumberStringToDouble(object sender, ConvertEventArgs cevent)
		{
			if(cevent.DesiredType != typeof(double)) return;
			cevent.Value = decimal.Parse(cevent.Value.ToString(), System.Globalization.NumberStyles.Number);
		}
		
		/// <summary>
		/// Casts the value directly to double, so only a boxed double is accepted; "c" uses the
		/// current culture's currency symbol and decimals.
		/// </summary>
		void DoubleToCurrencyString(object sender, ConvertEventArgs cevent)
		{
			if(cevent.DesiredType != typeof(string)) return;
			if(cevent.Value.GetType().ToString().Equals("System.DBNull")) return;
			
			cevent.Value = ((double)cevent.Value).ToString("c");
		}
		
		/// <summary>
		/// NumberStyles.Currency also accepts the currency symbol, so text made by
		/// DoubleToCurrencyString can be read back in the same culture.
		/// </summary>
		void CurrencyStringToDouble(object sender, ConvertEventArgs cevent)
		{
			if(cevent.DesiredType != typeof(double)) return;
			cevent.Value = double.Parse(cevent.Value.ToString(), System.Globalization.NumberStyles.Currency);
		}
		
		/// <summary>
		/// The "p" format multiplies by 100, so a stored 0.19 shows as 19 percent with two
		/// decimals.
		/// </summary>
		void DoubleToPercentString(object sender, ConvertEventArgs cevent)
		{
			if(cevent.DesiredType != typeof(string)) return;
			if(cevent.Value.GetType().ToString().Equals("System.DBNull")) return;
			
			cevent.Value = ((double)cevent.Value).ToString("p");
		}

		/// <summary>
		/// Saves the current RecipeCalculation
		/// </summary>
		private void SaveRecipeCalculation()
		{
				// While IsFormLoading is true nothing is saved, even if HasChanged is set; outside
				// loading, a null or unchanged calculation is skipped.
				if(this.IsFormLoading == false)
				{
					if(this.RecipeCalculation != null && this.RecipeCalculation.HasChanged)
					{
						Cursor.Current = Cursors.WaitCursor;
						
						RecipeCalculationBackend backend = new RecipeCalculationBackend();
						// The saved object replaces the current one and is shown again, so the
						// controls display what Save returned.
						this.RecipeCalculation = backend.Save(this.RecipeCalculation);
						
						this.ShowRecipeCalculation(this.RecipeCalculation);
						
						Cursor.Current = Cursors.Default;
					}
				}
		}

		/// <summary>
		/// Saves the current Recipe for BuffetCalculation
		/// </summary>
		private void SaveBuffetRecipe()
		{
				// Same gate and steps as SaveRecipeCalculation, applied to the form's
				// BuffetRecipe.
				if(this.IsFormLoading == false)
				{
					if(this.BuffetRecipe != null && this.BuffetRecipe.HasChanged)
					{
						Cursor.Current = Cursors.WaitCursor;
						
						RecipeBackend backend = new RecipeBackend();
						this.BuffetRecipe = backend.Save(this.BuffetRecipe);
						
						this.ShowBuffetRecipe(this.BuffetRecipe);
						
						Cursor.Current = Cursors.Default;
					}
				}
		}

		/// <summary>
		/// Saves the current BuffetCalculation
		/// </summary>
		private void SaveBuffetCalculation()
		{
				// Same gate and steps as SaveRecipeCalculation, applied to the form's
				// BuffetCalculation.
				if(this.IsFormLoading == false)
				{
					if(this.BuffetCalculation != null && this.BuffetCalculation.HasChanged)
					{
						Cursor.Current = Cursors.WaitCursor;
						
						BuffetCalculationBackend backend = new BuffetCalculationBackend();
						this.BuffetCalculation = backend.Save(this.BuffetCalculation);
						
						this.ShowBuffetCalculation(this.BuffetCalculation);
						
						Cursor.Current = Cursors.Default;
					}
				}
		}
		/// <summary>
		/// Each field's Validated event saves the whole calculation; SaveRecipeCalculation skips
		/// the call when HasChanged is false.
		/// </summary>
		void TxtRecipeCalculationMultiplicatorValidated(object sender, EventArgs e)
		{
			SaveRecipeCalculation();
		}

		void TxtRecipeCalculationSalesPrice1Validated(object sender, EventArgs e)
		{
			SaveRecipeCalculation();
		}

		void TxtRecipeCalculationSalesPrice2Validated(object sender, EventArgs e)
		{
			SaveRecipeCalculation();
		}

		void TxtRecipeCalculationServingsValidated(object sender, EventArgs e)
		{
			SaveRecipeCalculation();
		}

		void TxtRecipeCalculationPrice1ProductionTimeValidated(object sender, EventArgs e)
		{
			SaveRecipeCalculation();
		}

		void TxtRecipeCalculationCommentValidated(object sender, EventArgs e)
		{
			SaveRecipeCalculation();
		}

		/// <summary>
		/// Opens the item dialog with a new item tied to the current recipe; a null result adds and
		/// saves nothing.
		/// </summary>
		void BtnRecipeCalculationAddRecipeItemClick(object sender, EventArgs e)
		{
			RecipeItemController controller = new RecipeItemController();
			
			RecipeItem recipeItem = controller.OpenDialog(new RecipeItem(RecipeCalculation.Recipe));
			
			if(recipeItem != null)
			{
				RecipeCalculation.Recipe.Add(recipeItem);
				SaveRecipeCalculation();
			}

			// Ingredients created inside the dialog are added to the form's ingredient list and
			// the ingredient grid is rebound, even when no item was added.
			if(controller.HasNewIngredients())
			{
				foreach(Ingredient ingredient in controller.NewIngredientList)
				{
					IngredientList.Add(ingredient);
				}
				BindDataGridViewIngredients();
			}
		}

		void BtnRecipeCalculationEditRecipeItemClick(object sender, EventArgs e)
		{
			RecipeItemController controller = null;
			
			if(dgvRecipeCalculationRecipeItems.CurrentRow != null)
			{
				// The dialog edits a deep copy, so cancelling leaves the bound row untouched; only
				// a changed copy is handed back to the recipe through Add, as an item of the live
				// recipe, since the deep copy also copied the recipe it belongs to.
				RecipeItem recipeItem = Util.DeepCopy<RecipeItem>((RecipeItem)dgvRecipeCalculationRecipeItems.CurrentRow.DataBoundItem);
				if(recipeItem != null)
				{
					controller = new RecipeItemController();
					
					recipeItem = controller.OpenDialog(recipeItem);
					
					if(recipeItem != null && recipeItem.HasChanged)
					{
						// The ID is read before GetCopy and written back after it, so the item
						// passed to Add carries the edited row's ID whatever GetCopy sets.
						int id = recipeItem.ID;
						recipeItem = recipeItem.GetCopy(RecipeCalculation.Recipe);
						recipeItem.ID = id;
						RecipeCalculation.Recipe.Add(recipeItem);
						SaveRecipeCalculation();
					}
				}
				
				// controller stays null when the deep copy is null, so this check also covers that
				// case.
				if(controller != null && controller.HasNewIngredients())
				{
					foreach(Ingredient ingredient in controller.NewIngredientList)
					{
						IngredientList.Add(ingredient);
					}
					BindDataGridViewIngredients();
				}
				
			} else {
				MessageBox.Show(this,
				                "Kein Datensatz zum Bearbeiten vorhanden!",
				                "Hinweis",
				                MessageBoxButtons.OK,
				                MessageBoxIcon.Exclamation);
			}
		}

		void BtnRecipeCalculationDeleteRecipeItemClick(object sender, EventArgs e)
		{
			if(dgvRecipeCalculationRecipeItems.CurrentRow != null)
			{
				if( MessageBox.Show(this,
				                    "Löschen kann nicht rückgängig gemacht werden, möchten Sie dennoch fortfahren?",
				                    "Achtung",
				                    MessageBoxButtons.YesNo,
				                    MessageBoxIcon.Exclamation) == DialogResult.Yes)
				{
					// The row's bound object itself, not a copy, is handed to Delete.
					RecipeItem recipeItem = (RecipeItem)dgvRecipeCalculationRecipeItems.CurrentRow.DataBoundItem;
					
					if(recipeItem != null)
					{
						RecipeCalculation.Recipe.Delete(recipeItem);
						SaveRecipeCalculation();
					}
				}
			} else {
				MessageBox.Show(this,
				                "Kein Datensatz zum Löschen vorhanden!",
				                "Hinweis",
				                MessageBoxButtons.OK,
				                MessageBoxIcon.Exclamation);
			}
		}

		/// <summary>
		/// Buffet version of the item add: the item belongs to BuffetRecipe and SaveBuffetRecipe
		/// stores it.
		/// </summary>
		void BtnBuffetRecipeAddRecipeItemClick(object sender, EventArgs e)
		{
			RecipeItemController controller = new RecipeItemController();
			
			RecipeItem recipeItem = controller.OpenDialog(new RecipeItem(BuffetRecipe));
			
			if(recipeItem != null)
			{
				BuffetRecipe.Add(recipeItem);
				SaveBuffetRecipe();
			}
			
			if(controller.HasNewIngredients())
			{
				foreach(Ingredient ingredient in controller.NewIngredientList)
				{
					IngredientList.Add(ingredient);
				}
				BindDataGridViewIngredients();
			}
		}

		/// <summary>
		/// Mirrors the recipe calculation edit: deep copy, dialog, and on change a copy for
		/// BuffetRecipe with the row's ID restored.
		/// </summary>
		void BtnBuffetRecipeEditRecipeItemClick(object sender, EventArgs e)
		{
			RecipeItemController controller = null;
			if(dgvBuffetCalculationRecipeRecipeItems.CurrentRow != null)
			{
				RecipeItem recipeItem = Util.DeepCopy<RecipeItem>((RecipeItem)dgvBuffetCalculationRecipeRecipeItems.CurrentRow.DataBoundItem);
				if(recipeItem != null)
				{
					controller = new RecipeItemController();
					
					recipeItem = controller.OpenDialog(recipeItem);
					
					if(recipeItem != null && recipeItem.HasChanged)
					{
						int id = recipeItem.ID;
						recipeItem = recipeItem.GetCopy(BuffetRecipe);
						recipeItem.ID = id;
						BuffetRecipe.Add(recipeItem);
						SaveBuffetRecipe();
					}
				}
				
				if(controller != null && controller.HasNewIngredients())
				{
					foreach(Ingredient ingredient in controller.NewIngredientList)
					{
						IngredientList.Add(ingredient);
					}
					BindDataGridViewIngredients();
				}
				
			} else {
				MessageBox.Show(this,
				                "Kein Datensatz zum Bearbeiten vorhanden!",
				                "Hinweis",
				                MessageBoxButtons.OK,
				                MessageBoxIcon.Exclamation);
			}
		}

		/// <summary>
		/// Mirrors the recipe calculation delete, working on BuffetRecipe and SaveBuffetRecipe.
		/// </summary>
		void BtnBuffetRecipeDeleteRecipeItemClick(object sender, EventArgs e)
		{
			if(dgvBuffetCalculationRecipeRecipeItems.CurrentRow != null)
			{
				if( MessageBox.Show(this,
				                    "Löschen kann nicht rückgängig gemacht werden, möchten Sie dennoch fortfahren?",
				                    "Achtung",
				                    MessageBoxButtons.YesNo,
				                    MessageBoxIcon.Exclamation) == DialogResult.Yes)
				{
					RecipeItem recipeItem = (RecipeItem)dgvBuffetCalculationRecipeRecipeItems.CurrentRow.DataBoundItem;
					
					if(recipeItem != null)
					{
						BuffetRecipe.Delete(recipeItem);
						SaveBuffetRecipe();
					}
				}
			} else {
				MessageBox.Show(this,
				                "Kein Datensatz zum Löschen vorhanden!",
				                "Hinweis",
				                MessageBoxButtons.OK,
				                MessageBoxIcon.Exclamation);
			}
		}

		void MnuUserSettingsClick(object sender, EventArgs e)
		{
			this.ShowUserSettings();
		}

		/// <summary>
		/// Reloads the form's data only when the settings dialog reports IsDirty.
		/// </summary>
		private void ShowUserSettings()
		{
			UserSettingsController controller = new UserSettingsController();
			controller.OpenDialog();
			
			if(controller.IsDirty)
			{
				this.SetDirtyAndReload();
			}
		}
		
		void MnuInventoryClick(object sender, EventArgs e)
		{
			this.ShowInventory();
		}

		private void ShowInventory()
		{
			InventoryController controller = new InventoryController();
			controller.OpenDialog();
			
			// The counts may have changed, so the data is reloaded as after changed settings.
			this.SetDirtyAndReload();
		}

		/// <summary>
		/// The buffet text boxes use two save targets: calculation servings, prices, comment and
		/// multiplicator call SaveBuffetCalculation, while recipe servings, production time and
		/// recipe comment call SaveBuffetRecipe.
		/// </summary>
		void TxtBuffetCalculationServingsValidated(object sender, EventArgs e)
		{
			SaveBuffetCalculation();
		}

		void TxtBuffetCalculationRecipeServingsValidated(object sender, EventArgs e)
		{
			SaveBuffetRecipe();
		}

		void TxtBuffetCalculationSalesPrice1Validated(object sender, EventArgs e)
		{
			SaveBuffetCalculation();
		}

		void TxtBuffetCalculationSalesPrice2Validated(object sender, EventArgs e)
		{
			SaveBuffetCalculation();
		}

		void TxtBuffetCalculationPrice1ProductionTimeValidated(object sender, EventArgs e)
		{
			SaveBuffetRecipe();
		}

		void TxtBuffetRecipeCommentValidated(object sender, EventArgs e)
		{
			SaveBuffetRecipe();
		}

		void TxtBuffetCalculationCommentValidated(object sender, EventArgs e)
		{
			SaveBuffetCalculation();
		}


		void TxtBuffetCalculationMultiplicatorValidated(object sender, EventArgs e)
		{
			SaveBuffetCalculation();
		}

		/// <summary>
		/// Removes the recipe selected in the buffet grid from the current buffet; group header
		/// rows and rows with index -1 are refused with the same hint as an empty grid.
		/// </summary>
		void BtnBuffetRecipeDeleteRecipeClick(object sender, EventArgs e)
		{
			OutlookGridRow row = (OutlookGridRow) ogBuffetCalculation.CurrentRow;
			if(row != null && row.Index != -1 && !row.IsGroupRow)
			{
				if (MessageBox.Show(this,
				                    "Löschen kann nicht rückgängig gemacht werden, möchten Sie dennoch fortfahren?",
				                    "Achtung",
				                    MessageBoxButtons.YesNo,
				                    MessageBoxIcon.Exclamation) == DialogResult.Yes)
				{

					// The ID is parsed from the text of the row's "ID" cell, so that column must
					// hold an integer; every recipe in the buffet with that ID is deleted, not
					// only the first.
					int id = int.Parse(this.ogBuffetCalculation.Rows[this.ogBuffetCalculation.CurrentRow.Index].Cells["ID"].Value.ToString());
					foreach(Recipe r in this.BuffetCalculation.Buffet.Recipes.FindAll(delegate(Recipe rec) {
					                                                                  	return rec.ID.Equals(id);
					                                                                  }))
					{
						this.BuffetCalculation.Buffet.Delete(r);
						
						// Child nodes of the selected tree node tagged with a Recipe of the same
						// ID are removed as well.
						foreach(TreeNode n in this.tvBuffetCalculation.SelectedNode.Nodes)
						{
							if(n!=null && n.Tag != null && n.Tag.GetType() == typeof(Recipe))
							{
								Recipe rn = (Recipe)n.Tag;
								if(rn.ID.Equals(r.ID))
								{
									n.Remove();
								}
							}
						}
					}
					
					// One save after all deletions; SaveBuffetCalculation also redisplays the
					// calculation.
					SaveBuffetCalculation();
				}
			} else {
				MessageBox.Show(this,
				                "Kein Datensatz zum Löschen vorhanden!",
				                "Hinweis",
				                MessageBoxButtons.OK,
				                MessageBoxIcon.Exclamation);
			}
		}

		/// <summary>
		/// Works only when the selected tree node is a BuffetCalculation; otherwise the user is
		/// asked to select a buffet first.
		/// </summary>
		void BtnBuffetRecipeAddRecipeClick(object sender, EventArgs e)
		{
			RecipeBackend recipeBackend = null;
			
			TreeNode node = this.tvBuffetCalculation.SelectedNode;
			if (node!=null && node.Tag != null && node.Tag.GetType() == typeof(BuffetCalculation))
			{
				SelectRecipeController controller = new SelectRecipeController();
				
				List<Recipe> recipes = controller.OpenDialog();
				
				if(recipes != null && recipes.Count > 0)
				{
					recipeBackend = new RecipeBackend();
					
					foreach(Recipe recipe in recipes)
					{
						// The buffet receives a copy saved on its own, not the chosen recipe
						// object; the saved copy is added to the buffet and gets a child node
						// under the selected buffet node.
						Recipe newRecipe = recipe.GetCopy();
						
						newRecipe = recipeBackend.Save(newRecipe);
						this.BuffetCalculation.Buffet.Add(newRecipe);
						
						TreeNode newNode = new TreeNode(newRecipe.Description);
						newNode.Tag = newRecipe;
						this.tvBuffetCalculation.SelectedNode.Nodes.Add(newNode);
					}

					// The buffet calculation is saved once after all chosen recipes are added.
					SaveBuffetCalculation();
					
				}
			} else {
				MessageBox.Show(this,
				                "Bitte zuerst ein Büffet auswählen!",
				                "Hinweis",
				                MessageBoxButtons.OK,
				                MessageBoxIcon.Exclamation);
			}
		}
		
		void MnuCloseClick(object sender, EventArgs e)
		{
			Application.Exit();
		}

		/// <summary>
		/// Acts only outside loading, while the buffet calculation is shown and the servings box
		/// was edited (Modified). When the new number differs from the buffet's servings, the user
		/// may scale every recipe's servings by new divided by old.
		/// </summary>
		void TxtBuffetCalculationServingsValidating(object sender, CancelEventArgs e)
		{
			if(!this.IsFormLoading && this.IsBuffetCalculationVisible)
			{
				if(this.txtBuffetCalculationServings != null && this.txtBuffetCalculationServings.Modified == true)
				{
					double newServings = 0;
					// Text that does not parse leaves newServings at 0, so a non-numeric entry is
					// treated as 0 servings and still offers to rescale.
					double.TryParse(this.txtBuffetCalculationServings.Text, out newServings);
					
					if(this.BuffetCalculation != null && this.BuffetCalculation.Buffet != null && !this.BuffetCalculation.Buffet.Servings.Equals(newServings))
					{
						// Example: old servings 20, new 30 gives factor 1.5, so a recipe with 4
						// servings becomes 6. With old servings 0 the catch sets factor 0, and a
						// Yes answer sets every recipe's servings to 0.
						double factor = 0;
						
						try {
							if(this.BuffetCalculation.Buffet.Servings == 0) throw new DivideByZeroException();
							factor = newServings / this.BuffetCalculation.Buffet.Servings;
						} catch {
							factor = 0;
						}
						
						if(MessageBox.Show(this,
						                   string.Format("Mengen der Büffetbestandteile anpassen?", factor),
						                   Constants.APPLICATION_NAME,
						                   MessageBoxButtons.YesNo,
						                   MessageBoxIcon.Question) == DialogResult.Yes)
						{
							double scaledServings;
							foreach(Recipe recipe in this.BuffetCalculation.Buffet.Recipes)
							{
								scaledServings = recipe.Servings * factor;
								// Results are rounded to two decimals: 7 servings with old 3 and
								// new 4 gives 9.333..., stored as 9.33.
								recipe.Servings = Math.Round(scaledServings, 2);
							}
						}
					}
					
					// Clearing Modified stops a later validation without a new edit from asking
					// again; this handler itself neither writes the new servings to the buffet nor
					// saves.
					this.txtBuffetCalculationServings.Modified = false;
				}
			}
		}

		void MnuPrintClick(object sender, EventArgs e)
		{
			this.Print();
		}

		/// <summary>
		/// Validates the license key from the user settings first; without a valid license only a
		/// message is shown. With one, the selected tab's Name picks the report, and any other tab
		/// prints nothing.
		/// </summary>
		private void Print()
		{
			EncryptedLicenseProvider keyValidator = new EncryptedLicenseProvider();
			EncryptedLicense licResult = keyValidator.ValidateLicenseKey(Constants.LICENSE_PARAMETERS, Constants.USER_SETTINGS.LicenseKey);
			if(Util.IsValidLicense(licResult, Constants.USER_SETTINGS.LicenseName))
			{
				TabPage tabPage = this.tabControl1.SelectedTab;
				if(tabPage != null && tabPage.Name.Equals("tpRecipeCalculation"))
				{
					this.PrintRecipeCalculation();
				} else if(tabPage != null && tabPage.Name.Equals("tpBuffetCalculation"))
				{
					this.PrintBuffetCalculation();
				} else if(tabPage != null && tabPage.Name.Equals("tpIngredients"))
				{
					this.PrintIngredientList();
				}
			} else {
				MessageBox.Show(Constants.MSGBOX_TRIAL_VERSION_NO_PRINTER,
				                Constants.APPLICATION_NAME,
				                MessageBoxButtons.OK,
				                MessageBoxIcon.Information);
			}
		}
		
		/// <summary>
		/// Builds the report from the current calculation, sets landscape on its default page
		/// settings before the dialog opens, and prints only after the user confirms with OK.
		/// </summary>
		public void PrintRecipeCalculation()
		{
			PrintDialog printDialog1 = new PrintDialog();
			printDialog1.Document = new RecipeCalculationReport(this.RecipeCalculation);
			printDialog1.Document.DefaultPageSettings.Landscape = true;
			printDialog1.AllowSomePages = true;
			if(printDialog1.ShowDialog() == DialogResult.OK)
			{
				printDialog1.Document.Print();
			}
		}

		public void PrintBuffetCalculation()
		{
			PrintDialog printDialog1 = new PrintDialog();
			printDialog1.Document = new BuffetCalculationReport(this.BuffetCalculation);
			printDialog1.Document.DefaultPageSettings.Landscape = true;
			printDialog1.AllowSomePages = true;
			if(printDialog1.ShowDialog() == DialogResult.OK)
			{
				printDialog1.Document.Print();
			}
		}
		
		/// <summary>
		/// The ingredient list keeps the default page orientation, unlike the two calculation
		/// reports.
		/// </summary>
		public void PrintIngredientList()
		{
			PrintDialog printDialog1 = new PrintDialog();
			printDialog1.Document = new IngredientListReport(this.IngredientList);
			printDialog1.AllowSomePages = true;
			if(printDialog1.ShowDialog() == DialogResult.OK)
			{
				printDialog1.Document.Print();
			}
		}

		/// <summary>
		/// A Course with ID 0 or less, or no selection, clears the recipe's course, so an entry
		/// with ID 0 stands for no course.
		/// </summary>
		void CboRecipeCalculationCourseSelectionChangeCommitted(object sender, EventArgs e)
		{
			if(!this.IsFormLoading && this.IsRecipeCalculationVisible)
			{
				Course course = (Course)this.cboRecipeCalculationCourse.SelectedItem;
				if(course != null && course.ID > 0)
				{
					this.RecipeCalculation.Recipe.Course = course;
				} else {
					this.RecipeCalculation.Recipe.Course = null;
				}
				
				// EndCurrentEdit commits pending bound edits to the calculation before it is
				// saved.
				this.BindingContext[this.RecipeCalculation].EndCurrentEdit();
				
				this.SaveRecipeCalculation();
			}
		}

		/// <summary>
		/// This combo serves two views: while the calculation is shown the course goes to the
		/// buffet, while a buffet recipe is shown it goes to BuffetRecipe; at most one branch runs.
		/// </summary>
		void CboBuffetCalculationCourseSelectionChangeCommitted(object sender, EventArgs e)
		{
			if(!this.IsFormLoading && this.IsBuffetCalculationVisible)
			{
				Course course = (Course)this.cboBuffetCalculationCourse.SelectedItem;
				if(course != null && course.ID > 0)
				{
					this.BuffetCalculation.Buffet.Course = course;
				} else {
					this.BuffetCalculation.Buffet.Course = null;
				}
				
				this.BindingContext[this.BuffetCalculation].EndCurrentEdit();
				this.SaveBuffetCalculation();
				
			} else if(!this.IsFormLoading && this.IsBuffetRecipeVisible)
			{
				Course course = (Course)this.cboBuffetCalculationCourse.SelectedItem;
				if(course != null && course.ID > 0)
				{
					this.BuffetRecipe.Course = course;
				} else {
					this.BuffetRecipe.Course = null;
				}
				
				this.BindingContext[this.BuffetRecipe].EndCurrentEdit();
				this.SaveBuffetRecipe();
			}
		}

		/// <summary>
		/// The combo's Text is parsed in the current culture as the VAT value, so "7" becomes 7.0,
		/// then committed and saved.
		/// </summary>
		void CboBuffetCalculationVATSelectionChangeCommitted(object sender, EventArgs e)
		{
			if(!this.IsFormLoading && this.IsBuffetCalculationVisible)
			{
				double vat = double.Parse(this.cboBuffetCalculationVAT.Text);
				this.BuffetCalculation.VAT = vat;
				
				this.BindingContext[this.BuffetCalculation].EndCurrentEdit();
				this.SaveBuffetCalculation();
			}
		}

		void CboRecipeCalculationVATSelectionChangeCommitted(object sender, EventArgs e)
		{
			if(!this.IsFormLoading && this.IsRecipeCalculationVisible)
			{
				double vat = double.Parse(this.cboRecipeCalculationVAT.Text);
				this.RecipeCalculation.VAT = vat;
				
				this.BindingContext[this.RecipeCalculation].EndCurrentEdit();
				this.SaveRecipeCalculation();
			}
		}

		/// <summary>
		/// Only the PurchasePrice and Volume columns are reformatted with the column's own
		/// CellStyle.Format pattern: with Format "n2" a value 3.5 becomes "3.50". Text that does
		/// not parse keeps its value and FormattingApplied stays false, so the grid formats it
		/// itself.
		/// </summary>
		void OgBuffetCalculationCellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
		{
			if (this.ogBuffetCalculation.Columns[e.ColumnIndex].Name == "PurchasePrice" || this.ogBuffetCalculation.Columns[e.ColumnIndex].Name == "Volume")
			{
				if (e.Value != null)
				{
					try {
						e.Value = string.Format("{0:" + e.CellStyle.Format + "}", double.Parse(e.Value.ToString()));
						e.FormattingApplied = true;
					} catch (FormatException)
					{
						e.FormattingApplied = false;
					}
				}
			}
		}

		void MnuShowHelpClick(object sender, EventArgs e)
		{
			this.ShowHelp();
		}
	}
}
