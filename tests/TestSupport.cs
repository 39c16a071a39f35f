using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using KF.Model;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace KF.Tests
{
	/// <summary>
	/// What the tests share: a fresh data folder made from src/data as the start command makes it
	/// (the test command runs with a temporary HOME), and answers to modal dialogs.
	/// </summary>
	public static class TestSupport
	{
		/// <summary>The texts of the message boxes answered so far.</summary>
		public static readonly List<string> Messages = new List<string>();
		private static readonly Queue<Action<Form>> handlers = new Queue<Action<Form>>();
		private static readonly HashSet<Form> handled = new HashSet<Form>();
		private static Timer timer;

		public static string SourceData
		{
			get { return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "src", "data"); }
		}

		/// <summary>
		/// Makes a new data folder (settings, log4net file, database from schema.sql), loads the
		/// settings into Constants.USER_SETTINGS and runs the schema update, as MainForm does.
		/// </summary>
		public static void FreshData()
		{
			if (Directory.Exists(Constants.DATA_PATH))
				Directory.Delete(Constants.DATA_PATH, true);
			Directory.CreateDirectory(Constants.DATA_PATH);
			foreach (string name in new[] { "kuechen-fuchs.exe.config", "wellara.exe.config" })
				File.Copy(Path.Combine(SourceData, name), Path.Combine(Constants.DATA_PATH, name));
			string database = Path.Combine(Constants.DATA_PATH, "database.db3");
			using (SQLiteConnection cn = new SQLiteConnection("Data Source=" + database))
			{
				cn.Open();
				new SQLiteCommand(File.ReadAllText(Path.Combine(SourceData, "schema.sql")), cn).ExecuteNonQuery();
			}
			UserSettingsBackend backend = new UserSettingsBackend(Constants.CONFIGURATION_FILE);
			Constants.USER_SETTINGS = backend.GetAllUserSettings();
			Constants.USER_SETTINGS.DatabasePath = database;
			Constants.USER_SETTINGS.CheckForUpdates = false;
			backend.Save(Constants.USER_SETTINGS);
			new DatabaseSchemaUpdate().Execute();
			Messages.Clear();
			handlers.Clear();
		}

		/// <summary>Runs SQL with its parameters on the database of the data folder and returns its first value.</summary>
		public static object Sql(string sql, params SQLiteParameter[] parameters)
		{
			using (SQLiteConnection cn = new SQLiteConnection(Constants.DATABASE_CONNECTION_STRING))
			{
				cn.Open();
				SQLiteCommand cmd = new SQLiteCommand(sql, cn);
				cmd.Parameters.AddRange(parameters);
				return cmd.ExecuteScalar();
			}
		}

		/// <summary>
		/// Fresh data, then the main window shown past the demo question (answered No) and the
		/// trial notice, as a user starts the program.
		/// </summary>
		public static MainForm OpenMainForm()
		{
			FreshData();
			Answer(DialogResult.No);
			Answer(DialogResult.OK);
			MainForm form = new MainForm();
			form.Show();
			Application.DoEvents();
			return form;
		}

		/// <summary>
		/// The next modal form (dialog or message box) that the code shows is handed to the
		/// handler once it is visible; the handler must close it.
		/// </summary>
		public static void OnNextDialog(Action<Form> handler)
		{
			handlers.Enqueue(handler);
			if (timer == null)
			{
				timer = new Timer { Interval = 50 };
				timer.Tick += delegate { Poll(); };
			}
			timer.Start();
		}

		/// <summary>Answers the next message box with the given button and records its text.</summary>
		public static void Answer(DialogResult result)
		{
			OnNextDialog(form => form.DialogResult = result);
		}

		/// <summary>Calls a private method of an object, as its event wiring would.</summary>
		public static object Call(object target, string method, params object[] args)
		{
			return target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(target, args);
		}

		/// <summary>Reads a private field of an object, such as a control of a form.</summary>
		public static T Field<T>(object target, string name)
		{
			return (T)target.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(target);
		}

		/// <summary>Types text into a control of a dialog.</summary>
		public static void Type(Form form, string field, string text)
		{
			Field<Control>(form, field).Text = text;
		}

		/// <summary>Clicks a button of a dialog.</summary>
		public static void Click(Form form, string button)
		{
			Field<Button>(form, button).PerformClick();
		}

		private static void Poll()
		{
			foreach (Form form in Application.OpenForms)
			{
				if (!form.Visible || !form.Modal || handled.Contains(form) || handlers.Count == 0)
					continue;
				handled.Add(form);
				FieldInfo text = form.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
				if (text != null)
					Messages.Add((string)text.GetValue(form));
				// Run after the tick has returned, so that dialogs the handler opens are answered too.
				Action<Form> handler = handlers.Dequeue();
				form.BeginInvoke((MethodInvoker)(() => handler(form)));
				break;
			}
			if (handlers.Count == 0)
				timer.Stop();
		}
	}
}
