/*
 * Holds application-wide values: configuration key names, German message and dialog texts,
 * database column names, the license parameter block and paths worked out at run time. Properties
 * build a fresh value on each read. DATABASE_CONNECTION_STRING reads USER_SETTINGS.DatabasePath at
 * the moment it is called, so the path must be set in USER_SETTINGS before any backend opens a
 * connection. CONFIGURATION_FILE is derived from DATA_PATH, so where the configuration is read
 * from depends on whether a debugger is attached.
 */
#region Using directives

using System;
using System.Collections;
using System.IO;

using KF.Model;

#endregion

namespace KF
{
	/// <summary>
	/// Contains constant and static values for application-wide use
	/// </summary>
	public class Constants
	{
		#region Local constant definitions
		
		/// <summary>
		/// Housing different setting keys to obtain data from configuration file
		/// </summary>
		public static ArrayList CONFIGURATION_KEYS
		{
			get
			{
				// A new list is built on every read, so a caller that adds or removes keys changes
				// only its own copy.
				return new ArrayList()
				{
					"DatabasePath",
					"VAT1",
					"VAT2",
					"PersonnelCosts",
					"LicenseName",
					"LicenseKey",
					"CheckForUpdates"
				};
			}
		}
		
		
		public static Course DUMMY_COURSE
		{
			get
			{
				// Every read creates a separate Course carrying the same fixed Guid; Weight -1 and
				// the placeholder description set it apart from courses loaded from the database.
				return new Course( new Guid("596c3d8b-f73d-4e54-89eb-8ae6e50be321"))
					{
						Description = " - keine Auswahl -",
						Weight = -1
					};
			}
		}
		
		#endregion
				
		#region Local static variable definitions
		
		/// <summary>
		/// Public static and not readonly, so any code can replace this shared instance; the
		/// connection string below sees the replacement on its next read.
		/// </summary>
		public static UserSettings	USER_SETTINGS = new UserSettings();
		
		public static Version APPLICATION_VERSION = new Version( "3.0.16.432" );
		public static string APPLICATION_NAME = "küchen-fuchs";

		public static string MSGBOX_SAVE_CONFIRMATION = "Diese Daten wurden verändert! Speichern?";
		public static string MSGBOX_TRIAL_VERSION_NO_PRINTER = "In der Demoversion sind die Druckfunktionen deaktiviert. Bitte erwerben Sie eine Lizenz und versuchen es noch einmal!";

		
		public static string LICENSE_PARAMETERS = "<LicenseParameters><RSAKeyValue><Modulus>ybko1PEsQAjNiJcvhmjwUOFcfIKYlZFL0PxdBOOulXRxY2SjtMtQhrq0DH64UtAbToZHNJk8gExXstQYLxuLLtGkooNT+/X0iheDv/bkADJasZUGVttNaLu9wvrNuaBdOxCXTNAgk+VO5tb6ziCjFL0xN/GgHep75vG1NYS9+pk=</Modulus><Exponent>AQAB</Exponent></RSAKeyValue><DesignSignature>hMwgoAT46+gFQkW5sq0EHjnk/NCQZqPJ7xsVHOxRv3Hes9psz840Zw+M5seSjXIMFbjvmb/jzPPmTGFGqFK0pPaMlXtUa65g2KxpjqXDuXmk831ze+vXuXc34xUfq+c9cgak/U9tiEcydaGGDVfJgXuL3yF0GkSUjbM3Uft+BfM=</DesignSignature><RuntimeSignature>dAnLqHb6PdvtDf26xB0s2mf13ZTV3xQbgUHeN6zz48ficFyNcSCNUFdvF5qc50IQ4XDhiEGmmKP8ZJec6yPItUlXrT96Oev47Jhd3oSMNgZ1l1npc65rVrYGuLaPUY8RXI8hy+XW6Z8FtoQ9RlpgKGx3ulODnaxpD9cXw7u3J4U=</RuntimeSignature><KeyStrength>7</KeyStrength></LicenseParameters>";
		
		#region Database columns
		
