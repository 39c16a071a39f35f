/*
 * Represents one priced quantity of an ingredient, whose recorded quantity is grossed up by a
 * whole-number Loss percentage before it is priced. Description and Unit are read through the
 * referenced Ingredient and fall back to an empty string or null when none is set. Until both
 * items have a positive ID, equality falls back to a Guid assigned in the constructor.
 */
using System;

namespace KF.Model {
	[Serializable]
	public class IngredientItem : IComparable<IngredientItem> {

		#region [ Constructors ]
		public IngredientItem() {
			// Uses the private setter, which does not raise HasChanged, so a new item starts
			// unchanged.
			this.Guid = Guid.NewGuid();
		}
		#endregion
		#region [ Fields ]
		private Guid guid = Guid.Empty;
		private int id;
		private Ingredient ingredient = null;
		private double purchasePrice = 0.0;
		private double quantity = 0.0;
		private int loss = 0;
		private DateTime created = new DateTime(DateTime.Now.Ticks);
		private DateTime modified = new DateTime(DateTime.Now.Ticks);
		private bool isDeleted = false;
		private bool hasChanged = false;
		#endregion
		#region [ Guid ]
		/// <summary>
		/// Private and outside change tracking; it only serves Equals.
		/// </summary>
		private Guid Guid {
			get { return guid; }
			set { this.guid = value; }
		}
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
		#region [ Ingredient ]
		public Ingredient Ingredient {
			get { return ingredient; }
			set {
				ingredient = value;
				HasChanged = true;
			}
		}
		#endregion
		#region [ Description ]
		public string Description {
			get {
				if (this.Ingredient != null) {
					return this.Ingredient.Description;
				} else return string.Empty;
			}
		}
		#endregion
		#region [ Unit ]
		public Unit Unit {
			get {
				if (this.Ingredient != null) {
					return this.Ingredient.Unit;
				} else return null;
			}
		}
		#endregion
		#region [ PurchasePrice ]
		public double PurchasePrice {
			get { return purchasePrice; }
			set {
				purchasePrice = value;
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
		#region [ TotalQuantity ]
		public double TotalQuantity {
			get {
				double totalquantity = 0.0;
				try {
					// Example: a Quantity of 0.8 with a Loss of 20 gives 0.8 * 100 / 80 = 1.0;
					// Quantity * 100 is a double, so this is not integer division.
					totalquantity = this.Quantity * 100 / (100 - Loss);
				} catch {
					totalquantity = 0.0;
				}
				return totalquantity;
			}
		}
		#endregion
		#region [ TotalPurchasePrice ]
		public double TotalPurchasePrice {
			get {
				double totalprice = 0.0;
				try {
					// Example: a PurchasePrice of 2.5 and a TotalQuantity of 1.0 give 2.5.
					totalprice = this.PurchasePrice * this.TotalQuantity;
				} catch {
					totalprice = 0.0;
				}
				return totalprice;
			}
		}
		#endregion
		#region [ Loss ]
		public int Loss {
			get { return loss; }
			set {
				loss = value;
				HasChanged = true;
			}
		}
		#endregion
		#region [ GetCopy() ]
		public IngredientItem GetCopy() {
			// The copy keeps the same Ingredient reference but gets a new Guid and ID 0, so it
			// does not equal the original.
			return new IngredientItem() {
				Ingredient = this.Ingredient,
				PurchasePrice = this.PurchasePrice,
				Quantity = this.Quantity,
				Loss = this.Loss,
				IsDeleted = this.IsDeleted
			};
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
		#region [ HasChanged ]
		public bool HasChanged {
			get { return hasChanged; }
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
			if (obj == null) {
				return false;
			} else if (!this.GetType().Equals(obj.GetType())) {
				return false;
			} else {
				return Equals((IngredientItem)obj);
			}
		}

		private bool Equals(IngredientItem other) {
			// IDs decide only when both are positive; otherwise, as for an unsaved item, the Guids
			// must match.
			if (this.ID > 0 && other.ID > 0) {
				if (!this.ID.Equals(other.ID)) {
					return false;
				}
			} else {
				if (!this.Guid.Equals(other.Guid)) {
					return false;
				}
			}
			return true;
		}
		#endregion
		#region [ GetHashCode ]
		public override int GetHashCode() {
			return this.ID;
		}
		#endregion
		#region [ CompareTo ]
		public int CompareTo(IngredientItem other) {
			// Items without an Ingredient sort by the empty string.
			return Description.CompareTo(other.Description);
		}
		#endregion
	}
}
