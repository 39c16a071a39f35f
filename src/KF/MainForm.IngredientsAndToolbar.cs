/*
 * Handles the main form's ingredient tab, the shared toolbar and several grid, combo-box and
 * text-box events, and it shows help. Ingredient edits go through an IngredientController dialog
 * and are then saved by an IngredientBackend. After that the in-memory IngredientList is updated,
 * SetDirty is called, and the blvIngredients view over that list is refreshed. Grid rows are bound
 * to ObjectView<Ingredient> wrappers from BindingListView, so each handler unwraps .Object before
 * using a row. Toolbar buttons and the New drop-down are rebuilt from the selected tab and tree
 * node. The three description text boxes save their object as soon as validation passes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;

using Equin.ApplicationFramework;

using KF.Model;

namespace KF
{
    public partial class MainForm : Form
    {
        #region Methods

        /// <summary>
        /// Missing files and load failures share a single error path: both are logged and shown to
        /// the user as the same error message.
        /// </summary>
        private void ShowHelp()
        {
            try
            {
                // The help file is looked up next to the application, under
                // Constants.APPLICATION_PATH.
                string help = Path.Combine(Constants.APPLICATION_PATH, "kuechen-fuchs.chm");
                if (File.Exists(help))
                {
                    Help.ShowHelp(this, help);
                }
                else
                {
                    // Throwing here sends a missing help file into the catch below, so it gets the
                    // same log entry and message box as any other failure.
                    throw new FileNotFoundException();
                }
            }
            catch (Exception ex)
            {
                log.Error("Caught the following exception: ", ex);
                
                MessageBox.Show(this, "Beim Laden der Hilfe ist ein Fehler aufgetreten!",
                                Constants.APPLICATION_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
            }            
        }
        
        /// <summary>
        /// Opens the editor on a new Ingredient. A null result means the dialog was cancelled and
        /// nothing happens. Otherwise the ingredient is saved, added to IngredientList, and its row
        /// is selected and scrolled toward the middle of the grid.
        /// </summary>
        private void BtnIngredientAddClick(object sender, EventArgs e)
        {
            IngredientBackend backend = null;
            IngredientController controller = new IngredientController();
            
            Ingredient ingredient = controller.OpenDialog(new Model.Ingredient());
            if (ingredient != null)
            {
                backend = new IngredientBackend();
                // The object returned by Save replaces the local one, so the ID compared below is
                // the one the backend gave back.
                ingredient = backend.Save(ingredient);
                
                // The new item goes into the list that blvIngredients wraps, so the Refresh below
                // is what makes it show up as a grid row.
                IngredientList.Add(ingredient);
                SetDirty();

                // set focus to saved entry
                blvIngredients.Refresh();
                // Rows are searched in the view's sorted and filtered order, and the match is by
                // ID rather than by reference. If the current search filter hides the new
                // ingredient, no row matches and nothing is selected.
                foreach (DataGridViewRow row in dgvIngredients.Rows)
                {
                    Ingredient rowIngredient = (row.DataBoundItem as ObjectView<Ingredient>).Object;
                    if (rowIngredient != null && rowIngredient.ID.Equals(ingredient.ID))
                    {
                        row.Selected = true;
                        // Setting CurrentCell to a cell in this row makes it the grid's current
                        // row, which the edit and delete handlers read. Column 1 is the cell used
                        // for that.
                        dgvIngredients.CurrentCell = row.Cells[1];
                        
                        // ScrollDataGridViewHalfWay works from SelectedRows, so it has to run
                        // after the row is selected above.
                        ScrollDataGridViewHalfWay(dgvIngredients);
                        break;
                    }
                }
                
                // A new ingredient may start with a letter that had no entry before, so the anchor
                // buttons are re-evaluated.
                SetBtnIngredientAnchorEnabledStatus();
            }        	
        }
        
        /// <summary>
        /// Edits the ingredient in the current grid row. It saves only when the dialog returns an
        /// object whose HasChanged is set, so a cancelled or unchanged edit leaves the list and the
        /// dirty flag alone.
        /// </summary>
        private void BtnIngredientEditClick(object sender, EventArgs e)
        {
            IngredientBackend backend = null;
            IngredientController controller = null;
            
            // The current row's DataBoundItem is an ObjectView wrapper, and the Ingredient itself
            // is taken from its Object property.
            Ingredient ingredient = dgvIngredients.CurrentRow != null ? (dgvIngredients.CurrentRow.DataBoundItem as ObjectView<Ingredient>).Object : null;
            if (ingredient != null)
            {
                controller = new IngredientController();
                ingredient = controller.OpenDialog(ingredient);
                
                if (ingredient != null && ingredient.HasChanged)
                {
                    backend = new IngredientBackend();
                    
                    List<Ingredient> ingredients = new List<Ingredient>();
                    // This overload fills the passed list with the ingredients the backend saved,
                    // and that list can hold more than the edited one.
                    backend.Save(ingredient, ingredients);
                    
                    if (ingredients != null && ingredients.Count > 0)
                    {
                        foreach (Ingredient savedIngredient in ingredients)
                        {
                            // Each saved instance replaces the entry that IndexOf finds in
                            // IngredientList, which relies on Ingredient's equality.
                            IngredientList[IngredientList.IndexOf(savedIngredient)] = savedIngredient;
                        }
                    }
                    
                    SetDirty();                
                
                    blvIngredients.Refresh();
                    SetBtnIngredientAnchorEnabledStatus();
                }
            }
            else
            {
                MessageBox.Show(this, "Kein Datensatz zum Bearbeiten vorhanden!", "Hinweis", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }         	
        }

        /// <summary>
        /// The button and the toolbar's delete handler both go through DeleteIngredient, so they
        /// behave the same.
        /// </summary>
        private void BtnIngredientDeleteClick(object sender, EventArgs e)
        {
            DeleteIngredient();
        }
        
        /// <summary>
        /// Deletes the current ingredient, but only after the user answers Yes and only if
        /// IsIngredientInUse reports that no calculation uses it. With no current row it just shows
        /// a warning.
        /// </summary>
        private void DeleteIngredient()
        {
            IngredientBackend backend = null;
            
            Ingredient ingredient = dgvIngredients.CurrentRow != null ? (dgvIngredients.CurrentRow.DataBoundItem as ObjectView<Ingredient>).Object : null;
            if (ingredient != null)
            {
                if (MessageBox.Show(this, "Löschen kann nicht rückgängig gemacht werden, möchten Sie dennoch fortfahren?", 
                                    "Achtung", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                {
                    backend = new IngredientBackend();
                    if (!backend.IsIngredientInUse(ingredient))
                    {
                        // The ingredient is taken out of the bound list before the backend deletes
                        // it. Delete takes it by ref, so the local variable may be changed after
                        // that call.
                        IngredientList.Remove(ingredient);
                        
                        backend.Delete(ref ingredient);
                        
                        SetDirty();
                           
                        blvIngredients.Refresh();
                        // The selection moves after a removal, so the grid is scrolled again to
                        // keep the new selected row near the middle.
                        ScrollDataGridViewHalfWay(dgvIngredients);
                        SetBtnIngredientAnchorEnabledStatus();
                    }
                    else
                    {
                        // This message box has no owner argument, unlike the other dialogs in this
                        // handler.
                        MessageBox.Show("Die ausgewählte Zutat wird zur Zeit in einer Kalkulation verwendet und kann deshalb nicht gelöscht werden!", 
                                        "Achtung", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }  
                }
            }
            else
            {
                MessageBox.Show(this, "Kein Datensatz zum Löschen vorhanden!", "Hinweis", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Rebuilds blvIngredients around IngredientList and binds the grid to it. Later calls to
        /// Refresh, ApplyFilter and the row lookups in this file all act on this field, so they see
        /// the new view only after this method runs.
        /// </summary>
        private void BindDataGridViewIngredients()
        {
            if (dgvIngredients.DataBindings.Count > 0)
            {
                dgvIngredients.DataBindings.Clear();
            }

            blvIngredients = new Equin.ApplicationFramework.BindingListView<Model.Ingredient>(IngredientList);
            // The view is sorted by Description ascending. That order is what the anchor-button
            // search and the after-add row search walk through.
            blvIngredients.ApplySort("Description ASC");
            
            dgvIngredients.DataSource = blvIngredients;                			
        }
        
        /// <summary>
        /// Binds the recipe-item grid for the current recipe calculation. It does nothing unless
        /// both RecipeCalculation and its Recipe are set.
        /// </summary>
        private void BindDataGridViewRecipeCalculationRecipeItems()
        {
            if (RecipeCalculation != null && RecipeCalculation.Recipe != null)
            {
            	// Sorting the underlying list first gives the grid the order defined by the recipe
            	// items' own comparison.
            	RecipeCalculation.Recipe.RecipeItems.Sort();
            	
                if (dgvRecipeCalculationRecipeItems.DataBindings.Count > 0)
                {
                    dgvRecipeCalculationRecipeItems.DataBindings.Clear();
                }
                
                BindingSource bindingSource = new BindingSource();
                bindingSource.DataSource = RecipeCalculation.Recipe.RecipeItems;
                // The filter is passed to the list through the BindingSource. BindingSource only
                // applies filters when the list supports them, so whether rows marked IsDeleted
                // are hidden depends on the type of RecipeItems.
                bindingSource.Filter = "IsDeleted = 0";

                // Clearing DataSource first makes the grid let go of the previous BindingSource
                // before the new one is attached.
                dgvRecipeCalculationRecipeItems.DataSource = null;
                dgvRecipeCalculationRecipeItems.DataSource = bindingSource;
            }  
        }

        /// <summary>
        /// Detaches the buffet recipe-item grid from its source, which leaves it empty.
        /// </summary>
        private void UnbindDataGridViewBuffetCalculationRecipeRecipeItems()
        {
            if (dgvBuffetCalculationRecipeRecipeItems.DataBindings.Count > 0)
            {
                dgvBuffetCalculationRecipeRecipeItems.DataBindings.Clear();
            }

            dgvBuffetCalculationRecipeRecipeItems.DataSource = null;            
        }

        /// <summary>
        /// Works like the recipe-calculation binding, but for BuffetRecipe's items. It does nothing
        /// while BuffetRecipe is null.
        /// </summary>
        private void BindDataGridViewBuffetCalculationRecipeRecipeItems()
        {
            if (BuffetRecipe != null)
            {
                BuffetRecipe.RecipeItems.Sort();

                if (dgvBuffetCalculationRecipeRecipeItems.DataBindings.Count > 0)
                {
                    dgvBuffetCalculationRecipeRecipeItems.DataBindings.Clear();
                }

                BindingSource bindingSource = new BindingSource();
                bindingSource.DataSource = BuffetRecipe.RecipeItems;
                bindingSource.Filter = "IsDeleted = 0";

                dgvBuffetCalculationRecipeRecipeItems.DataSource = null;
                dgvBuffetCalculationRecipeRecipeItems.DataSource = bindingSource;
            }
        }
        
        /// <summary>
        /// Loads all courses, adds Constants.DUMMY_COURSE, sorts them, and binds the same list to
        /// both course combo boxes. Each combo box shows Description and uses ID as its value.
        /// </summary>
        private void BindComboBoxCourses()
        {
        	// recipe
        	CourseBackend backend = new CourseBackend();
        	List<Course> courses = backend.GetAll();
                    	
        	// The dummy entry exists only in this in-memory list, and Sort puts it wherever the
        	// Course comparison places it.
        	courses.Add(Constants.DUMMY_COURSE);
        	courses.Sort();
        	
        	if (cboRecipeCalculationCourse.DataBindings.Count > 0)
            {
                cboRecipeCalculationCourse.DataBindings.Clear();
            }

            cboRecipeCalculationCourse.DataSource = null;
            // Both combo boxes get the same list instance. In WinForms, controls that share one
            // BindingContext and one data source share a CurrencyManager, so their positions can
            // move together.
            cboRecipeCalculationCourse.DataSource = courses;        	
        	cboRecipeCalculationCourse.DisplayMember = "Description";
        	cboRecipeCalculationCourse.ValueMember = "ID";   
        	
        	
        	// buffet
            if (cboBuffetCalculationCourse.DataBindings.Count > 0)
            {
                cboBuffetCalculationCourse.DataBindings.Clear();
            }

            cboBuffetCalculationCourse.DataSource = null;
            cboBuffetCalculationCourse.DataSource = courses;
            cboBuffetCalculationCourse.DisplayMember = "Description";
            cboBuffetCalculationCourse.ValueMember = "ID";  
        }
                        
        /// <summary>
        /// Runs before a tab is shown. If anything is dirty it first reloads the application data,
        /// then sets the toolbar and print menu state from the incoming tab and the type of its
        /// tree's selected node.
        /// </summary>
        private void TabControl1Selecting(object sender, TabControlCancelEventArgs e)
        {
            TreeNode node = null;
            TabPage page = e.TabPage;
            
            if (IsDirty)
            {
                // The reload comes first, so the node tags checked below and the Show calls act on
                // the refreshed data.
                LoadApplicationData();                
            }
            
            if (page != null && page.Name.Equals("tpRecipeCalculation"))
            {
            	node = tvRecipeCalculation.SelectedNode; 
                if (node != null && node.Tag != null)
                {
                    // The checks use exact type equality, so a subclass of RecipeCalculation or
                    // Category would match neither branch and the toolbar would stay as it was.
                    if (node.Tag.GetType() == typeof(RecipeCalculation))
                    {
            			ShowRecipeCalculation((RecipeCalculation)node.Tag);	
                    }
                    else if (node.Tag.GetType() == typeof(Category))
                    {
                        // With a category selected on the recipe tab, Delete stays enabled because
                        // TsbDeleteClick handles categories there. The buffet tab's category
                        // branch below turns Delete off.
                        tsbNew.Enabled = true;
                        mnuPrint.Enabled = false;
                        tsbPrint.Enabled = false;
                        tsbDelete.Enabled = true;
                    }
                }
                else
                {
                    // With no node selected, or an untagged one, only New is enabled.
                    tsbNew.Enabled = true;
                    mnuPrint.Enabled = false;
                    tsbPrint.Enabled = false;
                    tsbDelete.Enabled = false;
                }            	
            }
            else if (page != null && page.Name.Equals("tpBuffetCalculation"))
            {
            	node = tvBuffetCalculation.SelectedNode; 
                if (node != null && node.Tag != null)
                {
                	if (node.Tag.GetType() == typeof(BuffetCalculation))
                    {
                        ShowBuffetCalculation((BuffetCalculation)node.Tag);
                    }
                    else if (node.Tag.GetType() == typeof(Recipe))
                    {
                        ShowBuffetRecipe((Recipe)node.Tag);
                    }
                    else if (node.Tag.GetType() == typeof(Category))
                    {
                    	mnuPrint.Enabled = false;
                    	
                        tsbNew.Enabled = true;
                        tsbPrint.Enabled = false;
                        tsbDelete.Enabled = false;
                    }
                }
                else
                {
                	mnuPrint.Enabled = false;
                	
                    tsbNew.Enabled = true;
                    tsbPrint.Enabled = false;
                    tsbDelete.Enabled = false;
                }          	
            }
            else if (page != null && page.Name.Equals("tpIngredients"))
            {
                mnuPrint.Enabled = true;

                tsbNew.Enabled = true;
                tsbPrint.Enabled = true;
                tsbDelete.Enabled = true;
                
                // When the ingredient tab is entered, the anchor buttons are recomputed from the
                // current IngredientList.
                SetBtnIngredientAnchorEnabledStatus();
            }
        }

        private void BtnPrintIngredientListClick(object sender, EventArgs e)
        {
            Print();
        }

        /// <summary>
        /// A double-click on any cell reuses the edit button's handler, which reads the current row
        /// and ignores the sender and arguments.
        /// </summary>
        private void DgvIngredientsCellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
        	BtnIngredientEditClick(null, EventArgs.Empty);
        }

        private void DgvRecipeCalculationRecipeItemsCellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            BtnRecipeCalculationEditRecipeItemClick(null, EventArgs.Empty);
        }

        private void DgvBuffetCalculationRecipeRecipeItemsCellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            BtnBuffetRecipeEditRecipeItemClick(null, EventArgs.Empty);
        }

        private void MnuCheckForUpdatesClick(object sender, EventArgs e)
        {
            // The update check is started and not awaited, so the menu handler returns at once.
            Updater updater = new Updater(Constants.APPLICATION_VERSION, Constants.UPDATER_UPDATE_URL, false);
            updater.CheckForUpdatesAsync();
        }

        /// <summary>
        /// F1 opens the help file. For this to fire while a child control has focus, the form's
        /// KeyPreview must be on.
        /// </summary>
        private void MainFormKeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F1)
            {
                ShowHelp();
            }
        }

        /// <summary>
        /// A description shorter than 3 characters cancels validation, so "ab" is rejected and
        /// "abc" is accepted. A valid description creates or renames the calculation's Recipe,
        /// saves the calculation, updates the tree node's text and rebinds the controls.
        /// </summary>
        private void TxtRecipeCalculationDescriptionValidating(object sender, CancelEventArgs e)
        {
            RecipeCalculationBackend backend = null;

            if (txtRecipeCalculationDescription.Text.Length < 3)
            {
                MessageBox.Show(this, "Die Bezeichnung muss aus mindestens 3 Buchstaben bestehen!", 
                                "Hinweis", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                
                // Setting Cancel keeps focus in the text box until the user enters a valid
                // description.
                e.Cancel = true;
            }
            else
            {
                backend = new RecipeCalculationBackend();

                // The current RecipeCalculation is used without a null check, so this handler
                // expects a calculation to be shown while the text box can be validated.
                RecipeCalculation recipeCalculation = this.RecipeCalculation;

				// update description
                if (recipeCalculation.Recipe == null)
                {
                    // A calculation that has no Recipe yet gets one here, named from the text box.
                    recipeCalculation.Recipe = new Recipe(txtRecipeCalculationDescription.Text);
                }
                else
                {
                    recipeCalculation.Recipe.Description = txtRecipeCalculationDescription.Text;
                }
                
                // save to database
                this.RecipeCalculation = backend.Save(recipeCalculation);
                                
                TreeNode node = tvRecipeCalculation.SelectedNode;
                // The node is renamed only if the selected node is still tagged with a
                // RecipeCalculation. Its text comes from the local object as it was before Save.
                if (node != null && node.Tag != null && node.Tag.GetType() == typeof(RecipeCalculation))
                {
                    node.Text = recipeCalculation.Recipe.Description;                        
                }
                
                BindRecipeCalculationControls();
            }
        }

        /// <summary>
        /// Follows the same 3-character rule and save sequence as the recipe-calculation
        /// description. Here a missing Buffet is created, and the node must be tagged with a
        /// BuffetCalculation before it is renamed.
        /// </summary>
        private void TxtBuffetCalculationDescriptionValidating(object sender, CancelEventArgs e)
        {
            BuffetCalculationBackend backend = null;

            if (txtBuffetCalculationDescription.Text.Length < 3)
            {
                MessageBox.Show(this, "Die Bezeichnung muss aus mindestens 3 Buchstaben bestehen!", 
                                "Hinweis", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                
                e.Cancel = true;
            }
            else
            {
                backend = new BuffetCalculationBackend();

                BuffetCalculation buffetCalculation = this.BuffetCalculation;

                // update description
                if (buffetCalculation.Buffet == null)
                {
                    buffetCalculation.Buffet = new Buffet(txtBuffetCalculationDescription.Text);
                }
                else
                {
	                buffetCalculation.Buffet.Description = txtBuffetCalculationDescription.Text;
                }
                
                // save to database
                this.BuffetCalculation = backend.Save(buffetCalculation);
                               
                TreeNode node = tvBuffetCalculation.SelectedNode;
                if (node != null && node.Tag != null && node.Tag.GetType() == typeof(BuffetCalculation))
                {
                    node.Text = buffetCalculation.Buffet.Description;                        
                }
                
                BindBuffetCalculationControls();
            }
        }

        /// <summary>
        /// Same 3-character rule for a recipe inside a buffet. BuffetRecipe is renamed and saved,
        /// and the selected buffet-tree node is renamed only if it is tagged with a Recipe.
        /// </summary>
        private void TxtBuffetRecipeDescriptionValidating(object sender, CancelEventArgs e)
        {
            RecipeBackend backend = null;

            if (txtBuffetRecipeDescription.Text.Length < 3)
            {
                MessageBox.Show(this, "Die Bezeichnung muss aus mindestens 3 Buchstaben bestehen!", 
                                "Hinweis", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                
                e.Cancel = true;
            }
            else
            {
                backend = new RecipeBackend();

                Recipe recipe = this.BuffetRecipe;

                // update description
                recipe.Description = txtBuffetRecipeDescription.Text;

                // save to database
                recipe = backend.Save(recipe);

                TreeNode node = tvBuffetCalculation.SelectedNode;
                if (node != null && node.Tag != null && node.Tag.GetType() == typeof(Recipe))
                {
                    node.Text = recipe.Description;                        
                }

                BindBuffetRecipeControls();
            }
        }

        private void TsbShowHelpClick(object sender, EventArgs e)
        {
            ShowHelp();
        }

        private void TsbHomepageClick(object sender, EventArgs e)
        {
            // Opens the homepage through Util.OpenUrl. The menu item with the same name does the
            // same thing.
            Util.OpenUrl("http://www.homepage.example");
        }

        private void TsbSupportClick(object sender, EventArgs e)
        {
        	Util.OpenUrl("http://www.homepage.example/kontakt");
        }
        
        private void TsbSettingsClick(object sender, EventArgs e)
        {
            ShowUserSettings();
        }
        
        /// <summary>
        /// Rebuilds the New button's drop-down every time the pointer enters it, based on the
        /// selected tab and the type of the selected tree node. Entries that make no sense for the
        /// selection are added disabled or left out.
        /// </summary>
        private void TsbNewMouseEnter(object sender, EventArgs e)
        {
        	TabPage selectedTab = tabControl1.SelectedTab;
        	TreeNode selectedNode = null;
        	ToolStripItem[] items = null;
        	
        	if (selectedTab.Name.Equals("tpRecipeCalculation"))
			{
        		selectedNode = tvRecipeCalculation.SelectedNode;
				if (selectedNode != null && selectedNode.Tag != null)
				{
					// On the recipe tab a category offers both a new group and a new dish. A node
					// of any other type, such as a calculation, leaves items null, and the
					// drop-down ends up empty.
					if (selectedNode.Tag.GetType() == typeof(Category))
					{
						items = new ToolStripItem[2];
						
						// Hauptgruppe
						items[0] = new ToolStripMenuItem();
				        items[0].Text = "Hauptgruppe";
				        items[0].Click += new EventHandler(mnuAddRecipeCategory_Click);

				        // Speise
				        items[1] = new ToolStripMenuItem();
				        items[1].Text = "Speise";
				        items[1].Click += new EventHandler(mnuAddRecipeCalculation_Click);
					}
				}
				else
				{
					// With nothing selected there is no category to put a dish in, so only the
					// new-group entry gets a click handler.
					items = new ToolStripItem[2];

					// Hauptgruppe
					items[0] = new ToolStripMenuItem();
					items[0].Text = "Hauptgruppe";
					items[0].Click += new EventHandler(mnuAddRecipeCategory_Click);

					// Speise
					items[1] = new ToolStripMenuItem();
					items[1].Text = "Speise";
					items[1].Enabled = false;
				}
			}
        	else if (selectedTab.Name.Equals("tpBuffetCalculation"))
			{
        		selectedNode = tvBuffetCalculation.SelectedNode;
				if (selectedNode != null && selectedNode.Tag != null)
				{
                	// On the buffet tab a category allows a group or a buffet. A selected
                	// BuffetCalculation allows only a new dish. A selected Recipe node matches no
                	// branch and leaves the list empty.
                	if (selectedNode.Tag.GetType() == typeof(Category))
                    {
						items = new ToolStripItem[3];

                		// Hauptgruppe
						items[0] = new ToolStripMenuItem();
				        items[0].Text = "Hauptgruppe";
				        items[0].Click += new EventHandler(mnuAddBuffetCategory_Click);
				        
				        // Büffet
						items[1] = new ToolStripMenuItem();
				        items[1].Text = "Büffet";
				        items[1].Click += new EventHandler(mnuAddBuffetCalculation_Click);
				        
				        // Speise
				        items[2] = new ToolStripMenuItem();
				        items[2].Text = "Speise";
				        items[2].Enabled = false;
                    }
					else if (selectedNode.Tag.GetType() == typeof(BuffetCalculation))
                    {
						items = new ToolStripItem[3];

                		// Hauptgruppe
						items[0] = new ToolStripMenuItem();
				        items[0].Text = "Hauptgruppe";
				        items[0].Enabled = false;
				        
				        // Büffet
						items[1] = new ToolStripMenuItem();
				        items[1].Text = "Büffet";
				        items[1].Enabled = false;
				        
				        // Speise
				        items[2] = new ToolStripMenuItem();
				        items[2].Text = "Speise";
				        items[2].Click += new EventHandler(mnuAddBuffetRecipe_Click);
                    }
				}
				else
				{
					items = new ToolStripItem[3];

					// Hauptgruppe
					items[0] = new ToolStripMenuItem();
					items[0].Text = "Hauptgruppe";
					items[0].Click += new EventHandler(mnuAddBuffetCategory_Click);
				        
					// Büffet
					items[1] = new ToolStripMenuItem();
					items[1].Text = "Büffet";
					items[1].Enabled = false;
				        
					// Speise
					items[2] = new ToolStripMenuItem();
					items[2].Text = "Speise";
					items[2].Enabled = false;
				}
			}
        	else if (selectedTab.Name.Equals("tpIngredients"))
			{
				// The ingredient tab has one entry, and it reuses the add button's handler.
				items = new ToolStripItem[1];
						
				// Zutat
				items[0] = new ToolStripMenuItem();
				items[0].Text = "Zutat";
				items[0].Click += new EventHandler(BtnIngredientAddClick);
			}
        	
        	// Old entries are always cleared, so a null items array leaves an empty drop-down and
        	// not the previous tab's choices.
        	tsbNew.DropDownItems.Clear();
        	
        	if (items != null)
        	{
        		tsbNew.DropDownItems.AddRange(items);
        	}
        }

        /// <summary>
        /// Sends Delete to the delete routine that matches the selected tab and the exact type of
        /// the selected tree node. Unmatched node types and empty selections do nothing.
        /// </summary>
        private void TsbDeleteClick(object sender, EventArgs e)
        {
        	TabPage selectedTab = tabControl1.SelectedTab;
        	TreeNode selectedNode = null;
        	
			if (selectedTab.Name.Equals("tpRecipeCalculation"))
        	{
		        selectedNode = tvRecipeCalculation.SelectedNode;
				if (selectedNode != null && selectedNode.Tag != null)
				{
					if (selectedNode.Tag.GetType() == typeof(Category))
					{
						DeleteRecipeCategory();
					}
					else if (selectedNode.Tag.GetType() == typeof(Model.RecipeCalculation))
                    {
						DeleteRecipeCalculation();
                    }
				}
			}
        	else if (selectedTab.Name.Equals("tpBuffetCalculation"))
        	{
		        selectedNode = tvBuffetCalculation.SelectedNode;
				if (selectedNode != null && selectedNode.Tag != null)
				{
                	if (selectedNode.Tag.GetType() == typeof(Category))
                    {
                        DeleteBuffetCategory();
                    }
					else if (selectedNode.Tag.GetType() == typeof(BuffetCalculation))
                    {
						DeleteBuffetCalculation();
                    }
                    else if (selectedNode.Tag.GetType() == typeof(Model.Recipe))
                    {
						DeleteBuffetRecipe();
                    }
				}
			}
        	else if (selectedTab.Name.Equals("tpIngredients"))
			{
				DeleteIngredient();
			}        	
        }

        private void TsbInventoryClick(object sender, EventArgs e)
        {
            ShowInventory();
        }
        
        
        /// <summary>
        /// The tooltip is turned off while the drop-down is open and turned back on when it closes.
        /// </summary>
        private void TsbNewDropDownOpening(object sender, EventArgs e)
        {
        	this.tsbNew.AutoToolTip = false;
        }
        
        private void TsbNewDropDownClosed(object sender, EventArgs e)
        {
        	this.tsbNew.AutoToolTip = true;
        }

        private void MnuSupportClick(object sender, EventArgs e)
        {
        	Util.OpenUrl("http://www.homepage.example/kontakt");
        }
        
        private void MnuHomepageClick(object sender, EventArgs e)
        {
            Util.OpenUrl("http://www.homepage.example");
        }

        private void TsbPrintClick(object sender, EventArgs e)
        {
            Print();
        }
        
        /// <summary>
        /// Scrolls the grid so the first selected row sits about half a screen below the top. It
        /// does this only when the row is outside the middle band. Example with 10 displayed rows:
        /// half is 5. With row 20 selected and the first visible row at 0, 0+10-5=5 is at most 20,
        /// so the grid scrolls to row 15. With row 3 selected, 0+5&gt;3 is true, and max(3-5,0)
        /// gives 0.
        /// </summary>
        private void ScrollDataGridViewHalfWay(DataGridView dgv)
        {
            if (dgv.SelectedRows.Count == 0)
            {
                return;
            }

            // Integer division rounds down: 15 displayed rows give 7, not 8, and 1 row gives 0.
            int half = dgv.DisplayedRowCount(false) / 2;

            if (dgv.FirstDisplayedScrollingRowIndex + half > dgv.SelectedRows[0].Index
                || (dgv.FirstDisplayedScrollingRowIndex + dgv.DisplayedRowCount(false) - half) <= dgv.SelectedRows[0].Index)
            {
                // Math.Max keeps the offset from going negative for rows near the top.
                int offset = Math.Max((dgv.SelectedRows[0].Index - half), 0);
                
                dgv.FirstDisplayedScrollingRowIndex = offset;
            }
        }
        
        private void MnuManageCoursesClick(object sender, EventArgs e)
        {
            ManageCourseController controller = new ManageCourseController();
            controller.OpenDialog();
            
            if (controller.IsDirty)
            {
                SetDirtyAndReload();
            }
        }
        
        /// <summary>
        /// Filters the ingredient view on each keystroke. The match is a lowercase substring match,
        /// and empty text matches every ingredient because Contains("") is true.
        /// </summary>
        private void TxtSearchIngredientsTextChanged(object sender, EventArgs e)
        {
        	blvIngredients.ApplyFilter(delegate (Ingredient ingredient)
            {
                // ToLower uses the current culture on both sides, so the comparison follows that
                // culture's casing rules.
                return ingredient.Description.ToLower().Contains(txtSearchIngredients.Text.ToLower());
            });
        }

        /// <summary>
        /// Selects the first grid row, in the view's sorted and filtered order, whose description
        /// starts with the clicked button's text. The match is case-sensitive. If nothing matches,
        /// the selection is left as it was.
        /// </summary>
        private void BtnIngredientAnchorClick(object sender, EventArgs e)
        {
        	Button button = (Button)sender;
            foreach (DataGridViewRow row in dgvIngredients.Rows)
            {
                Ingredient ingredient = (row.DataBoundItem as ObjectView<Ingredient>).Object;
                if (ingredient.Description.StartsWith(button.Text))
                {
                    dgvIngredients.Rows[row.Index].Selected = true;
                    dgvIngredients.CurrentCell = dgvIngredients.Rows[row.Index].Cells[1];
                    
                    ScrollDataGridViewHalfWay(dgvIngredients);
                    break;
                }
            }
        }
        
        /// <summary>
        /// Enables each anchor button whose letter starts at least one ingredient description. It
        /// checks the full IngredientList, not the filtered view, so a button can stay enabled
        /// while the search hides every match.
        /// </summary>
        private void SetBtnIngredientAnchorEnabledStatus()
        {
            foreach (Control control in this.pnlIngredients.Controls)
            {
                // Anchor buttons are found by name inside pnlIngredients. Controls outside that
                // panel are not checked.
                if (control.Name.StartsWith("btnIngredientAnchor"))
                {
                    control.Enabled = false;
                    foreach (Ingredient ingredient in IngredientList)
                    {
                        // "btnIngredientAnchor" is 19 characters long, so Substring(19, 1) gives
                        // the letter after the prefix, for example "A" from
                        // "btnIngredientAnchorA". The comparison is case-sensitive.
                        if (ingredient.Description.StartsWith(control.Name.Substring(19, 1)))
                        {
                            control.Enabled = true;
                            break;
                        }
                    }
                }
            }	
        }

        #endregion
        #region Overrides

        /// <summary>
        /// This is the standard designer disposal. The components container is disposed only on
        /// explicit disposal, not during finalization, and the base class always runs afterwards.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            
            base.Dispose(disposing);
        }


        #endregion
    }
}
