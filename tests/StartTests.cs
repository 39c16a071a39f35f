/*
 * Checks start-up. A new main window shows the trial notice and the days left, lists two VAT
 * choices and has three tabs. A first-use date 15 days back in the evaluation registry key ends
 * the trial. A schema update that fails at version 300 leaves the stored version unchanged, and a
 * rerun after the cause is removed reaches 414.
 */
using System;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

namespace KF.Tests
{
	public class StartTests
	{
		[Fact]
		public void MainFormLoadsDataAndShowsTheTrialNotice()
		{
			using (MainForm form = TestSupport.OpenMainForm())
			{
				Assert.Equal(2, TestSupport.Messages.Count);
				Assert.Contains("Demoversion", TestSupport.Messages[0]);
				Assert.Contains("noch 14 Tage", TestSupport.Messages[1]);
				Assert.Equal(2, TestSupport.Field<ComboBox>(form, "cboRecipeCalculationVAT").Items.Count);
				Assert.Equal(3, TestSupport.Field<TabControl>(form, "tabControl1").TabCount);
			}
		}

		[Fact]
		public void TrialEndsAfterFourteenDays()
		{
			string key = @"Software\Evaluation\" + Constants.APPLICATION_NAME + " " + Constants.APPLICATION_VERSION;
			using (RegistryKey evaluation = Registry.CurrentUser.CreateSubKey(key))
				evaluation.SetValue("FirstUse", DateTime.Today.AddDays(-15).ToString("yyyy-MM-dd"));
			try
			{
				using (MainForm form = TestSupport.OpenMainForm())
					Assert.Contains("Ihre Demoversion ist abgelaufen", TestSupport.Messages[1]);
			}
			finally
			{
				// The key is removed in finally so that later tests start with a fresh trial.
				Registry.CurrentUser.DeleteSubKeyTree(key);
			}
		}

		[Fact]
		public void FailedUpgradeStepIsUndoneAndRetriedAndACourseWithoutNameGetsItsUid()
		{
			TestSupport.FreshData();
			TestSupport.Sql("ALTER TABLE courses DROP COLUMN UID; UPDATE options SET Value = '300' WHERE Key = 'db_version';" +
				"INSERT INTO courses (Quote, Weight, Created, Modified, Deleted) VALUES (30, 5, datetime('now'), datetime('now'), 0);" +
				"CREATE TABLE tmp_recipes (ID INTEGER)");
			new DatabaseSchemaUpdate().Execute();
			// A leftover tmp_recipes table makes a step fail. The version stays 300, and the
			// course's Weight is still 5.
			Assert.Equal("300", TestSupport.Sql("SELECT Value FROM options WHERE Key = 'db_version'"));
			Assert.Equal(5L, TestSupport.Sql("SELECT Weight FROM courses"));
			Assert.Equal(1L, TestSupport.Sql("SELECT COUNT(*) FROM units WHERE Description = 'Dose'"));

			TestSupport.Sql("DROP TABLE tmp_recipes");
			new DatabaseSchemaUpdate().Execute();
			// With the blocking table dropped, the rerun reaches version 414, and the course now
			// has a UID.
			Assert.Equal("414", TestSupport.Sql("SELECT Value FROM options WHERE Key = 'db_version'"));
			Assert.Equal(1L, TestSupport.Sql("SELECT Weight FROM courses WHERE UID IS NOT NULL"));
		}
	}
}
