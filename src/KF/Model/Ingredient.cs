/*
 * Models an ingredient with a quantity, a unit and a price per purchase unit, optionally built
 * from IngredientItems. When at least one item is not deleted, the price per unit is the sum of
 * those items' TotalPurchasePrice and the stored value is ignored; otherwise the stored value
 * applies. PurchasePrice divides that price by PurchaseUnit, and Worth multiplies the result by
 * Quantity. Items are soft-deleted, and HasChanged also reports true while any item reports a
 * change.
 */
using System;
using System.Collections.Generic;

namespace KF.Model {
	[Serializable]
	public class Ingredient : IComparable<Ingredient> {

		#region [ Constructors ]
		public Ingredient() {
		}

		public Ingredient(string description) {
			this.Description = description;
		}
		#endregion
		#region [ Fields ]
		private int id;
		private string description = string.Empty;
		private double quantity = 0.0;
		private double purchasePricePerUnit = 0.0;
		private double purchaseUnit = 0.0;
		private Unit unit = null;
		private DateTime created = new DateTime(DateTime.Now.Ticks);
		private DateTime modified = new DateTime(DateTime.Now.Ticks);
		private bool isDeleted = false;
		private bool hasChanged = false;
		private List<IngredientItem> ingredientItems = null;
		#endregion
		#region [ ID ]
		public int ID {
			get { return id; }
			set {
				id = value;
				HasChanged = true;
			}
		}
		#endregion
		#region [ Description ]
		public string Description {
			get { return description; }
			set {
				description = value;
				HasChanged = true;
			}
		}
		#endregion
		#region [ Quantity ]
		public double Quantity {
			get { return quantity; }
			set {
				quantity = value;
				HasChanged = true;
			}
		}
		#endregion
		#region [ Worth ]
		public double Worth {
			get {
				double worth;
				try {
					// Example: 12 per unit over a PurchaseUnit of 6 gives a PurchasePrice of 2,
					// and a Quantity of 3 then gives 6.
					worth = this.PurchasePrice * this.Quantity;
				} catch {
					worth = 0;
				}
				return worth;
			}
		}
		#endregion
		#region [ PurchasePricePerUnit ]
		public double PurchasePricePerUnit {
			get {
				double price = 0;
				// Counts only items not marked deleted; if all items are deleted, the stored price
				// is used again.
				if (this.IngredientItems != null && this.IngredientItems.FindAll(delegate(IngredientItem ingredientItem) { return !(ingredientItem.IsDeleted); }).Count > 0) {
					foreach (IngredientItem i in IngredientItems) {
						if (i.IsDeleted.Equals(false)) {
							price = price + i.TotalPurchasePrice;
						}
					}
				} else {
					// The value last assigned through the setter, which has no visible effect
					// while live items exist.
					price = this.purchasePricePerUnit;
				}
				return price;
			}
			set {
				purchasePricePerUnit = value;
				HasChanged = true;
			}
		}
		#endregion
		#region [ PurchasePrice ]
		public double PurchasePrice {
			get {
				double price;
				try {
					// Double division by zero would give Infinity or NaN rather than throw, so the
					// explicit throw makes a zero PurchaseUnit yield a price of 0.
					if (PurchaseUnit == 0.0) throw new DivideByZeroException();
					price = PurchasePricePerUnit / PurchaseUnit;
				} catch {
					price = 0.0;
				}
				return price;
			}
		}
		#endregion
		#region [ PurchaseUnit ]
		public double PurchaseUnit {
			get { return purchaseUnit; }
			set {
				purchaseUnit = value;
				HasChanged = true;
			}
		}
		#endregion
		#region [ VolumeRelevant ]
		public bool IsVolumeRelevant {
			get {
				bool volumeRelevant = false;
				// Without a Unit the ingredient is never volume relevant.
				if (this.Unit != null && this.Unit.IsVolumeRelevant) {
					volumeRelevant = true;
				}
				return volumeRelevant;
			}
		}
		#endregion
		#region [ Unit ]
		public Unit Unit {
			get { return unit; }
			set {
				unit = value;
				HasChanged = true;
			}
		}
		#endregion
		#region [ IngredientItems ]
		public List<IngredientItem> IngredientItems {
			get {
				if (ingredientItems == null) ingredientItems = new List<IngredientItem>();
				return ingredientItems;
			}
			set {
				ingredientItems = value;
				HasChanged = true;
			}
		}
		#endregion
		#region [ Add ]
		public void Add(IngredientItem ingredientItem) {
			if (ingredientItem != null) {
				// Appends without an equality check, unlike Recipe.Add.
				IngredientItems.Add(ingredientItem);
				HasChanged = true;
			}
		}
		#endregion
		#region [ Delete ]
		public void Delete(IngredientItem ingredientItem) {
			if (ingredientItem != null && IngredientItems.Contains(ingredientItem)) {
				// Flags the stored instance that IngredientItem.Equals matches, by ID when both
				// IDs are positive and by Guid otherwise; the item stays in the list.
				IngredientItems[IngredientItems.IndexOf(ingredientItem)].IsDeleted = true;
				HasChanged = true;
			}
		}
		#endregion
		#region [ GetCopy() ]
		public Ingredient GetCopy() {
			Ingredient ingredientCopy = new Ingredient();
			ingredientCopy.Description = this.Description;
			ingredientCopy.Quantity = this.Quantity;
			// Reads through the getter, so a sum computed from items is stored as the copy's own
			// price per unit.
			ingredientCopy.PurchasePricePerUnit = this.PurchasePricePerUnit;
			ingredientCopy.PurchaseUnit = this.PurchaseUnit;
			ingredientCopy.Unit = this.Unit;
			ingredientCopy.IsDeleted = this.IsDeleted;
			// Deleted items are copied too; each copy gets a new Guid and still points at the same
			// Ingredient as the original item, and Unit is shared.
			foreach (IngredientItem ingredientItem in IngredientItems) {
				ingredientCopy.IngredientItems.Add(ingredientItem.GetCopy());
			}
			return ingredientCopy;
		}
		#endregion
		#region [ Created ]
		public DateTime Created {
			get { return created; }
			set {
				created = value;
				HasChanged = true;
			}
		}
		#endregion
		#region [ Modified ]
		public DateTime Modified {
			get { return modified; }
			set {
				modified = value;
				HasChanged = true;
			}
		}
		#endregion
		#region [ IsDeleted ]
		public bool IsDeleted {
			get { return isDeleted; }
			set {
				isDeleted = value;
				HasChanged = true;
			}
		}
		#endregion
		#region [ Sub-object Changed State ]
		public bool HasChanged {
			get {
				// Deleted items count as well; the setter writes only the own flag.
				foreach (IngredientItem ingredientItem in IngredientItems) {
					if (ingredientItem.HasChanged) return true;
				}
				return hasChanged;
			}
			set {
				hasChanged = value;
			}
		}
		#endregion
		#region [ IsPersistent ]
		public bool IsPersistent {
			get { return ((ID == 0) ? false : true); }
		}
		#endregion
		#region [ Equals ]
		public override bool Equals(object obj) {
			if (obj == null) return false;
			else if (!this.GetType().Equals(obj.GetType())) return false;
			else return Equals((Ingredient)obj);
		}

		private bool Equals(Ingredient other) {
			if (!ID.Equals(other.ID)) return false;
			return true;
		}
		#endregion
		#region [ GetHashCode ]
		public override int GetHashCode() {
			return ID;
		}
		#endregion
		#region [ CompareTo ]
		public int CompareTo(Ingredient other) {
			return Description.CompareTo(other.Description);
		}
		#endregion
	}
}
