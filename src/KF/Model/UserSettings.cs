/*
 * Holds application-wide settings; RecipeCalculation reads PersonnelCosts from them through
 * Constants.USER_SETTINGS. Every setter except the one for HasChanged marks the object changed, so
 * a caller can tell whether anything was modified and must reset the flag itself.
 */
namespace KF.Model
{
    public class UserSettings
    {
        private string databasePath = string.Empty;
        private double personnelCosts = 0;
        private double vat1 = 7;
        private double vat2 = 19;

        private bool hasChanged = false;
        private string licenseName = string.Empty;
        private string licenseKey = string.Empty;
        private bool checkForUpdates = true;

        /// <summary>
        /// Starts with the field defaults and HasChanged false; only later assignments mark it
        /// changed, including reassigning a value it already holds.
        /// </summary>
        public UserSettings()
        {
        }

        public string DatabasePath
        {
            get { return databasePath; }
            set
            {
                databasePath = value;
                HasChanged = true;
            }
        }

        /// <summary>
        /// RecipeCalculation divides this by 60 and multiplies it by a recipe's production time.
        /// </summary>
        public double PersonnelCosts
        {
            get { return personnelCosts; }
            set
            {
                personnelCosts = value;
                HasChanged = true;
            }
        }

        public double VAT1
        {
            get { return vat1; }
            set
            {
                vat1 = value;
                HasChanged = true;
            }
        }

        public double VAT2
        {
            get { return vat2; }
            set
            {
                vat2 = value;
                HasChanged = true;
            }
        }

        public string LicenseName
        {
            get { return licenseName; }
            set
            {
                licenseName = value;
                HasChanged = true;
            }
        }

        public string LicenseKey
        {
            get { return licenseKey; }
            set
            {
                licenseKey = value;
                HasChanged = true;
            }
        }

        public bool CheckForUpdates
        {
            get { return checkForUpdates; }
            set
            {
                checkForUpdates = value;
                HasChanged = true;
            }
        }

        /// <summary>
        /// Setting this leaves the other fields untouched; assigning false is the only way the flag
        /// is cleared.
        /// </summary>
        public bool HasChanged
        {
            get { return hasChanged; }
            set
            {
                hasChanged = value;
            }
        }
    }
}
