/*
 * Shows every non-deleted ingredient in an editable inventory grid, writes edited rows back
 * through IngredientBackend, and prints the grid as a paged count sheet. OpenDialog must run
 * first, because it builds the DataSet that the form holds and that Save and the print handler
 * later read through inventoryForm.DsIngredients. Print resets the row, page and sum counters and
 * starts the shared PrintDocument. Its PrintPage handler, attached once in the constructor, then
 * draws one page per call, using PrintedRows to resume where the last page stopped and SumPerPage
 * to carry the running total.
 */
using System;
using System.Collections.Generic;

using System.Reflection;

using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Printing;

using System.Data;

namespace KF {
	public class InventoryController {
		#region Private Fields

		// the application view
		private KF.View.InventoryForm inventoryForm = null;

		// the model objects
		private IngredientBackend ingredientBackend = null;
		/// <summary>
		/// Filled by OpenDialog and still holds deleted ingredients; those are skipped while the
		/// table is built.
		/// </summary>
		private List<KF.Model.Ingredient> ingredientList = null;

		// Members used for printing
		private int printedRows = 0;
		/// <summary>
		/// Counts finished pages; 0 means the page being drawn is the first, which gets the title
		/// line.
		/// </summary>
		private int printedPages = 0;
		/// <summary>
		/// Total of the Worth values printed so far in the current print job.
		/// </summary>
		private double sumPerPage = 0;

		private PrintDocument printDocumentInventoryList = null;

		private static readonly log4net.ILog log = log4net.LogManager.GetLogger( MethodBase.GetCurrentMethod().DeclaringType );

		#endregion	// Private Fields




		#region Construction

		/// <summary>
		/// The page handler is attached once per controller, and every Print call reuses the same
		/// document, so the handler never runs twice per page.
		/// </summary>
		public InventoryController() {
			// Create the model
			PrintDocumentInventoryList.PrintPage += new PrintPageEventHandler( PrintDocumentInventoryList_PrintPage );
			ingredientBackend = new IngredientBackend();

			// Create the view that we are controlling
			inventoryForm = new KF.View.InventoryForm( this );
		}

		#endregion	// Construction




		#region Public Properties

		private int PrintedRows {
			get { return printedRows; }

			set { printedRows = value; }
		 }

		private int PrintedPages {
			get { return printedPages; }

			set { printedPages = value; }
		 }

		private double SumPerPage {
			get { return sumPerPage; }

			set { sumPerPage = value; }
		 }

		/// <summary>
		/// Created on first access, so the constructor's event hookup and Print work on the same
		/// instance.
		/// </summary>
		private PrintDocument PrintDocumentInventoryList {
			get {
				if (printDocumentInventoryList == null) printDocumentInventoryList = new PrintDocument();
				return printDocumentInventoryList;
			}

			set { printDocumentInventoryList = value; }
		}

		#endregion	// Public Properties




		#region Public Functions

