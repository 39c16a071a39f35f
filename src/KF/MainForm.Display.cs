/*
 * Builds and refreshes the calculation views of the main form. It rebuilds the buffet calculation
 * tree while keeping the user's selection, binds the recipe-item grids, and switches the panels
 * when a tree node is picked. The tree selection handlers raise IsFormLoading and dispatch on the
 * exact type of the node's Tag to ShowRecipeCalculation, ShowBuffetCalculation or
 * ShowBuffetRecipe. Each Show method stores the chosen object in a form property, binds controls,
 * flags a cost-of-sales quote above its target with the error provider, and sets the print, new
 * and delete buttons. ShowBuffetCalculation and ShowBuffetRecipe share one panel and switch which
 * controls are visible, editable and bound.
 */
using System;

using System.Collections.Generic;

using System.Drawing;
using System.Data.SQLite;

using System.Windows.Forms;

using log4net;
using OutlookStyleControls;

using System.Transactions;

using KF.Model;

using KF.Report;

using Equin.ApplicationFramework;

using Infralution.Licensing;

namespace KF
{
	public partial class MainForm : System.Windows.Forms.Form
	{
    #region Private Methods
		/// <summary>
		/// Rebuilds tvBuffetCalculation in three levels: categories, then the buffet calculations
		/// of each category, then each calculation's buffet recipes. The old selection is
		/// remembered by its Tag's type and ID, not by node reference, because Nodes.Clear throws
		/// the old nodes away. After the rebuild, the new node with the same ID is selected again.
		/// Example: if the recipe with ID 7 was selected and still appears, its new node becomes
		/// SelectedNode; if it is gone, this method selects nothing.
		/// </summary>
		void FillBuffetCalculationTreeView(List<Category> categoryList, List<BuffetCalculation> buffetCalculationList)
		{
			BuffetCalculation selectedBuffetCalculation = null;
			Category selectedCategory = null;
			Recipe selectedBuffetRecipe = null;
			TreeNode selectedNode = null;

			Cursor.Current = Cursors.WaitCursor;

			// An empty tree has no selection to carry over, so on the first fill all three
			// remembered values stay null.
			if (tvBuffetCalculation.Nodes.Count > 0)
			{
				selectedNode = tvBuffetCalculation.SelectedNode;
	
				if (selectedNode != null && selectedNode.Tag != null)
				{
					// GetType is compared exactly, so a Tag whose type derives from one of these
					// classes matches no branch, and its selection is not restored.
					if (selectedNode.Tag.GetType() == typeof(BuffetCalculation))
					{
						selectedBuffetCalculation = (BuffetCalculation)selectedNode.Tag;
					}
					else if (selectedNode.Tag.GetType() == typeof(Category))
					{
						selectedCategory = (Category)selectedNode.Tag;
					}
					else if (selectedNode.Tag.GetType() == typeof(Recipe))
					{
						selectedBuffetRecipe = (Recipe)selectedNode.Tag;
					}
				}
	
				// The variable is reused below to hold the matching node in the rebuilt tree; if
				// no ID matches, it stays null and the selection is left unset.
				selectedNode = null;
			}

			tvBuffetCalculation.Nodes.Clear();

			TreeNode categoryNode;
			TreeNode buffetCalculationNode;
			TreeNode buffetRecipeNode;

      foreach (Category category in categoryList)
			{
				categoryNode = new TreeNode(category.Description);
				categoryNode.Tag = category;

				// The match is by ID, because the category objects in categoryList can be
				// different instances from the one held in the old node's Tag.
				if (selectedCategory != null && selectedCategory.ID.Equals(category.ID))
				{
					selectedNode = categoryNode;
				}

        // The whole calculation list is filtered once for each category, so a calculation appears
        // only under the category whose ID equals its Category.ID. A calculation whose category is
        // not in categoryList gets no node.
        foreach (BuffetCalculation buffetCalculation in buffetCalculationList.FindAll(delegate(BuffetCalculation b) { return (b.Category.ID == category.ID); }))
				{
					buffetCalculationNode = new TreeNode(buffetCalculation.Buffet.Description);
					buffetCalculationNode.Tag = buffetCalculation;

					// This check repeats for every category, so the selected calculation is found
					// wherever its category now sits in the list.
					if (selectedBuffetCalculation != null && selectedBuffetCalculation.ID.Equals(buffetCalculation.ID))
					{
						selectedNode = buffetCalculationNode;
					}

					categoryNode.Nodes.Add(buffetCalculationNode);

          // Every entry of Buffet.Recipes gets a child node; no IsDeleted filter is applied here,
          // unlike the grid built in ShowBuffetCalculation.
          foreach (Recipe buffetRecipe in buffetCalculation.Buffet.Recipes)
					{
						buffetRecipeNode = new TreeNode(buffetRecipe.Description);
						buffetRecipeNode.Tag = buffetRecipe;

						// If the same recipe ID appears under more than one calculation, the last
						// matching node wins, because selectedNode is overwritten on each match.
						if (selectedBuffetRecipe != null && selectedBuffetRecipe.ID.Equals(buffetRecipe.ID))
						{
							selectedNode = buffetRecipeNode;
						}

						buffetCalculationNode.Nodes.Add(buffetRecipeNode);
					}
				}

				tvBuffetCalculation.Nodes.Add(categoryNode);
			}

			// Sort orders the nodes of each level by their text. It runs before the selection is
			// restored, so the stored node reference is the one left in the sorted tree.
			tvBuffetCalculation.Sort();

			if (selectedNode != null)
			{
				// Setting SelectedNode raises AfterSelect, so TvBuffetCalculationAfterSelect runs
				// and shows the panel that fits the restored node.
				tvBuffetCalculation.SelectedNode = selectedNode;
			}

			Cursor.Current = Cursors.Default;
		}

