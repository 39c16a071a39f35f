/*
 * Computes pricing figures for a buffet on every read, from the base class's net sales prices and
 * VAT, the buffet's recipes and the personnel cost rate in Constants.USER_SETTINGS. The Price1 and
 * Price2 members apply the same formulas to SalesPrice1 and SalesPrice2; personnel costs and cost
 * of sales come out identical for both. Most getters wrap their arithmetic in try/catch and return
 * 0 on an exception, so a missing Course or a zero divisor yields 0 rather than an error.
 */
using System;

namespace KF.Model {
	[Serializable]
	public class BuffetCalculation : Calculation {

		#region [ Constructors ]
		/// <summary>
		/// Assigning Buffet runs the overridden HasChanged setter, so a new calculation starts out
		/// as changed.
		/// </summary>
		public BuffetCalculation(Buffet buffet) {
			this.Buffet = buffet;
		}
		#endregion
		#region [ Fields ]
		private Buffet buffet = null;
		#endregion
		#region [ Buffet ]
		public Buffet Buffet {
			get { return buffet; }
			set {
				buffet = value;
				HasChanged = true;
			}
		}
		#endregion
		#region [ Price1PersonnelCosts ]
		public double Price1PersonnelCosts {
			get {
				double price;
				try {
					// Rate per 60 units of production time multiplied by the buffet's total time,
					// e.g. 120 / 60 * 45 = 90.
					price = Constants.USER_SETTINGS.PersonnelCosts / 60 * this.Buffet.ProductionTime;
				} catch {
					price = 0.0;
				}
				return price;
			}
		}
		#endregion
		#region [ Price2PersonnelCosts ]
		public double Price2PersonnelCosts {
			get {
				double price;
				try {
					price = Constants.USER_SETTINGS.PersonnelCosts / 60 * this.Buffet.ProductionTime;
				} catch {
					price = 0.0;
				}
				return price;
			}
		}
		#endregion
		#region [ Price1PersonnelCostsPercent ]
		public double Price1PersonnelCostsPercent {
			get {
				double price;
				try {
					// Floating-point division by zero returns Infinity or NaN instead of throwing,
					// so the zero check throws explicitly to reach the catch and yield 0.
					if (this.Price1Net == 0.0) throw new DivideByZeroException();
					// A fraction, not a percentage: 90 of personnel cost on a net price of 300
					// gives 0.3.
					price = this.Price1PersonnelCosts / this.Price1Net;
				} catch {
					price = 0.0;
				}
				return price;
			}
		}
		#endregion
		#region [ Price2PersonnelCostsPercent ]
		public double Price2PersonnelCostsPercent {
			get {
				double price;
				try {
					if (this.Price2Net == 0.0) throw new DivideByZeroException();
					price = this.Price2PersonnelCosts / this.Price2Net;
				} catch {
					price = 0.0;
				}
				return price;
			}
		}
		#endregion
		#region [ Price1Quote ]
		public double Price1Quote {
			get {
				double price;
				double total = 0.0;
				foreach (Recipe recipe in this.Buffet.Recipes) {
					if (!recipe.IsDeleted) {
						// Recipes with zero or negative servings are skipped here, unlike in the
						// profit margins below.
						if (recipe.Servings > 0 && this.Buffet.Servings > 0) {
							try {
								if ((recipe.Servings == 0.0) || (this.Buffet.Servings == 0.0)) throw new DivideByZeroException();
								// Reduces to the recipe's purchase price divided by the buffet's
								// servings, e.g. 40 / 4 * (4 / 10) = 4.
								total += recipe.PurchasePrice / recipe.Servings * (recipe.Servings / this.Buffet.Servings);
							} catch {
								total += 0.0;
							}
						}
					}
				}
				try {
					if (this.Price1Net == 0.0) throw new DivideByZeroException();
					// Share of the net price taken by these ingredient costs, e.g. 4 / 10 = 0.4.
					price = total / this.Price1Net;
				} catch {
					price = 0.0;
				}
				return price;
			}
		}
		#endregion
		#region [ Price2Quote ]
		public double Price2Quote {
			get {
				double price;
				double total = 0.0;
				foreach (Recipe recipe in this.Buffet.Recipes) {
					if (!recipe.IsDeleted) {
						if (recipe.Servings > 0 && this.Buffet.Servings > 0) {
							try {
								if ((recipe.Servings == 0.0) || (this.Buffet.Servings == 0.0)) throw new DivideByZeroException();
								total += recipe.PurchasePrice / recipe.Servings * (recipe.Servings / this.Buffet.Servings);
							} catch {
								total += 0.0;
							}
						}
					}
				}
				try {
					if (this.Price2Net == 0.0) throw new DivideByZeroException();
					price = total / this.Price2Net;
				} catch {
					price = 0.0;
				}
				return price;
			}
		}
		#endregion
		#region [ TargetCostOfSalesQuota ]
		public double TargetCostOfSalesQuota {
			get {
				double price;
				try {
					// A null Course throws here and yields 0, which in turn makes both suggested
					// sales prices 0.
					price = this.Multiplicator * this.Buffet.Course.Quote;
				} catch {
					price = 0.0;
				}
				return price;
			}
		}
		#endregion
		#region [ Price1SuggestedSalesPrice ]
		public double Price1SuggestedSalesPrice {
			get {
				double price;
				try {
					if (TargetCostOfSalesQuota == 0.0) throw new DivideByZeroException();
					// Grosses the cost up by the target quota and then adds VAT, e.g. 4 / 0.32 *
					// (1 + 0.19) = 14.875.
					price = this.Price1CostOfSales / this.TargetCostOfSalesQuota * (1 + this.Price1VAT);
				} catch {
					price = 0.0;
				}
				return price;
			}
		}
		#endregion
		#region [ Price2SuggestedSalesPrice ]
		public double Price2SuggestedSalesPrice {
			get {
				double price;
				try {
					if (TargetCostOfSalesQuota == 0.0) throw new DivideByZeroException();
					price = this.Price2CostOfSales / this.TargetCostOfSalesQuota * (1 + this.Price2VAT);
				} catch {
					price = 0.0;
				}
				return price;
			}
		}
		#endregion
		#region [ Price1CostOfSales ]
		public double Price1CostOfSales {
			get {
				double price;
				try {
					if (this.Buffet.Servings == 0.0) throw new DivideByZeroException();
					// Per-serving cost over all non-deleted recipes, e.g. a purchase price of 40
					// over 10 servings gives 4.
					price = this.Buffet.PurchasePrice / this.Buffet.Servings;
				} catch {
					price = 0.0;
				}
				return price;
			}
		}
		#endregion
		#region [ Price2CostOfSales ]
		public double Price2CostOfSales {
			get {
				double price;
				try {
					if (this.Buffet.Servings == 0.0) throw new DivideByZeroException();
					price = this.Buffet.PurchasePrice / this.Buffet.Servings;
				} catch {
					price = 0.0;
				}
				return price;
			}
		}
		#endregion
		#region [ Price1ProfitMargin1 ]
		public double Price1ProfitMargin1 {
			get {
				double price;
				double total = 0.0;
				foreach (Recipe recipe in this.Buffet.Recipes) {
					if (recipe.IsDeleted.Equals(false)) {
						try {
							// Only servings of exactly zero are excluded here; negative values
							// still contribute.
							if ((recipe.Servings == 0.0) || (this.Buffet.Servings == 0.0)) throw new DivideByZeroException();
							total += recipe.PurchasePrice / recipe.Servings * (recipe.Servings / this.Buffet.Servings);
						} catch {
							total += 0.0;
						}
					}
				}
				try {
					// Net price minus the per-serving ingredient cost, e.g. 10 - 4 = 6.
					price = this.Price1Net - total;
				} catch {
					price = 0.0;
				}
				return price;
			}
		}
		#endregion
		#region [ Price1ProfitMargin2 ]
		public double Price1ProfitMargin2 {
			get {
				double price;
				try {
					// Subtracts Price1PersonnelCosts from the first margin; the result may be
					// negative.
					price = this.Price1ProfitMargin1 - this.Price1PersonnelCosts;
				} catch {
					price = 0.0;
				}
				return price;
			}
		}
		#endregion
		#region [ Price2ProfitMargin1 ]
		public double Price2ProfitMargin1 {
			get {
				double price;
				double total = 0.0;
				foreach (Recipe recipe in this.Buffet.Recipes) {
					if (recipe.IsDeleted.Equals(false)) {
						try {
							if ((recipe.Servings == 0.0) || (this.Buffet.Servings == 0.0)) throw new DivideByZeroException();
							total += recipe.PurchasePrice / recipe.Servings * (recipe.Servings / this.Buffet.Servings);
						} catch {
							total += 0.0;
						}
					}
				}
				try {
					price = this.Price2Net - total;
				} catch {
					price = 0.0;
				}
				return price;
			}
		}
		#endregion
		#region [ Price2ProfitMargin2 ]
		public double Price2ProfitMargin2 {
			get {
				double price;
				try {
					price = this.Price2ProfitMargin1 - this.Price2PersonnelCosts;
				} catch {
					price = 0.0;
				}
				return price;
			}
		}
		#endregion
		#region [ GetCopy() ]
		public BuffetCalculation GetCopy() {
			// The buffet is deep-copied while Category is shared; ID, Multiplicator and the
			// timestamps are not carried over, so the copy starts with ID 0 and a Multiplicator of
			// 1.0.
			return new BuffetCalculation(this.Buffet.GetCopy()) {
				Category = this.Category,
				SalesPrice1 = this.SalesPrice1,
				SalesPrice2 = this.SalesPrice2,
				VAT = this.VAT,
				IsDeleted = this.IsDeleted
			};
		}
		#endregion
		#region [ Sub-object Changed State ]
		public override bool HasChanged {
			get {
				// Requires a non-null Buffet; the setter writes only the base flag, so clearing it
				// leaves the buffet's own flags untouched.
				if (this.Buffet.HasChanged) return true;
				else return base.HasChanged;
			}
			set {
				base.HasChanged = value;
			}
		}
		#endregion
	}
}