		/// <summary>
		/// Rebuilds the grid data from the backend on every opening, so edits that were never saved
		/// from an earlier opening are dropped.
		/// </summary>
		public void OpenDialog() {
			this.ingredientList = this.ingredientBackend.GetAll();

			DataColumn column = new DataColumn();
			DataSet dsIngredients = new DataSet();
			DataTable ingredients = new DataTable( "Ingredients" );

			dsIngredients.Tables.Add( ingredients );

			// Add columns
			column = dsIngredients.Tables["Ingredients"].Columns.Add( "ID", System.Type.GetType( "System.Int32" ) );
			column = dsIngredients.Tables["Ingredients"].Columns.Add( "Description", System.Type.GetType( "System.String" ) );
			column = dsIngredients.Tables["Ingredients"].Columns.Add( "Unit", System.Type.GetType( "System.String" ) );
			column = dsIngredients.Tables["Ingredients"].Columns.Add( "PurchaseUnit", System.Type.GetType( "System.Double" ) );
			column = dsIngredients.Tables["Ingredients"].Columns.Add( "PurchasePricePerUnit", System.Type.GetType( "System.Double" ) );
			column = dsIngredients.Tables["Ingredients"].Columns.Add( "PurchasePrice", System.Type.GetType( "System.Double" ) );
			column = dsIngredients.Tables["Ingredients"].Columns.Add( "Quantity", System.Type.GetType( "System.Double" ) );
			column = dsIngredients.Tables["Ingredients"].Columns.Add( "Worth", System.Type.GetType( "System.Double" ) );

			// column now refers to Worth, the last column added, so Worth becomes a computed
			// column that follows edits to Quantity; for example, 2.50 per unit times quantity 4
			// shows 10.00.
			column.Expression = "PurchasePricePerUnit * Quantity";

			DataRow row = null;
			
			foreach (KF.Model.Ingredient ingredient in this.ingredientList) {
				if (!ingredient.IsDeleted) {
					row = ingredients.NewRow();

					row["ID"] = ingredient.ID;
					row["Description"] = ingredient.Description;
					// The unit is stored as text; Save turns it back into a Unit by comparing it
					// with each Unit's Description.
					row["Unit"] = ingredient.Unit.ToString();
					row["PurchaseUnit"] = ingredient.PurchaseUnit;
					row["PurchasePricePerUnit"] = ingredient.PurchasePricePerUnit;
					row["PurchasePrice"] = ingredient.PurchasePrice;
					row["Quantity"] = ingredient.Quantity;

					ingredients.Rows.Add( row );
				}
			}
			// Marks every loaded row Unchanged, so HasChanges and the Modified check in Save only
			// see the user's edits; otherwise every row would stay Added and none would be saved.
			ingredients.AcceptChanges();

			// Cells can be edited, but rows cannot be added or removed, so Save only has to handle
			// Modified rows.
			dsIngredients.Tables["Ingredients"].DefaultView.AllowNew = false;
			dsIngredients.Tables["Ingredients"].DefaultView.AllowDelete = false;

			inventoryForm.DsIngredients = dsIngredients;

			this.FillForm();

			this.inventoryForm.ShowDialog();
		}

		private void FillForm() {
			
		}

		/// <summary>
		/// Writes back only the edited rows, and only after the user answers Yes; if nothing
		/// changed, no question is asked.
		/// </summary>
		public void Save() {
			UnitBackend unitBackend = null;
			

			if (this.inventoryForm.DsIngredients.HasChanges()) {
				if (MessageBox.Show( this.inventoryForm, Constants.MSGBOX_SAVE_CONFIRMATION, Constants.APPLICATION_NAME, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1 ) == DialogResult.Yes) {
					unitBackend = new UnitBackend();

					KF.Model.Ingredient ingredient = null;
					foreach (DataRow row in inventoryForm.DsIngredients.Tables["Ingredients"].Rows) {
						if (row.RowState.Equals( DataRowState.Modified )) {
							ingredient = new KF.Model.Ingredient();

							// Values go through ToString and Parse, so they are formatted and
							// parsed with the same current culture.
							ingredient.ID = int.Parse( row["ID"].ToString() );
							ingredient.Description = row["Description"].ToString();
							ingredient.PurchaseUnit = double.Parse( row["PurchaseUnit"].ToString() );
							ingredient.PurchasePricePerUnit = double.Parse( row["PurchasePricePerUnit"].ToString() );
							// A cleared quantity cell holds DBNull and counts as 0.
							ingredient.Quantity = row.IsNull( "Quantity" ) ? 0 : double.Parse( row["Quantity"].ToString() );

							// If no unit's Description matches the row's text, ingredient.Unit
							// keeps the value a new Ingredient starts with.
							foreach (KF.Model.Unit item in unitBackend.GetAll()) {
								if (item.Description.Equals( row["Unit"].ToString() )) {
									ingredient.Unit = item;
									break;
								}
							}

							this.ingredientBackend.Save( ingredient );
						}
					}
				}
			}
		}

		/// <summary>
		/// Only closes the form; edits persist only if Save was called before.
		/// </summary>
		public void CloseDialog() {
			this.inventoryForm.Close();
		}
		