		/// <summary>
		/// AutoGenerateColumns is switched off before binding, so the grid shows only its
		/// predefined columns rather than one column per public property of the data source.
		/// </summary>
		void FillIngredientDataGridView()
		{
			Cursor.Current = Cursors.WaitCursor;

			this.dgvIngredients.AutoGenerateColumns = false;

			BindDataGridViewIngredients();

			Cursor.Current = Cursors.Default;
		}
		/// <summary>
		/// Uses the same pattern as the ingredient grid, for the recipe items of the buffet recipe
		/// currently shown in the buffet panel.
		/// </summary>
		void FillBuffetCalculationRecipeRecipeItemDataGridView()
		{
			Cursor.Current = Cursors.WaitCursor;

			this.dgvBuffetCalculationRecipeRecipeItems.AutoGenerateColumns = false;

			BindDataGridViewBuffetCalculationRecipeRecipeItems();

			Cursor.Current = Cursors.Default;
		}
		/// <summary>
		/// Uses the same pattern again, for the recipe items of the recipe calculation shown in the
		/// recipe calculation panel.
		/// </summary>
		void FillRecipeCalculationRecipeItemDataGridView()
		{
			Cursor.Current = Cursors.WaitCursor;

			this.dgvRecipeCalculationRecipeItems.AutoGenerateColumns = false;

			BindDataGridViewRecipeCalculationRecipeItems();

			Cursor.Current = Cursors.Default;
		}
    #endregion Private Methods

		/// <summary>
		/// Handles a selection in the recipe calculation tree. Nodes without a Tag are ignored
		/// entirely, so the panel and buttons keep their previous state. IsFormLoading stays true
		/// while the panel is being rebound and is reset afterwards.
		/// </summary>
		private void TvRecipeCalculationAfterSelect(Object sender, TreeViewEventArgs e)
    {
			TreeNode selectedNode = e.Node;

			if (selectedNode != null && selectedNode.Tag != null)
			{
				IsFormLoading = true;

				// A RecipeCalculation node shows the full panel; every other node hides the panel
				// and disables printing.
				if (selectedNode.Tag.GetType() == typeof(RecipeCalculation))
				{
					ShowRecipeCalculation((RecipeCalculation)selectedNode.Tag);
				}
				else if (selectedNode.Tag.GetType() == typeof(Category))
				{
					// A category node allows New and Delete but offers nothing to print.
					mnuPrint.Enabled = false;

					tsbNew.Enabled = true;
					tsbPrint.Enabled = false;
					tsbDelete.Enabled = true;

					this.pnlRecipeCalculationPanel1.Hide();
				}
				else
				{
					// Any other tagged node allows only New.
					mnuPrint.Enabled = false;

					tsbNew.Enabled = true;
					tsbPrint.Enabled = false;
					tsbDelete.Enabled = false;

					this.pnlRecipeCalculationPanel1.Hide();
				}

				IsFormLoading = false;
			}
		}
		/// <summary>
		/// Handles a selection in the buffet calculation tree. The branches follow the three node
		/// kinds that FillBuffetCalculationTreeView creates: calculations, recipes and, in the
		/// final branch, categories.
		/// </summary>
		private void TvBuffetCalculationAfterSelect(Object sender, TreeViewEventArgs e)
    {
			TreeNode selectedNode = e.Node;

			if (selectedNode != null && selectedNode.Tag != null)
			{
				IsFormLoading = true;

				if (selectedNode.Tag.GetType() == typeof(BuffetCalculation))
				{
					ShowBuffetCalculation((BuffetCalculation)selectedNode.Tag);
				}
				else if (selectedNode.Tag.GetType() == typeof(Recipe))
				{
					ShowBuffetRecipe((Recipe)selectedNode.Tag);
				}
				else
				{
					// The panel is hidden here, but New and Delete stay enabled.
					mnuPrint.Enabled = false;

					tsbNew.Enabled = true;
					tsbPrint.Enabled = false;
					tsbDelete.Enabled = true;

					this.pnlBuffetCalculationPanel1.Hide();
				}

				IsFormLoading = false;
			}
		}

