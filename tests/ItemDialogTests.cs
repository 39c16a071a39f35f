/*
 * Drives the dish-item, composite-ingredient-item and dish-picker dialogs through their
 * controllers and the main window's handlers. Each dialog is scripted with OnNextDialog before the
 * call that opens it, and each message-box reply is set with Answer before the click that raises
 * that box. The tests then read the stored state back through fresh backend objects and check the
 * collected Messages. Most tests start from FreshData, so indexes such as SelectedIndex 0 and
 * calls to Single() expect only the rows that the test saves itself.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using KF.Model;
using Xunit;
using static KF.Tests.TestSupport;

namespace KF.Tests
{
	/// <summary>The item dialogs of dishes and composite ingredients, and the dish picker of buffets.</summary>
	public class ItemDialogTests
	{
		/// <summary>
		/// Stores an ingredient under the first unit the unit backend lists and returns what Save
		/// gives back, which the tests then use as the stored instance.
		/// </summary>
		static Ingredient Save(string name, double purchaseUnit, double price)
		{
			return new IngredientBackend().Save(new Ingredient(name) { Unit = new UnitBackend().GetAll()[0], PurchaseUnit = purchaseUnit, PurchasePricePerUnit = price });
		}

		/// <summary>Clicks a dialog's OK button and tells whether the dialog stayed open.</summary>
		static bool OkKeepsOpen(Form dialog)
		{
			bool closing = false;
			FormClosingEventHandler handler = (sender, e) => closing = true;
			// The handler only records that closing began. It is detached again so that later
			// clicks on the same dialog, such as a second check or the final Cancel, are not
			// counted.
			dialog.FormClosing += handler;
			Click(dialog, "btnOK");
			dialog.FormClosing -= handler;
			return !closing;
		}

		[Fact]
		public void J5DishItemIsAddedWithAnIngredientCreatedInTheItemDialog()
		{
			using (MainForm form = OpenMainForm())
			{
				Call(form, "mnuAddRecipeCategory_Click", null, EventArgs.Empty);
				Call(form, "mnuAddRecipeCalculation_Click", null, EventArgs.Empty);
				// The unknown name "Zucker" leads to a question about creating it, answered Yes.
				// The ingredient dialog that follows is scripted next. "0,5" is typed with a comma
				// as the decimal sign.
				OnNextDialog(f => { Type(f, "cboIngredient", "Zucker"); Type(f, "txtQuantity", "0,5"); Type(f, "txtLoss", "viel"); Click(f, "btnOK"); });
				Answer(DialogResult.Yes);
				OnNextDialog(f => { Type(f, "txtPurchaseUnit", "2"); Type(f, "txtPurchasePricePerUnit", "3"); Click(f, "btnOK"); });
				Call(form, "BtnRecipeCalculationAddRecipeItemClick", null, EventArgs.Empty);

				RecipeItem item = new RecipeCalculationBackend().GetAll().Single().Recipe.RecipeItems.Single();
				// Worked numbers: a purchase unit of 2 at 3 gives 3 / 2 = 1.5 per unit, which the
				// item takes as its price. The non-numeric loss "viel" ends up as 0.
				Assert.Equal(new object[] { "Zucker", 1.5, 0.5, 0 }, new object[] { item.Description, item.PurchasePrice, item.Quantity, item.Loss });
				Assert.Contains("\"Zucker\"", Messages.Last());
				Assert.Equal("Zucker", form.IngredientList.Single().Description);
			}
		}

		[Fact]
		public void J5DishItemEditTakesTheTypedIngredientWithItsPrice()
		{
			FreshData();
			Ingredient flour = Save("Mehl", 2.5, 4.5);
			Save("Butter", 0.25, 2);
			RecipeItem item = new RecipeItem(new Recipe("Kuchen")) { Ingredient = flour, PurchasePrice = 1, Quantity = 2 };
			OnNextDialog(f => { Type(f, "cboIngredient", "butter"); Type(f, "txtQuantity", "0,25"); Click(f, "btnOK"); });
			RecipeItemController controller = new RecipeItemController();

			// OpenDialog hands back the same item instance, edited in place.
			Assert.Same(item, controller.OpenDialog(item));
			// Butter costs 2 for a purchase unit of 0.25, so its price per unit is 2 / 0.25 = 8.
			// The lowercase "butter" still finds the stored ingredient, so no new ingredient is
			// recorded.
			Assert.Equal(new object[] { "Butter", 8.0, 0.25 }, new object[] { item.Description, item.PurchasePrice, item.Quantity });
			Assert.False(controller.HasNewIngredients());
		}

		[Fact]
		public void CancelledOrEmptyDishItemDialogChangesNothing()
		{
			FreshData();
			RecipeItem item = new RecipeItem(new Recipe("Kuchen"));
			// HasChanged is reset after construction, so the final check only sees changes made
			// through the dialog.
			item.HasChanged = false;
			bool[] open = new bool[2];
			OnNextDialog(f =>
			{
				Answer(DialogResult.OK);
				// A first OK with no ingredient chosen keeps the dialog open and shows the "Zutat
				// auswählen" message. A second OK with the unknown "Zimt" asks about creating it,
				// and the No reply keeps the dialog open as well.
				open[0] = OkKeepsOpen(f);
				Type(f, "cboIngredient", "Zimt");
				Answer(DialogResult.No);
				open[1] = OkKeepsOpen(f);
				Click(f, "btnCancel");
			});
			RecipeItemController controller = new RecipeItemController();

			// Cancel makes OpenDialog return null. Because creating Zimt was declined, the
			// ingredient table stays empty.
			Assert.Null(controller.OpenDialog(item));
			Assert.Equal(new[] { true, true }, open);
			Assert.Contains("Zutat auswählen", Messages[0]);
			Assert.Contains("\"Zimt\"", Messages[1]);
			Assert.False(item.HasChanged || controller.HasNewIngredients());
			Assert.Empty(new IngredientBackend().GetAll());
		}

		[Fact]
		public void CompositeIngredientGetsTheItemChosenInTheItemDialog()
		{
			FreshData();
			Save("Mehl", 2.5, 4.5);
			OnNextDialog(f =>
			{
				Type(f, "txtDescription", "Teig");
				Type(f, "txtPurchaseUnit", "1");
				// The inner dialog is scripted inside the outer one, because it only opens once
				// the outer dialog's add-item handler runs.
				OnNextDialog(g => { Field<ComboBox>(g, "cboIngredient").SelectedIndex = 0; Type(g, "txtQuantity", "2"); Type(g, "txtLoss", "20"); Click(g, "btnOK"); });
				Call(f, "BtnAddIngredientItemClick", null, EventArgs.Empty);
				Click(f, "btnOK");
			});
			new IngredientBackend().Save(new IngredientController().OpenDialog(new Ingredient()));

			Ingredient dough = new IngredientBackend().GetAll().Single(i => i.Description == "Teig");
			Assert.Equal("Mehl", dough.IngredientItems.Single().Description);
			// Mehl costs 4.5 for 2.5 units, so the item's price is 4.5 / 2.5 = 1.8 per unit.
			Assert.Equal(1.8, dough.IngredientItems.Single().PurchasePrice, 6);
			Assert.Equal(4.5, dough.PurchasePrice, 6);
		}

		[Fact]
		public void ComponentPriceChangeIsWrittenIntoTheCompositeRow()
		{
			FreshData();
			Ingredient butter = Save("Butter", 1, 2);
			Ingredient dough = new Ingredient("Mürbeteig") { Unit = butter.Unit, PurchaseUnit = 1 };
			dough.Add(new IngredientItem { Ingredient = butter, PurchasePrice = 2, Quantity = 1 });
			dough = new IngredientBackend().Save(dough);
			butter.PurchasePricePerUnit = 3;
			// Saving only the component, with an empty list, still rewrites the composite's stored
			// row. This is read with raw SQL below, so no cached object can hide the change.
			new IngredientBackend().Save(butter, new System.Collections.Generic.List<Ingredient>());

			Assert.Equal(3.0, Convert.ToDouble(Sql("SELECT PurchasePricePerUnit FROM ingredients WHERE ID = @ID", new System.Data.SQLite.SQLiteParameter("@ID", dough.ID))));
		}

		[Fact]
		public void CancelledOrEmptyIngredientItemDialogChangesNothing()
		{
			FreshData();
			IngredientItem item = new IngredientItem { Ingredient = Save("Mehl", 1, 1), Quantity = 1 };
			item.HasChanged = false;
			bool open = false;
			OnNextDialog(f =>
			{
				// Index -1 clears the preselected Mehl, so OK finds no ingredient and shows the
				// message.
				Field<ComboBox>(f, "cboIngredient").SelectedIndex = -1;
				Answer(DialogResult.OK);
				open = OkKeepsOpen(f);
				Type(f, "txtQuantity", "3");
				Click(f, "btnCancel");
			});

			Assert.Null(new IngredientItemController(new Ingredient("Teig")).OpenDialog(item));
			Assert.True(open);
			Assert.Contains("Zutat auswählen", Messages.Last());
			Assert.False(item.HasChanged);
		}

		[Fact]
		public void J8SelectRecipeReturnsThePickedDishesAndNullOnCancel()
		{
			FreshData();
			foreach (string name in new[] { "Suppe", "Gulasch", "Kuchen" })
				new RecipeCalculationBackend().Save(new RecipeCalculation(new Recipe(name)));
			OnNextDialog(f =>
			{
				CheckedListBox list = Field<CheckedListBox>(f, "clbRecipes");
				list.SetItemChecked(0, true);
				list.SetItemChecked(2, true);
				Click(f, "btnOK");
			});
			// Rows 0 and 2 are checked, yet the result is Gulasch and Suppe. The list therefore
			// shows the dishes sorted by name (Gulasch, Kuchen, Suppe), not in the order they were
			// saved.
			Assert.Equal(new[] { "Gulasch", "Suppe" }, new SelectRecipeController().OpenDialog().Select(r => r.Description));

			// A checked item is dropped on Cancel, and OpenDialog returns null.
			OnNextDialog(f => { Field<CheckedListBox>(f, "clbRecipes").SetItemChecked(0, true); Click(f, "btnCancel"); });
			Assert.Null(new SelectRecipeController().OpenDialog());
		}
	}
}
