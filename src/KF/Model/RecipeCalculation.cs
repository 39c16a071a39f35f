/*
 * Derives per-serving cost and price figures for one recipe on top of the inherited calculation
 * values (Price1Net, Price2Net, Multiplicator, Price1VAT, Price2VAT). Each getter reads the
 * recipe, the shared Constants.USER_SETTINGS and other getters of this class, so the figures chain
 * together. Cost of sales feeds the quote, the profit margins and the suggested price, and the
 * target quota feeds the suggested price. Every getter turns a zero divisor, a missing course or
 * any exception into 0 instead of throwing, so an incomplete recipe reads as 0. Change tracking
 * combines this object's own flag with the recipe's flag.
 */
using System;

namespace KF.Model
{
    [Serializable]
    public class RecipeCalculation : Calculation
    {
        /// <summary>
        /// Starts null, but the constructor always assigns it through the Recipe property.
        /// </summary>
        private Recipe recipe = null;

        /// <summary>
        /// Assigning through the Recipe property instead of the field marks every new calculation,
        /// copies included, as changed from the start.
        /// </summary>
        public RecipeCalculation(Recipe recipe)
        {
            this.Recipe = recipe;
        }

        public Recipe Recipe
        {
            get { return recipe; }
            set
            {
                recipe = value;
                HasChanged = true;
            }
        }

        /// <summary>
        /// PersonnelCosts from the shared settings is divided by 60 and multiplied by the recipe's
        /// ProductionTime: with 30 and 20 the result is 30 / 60 * 20 = 10. A null recipe or
        /// settings object lands in the catch and yields 0.
        /// </summary>
        public double Price1PersonnelCosts

        {
            get
            {
                try
                {
                    return Constants.USER_SETTINGS.PersonnelCosts / 60 * Recipe.ProductionTime;
                }
                catch
                {
                    return 0;
                }
            }
        }

        /// <summary>
        /// Uses the same formula as Price1PersonnelCosts; Price2Net plays no part in it.
        /// </summary>
        public double Price2PersonnelCosts
        {
            get
            {
                try
                {
                    return Constants.USER_SETTINGS.PersonnelCosts / 60 * Recipe.ProductionTime;
                }
                catch
                {
                    return 0;
                }
            }
        }

        public double Price1PersonnelCostsPercent
        {
            get
            {
                try
                {
                    // Double division by zero gives Infinity or NaN rather than throwing, so the
                    // explicit throw is what routes a zero net price into the catch and makes the
                    // share 0.
                    if (Price1Net.Equals(0))
                    {
                        throw new DivideByZeroException();
                    }
                    else
                    {
                        // The result is a fraction, not a percentage value: personnel costs 10
                        // over net price 40 gives 0.25.
                        return Price1PersonnelCosts / Price1Net;
                    }
                }
                catch
                {
                    return 0;
                }
            }
        }

        public double Price2PersonnelCostsPercent
        {
            get
            {
                try
                {
                    if (Price2Net.Equals(0))
                    {
                        throw new DivideByZeroException();
                    }
                    else
                    {
                        return Price2PersonnelCosts / Price2Net;
                    }
                }
                catch
                {
                    return 0;
                }
            }
        }

        public double Price1Quote
        {
            get
            {
                try
                {
                    // Both divisors are checked, since either one being zero would otherwise give
                    // Infinity or NaN instead of 0.
                    if (Recipe.Servings.Equals(0) || Price1Net.Equals(0))
                    {
                        throw new DivideByZeroException();
                    }
                    else
                    {
                        // The per-serving purchase price as a share of the net price: 40 over 10
                        // servings is 4, and 4 / 8 gives 0.5.
                        return Recipe.PurchasePrice / Recipe.Servings / Price1Net;
                    }
                }
                catch
                {
                    return 0;
                }
            }
        }

        public double Price2Quote
        {
            get
            {
                try
                {
                    if (Recipe.Servings.Equals(0) || Price2Net.Equals(0))
                    {
                        throw new DivideByZeroException();
                    }
                    else
                    {
                        return Recipe.PurchasePrice / Recipe.Servings / Price2Net;
                    }
                }
                catch
                {
                    return 0;
                }
            }
        }

        public double TargetCostOfSalesQuota
        {
            get
            {
                try
                {
                    // Without a course there is no quote, and the thrown exception yields 0
                    // through the catch. That 0 in turn makes both suggested sales prices 0.
                    if (this.Recipe.Course == null)
                    {
                        throw new NullReferenceException();
                    }
                    else
                    {
                        // Example: a Multiplicator of 1.5 and a course quote of 0.2 give a target
                        // quota of 0.3.
                        return Multiplicator * this.Recipe.Course.Quote;
                    }
                }
                catch
                {
                    return 0;
                }
            }
        }

