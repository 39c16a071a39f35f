using System;
using System.Data;
using System.Data.SQLite;
using System.Windows.Forms;
using KF.Model;
using Xunit;

namespace KF.Tests
{
	public class SettingsDialogTests
	{
		static void Type(Form form, string field, string text)
		{
			TestSupport.Field<TextBox>(form, field).Text = text;
		}

		static void Click(Form form, string button)
		{
			TestSupport.Field<Button>(form, button).PerformClick();
		}

		static UserSettings StoredSettings()
		{
			return new UserSettingsBackend(Constants.CONFIGURATION_FILE).GetAllUserSettings();
		}

		[Fact]
		public void J10InventoryQuantityDrivesWorthAndIsSavedAfterConfirmation()
		{
			TestSupport.FreshData();
			IngredientBackend backend = new IngredientBackend();
			foreach (string name in new[] { "Mehl", "Zucker" })
				backend.Save(new Ingredient(name) { Unit = new UnitBackend().GetAll()[0], PurchaseUnit = 1, PurchasePricePerUnit = 2.5 });
			object worth = null;
			TestSupport.OnNextDialog(form =>
			{
				DataGridView grid = TestSupport.Field<DataGridView>(form, "dgvIngredients");
				foreach (string text in new[] { "4", "viel" })
				{
					grid.CurrentCell = grid.Rows[text == "4" ? 0 : 1].Cells["dgvColumnQuantity"];
					grid.BeginEdit(true);
					grid.EditingControl.Text = text;
					grid.EndEdit();
					Application.DoEvents();
				}
				worth = ((DataRowView)grid.Rows[0].DataBoundItem)["Worth"];
				TestSupport.Answer(DialogResult.Yes);
				Click(form, "btnSave");
				Click(form, "btnCancel");
			});
			new InventoryController().OpenDialog();
			Assert.Equal(10.0, worth);
			Assert.Contains("verändert", TestSupport.Messages[0]);
			Assert.Equal(new[] { 4.0, 0.0 }, backend.GetAll().ConvertAll(i => i.Quantity));
		}
	}
}
