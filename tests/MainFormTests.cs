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
				Rename(form, tree, "TvRecipeCalculationAfterLabelEdit", "So");
				Assert.Contains("mindestens 3 Buchstaben", Messages.Last());
				Rename(form, tree, "TvRecipeCalculationAfterLabelEdit", "Suppen");
				Assert.Equal("Suppen", new CategoryBackend().GetAll(1).Single().Description);

				Call(form, "mnuAddRecipeCalculation_Click", null, EventArgs.Empty);
				tree.SelectedNode = group;
				Answer(DialogResult.Yes);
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
				Assert.Equal("Neu", tree.SelectedNode.Text);
				Rename(form, tree, "TvRecipeCalculationAfterLabelEdit", "Gulasch");
				Call(form, "mnuCopyRecipe_Click", null, EventArgs.Empty);
				tree.SelectedNode = group;
				Call(form, "mnuPasteRecipe_Click", null, EventArgs.Empty);
				Assert.Equal(new[] { "Gulasch", "Gulasch" }, new RecipeCalculationBackend().GetAll().Select(c => c.Recipe.Description));

				Answer(DialogResult.Yes);
				Call(form, "DeleteRecipeCalculation");
				Assert.Single(new RecipeCalculationBackend().GetAll());
				Assert.Single(group.Nodes);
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
				Call(form, "TxtRecipeCalculationSalesPrice1Validated", price, EventArgs.Empty);

				Assert.Equal(11.9, new RecipeCalculationBackend().GetAll().Single().SalesPrice1);
				Assert.Equal("10,00 €", Field<TextBox>(form, "txtRecipeCalculationPrice1Net").Text);
			}
		}

		[Fact]
		public void BuffetShowsItsDishesGroupedByCourse()
		{
			using (MainForm form = OpenMainForm())
			{
				Field<TabControl>(form, "tabControl1").SelectedIndex = 1;
				TreeView tree = Field<TreeView>(form, "tvBuffetCalculation");
				Call(form, "mnuAddBuffetCategory_Click", null, EventArgs.Empty);
				Rename(form, tree, "TvBuffetCalculationAfterLabelEdit", "Feiern");
				Call(form, "mnuAddBuffetCalculation_Click", null, EventArgs.Empty);
				TreeNode buffet = tree.SelectedNode;
				Call(form, "mnuAddBuffetRecipe_Click", null, EventArgs.Empty);
				tree.SelectedNode = buffet;
				Call(form, "mnuAddBuffetRecipe_Click", null, EventArgs.Empty);
				tree.SelectedNode = buffet;

				BuffetCalculation calculation = new BuffetCalculationBackend().GetAll().Single();
				Assert.Equal("Feiern", new CategoryBackend().GetAll(2).Single().Description);
				Assert.Equal(2, calculation.Buffet.Recipes.Count);
				DataGridView grid = Field<DataGridView>(form, "ogBuffetCalculation");
				Assert.Equal(3, grid.Rows.Count);
				Assert.Equal("Gruppe: ohne Zuordnung (2 Datensätze)", ((OutlookStyleControls.OutlookGridRow)grid.Rows[0]).Group.Text);
			}
		}

		[Fact]
		public void BuffetServingsRescaleItsDishesAndTheGridButtonDeletesADish()
		{
			using (MainForm form = OpenMainForm())
			{
				Field<TabControl>(form, "tabControl1").SelectedIndex = 1;
				TreeView tree = Field<TreeView>(form, "tvBuffetCalculation");
				Call(form, "mnuAddBuffetCategory_Click", null, EventArgs.Empty);
				Call(form, "mnuAddBuffetCalculation_Click", null, EventArgs.Empty);
				TreeNode buffet = tree.SelectedNode;
				Call(form, "mnuAddBuffetRecipe_Click", null, EventArgs.Empty);
				tree.SelectedNode = buffet;
				Call(form, "mnuAddBuffetRecipe_Click", null, EventArgs.Empty);
				tree.SelectedNode = buffet;

				TextBox servings = Field<TextBox>(form, "txtBuffetCalculationServings");
				servings.Text = "3";
				servings.Modified = true;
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
				Assert.Contains("Kein Datensatz", Messages.Last());
				grid.CurrentCell = grid.Rows[1].Cells[1];
				Answer(DialogResult.Yes);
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
			Answer(DialogResult.OK);
			using (MainForm form = new MainForm())
			{
				form.Show();
				DataGridView grid = Field<DataGridView>(form, "dgvIngredients");
				Func<string[]> shown = () => grid.Rows.Cast<DataGridViewRow>().Select(r => ((Equin.ApplicationFramework.ObjectView<Ingredient>)r.DataBoundItem).Object.Description).ToArray();
				Assert.Equal(new[] { "Aal", "Apfel", "Birne", "Zwiebel" }, shown());

				Call(form, "BtnIngredientAnchorClick", new Button { Text = "B" }, EventArgs.Empty);
				Assert.Equal(2, grid.CurrentRow.Index);

				Field<TextBox>(form, "txtSearchIngredients").Text = "BI";
				Assert.Equal(new[] { "Birne" }, shown());
			}
		}

		[Fact]
		public void CloseEndsTheMainWindow()
		{
			MainForm form = OpenMainForm();
			Call(form, "MnuCloseClick", null, EventArgs.Empty);
			Application.DoEvents();
			Assert.True(form.IsDisposed || !form.Visible);
		}
	}
}
