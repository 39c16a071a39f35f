/*
 * Binds the text boxes, labels and combo boxes of the main form's recipe calculation, buffet
 * calculation and buffet recipe views to their model objects using Windows Forms data binding.
 * Each method works the same way control by control: it removes any bindings the control already
 * has, builds a Binding from one control property to one model property, and attaches Format and
 * sometimes Parse handlers to convert between numbers and display strings. The methods can be
 * called again to point the same controls at new model objects. BindBuffetRecipeControls rebinds
 * three controls that BindBuffetCalculationControls also binds, so the method called last decides
 * what those controls show.
 */
using System.ComponentModel;
using System.Windows.Forms;
using Equin.ApplicationFramework;
using KF.Model;
using log4net;
using Infralution.Licensing;

namespace KF
{
	/// <summary>
	/// System main Windows form
	/// </summary>
	public partial class MainForm : Form
	{
		#region Initialization

		#region Binding Code

		/// <summary>
		/// Binds every recipe calculation control to the current RecipeCalculation object or to its
		/// Recipe. RecipeCalculation must already be set, because its Recipe is read while the
		/// first binding is built. Calling the method again after RecipeCalculation changes moves
		/// every control to the new objects.
		/// </summary>
		private void BindRecipeCalculationControls()
		{
			
			// One variable is reused for every binding; each Binding object is kept alive by the
			// control collection it is added to, not by this variable.
			Binding b = null;

			// A control cannot hold two bindings for the same property, so old bindings are
			// removed before the new one is added. Example: on the first call Count is 0 and
			// nothing is cleared; on a later call Count is 1, the old binding is removed, and
			// after the Add Count is 1 again. Clear removes all of the control's bindings, not
			// just the one for Text.
			if (txtRecipeCalculationDescription.DataBindings.Count > 0) {
				txtRecipeCalculationDescription.DataBindings.Clear();
			}
			// RecipeCalculation.Recipe is read now and the binding keeps that object, so if the
			// calculation later gets a different Recipe this box keeps showing the old one until
			// the method runs again.
			b = new Binding("Text", RecipeCalculation.Recipe, "Description");
			txtRecipeCalculationDescription.DataBindings.Add(b);

			if (txtRecipeCalculationMultiplicator.DataBindings.Count > 0) {
				txtRecipeCalculationMultiplicator.DataBindings.Clear();
			}
			b = new Binding("Text", RecipeCalculation, "Multiplicator");
			// The Multiplicator binding has a Format handler but no Parse handler, so only the
			// display direction goes through custom conversion code.
			b.Format += DoubleToNumericString;
			txtRecipeCalculationMultiplicator.DataBindings.Add(b);

			if (txtRecipeCalculationSalesPrice1.DataBindings.Count > 0) {
				txtRecipeCalculationSalesPrice1.DataBindings.Clear();
			}
			b = new Binding("Text", RecipeCalculation, "SalesPrice1");
			// The sales prices are the only calculation values here with a Parse handler, so typed
			// currency text is turned back into a number by CurrencyStringToDouble before it
			// reaches the model. Format then shows the stored number again as a currency string.
			b.Parse += CurrencyStringToDouble;
			b.Format += DoubleToCurrencyString;
			txtRecipeCalculationSalesPrice1.DataBindings.Add(b);

			if (txtRecipeCalculationSalesPrice2.DataBindings.Count > 0) {
				txtRecipeCalculationSalesPrice2.DataBindings.Clear();
			}
			// Same pattern as SalesPrice1: Parse for input, Format for display.
			b = new Binding("Text", RecipeCalculation, "SalesPrice2");
			b.Parse += CurrencyStringToDouble;
			b.Format += DoubleToCurrencyString;
			txtRecipeCalculationSalesPrice2.DataBindings.Add(b);

			if (txtRecipeCalculationServings.DataBindings.Count > 0) {
				txtRecipeCalculationServings.DataBindings.Clear();
			}
			// Servings has no handlers, so the standard type conversion of the binding is used in
			// both directions.
			b = new Binding("Text", RecipeCalculation.Recipe, "Servings");
			txtRecipeCalculationServings.DataBindings.Add(b);

			if (txtRecipeCalculationPrice1Net.DataBindings.Count > 0) {
				txtRecipeCalculationPrice1Net.DataBindings.Clear();
			}
			// From here on, the net price, quote, cost of sales, margin, personnel cost and
			// suggested price boxes are bound to calculation properties with only a Format
			// handler. Each property has a Price1 and a Price2 variant, bound to a matching pair
			// of boxes.
			b = new Binding("Text", RecipeCalculation, "Price1Net");
			b.Format += DoubleToCurrencyString;
			txtRecipeCalculationPrice1Net.DataBindings.Add(b);

			if (txtRecipeCalculationPrice2Net.DataBindings.Count > 0) {
				txtRecipeCalculationPrice2Net.DataBindings.Clear();
			}
			b = new Binding("Text", RecipeCalculation, "Price2Net");
			b.Format += DoubleToCurrencyString;
			txtRecipeCalculationPrice2Net.DataBindings.Add(b);

			if (txtRecipeCalculationPrice1Quote.DataBindings.Count > 0) {
				txtRecipeCalculationPrice1Quote.DataBindings.Clear();
			}
			b = new Binding("Text", RecipeCalculation, "Price1Quote");
			// Quotes are formatted with the percent formatter instead of the currency formatter.
			b.Format += DoubleToPercentString;
			txtRecipeCalculationPrice1Quote.DataBindings.Add(b);

			if (txtRecipeCalculationPrice2Quote.DataBindings.Count > 0) {
				txtRecipeCalculationPrice2Quote.DataBindings.Clear();
			}
			b = new Binding("Text", RecipeCalculation, "Price2Quote");
			b.Format += DoubleToPercentString;
			txtRecipeCalculationPrice2Quote.DataBindings.Add(b);

			if (txtRecipeCalculationPrice1CostOfSales.DataBindings.Count > 0) {
				txtRecipeCalculationPrice1CostOfSales.DataBindings.Clear();
			}
			b = new Binding("Text", RecipeCalculation, "Price1CostOfSales");
			b.Format += DoubleToCurrencyString;
			txtRecipeCalculationPrice1CostOfSales.DataBindings.Add(b);

			if (txtRecipeCalculationPrice2CostOfSales.DataBindings.Count > 0) {
				txtRecipeCalculationPrice2CostOfSales.DataBindings.Clear();
			}
			b = new Binding("Text", RecipeCalculation, "Price2CostOfSales");
			b.Format += DoubleToCurrencyString;
			txtRecipeCalculationPrice2CostOfSales.DataBindings.Add(b);

			if (txtRecipeCalculationPrice1ProfitMargin1.DataBindings.Count > 0) {
				txtRecipeCalculationPrice1ProfitMargin1.DataBindings.Clear();
			}
			b = new Binding("Text", RecipeCalculation, "Price1ProfitMargin1");
			b.Format += DoubleToCurrencyString;
			txtRecipeCalculationPrice1ProfitMargin1.DataBindings.Add(b);

			if (txtRecipeCalculationPrice2ProfitMargin1.DataBindings.Count > 0) {
				txtRecipeCalculationPrice2ProfitMargin1.DataBindings.Clear();
			}
			b = new Binding("Text", RecipeCalculation, "Price2ProfitMargin1");
			b.Format += DoubleToCurrencyString;
			txtRecipeCalculationPrice2ProfitMargin1.DataBindings.Add(b);

			if (txtRecipeCalculationPrice1ProductionTime.DataBindings.Count > 0) {
				txtRecipeCalculationPrice1ProductionTime.DataBindings.Clear();
			}
			// Both production time boxes, for Price1 and Price2, are bound to the same Recipe
			// property, so they always show the same value.
			b = new Binding("Text", RecipeCalculation.Recipe, "ProductionTime");
			b.Format += DoubleToNumericString;
			txtRecipeCalculationPrice1ProductionTime.DataBindings.Add(b);

			if (txtRecipeCalculationPrice2ProductionTime.DataBindings.Count > 0) {
				txtRecipeCalculationPrice2ProductionTime.DataBindings.Clear();
			}
			b = new Binding("Text", RecipeCalculation.Recipe, "ProductionTime");
			b.Format += DoubleToNumericString;
			txtRecipeCalculationPrice2ProductionTime.DataBindings.Add(b);

			if (txtRecipeCalculationPrice1PersonnelCostsPercent.DataBindings.Count > 0) {
				txtRecipeCalculationPrice1PersonnelCostsPercent.DataBindings.Clear();
			}
			// The personnel cost shares use the percent formatter, while the personnel cost
			// amounts below use the currency formatter.
			b = new Binding("Text", RecipeCalculation, "Price1PersonnelCostsPercent");
			b.Format += DoubleToPercentString;
			txtRecipeCalculationPrice1PersonnelCostsPercent.DataBindings.Add(b);

			if (txtRecipeCalculationPrice2PersonnelCostsPercent.DataBindings.Count > 0) {
				txtRecipeCalculationPrice2PersonnelCostsPercent.DataBindings.Clear();
			}
			b = new Binding("Text", RecipeCalculation, "Price2PersonnelCostsPercent");
			b.Format += DoubleToPercentString;
			txtRecipeCalculationPrice2PersonnelCostsPercent.DataBindings.Add(b);

			if (txtRecipeCalculationPrice1PersonnelCosts.DataBindings.Count > 0) {
				txtRecipeCalculationPrice1PersonnelCosts.DataBindings.Clear();
			}
			b = new Binding("Text", RecipeCalculation, "Price1PersonnelCosts");
			b.Format += DoubleToCurrencyString;
			txtRecipeCalculationPrice1PersonnelCosts.DataBindings.Add(b);

			if (txtRecipeCalculationPrice2PersonnelCosts.DataBindings.Count > 0) {
				txtRecipeCalculationPrice2PersonnelCosts.DataBindings.Clear();
			}
			b = new Binding("Text", RecipeCalculation, "Price2PersonnelCosts");
			b.Format += DoubleToCurrencyString;
			txtRecipeCalculationPrice2PersonnelCosts.DataBindings.Add(b);

			if (txtRecipeCalculationPrice1ProfitMargin2.DataBindings.Count > 0) {
				txtRecipeCalculationPrice1ProfitMargin2.DataBindings.Clear();
			}
			b = new Binding("Text", RecipeCalculation, "Price1ProfitMargin2");
			b.Format += DoubleToCurrencyString;
			txtRecipeCalculationPrice1ProfitMargin2.DataBindings.Add(b);

			if (txtRecipeCalculationPrice2ProfitMargin2.DataBindings.Count > 0) {
				txtRecipeCalculationPrice2ProfitMargin2.DataBindings.Clear();
			}
			b = new Binding("Text", RecipeCalculation, "Price2ProfitMargin2");
			b.Format += DoubleToCurrencyString;
			txtRecipeCalculationPrice2ProfitMargin2.DataBindings.Add(b);

			if (txtRecipeCalculationPrice1SuggestedSalesPrice.DataBindings.Count > 0) {
				txtRecipeCalculationPrice1SuggestedSalesPrice.DataBindings.Clear();
			}
			// The suggested sales prices are also display formatted only, unlike SalesPrice1 and
			// SalesPrice2 above.
			b = new Binding("Text", RecipeCalculation, "Price1SuggestedSalesPrice");
			b.Format += DoubleToCurrencyString;
			txtRecipeCalculationPrice1SuggestedSalesPrice.DataBindings.Add(b);

			if (txtRecipeCalculationPrice2SuggestedSalesPrice.DataBindings.Count > 0) {
				txtRecipeCalculationPrice2SuggestedSalesPrice.DataBindings.Clear();
			}
			b = new Binding("Text", RecipeCalculation, "Price2SuggestedSalesPrice");
			b.Format += DoubleToCurrencyString;
			txtRecipeCalculationPrice2SuggestedSalesPrice.DataBindings.Add(b);

			if (lblRecipeCalculationTotalPurchasePrice.DataBindings.Count > 0) {
				lblRecipeCalculationTotalPurchasePrice.DataBindings.Clear();
			}
			// The totals are shown in labels, so the bindings here only move values from the
			// Recipe into the label text.
			b = new Binding("Text", RecipeCalculation.Recipe, "PurchasePrice");
			b.Format += DoubleToCurrencyString;
			lblRecipeCalculationTotalPurchasePrice.DataBindings.Add(b);

			if (lblRecipeCalculationTotalVolume.DataBindings.Count > 0) {
				lblRecipeCalculationTotalVolume.DataBindings.Clear();
			}
			b = new Binding("Text", RecipeCalculation.Recipe, "Volume");
			// Volume is shown through the weight formatter, not the numeric one.
			b.Format += DoubleToWeightString;
			lblRecipeCalculationTotalVolume.DataBindings.Add(b);

			if (cboRecipeCalculationVAT.DataBindings.Count > 0) {
				cboRecipeCalculationVAT.DataBindings.Clear();
			}
			// The VAT combo box is bound through its Text property without handlers, so the
			// entered or selected text is converted by the binding's default conversion.
			b = new Binding("Text", RecipeCalculation, "VAT");
			cboRecipeCalculationVAT.DataBindings.Add(b);

			if (txtRecipeCalculationComment.DataBindings.Count > 0) {
				txtRecipeCalculationComment.DataBindings.Clear();
			}
			b = new Binding("Text", RecipeCalculation.Recipe, "Comment");
			txtRecipeCalculationComment.DataBindings.Add(b);

			if (cboRecipeCalculationCourse.DataBindings.Count > 0) {
				cboRecipeCalculationCourse.DataBindings.Clear();
			}
			// Course is bound to SelectedItem with formatting enabled and
			// DataSourceUpdateMode.Never, so picking another item does not write Course back
			// through this binding. When Course is null, the null value argument makes the combo
			// box show Constants.DUMMY_COURSE. For example, a recipe with no course set shows that
			// placeholder item selected.
			b = new Binding("SelectedItem", RecipeCalculation.Recipe, "Course", true, DataSourceUpdateMode.Never, Constants.DUMMY_COURSE);
			cboRecipeCalculationCourse.DataBindings.Add(b);
		}