		/// <summary>
		/// Prints the current list of ingredients.
		/// </summary>
		public void Print() {
			// Printing requires a license key that validates against the stored user settings;
			// without a valid license, only an information box is shown.
			Infralution.Licensing.EncryptedLicenseProvider licenseProvider = new Infralution.Licensing.EncryptedLicenseProvider();
			Infralution.Licensing.EncryptedLicense license = licenseProvider.ValidateLicenseKey( Constants.LICENSE_PARAMETERS, Constants.USER_SETTINGS.LicenseKey );
			if (Util.IsValidLicense( license, Constants.USER_SETTINGS.LicenseName )) {
				// Resetting before each job makes a second print start again at row 0, with the
				// title and a zero total.
				PrintedRows = 0;
				PrintedPages = 0;
				SumPerPage = 0;

				//Create the PrintDialog
				PrintDialog dlgPrint = new PrintDialog();
				dlgPrint.Document = PrintDocumentInventoryList;
				dlgPrint.AllowSomePages = true;
				if (dlgPrint.ShowDialog() == DialogResult.OK) {
					PrintDocumentInventoryList.Print();
				}
			} else {
				MessageBox.Show( Constants.MSGBOX_TRIAL_VERSION_NO_PRINTER, Constants.APPLICATION_NAME, MessageBoxButtons.OK, MessageBoxIcon.Information );
			}
		}
		
