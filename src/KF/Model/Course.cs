/*
 * Represents a course with a description, an ordering weight and a Quote that BuffetCalculation
 * multiplies into its target cost quota. Unlike the other model classes, these setters raise
 * HasChanged only when the value actually differs, and they never clear it. Identity rests on the
 * UID Guid rather than the database ID, so courses that are not yet stored are still distinct;
 * sorting uses Weight.
 */
using System;

namespace KF.Model {
	[Serializable]
	public class Course : IComparable<Course> {

		#region [ Constructors ]
		/// <summary>
		/// A fresh Guid gives each new course its own identity before it has an ID.
		/// </summary>
		public Course() {
			this.uid = Guid.NewGuid();
		}

		/// <summary>
		/// Keeps the given Guid, so two objects built with the same value are equal.
		/// </summary>
		public Course(Guid uid) {
			this.uid = uid;
		}
		#endregion
		#region [ Fields ]
		private int id;
		private int weight = 0;
		private Guid uid = Guid.Empty;
		private string description = string.Empty;
		private double quote = 0.0;
		private DateTime created = new DateTime(DateTime.Now.Ticks);
		private DateTime modified = new DateTime(DateTime.Now.Ticks);
		private bool isDeleted = false;
		private bool hasChanged = false;
		#endregion
		#region [ ID ]
		public int ID {
			get { return id; }
			set {
				// Writing the same value again leaves HasChanged as it was.
				if (value != this.id) {
					this.HasChanged = true;
				}
				this.id = value;
			}
		}
		#endregion
		#region [ UID ]
		public Guid UID {
			get { return this.uid; }
			set {
				if (!Guid.Equals(value, this.uid)) {
					this.HasChanged = true;
				}
				this.uid = value;
			}
		}
		#endregion
		#region [ Description ]
		public string Description {
			get { return description; }
			set {
				if (value != description) {
					this.HasChanged = true;
				}
				description = value;
			}
		}
		#endregion
		#region [ Quote ]
		public double Quote {
			get { return quote; }
			set {
				if (value != quote) {
					this.HasChanged = true;
				}
				quote = value;
			}
		}
		#endregion
		#region [ Weight ]
		public int Weight {
			get { return weight; }
			set {
				if (value != weight) {
					this.HasChanged = true;
				}
				weight = value;
			}
		}
		#endregion
		#region [ Created ]
		public DateTime Created {
			get { return created; }
			set {
				if (!DateTime.Equals(value, this.created)) {
					this.HasChanged = true;
				}
				this.created = value;
			}
		}
		#endregion
		#region [ Modified ]
		public DateTime Modified {
			get { return modified; }
			set {
				if (!DateTime.Equals(value, this.modified)) {
					this.HasChanged = true;
				}
				this.modified = value;
			}
		}
		#endregion
		#region [ IsDeleted ]
		public bool IsDeleted {
			get { return isDeleted; }
			set {
				if (value != isDeleted) {
					this.HasChanged = true;
				}
				isDeleted = value;
			}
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
			get { return ((ID == 0) ? false : true); }
		}
		#endregion
		#region [ Equals ]
		public override bool Equals(object obj) {
			if (obj == null) {
				return false;
			} else if (Object.ReferenceEquals(this, obj)) {
				return true;
			} else if (!this.GetType().Equals(obj.GetType())) {
				return false;
			} else {
				return Equals((Course)obj);
			}
		}

		private bool Equals(Course other) {
			// ID is ignored: two courses with the same UID are equal even if their IDs differ.
			if (Object.Equals(this.uid, other.UID)) {
				return true;
			}
			return false;
		}
		#endregion
		#region [ GetHashCode ]
		public override int GetHashCode() {
			// Hashes the UID to stay consistent with Equals.
			return this.UID.GetHashCode();
		}
		#endregion
		#region [ CompareTo ]
		public int CompareTo(Course other) {
			// Courses with equal Weight compare as 0, so this method sets no order between them.
			return this.Weight.CompareTo(other.Weight);
		}
		#endregion
	}
}
