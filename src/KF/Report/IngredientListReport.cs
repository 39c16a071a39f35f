/*
 * Prints a list of ingredients with their purchase data, one row each, over as many pages as
 * needed, and skips entries marked deleted. printedRows and printedPages carry over between
 * OnPrintPage calls, so each page resumes at the next list index. OnBeginPrint resets both
 * counters for every print run. Each page repeats the column headings and ends with a centred page
 * number.
 */
using KF.Model;
using log4net;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Reflection;

namespace KF.Report
{
    public class IngredientListReport : PrintDocument
    {
        private static readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// The caller's list is kept by reference and read by index, and its order is the print
        /// order.
        /// </summary>
        private List<Ingredient> ingredientList = null;
        private int printedRows = 0;
        private int printedPages = 0;

        public IngredientListReport(List<Ingredient> ingredientList)
        {
            this.ingredientList = ingredientList;
        }

        protected override void OnBeginPrint(PrintEventArgs e)
        {
            // Each print job, e.g. a print after a preview, starts at the first row and page.
            printedRows = 0;
            printedPages = 0;
            base.OnBeginPrint(e);
        }

        protected override void OnPrintPage(PrintPageEventArgs e)
        {
            Graphics graphics = e.Graphics;
            Font font = new Font("Verdana", 10);

            int printingAreaHeight = e.PageSettings.PaperSize.Height - (e.PageSettings.Margins.Top + e.PageSettings.Margins.Bottom);
            int currentPosition = e.PageSettings.Margins.Top;

            try
            {
                // Headings are drawn on every page, followed by a blank line.
                graphics.DrawString("Bezeichnung", font, Brushes.Black, 50, currentPosition);
                graphics.DrawString("Gebinde", font, Brushes.Black, 350, currentPosition);
                graphics.DrawString("EK-Gebinde", font, Brushes.Black, 450, currentPosition);
                graphics.DrawString("EK-Preis Gebinde", font, Brushes.Black, 550, currentPosition);
                graphics.DrawString("EK-Preis", font, Brushes.Black, 700, currentPosition);
                currentPosition += font.Height * 2;

                // Indexes from printedRows, so each page continues where the previous one stopped.
                // If the loop runs out, HasMorePages keeps its default of false and the job ends.
                for (int i = printedRows; i <= ingredientList.Count - 1; i++)
                {
                    Ingredient current = ingredientList[i];

                    if (!current.IsDeleted)
                    {
                        graphics.DrawString(current.Description, font, Brushes.Black, 50, currentPosition);
                        // An ingredient without a unit leaves the unit column blank.
                        if (current.Unit != null)
                        {
                            graphics.DrawString(current.Unit.Description, font, Brushes.Black, 350, currentPosition);
                        }

                        graphics.DrawString(string.Format("{0:n3}", current.PurchaseUnit), font, Brushes.Black, 450, currentPosition);
                        graphics.DrawString(string.Format("{0:c2}", current.PurchasePricePerUnit), font, Brushes.Black, 550, currentPosition);
                        graphics.DrawString(string.Format("{0:c2}", current.PurchasePrice), font, Brushes.Black, 700, currentPosition);
                        printedRows++;
                        currentPosition += font.Height;

                        // The limit is the printable height below the top margin, where the
                        // position started, so each page fills down to the bottom margin.
                        if (currentPosition >= printingAreaHeight + e.PageSettings.Margins.Top)
                        {
                            // A next page only while a row that is not deleted is left.
                            e.HasMorePages = ingredientList.FindLastIndex(x => !x.IsDeleted) >= printedRows;
                            // printedRows now points past the row just drawn, so the next call
                            // resumes there. For example, if the last non-deleted entry is at
                            // index 40, a page ending with printedRows at 41 stops the job, while
                            // a page ending at 40 or less asks for another page.
                            break;
                        }
                    }
                    else
                    {
                        // Deleted entries still advance printedRows, which keeps the index in step
                        // with the list and ensures they never appear on a later page.
                        printedRows++;
                    }
                }

                // PageNumber
                ++printedPages;
                // Incremented before drawing, so the first page shows - 1 -, centred horizontally
                // at the bottom margin.
                e.Graphics.DrawString("- " + printedPages.ToString() + " -", font, Brushes.Black, e.PageSettings.PaperSize.Width / 2, e.PageSettings.PaperSize.Height - e.PageSettings.Margins.Bottom);
            }
            catch (Exception ex)
            {
                // Any exception is logged and ends the page; HasMorePages keeps whatever value it
                // already had, normally false, so printing usually stops.
                log.Error("Caught the following exception: ", ex);
            }
            finally
            {
                font.Dispose();
            }
        }
    }
}