		/// <summary>
		/// PrintDocument calls this once per page until HasMorePages stays false; state between
		/// calls lives only in PrintedRows, PrintedPages and SumPerPage.
		/// </summary>
		private void PrintDocumentInventoryList_PrintPage( object sender, PrintPageEventArgs e ) {
			Graphics g = e.Graphics;
			
			// define printing page size
			float pageHeight = (e.PageSettings.PaperSize.Height - (e.PageSettings.Margins.Top + e.PageSettings.Margins.Bottom));
			float printHeight = e.PageSettings.Margins.Top;

			// define supporting printing fonts and pen
			Font fontPrint = new Font( "Verdana", 8 );
			Font headerPrint = new Font( "Verdana", 10, FontStyle.Bold );
			Pen penPrint = new Pen( Color.Black );

			// define rectangle for right alignment
			RectangleF rectF = new RectangleF( 690, printHeight, 75, 15 );
			// define RightAlignment string format
			StringFormat strFormat = new StringFormat();

			try {
				strFormat.Alignment = StringAlignment.Far;

				if (PrintedPages == 0) {
					g.DrawString( "Inventur          Stichtag zum ____________", headerPrint, Brushes.Black, 50, printHeight );
				}
				// This space is added on every page, so headers and rows start at the same height
				// whether or not the title is drawn.
				printHeight += fontPrint.Height * 2.5F;

				// column headers
				g.DrawString( "Bezeichnung", fontPrint, Brushes.Black, 50, printHeight );
				g.DrawString( "Gebinde", fontPrint, Brushes.Black, 300, printHeight );
				g.DrawString( "EK-", fontPrint, Brushes.Black, 375, printHeight );
				g.DrawString( "Gebinde", fontPrint, Brushes.Black, 375, printHeight + fontPrint.Height );
				g.DrawString( "EK-Preis", fontPrint, Brushes.Black, 450, printHeight );
				g.DrawString( "Gebinde", fontPrint, Brushes.Black, 450, printHeight + fontPrint.Height );
				g.DrawString( "EK-Preis", fontPrint, Brushes.Black, 525, printHeight );
				g.DrawString( "Menge", fontPrint, Brushes.Black, 600, printHeight );
				g.DrawString( "Wert", fontPrint, Brushes.Black, 675, printHeight );
				printHeight += fontPrint.Height * 2.5F;

				// Starts at PrintedRows, so each page continues with the first row the previous
				// page did not print.
				for (int i = PrintedRows; i <= inventoryForm.DsIngredients.Tables["Ingredients"].Rows.Count - 1; i++) {
					DataRow row = inventoryForm.DsIngredients.Tables["Ingredients"].Rows[i];

					rectF.Y = printHeight;
					g.DrawString( row["Description"].ToString(), fontPrint, Brushes.Black, 50, printHeight );
					g.DrawString( row["Unit"].ToString(), fontPrint, Brushes.Black, 300, printHeight );

					rectF.X = 375;
					g.DrawString( string.Format( "{0:n3}", row["PurchaseUnit"] ), fontPrint, Brushes.Black, rectF, strFormat );
					rectF.X = 450;
					g.DrawString( string.Format( "{0:c2}", row["PurchasePricePerUnit"] ), fontPrint, Brushes.Black, rectF, strFormat );
					rectF.X = 525;
					g.DrawString( string.Format( "{0:c2}", row["PurchasePrice"] ), fontPrint, Brushes.Black, rectF, strFormat );
					rectF.X = 600;
					g.DrawString( string.Format( "{0:n2}", row["Quantity"] ), fontPrint, Brushes.Black, rectF, strFormat );
					rectF.X = 675;
					g.DrawString( string.Format( "{0:c2}", row["Worth"] ), fontPrint, Brushes.Black, rectF, strFormat );

					PrintedRows += 1;
					// SumPerPage is never reset between pages, so the footer shows a running
					// total. For example, pages worth 120.00 and 80.00 print Übertrag 120.00 and
					// then Endsumme 200.00.
					// A cleared quantity leaves Worth DBNull; such a row adds 0.
					SumPerPage += row.IsNull( "Worth" ) ? 0 : double.Parse( row["Worth"].ToString() );

					printHeight += fontPrint.Height;

					// The limit is checked after the row is drawn and counted, so the row that
					// crosses it still prints on this page, and the next page begins with the
					// following row.
					if (printHeight >= pageHeight) {
						e.HasMorePages = true;
						break;
					}
				}

				printHeight += fontPrint.Height * 0.5F;
				e.Graphics.DrawLine( penPrint, 600, printHeight, 750, printHeight );

				printHeight = printHeight + fontPrint.Height * 0.5F;
				// Pages with more to follow are labeled Übertrag and the last page Endsumme; both
				// show the running total.
				if (e.HasMorePages) {
					e.Graphics.DrawString( "Übertrag", fontPrint, Brushes.Black, 600, printHeight );
				} else {
					e.Graphics.DrawString( "Endsumme", fontPrint, Brushes.Black, 600, printHeight );
				}
				rectF.X = 675;
				rectF.Y = printHeight;
				e.Graphics.DrawString( string.Format( "{0:c2}", SumPerPage ), fontPrint, Brushes.Black, rectF, strFormat );

				// Two signature lines follow the total, with captions below them.
				printHeight = printHeight + ( fontPrint.Height * 4 );
				e.Graphics.DrawLine( penPrint, 425, printHeight, 550, printHeight );
				e.Graphics.DrawLine( penPrint, 625, printHeight, 750, printHeight );
				printHeight = printHeight + fontPrint.Height * 0.25F;
				e.Graphics.DrawString( "(Ansager)", fontPrint, Brushes.Black, 425, printHeight );
				e.Graphics.DrawString( "(Schreiber)", fontPrint, Brushes.Black, 625, printHeight );

				printHeight = printHeight + fontPrint.Height * 2;
				PrintedPages = PrintedPages + 1;

				// PrintedPages was just incremented, so the first page shows - 1 -, drawn from the
				// horizontal middle of the paper at the bottom margin line.
				e.Graphics.DrawString( "- " + printedPages.ToString() + " -", fontPrint, Brushes.Black, e.PageSettings.PaperSize.Width / 2, e.PageSettings.PaperSize.Height - e.PageSettings.Margins.Bottom );
			} catch (Exception ex) {
				// An exception while drawing is logged and not rethrown; the page keeps whatever
				// was drawn before it.
				log.Error( "Caught the following exception: ", ex );
			} finally {
				// Fonts, pen and format are created anew for each page and released here, even
				// after an exception.
				headerPrint.Dispose();
				fontPrint.Dispose();
				penPrint.Dispose();
				strFormat.Dispose();
			}
		}
		
		#endregion	// Public Functions
	}	// InventoryController
}
