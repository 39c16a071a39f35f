/*
 * Describes a named category whose Type tells whether it applies to recipes or to buffets, using
 * the Recipe and Buffet constants, with change tracking on every setter. Equality and hashing use
 * ID, sorting uses Description, and HasChilds asks a CategoryBackend.
 */
using System;

namespace KF.Model {
	[Serializable]
	public class Category : IComparable<Category> {
		/// <summary>
		/// Values stored in Type; a category built with the parameterless constructor keeps Type 0,
		/// which matches neither.
		/// </summary>
		public const int Recipe = 1;
		public const int Buffet = 2;

		#region [ Constructors ]
		/// <summary>
		/// Unlike the two-argument constructor, this one sets no property, so the object starts
		/// with HasChanged false.
		/// </summary>
		public Category() {
		}

		public Category(string description, int type) {
			this.Description = description;
			this.Type = type;
		}
		#endregion
		#region [ Fields ]
		private int id;
		private string description = string.Empty;
		private int type = 0;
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
		#region [ Description ]
		public string Description {
			get { return description; }
			set {
				description = value;
				HasChanged = true;
			}
		}
		#endregion
		#region [ Type ]
		public int Type {
			get { return type; }
			set {
				type = value;
				HasChanged = true;
			}
		}
		#endregion
		#region [ GetCopy() ]
		public Category GetCopy() {
			// Copies only Description and Type; the copy has ID 0 and fresh timestamps, and is not
			// deleted.
			return new Category() {
				Description = this.Description,
				Type = this.type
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
		#region [ HasChilds ]
		public bool HasChilds() {
			// A new backend instance is created on each call.
			CategoryBackend categoryBackend = new CategoryBackend();
			return categoryBackend.HasChilds(this);
		}
		#endregion
		#region [ HasChanged ]
		public bool HasChanged {
			get { return hasChanged; }
			set { hasChanged = value; }
		}
		#endregion
		#region [ IsPersistent ]
		public bool IsPersistent {
			get { return (!ID.Equals(0)); }
		}
		#endregion
		#region [ Equals ]
		public override bool Equals(object obj) {
			if (obj == null) return false;
			else if (!this.GetType().Equals(obj.GetType())) return false;
			else return Equals((Category)obj);
		}

		private bool Equals(Category other) {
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
		public int CompareTo(Category other) {
			// Culture-sensitive string comparison of the descriptions.
			return Description.CompareTo(other.Description);
		}
		#endregion
	}
}
