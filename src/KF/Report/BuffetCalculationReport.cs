/*
 * Lays out a buffet calculation as a printed report. It prints a header block, then a table with
 * one row per recipe of the buffet followed by totals, then a two-column summary of the Price1 and
 * Price2 figures, and finally a page number. The printing framework calls OnPrintPage once per
 * page, and each call draws as far as the page allows. printedRows tells the method which recipe
 * comes next, and printedPages tells the first page apart from later ones. Setting HasMorePages
 * signals overflow, and the framework then calls OnPrintPage again.
 */
using KF.Model;
using log4net;
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Reflection;

namespace KF.Report
{
    /// <summary>
    /// Prints one buffet calculation over as many pages as needed. printedRows and printedPages
    /// persist between OnPrintPage calls, which is how later pages resume; OnBeginPrint resets them
    /// for each print run.
    /// </summary>
    public class BuffetCalculationReport : PrintDocument
    {
        private static readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        private BuffetCalculation buffetCalculation = null;
        private int printedRows = 0;
        private int printedPages = 0;

        public BuffetCalculationReport(BuffetCalculation buffetCalculation)
        {
            this.buffetCalculation = buffetCalculation;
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
            // Fonts and the pen are created for each page and disposed in the finally block, so
            // nothing may keep them beyond this call.
            Font font = new Font("Verdana", 10);
            Font boldFont = new Font("Verdana", 10, FontStyle.Bold);
            Pen pen = new Pen(Color.Black);

            // The vertical start uses Margins.Right and the vertical limit uses PaperSize.Width.
            // Further down, the note box and the page number take their horizontal values from
            // PaperSize.Height. Any change to the page geometry has to keep this pairing
            // consistent.
            int printingAreaWidth = e.PageSettings.PaperSize.Width - (e.PageSettings.Margins.Left + e.PageSettings.Margins.Right);
            int currentPosition = e.PageSettings.Margins.Right;

            try
            {
                //first page
                if (printedPages.Equals(0))
                {
                    // Labels go in the column at x 50 and values in the column at x 180; each line
                    // advances by the regular font height.
                    graphics.DrawString("Bezeichnung:", boldFont, Brushes.Black, 50, currentPosition);
                    graphics.DrawString(buffetCalculation.Buffet.Description, font, Brushes.Black, 180, currentPosition);
                    currentPosition += font.Height;
                    graphics.DrawString("Gruppe:", boldFont, Brushes.Black, 50, currentPosition);
                    // A buffet without a course prints a placeholder instead of a course
                    // description.
                    if (buffetCalculation.Buffet.Course != null)
                    {
                        graphics.DrawString(buffetCalculation.Buffet.Course.Description, font, Brushes.Black, 180, currentPosition);
                    }
                    else
                    {
                        graphics.DrawString("ohne Zuordnung", font, Brushes.Black, 180, currentPosition);
                    }
                    currentPosition += font.Height;
                    graphics.DrawString("Multiplikator:", boldFont, Brushes.Black, 50, currentPosition);
                    graphics.DrawString(string.Format("{0:n2}", buffetCalculation.Multiplicator), font, Brushes.Black, 180, currentPosition);
                    currentPosition += font.Height;
                    graphics.DrawString("MwSt. %:", boldFont, Brushes.Black, 50, currentPosition);
                    // The stored VAT is a whole percentage; dividing by 100 before p formatting
                    // makes 7 print as 7.00 %.
                    graphics.DrawString(string.Format("{0:p2}", (buffetCalculation.VAT / 100)), font, Brushes.Black, 180, currentPosition);
                    currentPosition += font.Height;
                    graphics.DrawString("Preis p.P.:", boldFont, Brushes.Black, 50, currentPosition);
                    graphics.DrawString(string.Format("{0:c2}", buffetCalculation.SalesPrice1), font, Brushes.Black, 180, currentPosition);
                    currentPosition += font.Height;
                    graphics.DrawString("Personen:", boldFont, Brushes.Black, 50, currentPosition);
                    graphics.DrawString(string.Format("{0:n0}", buffetCalculation.Buffet.Servings), font, Brushes.Black, 180, currentPosition);
                    // Leaves a gap of two lines before the table.
                    currentPosition += (font.Height * 2);
                }

                //Column Headings
                if (!(printedRows.Equals(buffetCalculation.Buffet.Recipes.Count)))
                {
                    // Headings are skipped once every row has been printed, so a page that carries
                    // only the summary does not start with an empty table header.
                    graphics.DrawString("Speise", boldFont, Brushes.Black, 50, currentPosition);
                    graphics.DrawString("Personen", boldFont, Brushes.Black, 290, currentPosition);
                    graphics.DrawString("Gesamtsumme", boldFont, Brushes.Black, 370, currentPosition);
                    graphics.DrawString("Volumen p.P.", boldFont, Brushes.Black, 495, currentPosition);
                    currentPosition += boldFont.Height + 5;
                }

                //list recipes
                for (int i = printedRows; i <= buffetCalculation.Buffet.Recipes.Count - 1; i++)
                {
                    // Starts at printedRows, which is the first recipe not yet printed on an
                    // earlier page.
                    Recipe current = buffetCalculation.Buffet.Recipes[i];
                    graphics.DrawString(current.Description, font, Brushes.Black, 50, currentPosition);
                    graphics.DrawString(string.Format("{0:n2}", current.Servings), font, Brushes.Black, 290, currentPosition);
                    graphics.DrawString(string.Format("{0:c2}", current.PurchasePrice), font, Brushes.Black, 370, currentPosition);
                    // Volume is printed with three decimals and a fixed KG label.
                    graphics.DrawString(string.Format("{0:n3} {1}", current.Volume, "KG"), font, Brushes.Black, 495, currentPosition);

                    // Counted right after drawing, so the break below leaves printedRows pointing
                    // at the next recipe to print.
                    printedRows++;
                    currentPosition += font.Height;

                    if (printedRows.Equals(buffetCalculation.Buffet.Recipes.Count))
                    {
                        // After the last recipe, a rule over the total columns and then the buffet
                        // totals follow, on whichever page that row lands.
                        currentPosition += 2;
                        graphics.DrawLine(pen, 370, currentPosition, 595, currentPosition);
                        currentPosition += 5;
                        graphics.DrawString(string.Format("{0:c2}", buffetCalculation.Buffet.PurchasePrice), font, Brushes.Black, 370, currentPosition);
                        graphics.DrawString(string.Format("{0:n3} {1}", buffetCalculation.Buffet.Volume, "KG"), font, Brushes.Black, 495, currentPosition);
                        currentPosition += font.Height * 2;
                    }

                    // The check runs after the row and any totals have been drawn, so the last
                    // line drawn may reach past the limit before the page ends.
                    if (currentPosition >= printingAreaWidth)
                    {
                        e.HasMorePages = true;
                        break;
                    }
                }

                currentPosition += 5;

                //summary
                if (printedRows.Equals(buffetCalculation.Buffet.Recipes.Count))
                {
                    // The summary needs about 300 units of vertical room. If less is left, the
                    // page ends with HasMorePages set, and the next call, with all rows already
                    // printed, draws only the summary.
                    if (currentPosition > (e.PageSettings.PaperSize.Width - 300))
                    {
                        e.HasMorePages = true;
                    }
                    else
                    {
                        graphics.DrawString("Preis 1", boldFont, Brushes.Black, 290, currentPosition);
                        graphics.DrawString("Preis 2", boldFont, Brushes.Black, 370, currentPosition);

                        // The notes heading and the notes box appear only when the comment is not
                        // empty.
                        if (!buffetCalculation.Buffet.Comment.Equals(string.Empty))
                        {
                            graphics.DrawString("Bemerkungen / Notizen", boldFont, Brushes.Black, 450, currentPosition);
                        }

                        currentPosition += font.Height + 5;

                        if (!buffetCalculation.Buffet.Comment.Equals(string.Empty))
                        {
                            // The box sits at x 450, beside the summary rows. Its height runs to
                            // PaperSize.Width less the left margin, and its width runs to
                            // PaperSize.Height less the bottom margin and 450. DrawString wraps
                            // the comment inside this rectangle.
                            int noteHeight = e.PageSettings.PaperSize.Width - e.PageSettings.Margins.Left - currentPosition;
                            int noteWidth = e.PageSettings.PaperSize.Height - e.PageSettings.Margins.Bottom - 450;

                            Rectangle noteRectangle = new Rectangle(450, currentPosition, noteWidth, noteHeight);
                            graphics.DrawString(buffetCalculation.Buffet.Comment, font, Brushes.Black, noteRectangle);
                        }

                        // Summary rows share the label column at x 50, with Price1 values at x 290
                        // and Price2 values at x 370.
                        graphics.DrawString("VK-Preis inkl. MwSt.", boldFont, Brushes.Black, 50, currentPosition);
                        graphics.DrawString(string.Format("{0:c2}", buffetCalculation.SalesPrice1), font, Brushes.Black, 290, currentPosition);
                        graphics.DrawString(string.Format("{0:c2}", buffetCalculation.SalesPrice2), font, Brushes.Black, 370, currentPosition);
                        currentPosition += font.Height;

                        graphics.DrawString("Endpreis netto", boldFont, Brushes.Black, 50, currentPosition);
                        graphics.DrawString(string.Format("{0:c2}", buffetCalculation.Price1Net), font, Brushes.Black, 290, currentPosition);
                        graphics.DrawString(string.Format("{0:c2}", buffetCalculation.Price2Net), font, Brushes.Black, 370, currentPosition);
                        currentPosition += font.Height;

                        graphics.DrawString("Wareneinsatzquote", boldFont, Brushes.Black, 50, currentPosition);
                        // Quotes are fractions, so 0.5 prints as 50.00 %.
                        graphics.DrawString(string.Format("{0:p2}", buffetCalculation.Price1Quote), font, Brushes.Black, 290, currentPosition);
                        graphics.DrawString(string.Format("{0:p2}", buffetCalculation.Price2Quote), font, Brushes.Black, 370, currentPosition);
                        currentPosition += font.Height;

                        graphics.DrawString("Wareneinsatz", boldFont, Brushes.Black, 50, currentPosition);
                        graphics.DrawString(string.Format("{0:c2}", buffetCalculation.Price1CostOfSales), font, Brushes.Black, 290, currentPosition);
                        graphics.DrawString(string.Format("{0:c2}", buffetCalculation.Price2CostOfSales), font, Brushes.Black, 370, currentPosition);
                        currentPosition += font.Height;

                        graphics.DrawString("Deckungsbeitrag I", boldFont, Brushes.Black, 50, currentPosition);
                        graphics.DrawString(string.Format("{0:c2}", buffetCalculation.Price1ProfitMargin1), font, Brushes.Black, 290, currentPosition);
                        graphics.DrawString(string.Format("{0:c2}", buffetCalculation.Price2ProfitMargin1), font, Brushes.Black, 370, currentPosition);
                        currentPosition += font.Height;

                        graphics.DrawString("Produktionszeit in Min.", boldFont, Brushes.Black, 50, currentPosition);
                        // Production time belongs to the buffet rather than to a price, so the
                        // same value fills both columns.
                        graphics.DrawString(string.Format("{0:n2}", buffetCalculation.Buffet.ProductionTime), font, Brushes.Black, 290, currentPosition);
                        graphics.DrawString(string.Format("{0:n2}", buffetCalculation.Buffet.ProductionTime), font, Brushes.Black, 370, currentPosition);
                        currentPosition += font.Height;

                        graphics.DrawString("Anteilige Personalkosten", boldFont, Brushes.Black, 50, currentPosition);
                        // The first personnel-costs row shows the share of the net price, and the
                        // second row below shows the amount.
                        graphics.DrawString(string.Format("{0:p2}", buffetCalculation.Price1PersonnelCostsPercent), font, Brushes.Black, 290, currentPosition);
                        graphics.DrawString(string.Format("{0:p2}", buffetCalculation.Price2PersonnelCostsPercent), font, Brushes.Black, 370, currentPosition);
                        currentPosition += font.Height;

                        graphics.DrawString("Anteilige Personalkosten", boldFont, Brushes.Black, 50, currentPosition);
                        graphics.DrawString(string.Format("{0:c2}", buffetCalculation.Price1PersonnelCosts), font, Brushes.Black, 290, currentPosition);
                        graphics.DrawString(string.Format("{0:c2}", buffetCalculation.Price2PersonnelCosts), font, Brushes.Black, 370, currentPosition);
                        currentPosition += font.Height;

                        graphics.DrawString("Deckungsbeitrag II", boldFont, Brushes.Black, 50, currentPosition);
                        graphics.DrawString(string.Format("{0:c2}", buffetCalculation.Price1ProfitMargin2), font, Brushes.Black, 290, currentPosition);
                        graphics.DrawString(string.Format("{0:c2}", buffetCalculation.Price2ProfitMargin2), font, Brushes.Black, 370, currentPosition);
                        currentPosition += font.Height;

                        graphics.DrawString("Empfohlener VK-Preis", boldFont, Brushes.Black, 50, currentPosition);
                        graphics.DrawString(string.Format("{0:c2}", buffetCalculation.Price1SuggestedSalesPrice), font, Brushes.Black, 290, currentPosition);
                        graphics.DrawString(string.Format("{0:c2}", buffetCalculation.Price2SuggestedSalesPrice), font, Brushes.Black, 370, currentPosition);
                    }
                }

                // PageNumber
                ++printedPages;
                // printedPages was incremented just before, so the first page shows - 1 -. The
                // number is placed PaperSize.Height / 2 across and PaperSize.Width less the left
                // margin down.
                graphics.DrawString("- " + printedPages.ToString() + " -", font, Brushes.Black, e.PageSettings.PaperSize.Height / 2, e.PageSettings.PaperSize.Width - e.PageSettings.Margins.Left);
            }
            catch (Exception ex)
            {
                // An exception ends the page with whatever was already drawn. Unless HasMorePages
                // was set earlier, it stays false and the job ends.
                log.Error("Caught the following exception: ", ex);
            }
            finally
            {
                // Fonts and pen are freed on every path.
                boldFont.Dispose();
                font.Dispose();
                pen.Dispose();
            }
        }
    }
}