    /// <summary>
    /// Stores the calculation in the RecipeCalculation property, binds the item grid and then the
    /// controls, and then checks both price quotes against the target quota. A null argument still
    /// binds and shows the panel; only the quote checks are skipped.
    /// </summary>
    public void ShowRecipeCalculation(RecipeCalculation recipeCalculation)
    {
			RecipeCalculation = recipeCalculation;

			FillRecipeCalculationRecipeItemDataGridView();
			BindRecipeCalculationControls();

			if (RecipeCalculation != null)
			{
				// A warning is shown only when a sales price is set, the recipe has a course, and
				// the quote exceeds the target. Example: with SalesPrice1 of 12, Price1Quote of
				// 0.35 and TargetCostOfSalesQuota of 0.30, the icon appears, and the p2 format
				// prints the target as thirty percent with two decimals.
				if (RecipeCalculation.SalesPrice1 > 0 && RecipeCalculation.Recipe.Course != null && RecipeCalculation.Price1Quote > RecipeCalculation.TargetCostOfSalesQuota)
				{
					errorProvider.SetError(txtRecipeCalculationPrice1Quote, String.Format("Soll-Wareneinsatzquote ({0:p2}) überschritten!", RecipeCalculation.TargetCostOfSalesQuota));
				}
				else
				{
					// An empty message clears the icon; otherwise a warning from the previously
					// shown calculation would remain next to the field.
					errorProvider.SetError(txtRecipeCalculationPrice1Quote, String.Empty);
				}

				// Price 2 goes through the same rule independently, so either price, both or
				// neither can carry a warning.
				if (RecipeCalculation.SalesPrice2 > 0 && RecipeCalculation.Recipe.Course != null && RecipeCalculation.Price2Quote > RecipeCalculation.TargetCostOfSalesQuota)
				{
					errorProvider.SetError(txtRecipeCalculationPrice2Quote, String.Format("Soll-Wareneinsatzquote ({0:p2}) überschritten!", RecipeCalculation.TargetCostOfSalesQuota));
				}
				else
				{
					errorProvider.SetError(txtRecipeCalculationPrice2Quote, String.Empty);
				}
			}

			mnuPrint.Enabled = true;

			// New is disabled while a recipe calculation is open; Print and Delete act on the open
			// calculation.
			tsbNew.Enabled = false;
			tsbPrint.Enabled = true;
			tsbDelete.Enabled = true;

			this.pnlRecipeCalculationPanel1.Show();
		}