		/// <summary>
		/// Buffet counterpart of BindRecipeCalculationControls. Description, Servings, production
		/// time, totals, Comment and Course come from BuffetCalculation.Buffet, and the prices and
		/// derived values come from BuffetCalculation. BuffetCalculation must be set before the
		/// call, because its Buffet is read as the bindings are built.
		/// </summary>
		private void BindBuffetCalculationControls()
		{
			
			Binding b = null;

			if (txtBuffetCalculationDescription.DataBindings.Count > 0) {
				txtBuffetCalculationDescription.DataBindings.Clear();
			}
			// The Buffet object is captured when the binding is created, in the same way as the
			// Recipe in the recipe method.
			b = new Binding("Text", BuffetCalculation.Buffet, "Description");
			txtBuffetCalculationDescription.DataBindings.Add(b);

			if (txtBuffetCalculationMultiplicator.DataBindings.Count > 0) {
				txtBuffetCalculationMultiplicator.DataBindings.Clear();
			}
			b = new Binding("Text", BuffetCalculation, "Multiplicator");
			b.Format += DoubleToNumericString;
			txtBuffetCalculationMultiplicator.DataBindings.Add(b);

			if (txtBuffetCalculationServings.DataBindings.Count > 0) {
				txtBuffetCalculationServings.DataBindings.Clear();
			}
			// Servings goes through the default conversion, with no Format or Parse handler.
			b = new Binding("Text", BuffetCalculation.Buffet, "Servings");
			txtBuffetCalculationServings.DataBindings.Add(b);

			if (txtBuffetCalculationSalesPrice1.DataBindings.Count > 0) {
				txtBuffetCalculationSalesPrice1.DataBindings.Clear();
			}
			b = new Binding("Text", BuffetCalculation, "SalesPrice1");
			// As in the recipe view, only the two buffet sales prices can be converted back from
			// currency text to a number.
			b.Parse += CurrencyStringToDouble;
			b.Format += DoubleToCurrencyString;
			txtBuffetCalculationSalesPrice1.DataBindings.Add(b);

			if (txtBuffetCalculationSalesPrice2.DataBindings.Count > 0) {
				txtBuffetCalculationSalesPrice2.DataBindings.Clear();
			}
			b = new Binding("Text", BuffetCalculation, "SalesPrice2");
			b.Parse += CurrencyStringToDouble;
			b.Format += DoubleToCurrencyString;
			txtBuffetCalculationSalesPrice2.DataBindings.Add(b);

			if (txtBuffetCalculationPrice1Net.DataBindings.Count > 0) {
				txtBuffetCalculationPrice1Net.DataBindings.Clear();
			}
			b = new Binding("Text", BuffetCalculation, "Price1Net");
			b.Format += DoubleToCurrencyString;
			txtBuffetCalculationPrice1Net.DataBindings.Add(b);

			if (txtBuffetCalculationPrice2Net.DataBindings.Count > 0) {
				txtBuffetCalculationPrice2Net.DataBindings.Clear();
			}
			b = new Binding("Text", BuffetCalculation, "Price2Net");
			b.Format += DoubleToCurrencyString;
			txtBuffetCalculationPrice2Net.DataBindings.Add(b);

			if (txtBuffetCalculationPrice1Quote.DataBindings.Count > 0) {
				txtBuffetCalculationPrice1Quote.DataBindings.Clear();
			}
			b = new Binding("Text", BuffetCalculation, "Price1Quote");
			b.Format += DoubleToPercentString;
			txtBuffetCalculationPrice1Quote.DataBindings.Add(b);

			if (txtBuffetCalculationPrice2Quote.DataBindings.Count > 0) {
				txtBuffetCalculationPrice2Quote.DataBindings.Clear();
			}
			b = new Binding("Text", BuffetCalculation, "Price2Quote");
			b.Format += DoubleToPercentString;
			txtBuffetCalculationPrice2Quote.DataBindings.Add(b);

			if (txtBuffetCalculationPrice1CostOfSales.DataBindings.Count > 0) {
				txtBuffetCalculationPrice1CostOfSales.DataBindings.Clear();
			}
			b = new Binding("Text", BuffetCalculation, "Price1CostOfSales");
			b.Format += DoubleToCurrencyString;
			txtBuffetCalculationPrice1CostOfSales.DataBindings.Add(b);

			if (txtBuffetCalculationPrice2CostOfSales.DataBindings.Count > 0) {
				txtBuffetCalculationPrice2CostOfSales.DataBindings.Clear();
			}
			b = new Binding("Text", BuffetCalculation, "Price2CostOfSales");
			b.Format += DoubleToCurrencyString;
			txtBuffetCalculationPrice2CostOfSales.DataBindings.Add(b);

			if (txtBuffetCalculationPrice1ProfitMargin1.DataBindings.Count > 0) {
				txtBuffetCalculationPrice1ProfitMargin1.DataBindings.Clear();
			}
			b = new Binding("Text", BuffetCalculation, "Price1ProfitMargin1");
			b.Format += DoubleToCurrencyString;
			txtBuffetCalculationPrice1ProfitMargin1.DataBindings.Add(b);

			if (txtBuffetCalculationPrice2ProfitMargin1.DataBindings.Count > 0) {
				txtBuffetCalculationPrice2ProfitMargin1.DataBindings.Clear();
			}
			b = new Binding("Text", BuffetCalculation, "Price2ProfitMargin1");
			b.Format += DoubleToCurrencyString;
			txtBuffetCalculationPrice2ProfitMargin1.DataBindings.Add(b);

			if (txtBuffetCalculationPrice1ProductionTime.DataBindings.Count > 0) {
				txtBuffetCalculationPrice1ProductionTime.DataBindings.Clear();
			}
			// Both buffet production time boxes start out bound to Buffet.ProductionTime;
			// BindBuffetRecipeControls later rebinds the Price1 box on its own.
			b = new Binding("Text", BuffetCalculation.Buffet, "ProductionTime");
			b.Format += DoubleToNumericString;
			txtBuffetCalculationPrice1ProductionTime.DataBindings.Add(b);

			if (txtBuffetCalculationPrice2ProductionTime.DataBindings.Count > 0) {
				txtBuffetCalculationPrice2ProductionTime.DataBindings.Clear();
			}
			b = new Binding("Text", BuffetCalculation.Buffet, "ProductionTime");
			b.Format += DoubleToNumericString;
			txtBuffetCalculationPrice2ProductionTime.DataBindings.Add(b);

			if (txtBuffetCalculationPrice1PersonnelCostsPercent.DataBindings.Count > 0) {
				txtBuffetCalculationPrice1PersonnelCostsPercent.DataBindings.Clear();
			}
			b = new Binding("Text", BuffetCalculation, "Price1PersonnelCostsPercent");
			b.Format += DoubleToPercentString;
			txtBuffetCalculationPrice1PersonnelCostsPercent.DataBindings.Add(b);

			if (txtBuffetCalculationPrice2PersonnelCostsPercent.DataBindings.Count > 0) {
				txtBuffetCalculationPrice2PersonnelCostsPercent.DataBindings.Clear();
			}
			b = new Binding("Text", BuffetCalculation, "Price2PersonnelCostsPercent");
			b.Format += DoubleToPercentString;
			txtBuffetCalculationPrice2PersonnelCostsPercent.DataBindings.Add(b);

			if (txtBuffetCalculationPrice1PersonnelCosts.DataBindings.Count > 0) {
				txtBuffetCalculationPrice1PersonnelCosts.DataBindings.Clear();
			}
			b = new Binding("Text", BuffetCalculation, "Price1PersonnelCosts");
			b.Format += DoubleToCurrencyString;
			txtBuffetCalculationPrice1PersonnelCosts.DataBindings.Add(b);

			if (txtBuffetCalculationPrice2PersonnelCosts.DataBindings.Count > 0) {
				txtBuffetCalculationPrice2PersonnelCosts.DataBindings.Clear();
			}
			b = new Binding("Text", BuffetCalculation, "Price2PersonnelCosts");
			b.Format += DoubleToCurrencyString;
			txtBuffetCalculationPrice2PersonnelCosts.DataBindings.Add(b);

			if (txtBuffetCalculationPrice1ProfitMargin2.DataBindings.Count > 0) {
				txtBuffetCalculationPrice1ProfitMargin2.DataBindings.Clear();
			}
			b = new Binding("Text", BuffetCalculation, "Price1ProfitMargin2");
			b.Format += DoubleToCurrencyString;
			txtBuffetCalculationPrice1ProfitMargin2.DataBindings.Add(b);

			if (txtBuffetCalculationPrice2ProfitMargin2.DataBindings.Count > 0) {
				txtBuffetCalculationPrice2ProfitMargin2.DataBindings.Clear();
			}
			b = new Binding("Text", BuffetCalculation, "Price2ProfitMargin2");
			b.Format += DoubleToCurrencyString;
			txtBuffetCalculationPrice2ProfitMargin2.DataBindings.Add(b);

			if (txtBuffetCalculationPrice1SuggestedSalesPrice.DataBindings.Count > 0) {
				txtBuffetCalculationPrice1SuggestedSalesPrice.DataBindings.Clear();
			}
			b = new Binding("Text", BuffetCalculation, "Price1SuggestedSalesPrice");
			b.Format += DoubleToCurrencyString;
			txtBuffetCalculationPrice1SuggestedSalesPrice.DataBindings.Add(b);

			if (txtBuffetCalculationPrice2SuggestedSalesPrice.DataBindings.Count > 0) {
				txtBuffetCalculationPrice2SuggestedSalesPrice.DataBindings.Clear();
			}
			b = new Binding("Text", BuffetCalculation, "Price2SuggestedSalesPrice");
			b.Format += DoubleToCurrencyString;
			txtBuffetCalculationPrice2SuggestedSalesPrice.DataBindings.Add(b);

			// The buffet totals in these labels are bound to the Buffet and formatted as currency
			// and weight.
			if (lblBuffetCalculationTotalPurchasePrice.DataBindings.Count > 0) {
				lblBuffetCalculationTotalPurchasePrice.DataBindings.Clear();
			}
			b = new Binding("Text", BuffetCalculation.Buffet, "PurchasePrice");
			b.Format += DoubleToCurrencyString;
			lblBuffetCalculationTotalPurchasePrice.DataBindings.Add(b);

			if (lblBuffetCalculationTotalVolume.DataBindings.Count > 0) {
				lblBuffetCalculationTotalVolume.DataBindings.Clear();
			}
			b = new Binding("Text", BuffetCalculation.Buffet, "Volume");
			b.Format += DoubleToWeightString;
			lblBuffetCalculationTotalVolume.DataBindings.Add(b);

			if (cboBuffetCalculationVAT.DataBindings.Count > 0) {
				cboBuffetCalculationVAT.DataBindings.Clear();
			}
			// As in the recipe view, buffet VAT is bound through the combo box text with no
			// handlers.
			b = new Binding("Text", BuffetCalculation, "VAT");
			cboBuffetCalculationVAT.DataBindings.Add(b);

			if (txtBuffetCalculationComment.DataBindings.Count > 0) {
				txtBuffetCalculationComment.DataBindings.Clear();
			}
			b = new Binding("Text", BuffetCalculation.Buffet, "Comment");
			txtBuffetCalculationComment.DataBindings.Add(b);

			if (cboBuffetCalculationCourse.DataBindings.Count > 0) {
				cboBuffetCalculationCourse.DataBindings.Clear();
			}
			// Same one-way Course binding with the DUMMY_COURSE placeholder, here for the Buffet.
			b = new Binding("SelectedItem", BuffetCalculation.Buffet, "Course", true, DataSourceUpdateMode.Never, Constants.DUMMY_COURSE);
			cboBuffetCalculationCourse.DataBindings.Add(b);
		}

