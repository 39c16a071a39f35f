/*
 * Represents one ingredient line of a recipe: the ingredient, its price, a quantity that is
 * multiplied by the owning recipe's servings, and a percentage loss. From these and the recipe's
 * servings it derives totals. Description, Unit and volume relevance come from the ingredient and
 * fall back to empty, null or false when there is none. Every public setter marks HasChanged.
 * Equality and hashing depend on ID alone, while sorting uses the description.
 */
using System;

namespace KF.Model
{
    [Serializable]
    public class RecipeItem : IComparable<RecipeItem>
    {
        private int id = 0;

        /// <summary>
        /// A whole-number percentage lost in preparation; TotalQuantity scales the quantity up by
        /// 100 / (100 - Loss).
        /// </summary>
        private int loss = 0;

        private Ingredient ingredient = null;
        private double purchasePrice = 0;
        private double quantity = 0;
        private Recipe recipe = null;

        /// <summary>
        /// Created and Modified start at construction time, and GetCopy does not copy them.
        /// </summary>
        private DateTime created = new DateTime(DateTime.Now.Ticks);
        private DateTime modified = new DateTime(DateTime.Now.Ticks);
        private bool isDeleted = false;
        private bool hasChanged = false;

        public RecipeItem(Recipe recipe)
        {
            this.recipe = recipe;
        }

        /// <summary>
        /// Private: the owner is fixed by the constructor or by GetCopy and is only read by
        /// TotalQuantity.
        /// </summary>
        private Recipe Recipe
        {
            get { return recipe; }
            set
            {
                recipe = value;
            }
        }

        public int ID
        {
            get { return id; }
            set
            {
                id = value;
                HasChanged = true;
            }
        }

        public string Description
        {
            get
            {
                if (this.Ingredient != null)
                {
                    return this.Ingredient.Description;
                }
                else
                {
                    return string.Empty;
                }
            }
        }

        public Ingredient Ingredient
        {
            get { return ingredient; }
            set
            {
                ingredient = value;
                HasChanged = true;
            }
        }

        public Unit Unit
        {
            get
            {
                if (this.Ingredient != null)
                {
                    return this.Ingredient.Unit;
                }
                else
                {
                    return null;
                }
            }
        }

        public double PurchasePrice
        {
            get { return purchasePrice; }
            set
            {
                purchasePrice = value;
                HasChanged = true;
            }
        }

        public double Quantity
        {
            get { return quantity; }
            set
            {
                quantity = value;
                HasChanged = true;
            }
        }

        /// <summary>
        /// The quantity grossed up for loss, then multiplied by servings: 0.2 with Loss 20 gives
        /// 0.2 * 100 / 80 = 0.25, and times 10 servings that is 2.5. Without an owning recipe the
        /// total is 0.
        /// </summary>
        public double TotalQuantity
        {
            get
            {
                double result = 0;
                if (this.Recipe != null)
                {
                    try
                    {
                        result = Quantity * 100 / (100 - Loss) * this.Recipe.Servings;
                    }
                    catch
                    {
                        result = 0;
                    }
                }

                return result;
            }
        }

        /// <summary>
        /// The total quantity priced at the item's purchase price, so it includes both the loss
        /// markup and the servings: 2.5 at 4.00 gives 10.00.
        /// </summary>
        public double TotalPurchasePrice
        {
            get
            {
                double result = 0;
                try
                {
                    result = PurchasePrice * TotalQuantity;
                }
                catch
                {
                    result = 0;
                }

                return result;
            }
        }

        public int Loss
        {
            get { return loss; }
            set
            {
                loss = value;
                HasChanged = true;
            }
        }

        public bool IsVolumeRelevant
        {
            get
            {
                if (this.Ingredient != null)
                {
                    return this.Ingredient.IsVolumeRelevant;
                }
                else
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// The raw Quantity, without loss or servings scaling, and only for ingredients marked
        /// volume relevant; all others count as 0.
        /// </summary>
        public double Volume
        {
            get
            {
                double result = 0;
                if (IsVolumeRelevant)
                {
                    try
                    {
                        result = Quantity;
                    }
                    catch
                    {
                        result = 0;
                    }
                }

                return result;
            }
        }

        /// <summary>
        /// The copy belongs to the given recipe and shares the same Ingredient instance. ID,
        /// Created and Modified are not carried over, so the copy is not persistent and starts with
        /// HasChanged true from the initializer setters.
        /// </summary>
        public RecipeItem GetCopy(Recipe recipe)
        {
            return new RecipeItem(recipe)
            {
                Ingredient = this.Ingredient,
                PurchasePrice = this.PurchasePrice,
                Quantity = this.Quantity,
                Loss = this.Loss,
                IsDeleted = this.IsDeleted
            };
        }

        public DateTime Created
        {
            get { return created; }
            set
            {
                created = value;
                HasChanged = true;
            }
        }

        public DateTime Modified
        {
            get { return modified; }
            set
            {
                modified = value;
                HasChanged = true;
            }
        }

        public bool IsDeleted
        {
            get { return isDeleted; }
            set
            {
                isDeleted = value;
                HasChanged = true;
            }
        }

        public bool HasChanged
        {
            get { return hasChanged; }
            set { hasChanged = value; }
        }

        /// <summary>
        /// An ID of 0 means the item is not yet stored; any other value counts as persistent.
        /// </summary>
        public bool IsPersistent
        {
            get { return (this.ID == 0 ? false : true); }
        }

        /// <summary>
        /// Equality checks only the type and the ID, so two unsaved items, both with ID 0, compare
        /// equal even when their ingredients differ.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            if (!this.GetType().Equals(obj.GetType()))
            {
                return false;
            }
            else
            {
                RecipeItem other = (RecipeItem)obj;
                if (!this.ID.Equals(other.ID))
                {
                    return false;
                }

                return true;
            }
        }

        public override int GetHashCode()
        {
            return this.ID;
        }

        /// <summary>
        /// Orders by Description using culture-sensitive string comparison; items without an
        /// ingredient have an empty description and sort first.
        /// </summary>
        public int CompareTo(RecipeItem other)
        {
            return this.Description.CompareTo(other.Description);
        }
    }
}
