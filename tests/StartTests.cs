using System.Windows.Forms;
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
	}
}
