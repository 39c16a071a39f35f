using System;
using System.Windows.Forms;

namespace KF.View
{
	public partial class EditCourseForm : Form
	{
		private EditCourseController editCourseController = null;
		
		public EditCourseForm(EditCourseController controller)
		{
			editCourseController = controller;
			InitializeComponent();
		}
		
		/// <summary>
		/// description
		/// </summary>
		public string Description
		{
			get { return txtDescription.Text.Trim(); }
			set { txtDescription.Text = value; }
		}
		
		/// <summary>
		/// quote, a ratio shown and typed in percent: 0.3 reads as 30,00
		/// </summary>
		public double Quote
		{
			get
			{
				double quote = 0;
				// If parsing fails, this returns 0.
				double.TryParse(txtQuote.Text, System.Globalization.NumberStyles.Number, null, out quote);
				return quote / 100;
			}
			set
			{
				txtQuote.Text = String.Format("{0:n2}", value * 100);
			}
		}
		
		/// <summary>
		/// event method to load the form
		/// </summary>
		void EditCourseFormLoad(object sender, EventArgs e)
		{
			this.Text = Constants.EDIT_COURSE_FORM_DIALOG_TEXT;
			txtDescription.Select();
		}
		
		/// <summary>
		/// event method when the ok button is clicked
		/// </summary>
		void BtnOKClick(object sender, EventArgs e)
		{
			editCourseController.CloseDialog();
		}
		
		/// <summary>
		/// event method when the quote textbox is focus lost
		/// </summary>
		void TxtQuoteLeave(object sender, EventArgs e)
		{
			// Unparseable input becomes 0,00.
			Quote = Quote;
		}
	}
}
