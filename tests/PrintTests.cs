using System;
using System.Collections;
using System.Drawing.Printing;
using System.Reflection;
using System.Windows.Forms;
using KF.Report;
using Xunit;

namespace KF.Tests
{
	/// <summary>
	/// The reports render their pages from the database into a print preview; the demo refuses to
	/// print. Mono's preview wants an installed printer (without one it throws
	/// InvalidPrinterException, and PageSettings can't be read), so a stand-in printer "Vorschau"
	/// is entered in Mono's list of CUPS printers.
	/// </summary>
	public class PrintTests
	{
		static PrintTests()
		{
			Assembly drawing = typeof(PrinterSettings).Assembly;
			Type cups = drawing.GetType("System.Drawing.Printing.PrintingServicesUnix");
			BindingFlags flags = BindingFlags.Static | BindingFlags.NonPublic;
			((Hashtable)cups.GetField("installed_printers", flags).GetValue(null))["Vorschau"] =
				Activator.CreateInstance(drawing.GetType("System.Drawing.Printing.SysPrn+Printer"), "", "", "", "");
			cups.GetField("default_printer", flags).SetValue(null, "Vorschau");
		}

		/// <summary>Fresh data: 100 ingredients, a dish using them all, a buffet of 40 dishes.</summary>
		private static void Seed()
		{
			TestSupport.FreshData();
			TestSupport.Sql(@"
WITH RECURSIVE n(i) AS (SELECT 1 UNION ALL SELECT i + 1 FROM n WHERE i < 100)
INSERT INTO ingredients (Description, Unit_ID, PurchaseUnit, PurchasePricePerUnit, Quantity, Created, Modified, Deleted)
SELECT 'Zutat ' || i, 1, 1, i / 10.0, 2, datetime('now'), datetime('now'), 0 FROM n;
WITH RECURSIVE n(i) AS (SELECT 1 UNION ALL SELECT i + 1 FROM n WHERE i < 41)
INSERT INTO recipes (Description, Servings, ProductionTime, Comment, Created, Modified, Deleted)
SELECT 'Speise ' || i, 10, 30, 'Gut umrühren', datetime('now'), datetime('now'), 0 FROM n;
INSERT INTO recipeItems (Recipe_ID, Ingredient_ID, PurchasePrice, Quantity, Loss, Created, Modified, Deleted)
SELECT 1, ID, PurchasePricePerUnit, 0.5, 10, Created, Modified, 0 FROM ingredients;
INSERT INTO categories (Description, Type, Created, Modified, Deleted) VALUES
 ('Suppen', 1, datetime('now'), datetime('now'), 0), ('Feste', 2, datetime('now'), datetime('now'), 0);
INSERT INTO recipeCalculations (Category_ID, Recipe_ID, SalesPrice1, SalesPrice2, Multiplicator, VAT, Created, Modified, Deleted)
VALUES (1, 1, 9.5, 12, 3, 19, datetime('now'), datetime('now'), 0);
INSERT INTO buffets (Description, Servings, Comment, Created, Modified, Deleted) VALUES ('Sommerfest', 50, '', datetime('now'), datetime('now'), 0);
INSERT INTO buffetsToRecipes (Buffet_ID, Recipe_ID, Created, Modified, Deleted) SELECT 1, ID, Created, Modified, 0 FROM recipes WHERE ID > 1;
INSERT INTO buffetCalculations (Category_ID, Buffet_ID, SalesPrice1, SalesPrice2, Multiplicator, VAT, Created, Modified, Deleted)
VALUES (2, 1, 25, 30, 3, 19, datetime('now'), datetime('now'), 0);");
		}

		/// <summary>
		/// Prints to a preview: more than one page, each drawn to its end (the page handlers catch
		/// their exceptions, so the counter they raise last must match the pages made).
		/// </summary>
		private static void AssertPages(PrintDocument document, object counters)
		{
			PreviewPrintController preview = new PreviewPrintController();
			document.PrintController = preview;
			document.Print();
			int pages = preview.GetPreviewPageInfo().Length;
			Assert.True(pages > 1);
			Assert.Equal(pages, TestSupport.Field<int>(counters, "printedPages"));
		}

		[Fact]
		public void ReportsRenderTheirPages()
		{
			Seed();
			PrintDocument[] reports = {
				new RecipeCalculationReport(new RecipeCalculationBackend().GetAll()[0]),
				new BuffetCalculationReport(new BuffetCalculationBackend().GetAll()[0]),
				new IngredientListReport(new IngredientBackend().GetAll()) };
			foreach (PrintDocument report in reports)
			{
				// Printed twice, as preview then print: the second run starts at the first page too.
				AssertPages(report, report);
				AssertPages(report, report);
			}
		}

		[Fact]
		public void InventoryListRendersItsPages()
		{
			Seed();
			InventoryController controller = new InventoryController();
			TestSupport.OnNextDialog(form => form.Close());
			controller.OpenDialog();
			// A cleared cell leaves its row's worth empty; the list still prints to its end.
			TestSupport.Field<View.InventoryForm>(controller, "inventoryForm").DsIngredients.Tables[0].Rows[0]["Quantity"] = DBNull.Value;
			AssertPages(TestSupport.Field<PrintDocument>(controller, "printDocumentInventoryList"), controller);
		}

		[Fact]
		public void DemoRefusesToPrint()
		{
			TestSupport.FreshData();
			TestSupport.Answer(DialogResult.OK);
			TestSupport.Answer(DialogResult.OK);
			using (MainForm form = new MainForm())
				TestSupport.Call(form, "Print");
			TestSupport.Call(new InventoryController(), "Print");
			Assert.Equal(new[] { Constants.MSGBOX_TRIAL_VERSION_NO_PRINTER, Constants.MSGBOX_TRIAL_VERSION_NO_PRINTER }, TestSupport.Messages);
		}
	}
}