    /// <summary>
    /// Switches the shared buffet panel into header mode: header fields become visible and
    /// editable, the recipe-level fields are hidden, and a grouped grid of the buffet's recipes is
    /// built. This method must undo everything ShowBuffetRecipe changed, because both use the same
    /// controls.
    /// </summary>
    public void ShowBuffetCalculation(BuffetCalculation buffetCalculation)
    {
			BuffetCalculation = buffetCalculation;

			// Beschreibung, USt. bzw. Verkaufspreise, Anzahl Personen und Speisen sind Bearbeitungsfelder des Buffetkalkulationskopfes
			this.txtBuffetRecipeDescription.Enabled = false;
			this.txtBuffetRecipeDescription.Hide();

			this.txtBuffetCalculationDescription.Enabled = true;
			this.txtBuffetCalculationDescription.Show();

			this.cboBuffetCalculationVAT.Enabled = true;
			this.cboBuffetCalculationVAT.Show();

			this.txtBuffetCalculationSalesPrice1.Enabled = true;
			this.txtBuffetCalculationSalesPrice1.Show();

			// Header mode shows the servings field of the calculation; the recipe servings field
			// is hidden and used only in recipe mode.
			this.txtBuffetCalculationRecipeServings.Enabled = false;
			this.txtBuffetCalculationRecipeServings.Hide();

			this.txtBuffetCalculationServings.Enabled = true;
			this.txtBuffetCalculationServings.Show();

			this.txtBuffetCalculationMultiplicator.Enabled = true;
			this.txtBuffetCalculationMultiplicator.Show();

			// Bearbeitung von Speisen im Buffet
			this.dgvBuffetCalculationRecipeRecipeItems.Enabled = false;
			this.dgvBuffetCalculationRecipeRecipeItems.Hide();

			this.ogBuffetCalculation.Enabled = true;
			this.ogBuffetCalculation.Show();

			this.btnBuffetRecipeAddRecipeItem.Enabled = false;
			this.btnBuffetRecipeAddRecipeItem.Hide();

			this.btnBuffetRecipeEditRecipeItem.Enabled = false;
			this.btnBuffetRecipeEditRecipeItem.Hide();

			this.btnBuffetRecipeDeleteRecipeItem.Enabled = false;
			this.btnBuffetRecipeDeleteRecipeItem.Hide();

			this.btnBuffetRecipeAddRecipe.Enabled = true;
			this.btnBuffetRecipeAddRecipe.Show();

			this.btnBuffetRecipeDeleteRecipe.Enabled = true;
			this.btnBuffetRecipeDeleteRecipe.Show();

			this.lblBuffetCalculationRecipeTotalVolume.Enabled = false;
			this.lblBuffetCalculationRecipeTotalVolume.Hide();

			this.lblBuffetCalculationRecipeTotalPurchasePrice.Enabled = false;
			this.lblBuffetCalculationRecipeTotalPurchasePrice.Hide();

			this.lblBuffetCalculationTotalVolume.Enabled = true;
			this.lblBuffetCalculationTotalVolume.Show();

			this.lblBuffetCalculationTotalPurchasePrice.Enabled = true;
			this.lblBuffetCalculationTotalPurchasePrice.Show();

			// ShowBuffetRecipe clears and locks both sales price fields, so here they are made
			// writable again. The derived figures that follow stay read-only.
			this.txtBuffetCalculationSalesPrice1.Enabled = true;
			this.txtBuffetCalculationSalesPrice1.ReadOnly = false;

			this.txtBuffetCalculationSalesPrice2.Enabled = true;
			this.txtBuffetCalculationSalesPrice2.ReadOnly = false;

			// Net price, quote, cost of sales, margins, production time, personnel costs and
			// suggested price are enabled for display but stay read-only.
			this.txtBuffetCalculationPrice1Net.Enabled = true;
			this.txtBuffetCalculationPrice1Net.ReadOnly = true;

			this.txtBuffetCalculationPrice2Net.Enabled = true;
			this.txtBuffetCalculationPrice2Net.ReadOnly = true;

			this.txtBuffetCalculationPrice1Quote.Enabled = true;
			this.txtBuffetCalculationPrice1Quote.ReadOnly = true;

			this.txtBuffetCalculationPrice2Quote.Enabled = true;
			this.txtBuffetCalculationPrice2Quote.ReadOnly = true;

			this.txtBuffetCalculationPrice1CostOfSales.Enabled = true;
			this.txtBuffetCalculationPrice1CostOfSales.ReadOnly = true;

			this.txtBuffetCalculationPrice2CostOfSales.Enabled = true;
			this.txtBuffetCalculationPrice2CostOfSales.ReadOnly = true;

			this.txtBuffetCalculationPrice1ProfitMargin1.Enabled = true;
			this.txtBuffetCalculationPrice1ProfitMargin1.ReadOnly = true;

			this.txtBuffetCalculationPrice2ProfitMargin1.Enabled = true;
			this.txtBuffetCalculationPrice2ProfitMargin1.ReadOnly = true;

			this.txtBuffetCalculationPrice1ProductionTime.Enabled = true;
			this.txtBuffetCalculationPrice1ProductionTime.ReadOnly = true;

			this.txtBuffetCalculationPrice2ProductionTime.Enabled = true;
			this.txtBuffetCalculationPrice2ProductionTime.ReadOnly = true;

			this.txtBuffetCalculationPrice1PersonnelCostsPercent.Enabled = true;
			this.txtBuffetCalculationPrice1PersonnelCostsPercent.ReadOnly = true;

			this.txtBuffetCalculationPrice2PersonnelCostsPercent.Enabled = true;
			this.txtBuffetCalculationPrice2PersonnelCostsPercent.ReadOnly = true;

			this.txtBuffetCalculationPrice1PersonnelCosts.Enabled = true;
			this.txtBuffetCalculationPrice1PersonnelCosts.ReadOnly = true;

			this.txtBuffetCalculationPrice2PersonnelCosts.Enabled = true;
			this.txtBuffetCalculationPrice2PersonnelCosts.ReadOnly = true;

			this.txtBuffetCalculationPrice1ProfitMargin2.Enabled = true;
			this.txtBuffetCalculationPrice1ProfitMargin2.ReadOnly = true;

			this.txtBuffetCalculationPrice2ProfitMargin2.Enabled = true;
			this.txtBuffetCalculationPrice2ProfitMargin2.ReadOnly = true;

			this.txtBuffetCalculationPrice1SuggestedSalesPrice.Enabled = true;
			this.txtBuffetCalculationPrice1SuggestedSalesPrice.ReadOnly = true;

			this.txtBuffetCalculationPrice2SuggestedSalesPrice.Enabled = true;
			this.txtBuffetCalculationPrice2SuggestedSalesPrice.ReadOnly = true;

			this.txtBuffetRecipeComment.Enabled = false;
			this.txtBuffetRecipeComment.Hide();

			this.txtBuffetCalculationComment.Enabled = true;
			this.txtBuffetCalculationComment.Show();

			// prepare group by grid
			this.ogBuffetCalculation.BindData(null, null);

			// The hidden ID column and the hidden course columns carry keys for grouping and
			// sorting. The column order must match the order of the values passed to CreateCells
			// below.
			this.ogBuffetCalculation.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {	new DataGridViewTextBoxColumn { Name = "ID",						HeaderText = "ID",					Visible = false},
																																																new DataGridViewTextBoxColumn { Name = "Description",		HeaderText = "Speise",			Width = 444,	ReadOnly = true,	Visible = true},
																																																new DataGridViewTextBoxColumn { Name = "Servings",      HeaderText = "Personen",		Width = 70,		ReadOnly = true,	Visible = true},
																																																new DataGridViewTextBoxColumn { Name = "PurchasePrice",	HeaderText = "Gesamtsumme",	DefaultCellStyle = { Format = "c2"},	Width = 100,	ReadOnly = true,	Visible = true},
																																																new DataGridViewTextBoxColumn { Name = "Volume",				HeaderText = "Volumen",			DefaultCellStyle = { Format = "n3"},	Width = 70,		ReadOnly = true,	Visible = true},
																																																new DataGridViewTextBoxColumn { Name = "Course",				HeaderText = "Gruppe",			Visible = false},
																																																new DataGridViewTextBoxColumn { Name = "CourseWeight",	HeaderText = "Gruppengewichtung",		Visible = false}});