		public static string DATABASE_COLUMN_ID = "ID";
		public static string DATABASE_COLUMN_DESCRIPTION = "Description";
		public static string DATABASE_COLUMN_TYPE = "Type";
		public static string DATABASE_COLUMN_BUFFET_ID = "Buffet_ID";
		public static string DATABASE_COLUMN_CATEGORY_ID = "Category_ID";
		public static string DATABASE_COLUMN_RECIPE_ID = "Recipe_ID";
		public static string DATABASE_COLUMN_SALES_PRICE_1 = "SalesPrice1";
		public static string DATABASE_COLUMN_SALES_PRICE_2 = "SalesPrice2";
		public static string DATABASE_COLUMN_MULTIPLICATOR = "Multiplicator";
		public static string DATABASE_COLUMN_VAT = "VAT";
		public static string DATABASE_COLUMN_CREATED = "Created";
		public static string DATABASE_COLUMN_MODIFIED = "Modified";
		public static string DATABASE_COLUMN_DELETED = "Deleted";
		
		#endregion
		
		#region Form headers
		
		/// <summary>
		/// Static initializers run in textual order, so this copies the APPLICATION_NAME value
		/// assigned above; reassigning APPLICATION_NAME later does not change this field.
		/// </summary>
		public static string MAIN_FORM_DIALOG_TEXT = APPLICATION_NAME;
		public static string USER_SETTINGS_FORM_DIALOG_TEXT = "Einstellungen";
		public static string INGREDIENT_FORM_DIALOG_TEXT = "Zutat bearbeiten";
		public static string INVENTORY_FORM_DIALOG_TEXT = "Inventurliste";
		public static string SELECT_RECIPE_FORM_DIALOG_TEXT = "Hinzufügen";
		public static string RECIPE_ITEM_FORM_DIALOG_TEXT = "Rezeptur bearbeiten";
		/// <summary>
		/// Takes one argument through String.Format in place of {0}.
		/// </summary>
		public static string RECIPE_ITEM_FORM_MSGBOX_NEW_INGREDIENT_TEXT = "Möchten Sie jetzt eine neue Zutat \"{0}\" erstellen?";
		public static string INGREDIENT_ITEM_FORM_DIALOG_TEXT = "Bestandteil bearbeiten";
		public static string MANAGE_COURSE_FORM_DIALOG_TEXT = "Gruppen";
		public static string EDIT_COURSE_FORM_DIALOG_TEXT = "Gruppe bearbeiten";
		
		#endregion
		
		#region Autoupdate settings
		
		public static string UPDATER_UPDATE_URL = "http://updates.example/download/kuechen-fuchs/update.xml";

		#endregion
		
		#endregion
		
		#region Constructors
		
		public Constants()
		{
		}
		
		#endregion

		#region Properties
		
		public static string DATABASE_CONNECTION_STRING
		{
			get
			{
				// Rebuilt on each read so a changed DatabasePath applies to the next connection;
				// Synchronous=Off tells SQLite not to wait for the disk to flush after writes.
				return String.Format( "Data Source={0};Version=3;Compress=True;Synchronous=Off", USER_SETTINGS.DatabasePath );
			}
		}
		
		public static string APPLICATION_PATH
		{
			get
			{
				return System.Windows.Forms.Application.StartupPath;
			}
		}
		
		public static string DATA_PATH
		{
			get
			{
				#region Determine ApplicationData path on system that is guaranteed to be writable

				string path;
				
				// Under a debugger the startup folder is used; otherwise a per-user subfolder of
				// the local application data folder.
				if( System.Diagnostics.Debugger.IsAttached )
				{
					path = APPLICATION_PATH;
				}
				else
				{
					path = Path.Combine( Environment.GetFolderPath( Environment.SpecialFolder.LocalApplicationData ), "kuechen-fuchs" );
				}
				
				return path;
				
				#endregion
			}
		}
		
		public static string CONFIGURATION_FILE
		{
			get
			{
				return Path.Combine( Constants.DATA_PATH, "kuechen-fuchs.exe.config" );
			}
		}
		
		#endregion
	}
}
