/*
 * Prints a recipe cost calculation as a paged GDI+ document. The output has three parts: a header
 * block with the recipe's description, group, multiplier, VAT and servings; a table of ingredient
 * rows ending in a total line; and a two-column price calculation with optional notes. The print
 * framework calls OnBeginPrint once per job, then OnPrintPage once per page until HasMorePages is
 * left false. The two counter fields carry progress between those calls: rows resume where the
 * previous page stopped, and the price block moves to a following page when too little room is
 * left.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Reflection;
using log4net;

namespace KF.Report
{
    /// <summary>
    /// Holds one calculation for the document's lifetime; the same instance can be printed or
    /// previewed repeatedly because OnBeginPrint resets the counters.
    /// </summary>
    public class RecipeCalculationReport : System.Drawing.Printing.PrintDocument
    {
        /// <summary>
        /// The calculation whose recipe, item list and price figures are drawn; supplied by the
        /// constructor and read on every page.
        /// </summary>
        private KF.Model.RecipeCalculation recipeCalculation = null;
        /// <summary>
        /// Index of the next ingredient row to draw; it equals the item count once every row and
        /// the total line are printed, which also gates the column headings and the price block.
        /// </summary>
        private int printedRows = 0;
        /// <summary>
        /// Pages finished in the current job; zero marks the first page, which alone gets the
        /// recipe data block, and after the increment it is the page number shown at the bottom.
        /// </summary>
        private int printedPages = 0;
        /// <summary>
        /// Class-level logger that records exceptions thrown while a page is drawn.
        /// </summary>
        private static readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        public RecipeCalculationReport(KF.Model.RecipeCalculation recipeCalculation)
        {
            // Only the reference is stored; nothing is checked until the first page is drawn.
            this.recipeCalculation = recipeCalculation;
        }

        protected override void OnBeginPrint(PrintEventArgs e)
        {
            // Each print job, e.g. a print after a preview, starts at the first row and page.
            printedRows = 0;
            printedPages = 0;
            // Calling the base keeps the BeginPrint event raised for any subscribers.
            base.OnBeginPrint(e);
        }

        protected override void OnPrintPage(PrintPageEventArgs e)
        {
            Graphics g = e.Graphics;
            Font font = new Font("Verdana", 10);
            Font fontBold = new Font("Verdana", 10, FontStyle.Bold);
            Pen blackPen = new Pen(Color.Black);
            // Paper width less the left and right margins; the row loop compares the running
            // vertical position against this value to decide when to continue on a new page.
            int contentWidth = e.PageSettings.PaperSize.Width - (e.PageSettings.Margins.Left + e.PageSettings.Margins.Right);
            // Running vertical position, starting at the right margin value and advanced by font
            // heights and small gaps after each drawn line.
            int currentPosition = e.PageSettings.Margins.Right;
            try
            {
                #region Rezeptdaten
                // The recipe data block appears only on the first page, so later pages start
                // directly with the table or the price block.
                if (printedPages.Equals(0))
                {
                    g.DrawString("Bezeichnung:", fontBold, Brushes.Black, 50, currentPosition);
                    g.DrawString(recipeCalculation.Recipe.Description, font, Brushes.Black, 180, currentPosition);
                    currentPosition += font.Height;
                    g.DrawString("Gruppe:", fontBold, Brushes.Black, 50, currentPosition);
                    // A recipe without a course is labelled as having no assignment instead of
                    // reading a description from a null course.
                    if (recipeCalculation.Recipe.Course != null)
                    {
                        g.DrawString(recipeCalculation.Recipe.Course.Description, font, Brushes.Black, 180, currentPosition);
                    }
                    else
                    {
                        g.DrawString("ohne Zuordnung", font, Brushes.Black, 180, currentPosition);
                    }
                    currentPosition += font.Height;
                    g.DrawString("Multiplikator:", fontBold, Brushes.Black, 50, currentPosition);
                    g.DrawString(string.Format("{0:n2}", recipeCalculation.Multiplicator),
                                 font, Brushes.Black, 180, currentPosition);
                    currentPosition += font.Height;
                    g.DrawString("MwSt. %:", fontBold, Brushes.Black, 50, currentPosition);
                    // VAT is kept as a whole percentage, so it is divided by 100 before percent
                    // formatting; for example 19 becomes 0.19 and prints as 19.00 % (exact text
                    // depends on culture).
                    g.DrawString(string.Format("{0:p2}", recipeCalculation.VAT / 100.00),
                                 font, Brushes.Black, 180, currentPosition);
                    currentPosition += font.Height;
                    g.DrawString("Portionen:", fontBold, Brushes.Black, 50, currentPosition);
                    g.DrawString(string.Format("{0:n0}", recipeCalculation.Recipe.Servings), font, Brushes.Black, 180, currentPosition);
                    // Two line heights leave a blank line between the recipe data and the
                    // ingredient table.
                    currentPosition += (font.Height * 2);
                }
                #endregion

                #region Pruefung fuer Ueberschriften
                // Headings are drawn only while rows remain, so a page carrying only the deferred
                // price block gets none, and an empty item list gets none either.
                if (!printedRows.Equals(recipeCalculation.Recipe.RecipeItems.Count))
                {
                    g.DrawString("Zutat", fontBold, Brushes.Black, 50, currentPosition);
                    g.DrawString("Gebinde", fontBold, Brushes.Black, 290, currentPosition);
                    g.DrawString("EK-Preis", fontBold, Brushes.Black, 370, currentPosition);
                    g.DrawString("Einsatz", fontBold, Brushes.Black, 450, currentPosition);
                    g.DrawString("Verlust", fontBold, Brushes.Black, 520, currentPosition);
                    g.DrawString("Gesamtmenge", fontBold, Brushes.Black, 590, currentPosition);
                    g.DrawString("Gesamtsumme", fontBold, Brushes.Black, 715, currentPosition);
                    g.DrawString("Volumen", fontBold, Brushes.Black, 845, currentPosition);
                    currentPosition += fontBold.Height + 5;
                }
                #endregion

                #region Zutaten
                // Resumes at printedRows, so a second page starts with the first row that did not
                // fit on the first. With zero items the body never runs and no total line is
                // drawn.
                for (int i = printedRows; i <= recipeCalculation.Recipe.RecipeItems.Count - 1; i++)
                {
                    //Zutat
                    g.DrawString(recipeCalculation.Recipe.RecipeItems[i].Ingredient.Description, font, Brushes.Black, 50, currentPosition);
                    //Einheit (Gebinde)
                    g.DrawString(recipeCalculation.Recipe.RecipeItems[i].Ingredient.Unit.Description, font, Brushes.Black, 290, currentPosition);
                    //EK-Netto
                    g.DrawString(string.Format("{0:c3}", recipeCalculation.Recipe.RecipeItems[i].PurchasePrice), font, Brushes.Black, 370, currentPosition);
                    //Menge (Einsatz)
                    g.DrawString(string.Format("{0:n3}", recipeCalculation.Recipe.RecipeItems[i].Quantity), font, Brushes.Black, 450, currentPosition);
                    //Verlust
                    g.DrawString(string.Format("{0:p0} {1}", recipeCalculation.Recipe.RecipeItems[i].Loss.ToString(), "%"), font, Brushes.Black, 520, currentPosition);
                    //Gesamtmenge
                    g.DrawString(string.Format("{0:n3}", recipeCalculation.Recipe.RecipeItems[i].TotalQuantity), font, Brushes.Black, 590, currentPosition);
                    //Gesamtsumme
                    g.DrawString(string.Format("{0:c2}", recipeCalculation.Recipe.RecipeItems[i].TotalPurchasePrice), font, Brushes.Black, 715, currentPosition);
                    //Gesamtvolumen
                    g.DrawString(string.Format("{0:n3} {1}", recipeCalculation.Recipe.RecipeItems[i].Volume, "KG"), font, Brushes.Black, 845, currentPosition);

                    // The row counts as printed right after it is drawn and before the page-break
                    // check, so the row that crosses the limit stays on this page and is not
                    // repeated.
                    printedRows++;
                    currentPosition += font.Height;

                    #region Rezeptkosten
                    // After the last row, a rule and the recipe totals for price and volume are
                    // drawn under the Gesamtsumme and Volumen columns, followed by a blank line.
                    if (printedRows.Equals(recipeCalculation.Recipe.RecipeItems.Count))
                    {
                        currentPosition += 2;
                        g.DrawLine(blackPen, 715, currentPosition, 915, currentPosition);
                        currentPosition += 5;
                        g.DrawString(string.Format("{0:c2}", recipeCalculation.Recipe.PurchasePrice), font, Brushes.Black, 715, currentPosition);
                        g.DrawString(string.Format("{0:n3} KG", recipeCalculation.Recipe.Volume), font, Brushes.Black, 845, currentPosition);
                        currentPosition += font.Height * 2;
                    }
                    #endregion

                    // Checked after every row, including the one with the total line; the break
                    // leaves printedRows pointing at the next row for the following call.
                    if (currentPosition >= contentWidth)
                    {
                        e.HasMorePages = true;
                        break;
                    }
                }
                // Small gap between the table and whatever follows on this page.
                currentPosition += 5;
                #endregion

                #region Preiskalkulation
                // The price calculation comes only after every ingredient row is printed, either
                // on the same page or a later one.
                if (printedRows.Equals(recipeCalculation.Recipe.RecipeItems.Count))
                {
                    // The price block needs 300 units of room. For example, with a paper width of
                    // 1100 it is drawn only if the position is at most 800. Otherwise another page
                    // is requested, and since printedRows is already complete, that page draws
                    // only this block.
                    if (currentPosition > e.PageSettings.PaperSize.Width - 300)
                    {
                        e.HasMorePages = true;
                    }
                    else
                    {
                        //1. und 2. Preis als Ueberschrifte
                        g.DrawString("Preis 1", fontBold, Brushes.Black, 290, currentPosition);
                        g.DrawString("Preis 2", fontBold, Brushes.Black, 370, currentPosition);
                        // The notes heading and the wrapped notes text are added only for a
                        // non-empty comment.
                        if (!recipeCalculation.Recipe.Comment.Equals(string.Empty))
                        {
                            g.DrawString("Bemerkungen / Notizen", fontBold, Brushes.Black, 450, currentPosition);
                        }
                        currentPosition += font.Height + 5;
                        if (!recipeCalculation.Recipe.Comment.Equals(string.Empty))
                        {
                            // The comment is wrapped into a rectangle whose top is the first price
                            // row and whose left edge is x 450, so it sits beside the two price
                            // columns; its size comes from the paper's width and height less a
                            // margin and the space already used.
                            int commentHeight = e.PageSettings.PaperSize.Width - e.PageSettings.Margins.Left - currentPosition;
                            int commentWidth = e.PageSettings.PaperSize.Height - e.PageSettings.Margins.Bottom - 450;
                            Rectangle commentRectangle = new Rectangle(450, currentPosition, commentWidth, commentHeight);
                            g.DrawString(recipeCalculation.Recipe.Comment, font, Brushes.Black, commentRectangle);
                        }
                        g.DrawString("VK-Preis inkl. MwSt.", fontBold, Brushes.Black, 50, currentPosition);
                        g.DrawString(string.Format("{0:c2}", recipeCalculation.SalesPrice1), font, Brushes.Black, 290, currentPosition);
                        g.DrawString(string.Format("{0:c2}", recipeCalculation.SalesPrice2), font, Brushes.Black, 370, currentPosition);
                        currentPosition += font.Height;
                        g.DrawString("Endpreis netto", fontBold, Brushes.Black, 50, currentPosition);
                        g.DrawString(string.Format("{0:c2}", recipeCalculation.Price1Net), font, Brushes.Black, 290, currentPosition);
                        g.DrawString(string.Format("{0:c2}", recipeCalculation.Price2Net), font, Brushes.Black, 370, currentPosition);
                        currentPosition += font.Height;
                        g.DrawString("Wareneinsatzquote", fontBold, Brushes.Black, 50, currentPosition);
                        g.DrawString(string.Format("{0:p2}", recipeCalculation.Price1Quote), font, Brushes.Black, 290, currentPosition);
                        g.DrawString(string.Format("{0:p2}", recipeCalculation.Price2Quote), font, Brushes.Black, 370, currentPosition);
                        currentPosition += font.Height;
                        g.DrawString("Wareneinsatz", fontBold, Brushes.Black, 50, currentPosition);
                        g.DrawString(string.Format("{0:c2}", recipeCalculation.Price1CostOfSales), font, Brushes.Black, 290, currentPosition);
                        g.DrawString(string.Format("{0:c2}", recipeCalculation.Price2CostOfSales), font, Brushes.Black, 370, currentPosition);
                        currentPosition += font.Height;
                        g.DrawString("Deckungsbeitrag I", fontBold, Brushes.Black, 50, currentPosition);
                        g.DrawString(string.Format("{0:c2}", recipeCalculation.Price1ProfitMargin1), font, Brushes.Black, 290, currentPosition);
                        g.DrawString(string.Format("{0:c2}", recipeCalculation.Price2ProfitMargin1), font, Brushes.Black, 370, currentPosition);
                        currentPosition += font.Height;
                        g.DrawString("Produktionszeit in Min.", fontBold, Brushes.Black, 50, currentPosition);
                        // Production time is one recipe value, so the same number is drawn in both
                        // price columns.
                        g.DrawString(string.Format("{0:n2}", recipeCalculation.Recipe.ProductionTime), font, Brushes.Black, 290, currentPosition);
                        g.DrawString(string.Format("{0:n2}", recipeCalculation.Recipe.ProductionTime), font, Brushes.Black, 370, currentPosition);
                        currentPosition += font.Height;
                        // Personnel costs take two lines: this one shows the percentage, the next
                        // the amount.
                        g.DrawString("Anteilige Personalkosten", fontBold, Brushes.Black, 50, currentPosition);
                        g.DrawString(string.Format("{0:p2}", recipeCalculation.Price1PersonnelCostsPercent), font, Brushes.Black, 290, currentPosition);
                        g.DrawString(string.Format("{0:p2}", recipeCalculation.Price2PersonnelCostsPercent), font, Brushes.Black, 370, currentPosition);
                        currentPosition += font.Height;
                        g.DrawString("Anteilige Personalkosten", fontBold, Brushes.Black, 50, currentPosition);
                        g.DrawString(string.Format("{0:c2}", recipeCalculation.Price1PersonnelCosts), font, Brushes.Black, 290, currentPosition);
                        g.DrawString(string.Format("{0:c2}", recipeCalculation.Price2PersonnelCosts), font, Brushes.Black, 370, currentPosition);
                        currentPosition += font.Height;
                        g.DrawString("Deckungsbeitrag II", fontBold, Brushes.Black, 50, currentPosition);
                        g.DrawString(string.Format("{0:c2}", recipeCalculation.Price1ProfitMargin2), font, Brushes.Black, 290, currentPosition);
                        g.DrawString(string.Format("{0:c2}", recipeCalculation.Price2ProfitMargin2), font, Brushes.Black, 370, currentPosition);
                        currentPosition += font.Height;
                        g.DrawString("Empfohlener VK-Preis", fontBold, Brushes.Black, 50, currentPosition);
                        g.DrawString(string.Format("{0:c2}", recipeCalculation.Price1SuggestedSalesPrice), font, Brushes.Black, 290, currentPosition);
                        g.DrawString(string.Format("{0:c2}", recipeCalculation.Price2SuggestedSalesPrice), font, Brushes.Black, 370, currentPosition);
                    }
                }
                #endregion
                // Incremented after the page is laid out, so the first page is numbered 1 and
                // every later call skips the recipe data.
                printedPages++;
                g.DrawString("- " + printedPages.ToString() + " -", font, Brushes.Black,
                e.PageSettings.PaperSize.Height / 2, e.PageSettings.PaperSize.Width - e.PageSettings.Margins.Left);
            }
            catch (System.Exception ex)
            {
                // Exceptions are logged and not rethrown, so the job ends this page with whatever
                // was already drawn; HasMorePages keeps the value it had when the failure
                // happened.
                log.Error("Caught the following exception: ", ex);
            }
            finally
            {
                // The fonts and the pen are created fresh for each page and disposed here whether
                // or not the page failed.
                fontBold.Dispose();
                font.Dispose();
                blackPen.Dispose();
            }
        }
    }
}
