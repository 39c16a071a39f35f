/*
 * Program entry point: it sets up Windows Forms rendering and configures log4net from files in the
 * data folder. It then opens the main window only if the primary screen is at least 1024x768
 * pixels.
 */
using System;
using System.IO;
using System.Windows.Forms;

using log4net;
using log4net.Config;

namespace KF {
    internal sealed class Program {
        [STAThread]
        private static void Main(string[] args) {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            // The log file path is stored as a global log4net property, so anything in the logging
            // setup can read it under the name LogFile.
            GlobalContext.Properties["LogFile"] = Path.Combine(Constants.DATA_PATH, "log-file.txt");

            XmlConfigurator.Configure(new FileInfo(Path.Combine(Constants.DATA_PATH, "wellara.exe.config")));

            // Abfragen der Bildschirmauflösung, beim Unterschreiten von 1024x768 wird die Applikation beendet!
            if (SystemInformation.PrimaryMonitorSize.Width < 1024 || SystemInformation.PrimaryMonitorSize.Height < 768) {
                // Example: on an 800x600 screen the width check fails, so this message shows and
                // Main returns without creating the main form.
                MessageBox.Show(string.Format("Die verwendete Bildschirmauflösung ({0}x{1} Pixel) ist zu gering!" + System.Environment.NewLine + "Zur fehlerfreien Ausführung wird mindestens eine Auflösung von 1024x768 Pixeln benötigt!", SystemInformation.PrimaryMonitorSize.Width, SystemInformation.PrimaryMonitorSize.Height), "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            } else {
                // Run blocks until the main form is closed, and then the process ends.
                Application.Run(new MainForm());
            }
        }
    }
}