			this.ogBuffetCalculation.AlternatingRowsDefaultCellStyle.BackColor = Color.LightGray;

			OutlookGridRow row;
			String courseDescription;
			Int32 courseWeight;

			if (BuffetCalculation != null && BuffetCalculation.Buffet != null)
			{
				foreach (Recipe recipe in BuffetCalculation.Buffet.Recipes)
				{
					// Recipes marked as deleted are left out of the grid.
					if (recipe.IsDeleted.Equals(false))
					{
						row = new OutlookGridRow();

						// A recipe without a course falls into the group "ohne Zuordnung" with
						// weight -1. That group sorts ahead of any course whose Weight is zero or
						// more.
						courseDescription = "ohne Zuordnung";
						courseWeight = -1;

						if (recipe.Course != null)
						{
							courseDescription = recipe.Course.Description;
							courseWeight = recipe.Course.Weight;
						}
						// The cell values are positional: ID, description, servings, purchase
						// price, volume, course description and course weight, matching the seven
						// columns.
						row.CreateCells(this.ogBuffetCalculation,
														recipe.ID,
														recipe.Description,
                            recipe.Servings,
														recipe.PurchasePrice,
														recipe.Volume,
														courseDescription,
														courseWeight);
						this.ogBuffetCalculation.Rows.Add(row);
					}
				}
			}

			// Rows are grouped by the hidden Course column, and every group starts expanded.
			this.ogBuffetCalculation.GroupTemplate = new OutlookGridMyCustomGroup();
			this.ogBuffetCalculation.GroupTemplate.Column = this.ogBuffetCalculation.Columns["Course"];
			this.ogBuffetCalculation.GroupTemplate.Collapsed = false;

			// The comparer receives the weight and description column indexes and an ascending
			// direction, so groups follow course weight and rows within a group follow their
			// description.
			Int32 weightColumnIndex = ogBuffetCalculation.Columns["CourseWeight"].Index;
			Int32 descriptionColumnIndex = ogBuffetCalculation.Columns["Description"].Index;
			this.ogBuffetCalculation.Sort(new OutlookGridRowComparer(weightColumnIndex, descriptionColumnIndex, System.ComponentModel.ListSortDirection.Ascending));