		/// <summary>
		/// Binds the buffet recipe detail controls to BuffetRecipe and one cost box to
		/// BuffetRecipeCalculation. Three controls, txtBuffetCalculationPrice1ProductionTime,
		/// txtBuffetCalculationPrice1PersonnelCosts and cboBuffetCalculationCourse, are also bound
		/// by BindBuffetCalculationControls. Because each block clears first, running this method
		/// after that one moves those three controls to the recipe, and running the buffet method
		/// again moves them back.
		/// </summary>
		private void BindBuffetRecipeControls()
		{
			
			Binding b = null;

			if (txtBuffetRecipeDescription.DataBindings.Count > 0) {
				txtBuffetRecipeDescription.DataBindings.Clear();
			}
			// The description, servings, comment and totals of the selected buffet recipe have
			// their own controls, separate from the buffet-level ones.
			b = new Binding("Text", BuffetRecipe, "Description");
			txtBuffetRecipeDescription.DataBindings.Add(b);

			if (txtBuffetCalculationRecipeServings.DataBindings.Count > 0) {
				txtBuffetCalculationRecipeServings.DataBindings.Clear();
			}
			b = new Binding("Text", BuffetRecipe, "Servings");
			txtBuffetCalculationRecipeServings.DataBindings.Add(b);

			// This replaces the Buffet.ProductionTime binding on the Price1 box only; the Price2
			// box still shows the buffet value.
			if (txtBuffetCalculationPrice1ProductionTime.DataBindings.Count > 0) {
				txtBuffetCalculationPrice1ProductionTime.DataBindings.Clear();
			}
			b = new Binding("Text", BuffetRecipe, "ProductionTime");
			b.Format += DoubleToNumericString;
			txtBuffetCalculationPrice1ProductionTime.DataBindings.Add(b);

			if (txtBuffetCalculationPrice1PersonnelCosts.DataBindings.Count > 0) {
				txtBuffetCalculationPrice1PersonnelCosts.DataBindings.Clear();
			}
			// The Price1 personnel costs box switches to BuffetRecipeCalculation, while the Price2
			// box stays bound to BuffetCalculation.
			b = new Binding("Text", BuffetRecipeCalculation, "Price1PersonnelCosts");
			b.Format += DoubleToCurrencyString;
			txtBuffetCalculationPrice1PersonnelCosts.DataBindings.Add(b);

			if (lblBuffetCalculationRecipeTotalPurchasePrice.DataBindings.Count > 0) {
				lblBuffetCalculationRecipeTotalPurchasePrice.DataBindings.Clear();
			}
			// The recipe totals use their own labels, so the buffet totals stay visible next to
			// them.
			b = new Binding("Text", BuffetRecipe, "PurchasePrice");
			b.Format += DoubleToCurrencyString;
			lblBuffetCalculationRecipeTotalPurchasePrice.DataBindings.Add(b);

			if (lblBuffetCalculationRecipeTotalVolume.DataBindings.Count > 0) {
				lblBuffetCalculationRecipeTotalVolume.DataBindings.Clear();
			}
			b = new Binding("Text", BuffetRecipe, "Volume");
			b.Format += DoubleToWeightString;
			lblBuffetCalculationRecipeTotalVolume.DataBindings.Add(b);

			if (txtBuffetRecipeComment.DataBindings.Count > 0) {
				txtBuffetRecipeComment.DataBindings.Clear();
			}
			b = new Binding("Text", BuffetRecipe, "Comment");
			txtBuffetRecipeComment.DataBindings.Add(b);

			// The shared course combo box is cleared and bound to the recipe's Course, replacing
			// the Buffet binding.
			if (cboBuffetCalculationCourse.DataBindings.Count > 0) {
				cboBuffetCalculationCourse.DataBindings.Clear();
			}
			// The binding options match the buffet one: no write-back, and DUMMY_COURSE when the
			// recipe has no Course.
			b = new Binding("SelectedItem", BuffetRecipe, "Course", true, DataSourceUpdateMode.Never, Constants.DUMMY_COURSE);
			cboBuffetCalculationCourse.DataBindings.Add(b);
		}

		#endregion

		#endregion
	}
}