        public double Price1SuggestedSalesPrice
        {
            get
            {
                try
                {
                    // A zero target quota, for example from a recipe without a course, returns 0
                    // instead of dividing.
                    if (TargetCostOfSalesQuota.Equals(0))
                    {
                        throw new DivideByZeroException();
                    }
                    else
                    {
                        // Scales the per-serving cost up to the price at which it would meet the
                        // target quota, then (1 + Price1VAT) adds VAT as a fraction of that
                        // amount: cost 4 over quota 0.4 gives 10, and with Price1VAT 0.07 the
                        // result is 10.70.
                        return Price1CostOfSales / TargetCostOfSalesQuota * (1 + Price1VAT);
                    }
                }
                catch
                {
                    return 0;
                }
            }
        }

        public double Price2SuggestedSalesPrice
        {
            get
            {
                try
                {
                    if (TargetCostOfSalesQuota.Equals(0))
                    {
                        throw new DivideByZeroException();
                    }
                    else
                    {
                        return Price2CostOfSales / TargetCostOfSalesQuota * (1 + Price2VAT);
                    }
                }
                catch
                {
                    return 0;
                }
            }
        }

        /// <summary>
        /// The purchase price of the whole recipe spread over its servings; 0 servings gives 0
        /// rather than Infinity.
        /// </summary>
        public double Price1CostOfSales
        {
            get
            {
                try
                {
                    if (Recipe.Servings.Equals(0))
                    {
                        throw new DivideByZeroException();
                    }
                    else
                    {
                        return Recipe.PurchasePrice / Recipe.Servings;
                    }
                }
                catch
                {
                    return 0;
                }
            }
        }

        public double Price2CostOfSales
        {
            get
            {
                try
                {
                    if (Recipe.Servings.Equals(0))
                    {
                        throw new DivideByZeroException();
                    }
                    else
                    {
                        return Recipe.PurchasePrice / Recipe.Servings;
                    }
                }
                catch
                {
                    return 0;
                }
            }
        }

        public double Price1ProfitMargin1
        {
            get
            {
                try
                {
                    if (Recipe.Servings.Equals(0))
                    {
                        throw new DivideByZeroException();
                    }
                    else
                    {
                        // The net price less the per-serving cost: net 8 and a cost of 40 / 10 = 4
                        // leave 4.
                        return Price1Net - (Recipe.PurchasePrice / Recipe.Servings);
                    }
                }
                catch
                {
                    return 0;
                }
            }
        }

        public double Price1ProfitMargin2
        {
            get
            {
                try
                {
                    // Built on Price1ProfitMargin1, so with zero servings this becomes the
                    // negative personnel costs (0 - 10 = -10) rather than 0.
                    return Price1ProfitMargin1 - Price1PersonnelCosts;
                }
                catch
                {
                    return 0;
                }
            }
        }

        public double Price2ProfitMargin1
        {
            get
            {
                try
                {
                    if (Recipe.Servings.Equals(0))
                    {
                        throw new DivideByZeroException();
                    }
                    else
                    {
                        return Price2Net - (Recipe.PurchasePrice / Recipe.Servings);
                    }
                }
                catch
                {
                    return 0;
                }
            }
        }

        public double Price2ProfitMargin2
        {
            get
            {
                try
                {
                    return Price2ProfitMargin1 - Price2PersonnelCosts;
                }
                catch
                {
                    return 0;
                }
            }
        }

        public RecipeCalculation GetCopy()
        {
            // The recipe is deep-copied through Recipe.GetCopy, and the listed inherited values
            // are taken over as they are. Only these members carry over. Because the constructor
            // assigns Recipe, the copy starts with HasChanged true.
            return new RecipeCalculation(this.Recipe.GetCopy())
            {
                Category = this.Category,
                SalesPrice1 = this.SalesPrice1,
                SalesPrice2 = this.SalesPrice2,
                VAT = this.VAT,
                IsDeleted = this.IsDeleted
            };
        }

        /// <summary>
        /// Reports a change when either the recipe or this object's own flag is set. The getter
        /// dereferences Recipe outside any try, so it needs a recipe. Setting false clears only the
        /// own flag, so a changed recipe still makes this read true.
        /// </summary>
        public override bool HasChanged
        {
            get
            {
                if (this.Recipe.HasChanged)
                {
                    return true;
                }
                else
                {
                    return base.HasChanged;
                }
            }

            set
            {
                base.HasChanged = value;
            }
        }
    }
}
