/*
 * Holds two gross sales prices, a VAT rate in percent, a category and a multiplier for a costing,
 * and derives net prices and the VAT fraction from them on every read. Every setter raises the
 * change flag, and HasChanged is virtual so a subclass can fold in the state of objects it owns.
 */
using System;

namespace KF.Model {
	[Serializable]
	public class Calculation {

		#region [ Fields ]
		private int id;
		private double salesPrice1 = 0.0;
		private double salesPrice2 = 0.0;
		private Category category = null;
		private double multiplicator = 1.0;
		/// <summary>
		/// Read from the user settings when the object is constructed, so later changes to that
		/// setting do not affect existing calculations.
		/// </summary>
		private double vat = Constants.USER_SETTINGS.VAT2;
		private DateTime created = new DateTime(DateTime.Now.Ticks);
		private DateTime modified = new DateTime(DateTime.Now.Ticks);
		private bool isDeleted = false;
		private bool hasChanged = false;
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
		#region [ SalesPrice1 ]
		public double SalesPrice1 {
			get { return salesPrice1; }
			set {
				salesPrice1 = value;
				HasChanged = true;
			}
		}
		#endregion
		#region [ SalesPrice2 ]
		public double SalesPrice2 {
			get { return salesPrice2; }
			set {
				salesPrice2 = value;
				HasChanged = true;
			}
		}
		#endregion
		#region [ Price1Net ]
		public double Price1Net {
			get {
				double price;
				try {
					// Removes VAT from the gross price, e.g. 119 * 100 / (100 + 19) = 100.
					price = SalesPrice1 * 100 / (100 + this.VAT);
				} catch {
					price = 0.0;
				}
				return price;
			}
		}
		#endregion
		#region [ Price2Net ]
		public double Price2Net {
			get {
				double price;
				try {
					price = SalesPrice2 * 100 / (100 + this.VAT);
				} catch {
					price = 0.0;
				}
				return price;
			}
		}
		#endregion
		#region [ Multiplicator ]
		public double Multiplicator {
			get { return multiplicator; }
			set {
				multiplicator = value;
				HasChanged = true;
			}
		}
		#endregion
		#region [ Category ]
		public Category Category {
			get { return category; }
			set {
				category = value;
				HasChanged = true;
			}
		}
		#endregion
		#region [ VAT ]
		public double VAT {
			get { return vat; }
			set {
				vat = value;
				HasChanged = true;
			}
		}
		#endregion
		#region [ Price1VAT ]
		public double Price1VAT {
			get {
				double price;
				try {
					// Converts the percentage to a fraction, e.g. 19 becomes 0.19; Price1VAT and
					// Price2VAT both use the single VAT rate.
					price = this.VAT / 100;
				} catch {
					price = 0.0;
				}
				return price;
			}
		}
		#endregion
		#region [ Price2VAT ]
		public double Price2VAT {
			get {
				double price;
				try {
					price = this.VAT / 100;
				} catch {
					price = 0.0;
				}
				return price;
			}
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
		/// <summary>
		/// The base getter returns only the stored flag; BuffetCalculation overrides it to also
		/// report its buffet's changes.
		/// </summary>
		public virtual bool HasChanged {
			get { return hasChanged; }
			set { hasChanged = value; }
		}
		#endregion
		#region [ IsPersistent ]
		public bool IsPersistent {
			// Any nonzero ID, including a negative one, counts as persistent.
			get { return ((ID == 0) ? false : true); }
		}
		#endregion
	}
}
