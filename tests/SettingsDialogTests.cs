/*
 * Drives the inventory, settings, course and licence dialogs with scripted input and checks what
 * reaches the database and the configuration file, read back through new backend objects. Each
 * dialog is scripted with OnNextDialog before the controller call that opens it, and message
 * replies are set before the click that raises them. Non-numeric entries such as "viel" or
 * "neunzehn" are expected to be saved as 0.
 */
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
		static UserSettings StoredSettings()
		{
			// Reads the configuration file anew, so the checks see what was written rather than a
			// copy the controller holds in memory.
			return new UserSettingsBackend(Constants.CONFIGURATION_FILE).GetAllUserSettings();
		}

		[Fact]
		public void J10InventoryQuantityDrivesWorthAndIsSavedAfterConfirmation()
		{
			TestSupport.FreshData();
			IngredientBackend backend = new IngredientBackend();
			foreach (string name in new[] { "Mehl", "Zucker" })
				backend.Save(new Ingredient(name) { Unit = new UnitBackend().GetAll()[0], PurchaseUnit = 1, PurchasePricePerUnit = 2.5, Quantity = 3 });
			object worth = null;
			TestSupport.OnNextDialog(form =>
			{
				DataGridView grid = TestSupport.Field<DataGridView>(form, "dgvIngredients");
				foreach (string text in new[] { "viel", "4" })
				{
					// Row 0 gets 4, and row 1 gets the non-number "viel".
					grid.CurrentCell = grid.Rows[text == "4" ? 0 : 1].Cells["dgvColumnQuantity"];
					grid.BeginEdit(true);
					grid.EditingControl.Text = text;
					grid.EndEdit();
					Application.DoEvents();
				}
				worth = ((DataRowView)grid.Rows[0].DataBoundItem)["Worth"];
				TestSupport.Answer(DialogResult.Yes);
				TestSupport.Click(form, "btnSave");
				TestSupport.Click(form, "btnCancel");
			});
			InventoryController controller = new InventoryController();
			controller.OpenDialog();
			// Worth of row 0 is quantity 4 × price 2.5 = 10.
			Assert.Equal(10.0, worth);
			Assert.Contains("verändert", TestSupport.Messages[0]);
			// The "verändert" question is answered Yes. Mehl is saved with 4, and the non-number
			// for Zucker is saved as 0.
			Assert.Equal(new[] { 4.0, 0.0 }, backend.GetAll().ConvertAll(i => i.Quantity));
			// A cleared cell, as .NET's grid stores it (Mono's grid reports a data error), saves 0.
			TestSupport.Field<View.InventoryForm>(controller, "inventoryForm").DsIngredients.Tables[0].Rows[0]["Quantity"] = DBNull.Value;
			TestSupport.Answer(DialogResult.Yes);
			// Saving through the controller asks again, and the Yes set just before answers it.
			controller.Save();
			Assert.Equal(0.0, backend.GetAll()[0].Quantity);
		}

		[Fact]
		public void J11SettingsAreWrittenToTheConfigFileAndANonNumberCountsAsZero()
		{
			TestSupport.FreshData();
			TestSupport.OnNextDialog(form =>
			{
				TestSupport.Type(form, "txtVAT1", "8");
				TestSupport.Type(form, "txtVAT2", "neunzehn");
				TestSupport.Type(form, "txtPersonnelCosts", "25");
				TestSupport.Field<CheckBox>(form, "chkCheckForUpdates").Checked = true;
				TestSupport.Click(form, "btnOK");
			});
			UserSettingsController controller = new UserSettingsController();
			controller.OpenDialog();
			UserSettings stored = StoredSettings();
			Assert.True(controller.IsDirty);
			// The non-number "neunzehn" for the second VAT rate is stored as 0.
			Assert.Equal(new[] { 8.0, 0.0, 25.0 }, new[] { stored.VAT1, stored.VAT2, stored.PersonnelCosts });
			Assert.True(stored.CheckForUpdates);
		}

		/// <summary>
		/// Scripts the course dialog, then clicks the button on the list dialog that opens it.
		/// </summary>
		static void EditCourse(Form list, string button, string description, string quote)
		{
			TestSupport.OnNextDialog(form =>
			{
				TestSupport.Type(form, "txtDescription", description);
				TestSupport.Type(form, "txtQuote", quote);
				TestSupport.Click(form, "btnOK");
			});
			TestSupport.Click(list, button);
		}

		static void SelectCourse(Form form, int row)
		{
			DataGridView grid = TestSupport.Field<DataGridView>(form, "dgvCourses");
			grid.CurrentCell = grid.Rows[row].Cells[0];
		}

		static string StoredCourses()
		{
			return string.Join("; ", new CourseBackend().GetAll().ConvertAll(c => c.Description + " " + c.Quote));
		}

		[Fact]
		public void J12CoursesAreAddedEditedDeletedAndSavedButAUsedCourseIsKept()
		{
			TestSupport.FreshData();
			TestSupport.OnNextDialog(form =>
			{
				EditCourse(form, "btnAddCourse", "Vorspeise", "30");
				EditCourse(form, "btnAddCourse", "Dessert", "viel");
				TestSupport.Click(form, "btnOK");
			});
			new ManageCourseController().OpenDialog();
			// Quote 30 is stored as 0,3, and "viel" becomes 0. EndsWith ignores any courses stored
			// before these.
			Assert.EndsWith("Vorspeise 0,3; Dessert 0", StoredCourses());

			Course used = new CourseBackend().GetAll().Find(c => c.Description == "Vorspeise");
			// A dish that refers to Vorspeise makes it a course in use.
			TestSupport.Sql("INSERT INTO recipes (Description, Servings, ProductionTime, Course_ID, Comment, Created, Modified, Deleted) VALUES ('Suppe', 1, 0, @ID, '', @Now, @Now, 0)",
				new SQLiteParameter("@ID", used.ID), new SQLiteParameter("@Now", DateTime.Now));
			int count = new CourseBackend().GetAll().Count;
			TestSupport.OnNextDialog(form =>
			{
				SelectCourse(form, count - 1);
				EditCourse(form, "btnEditCourse", "Nachtisch", "25");
				SelectCourse(form, count - 2);
				TestSupport.Answer(DialogResult.OK);
				// The row before the last is Vorspeise, which is in use. Deleting it only shows a
				// message naming it, and the course is kept.
				TestSupport.Click(form, "btnDeleteCourse");
				TestSupport.Click(form, "btnOK");
			});
			new ManageCourseController().OpenDialog();
			Assert.Contains("Vorspeise", TestSupport.Messages[0]);
			Assert.EndsWith("Vorspeise 0,3; Nachtisch 0,25", StoredCourses());

			TestSupport.OnNextDialog(form =>
			{
				SelectCourse(form, count - 1);
				TestSupport.Answer(DialogResult.Yes);
				// The last row, now Nachtisch, is not in use, and Yes confirms deleting it.
				TestSupport.Click(form, "btnDeleteCourse");
				TestSupport.Click(form, "btnOK");
			});
			new ManageCourseController().OpenDialog();
			Assert.EndsWith("Vorspeise 0,3", StoredCourses());
		}

		[Fact]
		public void J14LicenceEntryIsStoredButTheKeyIsStillRefused()
		{
			TestSupport.FreshData();
			TestSupport.Answer(DialogResult.Yes);
			TestSupport.OnNextDialog(form =>
			{
				TestSupport.Type(form, "txtLicenseName", "Gasthaus Krone");
				TestSupport.Type(form, "txtLicenseKey", "ABCD-1234");
				TestSupport.Click(form, "btnOK");
			});
			// Yes answers the first start-up box, which opens the licence dialog scripted above.
			// OK answers the next box.
			TestSupport.Answer(DialogResult.OK);
			using (MainForm form = new MainForm())
			{
				form.Show();
				Application.DoEvents();
			}
			UserSettings stored = StoredSettings();
			Assert.Equal("Gasthaus Krone ABCD-1234", stored.LicenseName + " " + stored.LicenseKey);
			// The name and key are stored, but the second message still reports the trial days
			// left.
			Assert.Contains("noch 14 Tage", TestSupport.Messages[1]);
		}
	}
}
