using System;
using System.Windows.Forms;

namespace KF.View
{
	/// <summary>
	/// Takes licence name and key into the user settings and saves them; the caller validates
	/// the stored key afterwards.
	/// </summary>
	public partial class LicenseForm : Form
	{
		public LicenseForm()
		{
			InitializeComponent();
		}
		
		/// <summary>
		/// event method to load the form
		/// </summary>
		void LicenseFormLoad(object sender, EventArgs e)
		{
			this.Text = Constants.APPLICATION_NAME;
			txtLicenseName.Text = Constants.USER_SETTINGS.LicenseName;
			txtLicenseKey.Text = Constants.USER_SETTINGS.LicenseKey;
		}
		
		/// <summary>
		/// event method when the ok button is clicked
		/// </summary>
		void BtnOKClick(object sender, EventArgs e)
		{
			Constants.USER_SETTINGS.LicenseName = txtLicenseName.Text.Trim();
			Constants.USER_SETTINGS.LicenseKey = txtLicenseKey.Text.Trim();
			new UserSettingsBackend(Constants.CONFIGURATION_FILE).Save(Constants.USER_SETTINGS);
			this.Close();
		}
	}
}
