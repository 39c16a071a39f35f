using System;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace KF.Tests
{
	/// <summary>
	/// What the program hands on: web addresses to the browser and the help file to the help
	/// viewer (here the stand-in opener of stubs/, as run.sh sets it up, which records what it
	/// gets), and the update check's reading of update.xml.
	/// </summary>
	public class HandOffTests
	{
		private static readonly string stubs = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "stubs");
		private static readonly string opened = Path.Combine(Path.GetTempPath(), "kf-opened-" + Guid.NewGuid() + ".txt");

		static HandOffTests()
		{
			Environment.SetEnvironmentVariable("PATH", Path.Combine(stubs, "opener") + ":" + Environment.GetEnvironmentVariable("PATH"));
			Environment.SetEnvironmentVariable("MONO_HELP_VIEWER", Path.Combine(stubs, "opener", "xdg-open"));
			Environment.SetEnvironmentVariable("KF_OPENED", opened);
		}

		/// <summary>The lines the opener has recorded, once there are count of them (5 s at most).</summary>
		private static string[] Opened(int count)
		{
			for (int i = 0; i < 100 && (!File.Exists(opened) || File.ReadAllLines(opened).Length < count); i++)
				Thread.Sleep(50);
			return File.ReadAllLines(opened);
		}

		[Fact]
		public void HomepageAndSupportOpenInTheBrowser()
		{
			File.Delete(opened);
			using (MainForm form = new MainForm())
			{
				TestSupport.Call(form, "MnuHomepageClick", null, EventArgs.Empty);
				Opened(1);
				TestSupport.Call(form, "TsbSupportClick", null, EventArgs.Empty);
			}
			Assert.Equal(new[] { "http://www.homepage.example", "http://www.homepage.example/kontakt" }, Opened(2));
		}

		[Fact]
		public void HelpFileShipsBesideTheProgramAndReachesTheViewer()
		{
			File.Delete(opened);
			string help = Path.Combine(Path.GetDirectoryName(typeof(MainForm).Assembly.Location), "kuechen-fuchs.chm");
			Assert.True(File.Exists(help));
			Help.ShowHelp(null, help);
			Assert.Equal(new[] { help }, Opened(1));
		}

		[Fact]
		public void UpdateCheckReportsWhatUpdateXmlSays()
		{
			string current = Path.Combine(stubs, "update-server", "download", "kuechen-fuchs", "update.xml");
			string newer = Path.GetTempFileName();
			File.WriteAllText(newer, File.ReadAllText(current).Replace("3.0.16.432", "3.0.17.0"));
			File.Delete(opened);
			TestSupport.FreshData();
			TestSupport.Answer(DialogResult.OK);
			new Updater(Constants.APPLICATION_VERSION, current, false).CheckForUpdates();
			TestSupport.Answer(DialogResult.Yes);
			new Updater(Constants.APPLICATION_VERSION, newer, true).CheckForUpdates();
			Assert.Equal(2, TestSupport.Messages.Count);
			Assert.Contains("aktuellste Version (3.0.16.432)", TestSupport.Messages[0]);
			Assert.Contains("neue Version (3.0.17.0)", TestSupport.Messages[1]);
			Assert.Equal(new[] { "http://updates.example/download/kuechen-fuchs/" }, Opened(1));
		}
	}
}