			// The controls are bound only after the grid is filled, with BuffetCalculation already
			// set at the start of this method.
			BindBuffetCalculationControls();

			if (BuffetCalculation != null)
			{
				// Uses the same warning rule as ShowRecipeCalculation, except that the course is
				// read from the buffet rather than from a recipe.
				if (BuffetCalculation.SalesPrice1 > 0 && BuffetCalculation.Buffet.Course != null && BuffetCalculation.Price1Quote > BuffetCalculation.TargetCostOfSalesQuota)
				{
					errorProvider.SetError(txtBuffetCalculationPrice1Quote, String.Format("Soll-Wareneinsatzquote ({0:p2}) überschritten!", BuffetCalculation.TargetCostOfSalesQuota));
				}
				else
				{
					errorProvider.SetError(txtBuffetCalculationPrice1Quote, String.Empty);
				}

				if (BuffetCalculation.SalesPrice2 > 0 && BuffetCalculation.Buffet.Course != null && BuffetCalculation.Price2Quote > BuffetCalculation.TargetCostOfSalesQuota)
				{
					errorProvider.SetError(txtBuffetCalculationPrice2Quote, String.Format("Soll-Wareneinsatzquote ({0:p2}) überschritten!", BuffetCalculation.TargetCostOfSalesQuota));
				}
				else
				{
					errorProvider.SetError(txtBuffetCalculationPrice2Quote, String.Empty);
				}
			}

			mnuPrint.Enabled = true;

			// Unlike the recipe calculation view, New stays enabled while a buffet calculation is
			// open.
			tsbNew.Enabled = true;
			tsbPrint.Enabled = true;
			tsbDelete.Enabled = true;

			this.pnlBuffetCalculationPanel1.Show();
		}

