/*
 * Exercises the main window by calling its private handlers by name through Call and reading its
 * controls through Field, with no real user input. Each test builds categories, dishes or buffets
 * through the menu handlers and then checks both what the tree or grid shows and what the backends
 * read back from the database. Selection matters: the tests read the newly added node from
 * SelectedNode and select a group or buffet node again before pasting, adding or deleting. Replies
 * to message boxes are set before the call that raises them, in the order the boxes appear.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using KF.Model;
using Xunit;
using static KF.Tests.TestSupport;

namespace KF.Tests
{
	/// <summary>The jobs of the main window's trees, driven through its own handlers.</summary>
	public class MainFormTests
	{
		private static void Rename(MainForm form, TreeView tree, string handler, string label)
		{
			// Simulates the end of a label edit on the selected node. The handler receives the
			// label the user would have typed, so the node's Text is not set first.
			Call(form, handler, tree, new NodeLabelEditEventArgs(tree.SelectedNode, label));
		}

		[Fact]
		public void DishGroupIsAddedRenamedAndKeptWhileItHoldsDishes()
		{
			using (MainForm form = OpenMainForm())
			{
				TreeView tree = Field<TreeView>(form, "tvRecipeCalculation");
				Call(form, "mnuAddRecipeCategory_Click", null, EventArgs.Empty);
				TreeNode group = tree.SelectedNode;
				Answer(DialogResult.OK);
				// "So" has fewer than three letters and is refused with a message. "Suppen" is
				// then stored as the only category that GetAll(1) returns.
				Rename(form, tree, "TvRecipeCalculationAfterLabelEdit", "So");
				Assert.Contains("mindestens 3 Buchstaben", Messages.Last());
				Rename(form, tree, "TvRecipeCalculationAfterLabelEdit", "Suppen");
				Assert.Equal("Suppen", new CategoryBackend().GetAll(1).Single().Description);

				Call(form, "mnuAddRecipeCalculation_Click", null, EventArgs.Empty);
				tree.SelectedNode = group;
				Answer(DialogResult.Yes);
				// Yes confirms deleting the group, and OK dismisses the refusal that follows,
				// because the group still holds a dish. The group stays stored.
				Answer(DialogResult.OK);
				Call(form, "DeleteRecipeCategory");
				Assert.Contains("zuerst alle zugeordneten", Messages.Last());
				Assert.Single(new CategoryBackend().GetAll(1));
			}
		}

		[Fact]
		public void DishIsAddedRenamedCopiedPastedAndDeleted()
		{
			using (MainForm form = OpenMainForm())
			{
				TreeView tree = Field<TreeView>(form, "tvRecipeCalculation");
				Call(form, "mnuAddRecipeCategory_Click", null, EventArgs.Empty);
				TreeNode group = tree.SelectedNode;
				Call(form, "mnuAddRecipeCalculation_Click", null, EventArgs.Empty);
				// A new dish starts with the name "Neu".
				Assert.Equal("Neu", tree.SelectedNode.Text);
				Rename(form, tree, "TvRecipeCalculationAfterLabelEdit", "Gulasch");
				Call(form, "mnuCopyRecipe_Click", null, EventArgs.Empty);
				tree.SelectedNode = group;
				Call(form, "mnuPasteRecipe_Click", null, EventArgs.Empty);
				tree.SelectedNode = group;
				Call(form, "mnuPasteRecipe_Click", null, EventArgs.Empty);
				// One copy pasted twice onto the group gives three stored dishes with the same
				// name. The group is selected again before the second paste so that both copies go
				// into it.
				Assert.Equal(new[] { "Gulasch", "Gulasch", "Gulasch" }, new RecipeCalculationBackend().GetAll().Select(c => c.Recipe.Description));

				Answer(DialogResult.Yes);
				Call(form, "DeleteRecipeCalculation");
				// Deleting the selected dish removes it both from the store and from the group's
				// child nodes.
				Assert.Equal(2, new RecipeCalculationBackend().GetAll().Count);
				Assert.Equal(2, group.Nodes.Count);
			}
		}

		/// <summary>Fires the events that leaving a field fires, which the field's bindings listen to.</summary>
		private static void Leave(Control field)
		{
			// Validating comes before Validated, the order in which a real focus change raises
			// them.
			Call(field, "OnValidating", new System.ComponentModel.CancelEventArgs());
			Call(field, "OnValidated", EventArgs.Empty);
		}

		[Fact]
		public void DishFieldWritesOnlyIntoTheDishShownAndADeletedDishLeavesThePanel()
		{
			using (MainForm form = OpenMainForm())
			{
				TreeView tree = Field<TreeView>(form, "tvRecipeCalculation");
				Call(form, "mnuAddRecipeCategory_Click", null, EventArgs.Empty);
				Call(form, "mnuAddRecipeCalculation_Click", null, EventArgs.Empty);
				TreeNode first = tree.SelectedNode;
				Call(form, "mnuAddRecipeCalculation_Click", null, EventArgs.Empty);
				TextBox description = Field<TextBox>(form, "txtRecipeCalculationDescription");
				description.Text = "Gulasch";
				Leave(description);
				tree.SelectedNode = first;
				// The name is typed while the second dish is shown. The first dish still shows its
				// own "Neu", so the edit did not spill into it.
				Assert.Equal("Neu", description.Text);

				Answer(DialogResult.Yes);
				Call(form, "DeleteRecipeCalculation");
				// After the selected dish is deleted, the last child under the first root, which
				// is the remaining dish, is deleted too. With nothing left, the detail panel is
				// hidden and no dish is stored.
				tree.SelectedNode = tree.Nodes[0].LastNode;
				Answer(DialogResult.Yes);
				Call(form, "DeleteRecipeCalculation");
				Assert.False(Field<Panel>(form, "pnlRecipeCalculationPanel1").Visible);
				Assert.Empty(new RecipeCalculationBackend().GetAll());
			}
		}

		[Fact]
		public void EditedDishItemFollowsTheDishServings()
		{
			using (MainForm form = OpenMainForm())
			{
				new IngredientBackend().Save(new Ingredient("Mehl") { Unit = new UnitBackend().GetAll()[0], PurchaseUnit = 1, PurchasePricePerUnit = 2 });
				Call(form, "mnuAddRecipeCategory_Click", null, EventArgs.Empty);
				Call(form, "mnuAddRecipeCalculation_Click", null, EventArgs.Empty);
				OnNextDialog(f => { Field<ComboBox>(f, "cboIngredient").SelectedIndex = 0; Type(f, "txtQuantity", "1"); Click(f, "btnOK"); });
				Call(form, "BtnRecipeCalculationAddRecipeItemClick", null, EventArgs.Empty);
				OnNextDialog(f => { Type(f, "txtQuantity", "2"); Click(f, "btnOK"); });
				Call(form, "BtnRecipeCalculationEditRecipeItemClick", null, EventArgs.Empty);
				TextBox servings = Field<TextBox>(form, "txtRecipeCalculationServings");
				servings.Text = "3";
				// WriteValue pushes the text into the bound object before the validated handler
				// runs, as leaving the box would.
				servings.DataBindings[0].WriteValue();
				Call(form, "TxtRecipeCalculationServingsValidated", servings, EventArgs.Empty);

				// The expected 12 equals the price 2 per unit × the edited quantity 2 × 3
				// servings. So the edited quantity, not the first one of 1, is what gets scaled.
				Assert.Equal(12.0, form.RecipeCalculation.Recipe.PurchasePrice);
			}
		}

		[Fact]
		public void DishCalculationSavesEnteredValuesAndShowsDerivedFigures()
		{
			using (MainForm form = OpenMainForm())
			{
				TreeView tree = Field<TreeView>(form, "tvRecipeCalculation");
				Call(form, "mnuAddRecipeCategory_Click", null, EventArgs.Empty);
				Call(form, "mnuAddRecipeCalculation_Click", null, EventArgs.Empty);
				TextBox price = Field<TextBox>(form, "txtRecipeCalculationSalesPrice1");
				price.Text = "11,90 €";
				price.DataBindings[0].WriteValue();
				// The text carries a euro sign and a decimal comma and is stored as 11.9.
				Call(form, "TxtRecipeCalculationSalesPrice1Validated", price, EventArgs.Empty);

				Assert.Equal(11.9, new RecipeCalculationBackend().GetAll().Single().SalesPrice1);
				// The shown net price 10,00 € equals 11.90 / 1.19, that is, 19 % VAT taken out of
				// the sales price.
				Assert.Equal("10,00 €", Field<TextBox>(form, "txtRecipeCalculationPrice1Net").Text);
			}
		}

		/// <summary>On the buffet tab, a new group with a buffet of two new dishes; the buffet is shown.</summary>
		private static TreeNode AddBuffetWithTwoDishes(MainForm form)
		{
			Field<TabControl>(form, "tabControl1").SelectedIndex = 1;
			TreeView tree = Field<TreeView>(form, "tvBuffetCalculation");
			Call(form, "mnuAddBuffetCategory_Click", null, EventArgs.Empty);
			Call(form, "mnuAddBuffetCalculation_Click", null, EventArgs.Empty);
			TreeNode buffet = tree.SelectedNode;
			for (int i = 0; i < 2; i++)
			{
				Call(form, "mnuAddBuffetRecipe_Click", null, EventArgs.Empty);
				// The buffet node is selected again before the next add, so both dishes go into
				// the same buffet.
				tree.SelectedNode = buffet;
			}
			return buffet;
		}

		[Fact]
		public void BuffetShowsItsDishesGroupedByCourse()
		{
			using (MainForm form = OpenMainForm())
			{
				TreeView tree = AddBuffetWithTwoDishes(form).TreeView;

				BuffetCalculation calculation = new BuffetCalculationBackend().GetAll().Single();
				Assert.Equal(2, calculation.Buffet.Recipes.Count);
				DataGridView grid = Field<DataGridView>(form, "ogBuffetCalculation");
				// Three rows: one group header row of the outlook grid plus the two dishes. The
				// dishes have no course, so they fall under "ohne Zuordnung".
				Assert.Equal(3, grid.Rows.Count);
				Assert.Equal("Gruppe: ohne Zuordnung (2 Datensätze)", ((OutlookStyleControls.OutlookGridRow)grid.Rows[0]).Group.Text);

				Call(form, "mnuCopyBuffetCalculation_Click", null, EventArgs.Empty);
				tree.SelectedNode = tree.Nodes[0];
				// The buffet is copied once and pasted twice onto the root category node, giving
				// three stored buffets.
				Call(form, "mnuPasteBuffetCalculation_Click", null, EventArgs.Empty);
				tree.SelectedNode = tree.Nodes[0];
				Call(form, "mnuPasteBuffetCalculation_Click", null, EventArgs.Empty);
				Assert.Equal(3, new BuffetCalculationBackend().GetAll().Count);

				tree.SelectedNode = tree.Nodes[0];
				// Renaming the root node renames the category that GetAll(2) returns.
				Rename(form, tree, "TvBuffetCalculationAfterLabelEdit", "Feiern");
				Assert.Equal("Feiern", new CategoryBackend().GetAll(2).Single().Description);
			}
		}

		[Fact]
		public void BuffetStaysShownWhenItsTimeBoxIsLeftAndADeletedDishLeavesItsGrid()
		{
			using (MainForm form = OpenMainForm())
			{
				TreeNode buffet = AddBuffetWithTwoDishes(form);
				TreeView tree = buffet.TreeView;
				DataGridView grid = Field<DataGridView>(form, "ogBuffetCalculation");
				// Leaving the production-time box must not hide the buffet grid.
				Leave(Field<TextBox>(form, "txtBuffetCalculationPrice1ProductionTime"));
				Assert.True(grid.Visible);

				tree.SelectedNode = buffet.LastNode;
				Answer(DialogResult.Yes);
				Call(form, "DeleteBuffetRecipe");
				// Deleting the buffet's last dish node hides the dish panel. Selecting the buffet
				// again shows two rows: the group header and the remaining dish.
				Assert.False(Field<Panel>(form, "pnlBuffetCalculationPanel1").Visible);
				tree.SelectedNode = buffet;
				Assert.Equal(2, grid.Rows.Count);
			}
		}

		[Fact]
		public void BuffetServingsRescaleItsDishesAndTheGridButtonDeletesADish()
		{
			using (MainForm form = OpenMainForm())
			{
				TreeNode buffet = AddBuffetWithTwoDishes(form);

				TextBox servings = Field<TextBox>(form, "txtBuffetCalculationServings");
				servings.Text = "3";
				// Modified is set by hand, because setting Text from code leaves it false.
				servings.Modified = true;
				// Yes answers the box that the servings change raises. After that, the buffet and
				// each of its dishes are stored with 3 servings.
				Answer(DialogResult.Yes);
				Call(form, "TxtBuffetCalculationServingsValidating", servings, new System.ComponentModel.CancelEventArgs());
				servings.DataBindings[0].WriteValue();
				Call(form, "TxtBuffetCalculationServingsValidated", servings, EventArgs.Empty);
				Buffet saved = new BuffetCalculationBackend().GetAll().Single().Buffet;
				Assert.Equal(3, saved.Servings);
				Assert.All(saved.Recipes, r => Assert.Equal(3, r.Servings));

				DataGridView grid = Field<DataGridView>(form, "ogBuffetCalculation");
				grid.CurrentCell = grid.Rows[0].Cells[1];
				Answer(DialogResult.OK);
				Call(form, "BtnBuffetRecipeDeleteRecipeClick", null, EventArgs.Empty);
				// Row 0 is the group header, so the delete button reports that no record is
				// selected.
				Assert.Contains("Kein Datensatz", Messages.Last());
				grid.CurrentCell = grid.Rows[1].Cells[1];
				Answer(DialogResult.Yes);
				// Row 1 is a dish, and Yes confirms deleting it from both the stored buffet and
				// the tree.
				Call(form, "BtnBuffetRecipeDeleteRecipeClick", null, EventArgs.Empty);
				Assert.Single(new BuffetCalculationBackend().GetAll().Single().Buffet.Recipes);
				Assert.Single(buffet.Nodes);
			}
		}

		[Fact]
		public void IngredientListIsSortedFilteredAndAnchored()
		{
			FreshData();
			foreach (string name in new[] { "Zwiebel", "Apfel", "Birne", "Aal" })
				new IngredientBackend().Save(new Ingredient(name) { Unit = new UnitBackend().GetAll()[0] });
			Messages.Clear();
			Answer(DialogResult.No);
			// These two replies cover the two boxes shown at start-up, because this form is opened
			// with new MainForm rather than OpenMainForm.
			Answer(DialogResult.OK);
			using (MainForm form = new MainForm())
			{
				form.Show();
				DataGridView grid = Field<DataGridView>(form, "dgvIngredients");
				Func<string[]> shown = () => grid.Rows.Cast<DataGridViewRow>().Select(r => ((Equin.ApplicationFramework.ObjectView<Ingredient>)r.DataBoundItem).Object.Description).ToArray();
				// The ingredients appear sorted by name, not in the order they were saved.
				Assert.Equal(new[] { "Aal", "Apfel", "Birne", "Zwiebel" }, shown());

				Call(form, "BtnIngredientAnchorClick", new Button { Text = "B" }, EventArgs.Empty);
				// Anchor "B" jumps to the first name starting with B: Birne, at row index 2.
				Assert.Equal(2, grid.CurrentRow.Index);

				Field<TextBox>(form, "txtSearchIngredients").Text = "BI";
				// The search "BI" still finds "Birne", so the filter ignores case.
				Assert.Equal(new[] { "Birne" }, shown());
			}
		}

		[Fact]
		public void InventoryCountsReachTheMainWindow()
		{
			FreshData();
			new IngredientBackend().Save(new Ingredient("Mehl") { Unit = new UnitBackend().GetAll()[0], PurchaseUnit = 1, Quantity = 3 });
			Answer(DialogResult.No);
			Answer(DialogResult.OK);
			using (MainForm form = new MainForm())
			{
				form.Show();
				OnNextDialog(f =>
				{
					((View.InventoryForm)f).DsIngredients.Tables[0].Rows[0]["Quantity"] = 4.0;
					Answer(DialogResult.Yes);
					Click(f, "btnSave");
					Click(f, "btnCancel");
				});
				Call(form, "ShowInventory");
				// The main window's ingredient list shows the saved count without being reopened.
				Assert.Equal(4.0, form.IngredientList.Single().Quantity);
			}
		}

		[Fact]
		public void CloseEndsTheMainWindow()
		{
			MainForm form = OpenMainForm();
			Call(form, "MnuCloseClick", null, EventArgs.Empty);
			// DoEvents lets the close request be processed. The window counts as ended if it is
			// disposed or merely hidden.
			Application.DoEvents();
			Assert.True(form.IsDisposed || !form.Visible);
		}
	}
}
