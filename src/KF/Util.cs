/*
 * Two unrelated parts share this file: a controller that copies the shared user settings object
 * into a settings dialog, copies edits back field by field and writes the configuration file only
 * when something changed, and a static helper class with input checks, reader column lookup, a
 * license check, URL opening and a serialization-based copy. For the controller, OpenDialog fills
 * the form before showing it, and CloseDialog reads the form back before closing it. No shown code
 * clears the dirty flag, so once set, every later close saves again.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization.Formatters.Binary;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using log4net;

using Infralution.Licensing;

namespace KF
{
    public class UserSettingsController
    {

        /// <summary>
        /// Built once in the constructor and reused on every OpenDialog call, so the same form
        /// instance is refilled each time.
        /// </summary>
        private KF.View.UserSettingsForm userSettingsForm = null;
        private UserSettingsBackend userSettingsBackend = null;
        private Boolean isDirty = false;

        public UserSettingsController()
        {
            // The backend is bound to the configuration file path at construction, and Save always
            // writes there.
            userSettingsBackend = new UserSettingsBackend(Constants.CONFIGURATION_FILE);
            userSettingsForm = new View.UserSettingsForm(this);
        }

        public void OpenDialog()
        {
            FillForm();
            userSettingsForm.ShowDialog();
        }

        private void FillForm()
        {
            userSettingsForm.DatabasePath = Constants.USER_SETTINGS.DatabasePath;            
            userSettingsForm.VAT1 = Constants.USER_SETTINGS.VAT1;
            userSettingsForm.VAT2 = Constants.USER_SETTINGS.VAT2;
            userSettingsForm.PersonnelCosts = Constants.USER_SETTINGS.PersonnelCosts;
            userSettingsForm.CheckForUpdates = Constants.USER_SETTINGS.CheckForUpdates;            
        }

        private void SaveFormToObject()
        {
            // Each field is compared before it is assigned, so only a real difference marks the
            // controller dirty and unchanged values leave the file alone.
            if (!Constants.USER_SETTINGS.DatabasePath.Equals(userSettingsForm.DatabasePath))
            {
                Constants.USER_SETTINGS.DatabasePath = userSettingsForm.DatabasePath;
                SetDirty();
            }            

            if (Constants.USER_SETTINGS.VAT1 != userSettingsForm.VAT1)
            {
                Constants.USER_SETTINGS.VAT1 = userSettingsForm.VAT1;
                SetDirty();
            }

            if (Constants.USER_SETTINGS.VAT2 != userSettingsForm.VAT2)
            {
                Constants.USER_SETTINGS.VAT2 = userSettingsForm.VAT2;
                SetDirty();
            }

            if (Constants.USER_SETTINGS.PersonnelCosts != userSettingsForm.PersonnelCosts)
            {
                Constants.USER_SETTINGS.PersonnelCosts = userSettingsForm.PersonnelCosts;
                SetDirty();
            }

            if (Constants.USER_SETTINGS.CheckForUpdates != userSettingsForm.CheckForUpdates)
            {
                Constants.USER_SETTINGS.CheckForUpdates = userSettingsForm.CheckForUpdates;
                SetDirty();
            }
        }

        /// <summary>
        /// Writes the whole settings object unconditionally; the dirty check lives in CloseDialog.
        /// </summary>
        public void Save()
        {
            userSettingsBackend.Save(Constants.USER_SETTINGS);
        }

        public void CloseDialog()
        {
            // Must run before the IsDirty test, because SaveFormToObject is where the dirty flag
            // gets set.
            SaveFormToObject();            
            if (IsDirty)
            {
                Save();
            }
            userSettingsForm.Close();
        }

        public Boolean IsDirty
        {
            get
            {
                return isDirty;
            }
            set
            {                   
                isDirty = value;
            }
        }

        public void SetDirty()
        {
            isDirty = true;
        }
    }

    public class Util
    {
        private static readonly log4net.ILog log = log4net.LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        public Util()
        {

        }

        // http://stackoverflow.com/questions/5149559/sqlitedatareader-indexoutofrangeexception

        public static SortedList<string, int> GetOrdinalsArray(SQLiteDataReader reader)
        {
            // Keyed and sorted by column name, so columns "id" and "name" give {id: 0, name: 1}; a
            // query returning two columns with the same name makes Add throw.
            SortedList<string, int> columnArray = new SortedList<string, int>();
            for (Int32 i = 0; i < reader.FieldCount; i++)
            {
                string columnName = reader.GetName(i);
                Int32 ordinal = reader.GetOrdinal(columnName);
                columnArray.Add(columnName, ordinal);
            }
            return columnArray;
        }

        public static Boolean IsNumeric(Object Expression)
        {
            Boolean isNum;
            Double retNum;
            // Convert.ToString turns null into an empty string, which fails to parse;
            // NumberStyles.Any with the invariant culture accepts forms such as "1,234.5", "1e3"
            // and padded spaces.
            isNum = Double.TryParse(Convert.ToString(Expression), System.Globalization.NumberStyles.Any, System.Globalization.NumberFormatInfo.InvariantInfo, out retNum);
            return isNum;
        }

        public static Boolean IsInteger(string strNumber)
        {
            try
            {
                // The first pattern rejects any character other than digits and minus, the second
                // allows at most one leading minus: "-12" passes, "1-2" and "" fail, and a null
                // input throws inside the try and returns false.
                Regex objNotIntPattern = new Regex("[^0-9-]");
                Regex objIntPattern = new Regex("^-[0-9]+$|^[0-9]+$");
                return !objNotIntPattern.IsMatch(strNumber) && objIntPattern.IsMatch(strNumber);
            }
            catch
            {
                return false;
            }
        }

        public static Boolean IsDate(Object obj)
        {
            string strDate = obj.ToString();
            try
            {
                DateTime dt = DateTime.Parse(strDate);
                // A value equal to DateTime.MinValue or MaxValue is treated as not a date.
                if (dt != DateTime.MinValue && dt != DateTime.MaxValue)
                    return true;
                return false;
            }
            catch
            {
                return false;
            }
        }        

        public static Boolean IsValidLicense(EncryptedLicense license, String licenseName)
        {
            try
            {
                // The license counts as valid only when its product info equals the checksum of
                // licenseName; a null, empty name or too-short product info, or any exception,
                // gives false.
                if (license == null) return false;
                if (licenseName.Equals(string.Empty)) return false;
                if (license.ProductInfo.Length < 2) return false;
                String pi = license.ProductInfo;
                if (pi == LicenseUtilities.Checksum(licenseName)) return true;
                return false;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Hands a web address to the browser. Mono's shell execute fails on a URL with "Cannot
        /// find the specified file" and never runs xdg-open, so on Unix xdg-open gets it directly.
        /// </summary>
        public static void OpenUrl(string url)
        {
            // The URL is wrapped in quotes so xdg-open receives it as a single argument.
            if (Environment.OSVersion.Platform == PlatformID.Unix)
                Process.Start("xdg-open", "\"" + url + "\"");
            else
                Process.Start(url);
        }

        /// <summary>
        /// Any failure, such as a type that is not serializable, returns default(T), which is null
        /// for reference types, instead of throwing.
        /// </summary>
        public static T DeepCopy<T>(T source)
        {
            try
            {
                BinaryFormatter formatter = new BinaryFormatter();
                MemoryStream stream = new MemoryStream();
                formatter.Serialize(stream, source);
                // The stream is rewound so deserialization reads from the start of what was just
                // written.
                stream.Seek(0, SeekOrigin.Begin);
                T target = (T)formatter.Deserialize(stream);
                return target;
            }
            catch
            {
                return default(T);
            }
        }

    }
}