    /// <summary>
    /// Switches the shared panel into recipe mode for one recipe of a buffet. It stores the recipe
    /// in BuffetRecipe and reloads its owning calculation through the backend by recipe ID,
    /// replacing the BuffetCalculation property. Header fields are emptied and locked, and the
    /// recipe's own fields and item grid are shown.
    /// </summary>
    public void ShowBuffetRecipe(Recipe buffetRecipe)
    {
			BuffetRecipe = buffetRecipe;

			BuffetCalculationBackend buffetCalculationBackend = new BuffetCalculationBackend();
			this.BuffetCalculation = buffetCalculationBackend.GetByRecipeID(buffetRecipe.ID);

			// Beschreibung, USt. bzw. Verkaufspreise, Anzahl Personen und Speisen sind nur lesbar im Buffetkalkulationskopf
			this.txtBuffetCalculationDescription.Enabled = false;
			this.txtBuffetCalculationDescription.Hide();

			this.txtBuffetRecipeDescription.Enabled = true;
			this.txtBuffetRecipeDescription.Show();

			// VAT and sales price stay visible but are emptied and disabled, because they belong
			// to the calculation header, not to a single recipe.
			this.cboBuffetCalculationVAT.SelectedValue = String.Empty;
			this.cboBuffetCalculationVAT.Enabled = false;
			this.cboBuffetCalculationVAT.Show();

			this.txtBuffetCalculationSalesPrice1.Text = String.Empty;
			this.txtBuffetCalculationSalesPrice1.Enabled = false;
			this.txtBuffetCalculationSalesPrice1.Show();

			// In this mode, servings are edited per recipe through the recipe servings field.
			this.txtBuffetCalculationRecipeServings.Enabled = true;
			this.txtBuffetCalculationRecipeServings.Show();

			this.txtBuffetCalculationServings.Enabled = false;
			this.txtBuffetCalculationServings.Hide();

			this.txtBuffetCalculationMultiplicator.Text = String.Empty;
			this.txtBuffetCalculationMultiplicator.Enabled = false;
			this.txtBuffetCalculationMultiplicator.Show();

			// Bearbeitung von Speisen im Buffet
			this.ogBuffetCalculation.Enabled = false;
			this.ogBuffetCalculation.Hide();

			this.dgvBuffetCalculationRecipeRecipeItems.Enabled = true;
			this.dgvBuffetCalculationRecipeRecipeItems.Show();

			this.btnBuffetRecipeAddRecipe.Enabled = false;
			this.btnBuffetRecipeAddRecipe.Hide();

			this.btnBuffetRecipeDeleteRecipe.Enabled = false;
			this.btnBuffetRecipeDeleteRecipe.Hide();

			this.btnBuffetRecipeAddRecipeItem.Enabled = true;
			this.btnBuffetRecipeAddRecipeItem.Show();

			this.btnBuffetRecipeEditRecipeItem.Enabled = true;
			this.btnBuffetRecipeEditRecipeItem.Show();

			this.btnBuffetRecipeDeleteRecipeItem.Enabled = true;
			this.btnBuffetRecipeDeleteRecipeItem.Show();

			this.lblBuffetCalculationTotalVolume.Enabled = false;
			this.lblBuffetCalculationTotalVolume.Hide();

			this.lblBuffetCalculationTotalPurchasePrice.Enabled = false;
			this.lblBuffetCalculationTotalPurchasePrice.Hide();

      this.lblBuffetCalculationRecipeTotalVolume.Enabled = true;
			this.lblBuffetCalculationRecipeTotalVolume.Show();

			this.lblBuffetCalculationRecipeTotalPurchasePrice.Enabled = true;
			this.lblBuffetCalculationRecipeTotalPurchasePrice.Show();

			// Each header figure first loses its data binding and is then emptied. Without that,
			// the binding would keep showing the calculation's value in a field that has no
			// meaning for one recipe.
			this.txtBuffetCalculationSalesPrice1.DataBindings.Clear();
			this.txtBuffetCalculationSalesPrice1.Text = String.Empty;
			this.txtBuffetCalculationSalesPrice1.Enabled = false;
			this.txtBuffetCalculationSalesPrice1.ReadOnly = true;

			this.txtBuffetCalculationSalesPrice2.DataBindings.Clear();
			this.txtBuffetCalculationSalesPrice2.Text = String.Empty;
			this.txtBuffetCalculationSalesPrice2.Enabled = false;
			this.txtBuffetCalculationSalesPrice2.ReadOnly = true;

			this.txtBuffetCalculationPrice1Net.DataBindings.Clear();
			this.txtBuffetCalculationPrice1Net.Text = String.Empty;
			this.txtBuffetCalculationPrice1Net.Enabled = false;
			this.txtBuffetCalculationPrice1Net.ReadOnly = true;

			this.txtBuffetCalculationPrice2Net.DataBindings.Clear();
			this.txtBuffetCalculationPrice2Net.Text = String.Empty;
			this.txtBuffetCalculationPrice2Net.Enabled = false;
			this.txtBuffetCalculationPrice2Net.ReadOnly = true;

			this.txtBuffetCalculationPrice1Quote.DataBindings.Clear();
			this.txtBuffetCalculationPrice1Quote.Text = String.Empty;
			this.txtBuffetCalculationPrice1Quote.Enabled = false;
			this.txtBuffetCalculationPrice1Quote.ReadOnly = true;

			this.txtBuffetCalculationPrice2Quote.DataBindings.Clear();
			this.txtBuffetCalculationPrice2Quote.Text = String.Empty;
			this.txtBuffetCalculationPrice2Quote.Enabled = false;
			this.txtBuffetCalculationPrice2Quote.ReadOnly = true;

			this.txtBuffetCalculationPrice1CostOfSales.DataBindings.Clear();
			this.txtBuffetCalculationPrice1CostOfSales.Text = String.Empty;
			this.txtBuffetCalculationPrice1CostOfSales.Enabled = false;
			this.txtBuffetCalculationPrice1CostOfSales.ReadOnly = true;

			this.txtBuffetCalculationPrice2CostOfSales.DataBindings.Clear();
			this.txtBuffetCalculationPrice2CostOfSales.Text = String.Empty;
			this.txtBuffetCalculationPrice2CostOfSales.Enabled = false;
			this.txtBuffetCalculationPrice2CostOfSales.ReadOnly = true;

			this.txtBuffetCalculationPrice1ProfitMargin1.DataBindings.Clear();
			this.txtBuffetCalculationPrice1ProfitMargin1.Text = String.Empty;
			this.txtBuffetCalculationPrice1ProfitMargin1.Enabled = false;
			this.txtBuffetCalculationPrice1ProfitMargin1.ReadOnly = true;

			this.txtBuffetCalculationPrice2ProfitMargin1.DataBindings.Clear();
			this.txtBuffetCalculationPrice2ProfitMargin1.Text = String.Empty;
			this.txtBuffetCalculationPrice2ProfitMargin1.Enabled = false;
			this.txtBuffetCalculationPrice2ProfitMargin1.ReadOnly = true;

			// Price 1 production time keeps its binding and becomes the only writable price field
			// in recipe mode.
			this.txtBuffetCalculationPrice1ProductionTime.Enabled = true;
			this.txtBuffetCalculationPrice1ProductionTime.ReadOnly = false;
			this.txtBuffetCalculationPrice1ProductionTime.Show();

			this.txtBuffetCalculationPrice2ProductionTime.DataBindings.Clear();
			this.txtBuffetCalculationPrice2ProductionTime.Text = String.Empty;
			this.txtBuffetCalculationPrice2ProductionTime.Enabled = false;
			this.txtBuffetCalculationPrice2ProductionTime.ReadOnly = true;

			this.txtBuffetCalculationPrice1PersonnelCostsPercent.DataBindings.Clear();
			this.txtBuffetCalculationPrice1PersonnelCostsPercent.Text = String.Empty;
			this.txtBuffetCalculationPrice1PersonnelCostsPercent.Enabled = false;
			this.txtBuffetCalculationPrice1PersonnelCostsPercent.ReadOnly = true;

			this.txtBuffetCalculationPrice2PersonnelCostsPercent.DataBindings.Clear();
			this.txtBuffetCalculationPrice2PersonnelCostsPercent.Text = String.Empty;
			this.txtBuffetCalculationPrice2PersonnelCostsPercent.Enabled = false;
			this.txtBuffetCalculationPrice2PersonnelCostsPercent.ReadOnly = true;

			// Price 1 personnel costs also keeps its binding and stays visible, but read-only.
			this.txtBuffetCalculationPrice1PersonnelCosts.Enabled = true;
			this.txtBuffetCalculationPrice1PersonnelCosts.ReadOnly = true;

			this.txtBuffetCalculationPrice2PersonnelCosts.DataBindings.Clear();
			this.txtBuffetCalculationPrice2PersonnelCosts.Text = String.Empty;
			this.txtBuffetCalculationPrice2PersonnelCosts.Enabled = false;
			this.txtBuffetCalculationPrice2PersonnelCosts.ReadOnly = true;

			this.txtBuffetCalculationPrice1ProfitMargin2.DataBindings.Clear();
			this.txtBuffetCalculationPrice1ProfitMargin2.Text = String.Empty;
			this.txtBuffetCalculationPrice1ProfitMargin2.Enabled = false;
			this.txtBuffetCalculationPrice1ProfitMargin2.ReadOnly = true;

			this.txtBuffetCalculationPrice2ProfitMargin2.DataBindings.Clear();
			this.txtBuffetCalculationPrice2ProfitMargin2.Text = String.Empty;
			this.txtBuffetCalculationPrice2ProfitMargin2.Enabled = false;
			this.txtBuffetCalculationPrice2ProfitMargin2.ReadOnly = true;

			this.txtBuffetCalculationPrice1SuggestedSalesPrice.DataBindings.Clear();
			this.txtBuffetCalculationPrice1SuggestedSalesPrice.Text = String.Empty;
			this.txtBuffetCalculationPrice1SuggestedSalesPrice.Enabled = false;
			this.txtBuffetCalculationPrice1SuggestedSalesPrice.ReadOnly = true;

			this.txtBuffetCalculationPrice2SuggestedSalesPrice.DataBindings.Clear();
			this.txtBuffetCalculationPrice2SuggestedSalesPrice.Text = String.Empty;
			this.txtBuffetCalculationPrice2SuggestedSalesPrice.Enabled = false;
			this.txtBuffetCalculationPrice2SuggestedSalesPrice.ReadOnly = true;

			// The header comment is unbound and hidden, and the recipe comment field takes its
			// place.
			this.txtBuffetCalculationComment.DataBindings.Clear();
			this.txtBuffetCalculationComment.Enabled = false;
			this.txtBuffetCalculationComment.Hide();

			this.txtBuffetRecipeComment.Enabled = true;
			this.txtBuffetRecipeComment.Show();

			// The item grid and the recipe controls are bound last, after the header bindings have
			// been removed.
			this.FillBuffetCalculationRecipeRecipeItemDataGridView();
			this.BindBuffetRecipeControls();

			// Both quote fields are empty in this mode, so any warning left over from header mode
			// is cleared.
			errorProvider.SetError(txtBuffetCalculationPrice1Quote, String.Empty);
			errorProvider.SetError(txtBuffetCalculationPrice2Quote, String.Empty);

			// A single buffet recipe offers no printing and no New; only Delete stays enabled.
			mnuPrint.Enabled = false;

			tsbNew.Enabled = false;
			tsbPrint.Enabled = false;
			tsbDelete.Enabled = true;

			this.pnlBuffetCalculationPanel1.Show();
		}
	}
}
