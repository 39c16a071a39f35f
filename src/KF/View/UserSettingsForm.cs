using System;
using System.Windows.Forms;

namespace KF.View
{
	public partial class UserSettingsForm : Form
	{
		private UserSettingsController userSettingsController = null;
		
		public UserSettingsForm(UserSettingsController controller)
		{
			userSettingsController = controller;
			InitializeComponent();
		}
		
		/// <summary>
		/// path of the database file
		/// </summary>
		public string DatabasePath
		{
			get { return txtDatabasePath.Text.Trim(); }
			set { txtDatabasePath.Text = value; }
		}
		
		/// <summary>
		/// first VAT rate in whole percent
		/// </summary>
		public double VAT1
		{
			get { return ParseNumber(txtVAT1); }
			set { txtVAT1.Text = String.Format("{0:n2}", value); }
		}
		
		/// <summary>
		/// second VAT rate in whole percent
		/// </summary>
		public double VAT2
		{
			get { return ParseNumber(txtVAT2); }
			set { txtVAT2.Text = String.Format("{0:n2}", value); }
		}
		
		/// <summary>
		/// personnel costs per hour
		/// </summary>
		public double PersonnelCosts
		{
			get
			{
				double personnelCosts = 0;
				// Currency style accepts the currency symbol that the "c2" setter writes.
				double.TryParse(txtPersonnelCosts.Text, System.Globalization.NumberStyles.Currency, null, out personnelCosts);
				return personnelCosts;
			}
			set { txtPersonnelCosts.Text = String.Format("{0:c2}", value); }
		}
		
		/// <summary>
		/// check for updates on start
		/// </summary>
		public bool CheckForUpdates
		{
			get { return chkCheckForUpdates.Checked; }
			set { chkCheckForUpdates.Checked = value; }
		}
		
		private double ParseNumber(TextBox textBox)
		{
			double number = 0;
			// If parsing fails, this returns 0.
			double.TryParse(textBox.Text, System.Globalization.NumberStyles.Number, null, out number);
			return number;
		}
		
		/// <summary>
		/// event method to load the form
		/// </summary>
		void UserSettingsFormLoad(object sender, EventArgs e)
		{
			this.Text = Constants.USER_SETTINGS_FORM_DIALOG_TEXT;
			
			ToolTip t = new ToolTip();
			t.SetToolTip(this.txtDatabasePath, "Pfad der Datenbankdatei");
			t.SetToolTip(this.txtPersonnelCosts, "Personalkosten pro Stunde");
			t.SetToolTip(this.btnCancel, "Änderungen verwerfen und Fenster schließen");
			t.SetToolTip(this.btnOK, "Änderungen speichern und Fenster schließen");
		}
		
		/// <summary>
		/// event method when the ok button is clicked
		/// </summary>
		void BtnOKClick(object sender, EventArgs e)
		{
			userSettingsController.CloseDialog();
		}
		
		/// <summary>
		/// event method when a VAT textbox is focus lost
		/// </summary>
		void TxtVATLeave(object sender, EventArgs e)
		{
			// Unparseable input becomes 0,00.
			VAT1 = VAT1;
			VAT2 = VAT2;
		}
		
		/// <summary>
		/// event method when the personnel costs textbox is focus lost
		/// </summary>
		void TxtPersonnelCostsLeave(object sender, EventArgs e)
		{
			PersonnelCosts = PersonnelCosts;
		}
	}
}
