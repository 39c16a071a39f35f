/*
 * Models a buffet as a list of recipes plus servings, course and comment, and derives its
 * production time, purchase price and volume by summing only the recipes not marked deleted.
 * Delete never removes a recipe; it sets the recipe's IsDeleted flag, which is why every aggregate
 * filters on that flag. Each setter raises the own change flag, and HasChanged also reports true
 * while any recipe reports a change, so clearing the state means clearing the recipes' flags too.
 * Equality and hashing use ID, while sorting uses Description.
 */
using System;
using System.Collections.Generic;

namespace KF.Model {
	[Serializable]
	public class Buffet : IComparable<Buffet> {

		#region [ Constructors ]
		/// <summary>
		/// Setting Description through its property raises HasChanged, so a new buffet starts out
		/// as changed.
		/// </summary>
		public Buffet(string description) {
			this.Description = description;
		}
		#endregion
		#region [ Fields ]
		private int id = 0;
		private string description = string.Empty;
		private List<Recipe> recipes = null;
		private double servings = 1.0;
		private Course course = null;
		private string comment = string.Empty;
		/// <summary>
		/// new DateTime(ticks) yields a value with DateTimeKind.Unspecified, even though the ticks
		/// come from local time.
		/// </summary>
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
		#region [ Recipes ]
		public List<Recipe> Recipes {
			get {
				// The list is created on first read, so callers and the loops below never see
				// null; a null assigned through the setter is replaced by an empty list on the
				// next read.
				if (recipes == null) {
					recipes = new List<Recipe>();
				}
				return recipes;
			}
			set {
				recipes = value;
				HasChanged = true;
			}
		}
		#endregion
		#region [ Servings ]
		public double Servings {
			get { return servings; }
			set {
				// Stored with two decimals, e.g. 3.14159 becomes 3.14.
				servings = Math.Round(value, 2);
				HasChanged = true;
			}
		}
		#endregion
		#region [ Course ]
		public Course Course {
			get { return course; }
			set {
				course = value;
				HasChanged = true;
			}
		}
		#endregion
		#region [ Comment ]
		public string Comment {
			get { return comment; }
			set {
				comment = value;
				HasChanged = true;
			}
		}
		#endregion
		#region [ Add ]
		public void Add(Recipe recipe) {
			if (recipe != null) {
				// Contains and Remove rely on Recipe.Equals, which compares ID, so an existing
				// recipe with the same ID is replaced and the new one goes to the end of the list.
				if (Recipes.Contains(recipe)) {
					Recipes.Remove(recipe);
				}
				Recipes.Add(recipe);
				HasChanged = true;
			}
		}
		#endregion
		#region [ Delete ]
		public void Delete(Recipe recipe) {
			if (recipe != null && Recipes.Contains(recipe)) {
				// Marks the stored instance found by ID rather than the argument; the
				// Recipe.IsDeleted setter also flags all of that recipe's items.
				Recipes[Recipes.IndexOf(recipe)].IsDeleted = true;
				HasChanged = true;
			}
		}
		#endregion
		#region [ ProductionTime ]
		public double ProductionTime {
			get {
				double totalTime = 0;
				// Sums raw recipe times without scaling by servings, e.g. 30 and 45 give 75.
				foreach (Recipe recipe in Recipes) {
					if (recipe.IsDeleted.Equals(false)) {
						totalTime += recipe.ProductionTime;
					}
				}
				return totalTime;
			}
		}
		#endregion
		#region [ PurchasePrice ]
		public double PurchasePrice {
			get {
				double price = 0;
				foreach (Recipe recipe in Recipes) {
					if (recipe.IsDeleted.Equals(false)) {
						price += recipe.PurchasePrice;
					}
				}
				return price;
			}
		}
		#endregion
		#region [ Volume ]
		public double Volume {
			get {
				double volume = 0;
				foreach (Recipe recipe in Recipes) {
					if (recipe.IsDeleted.Equals(false)) {
						volume += recipe.Volume;
					}
				}
				return volume;
			}
		}
		#endregion
		#region [ GetCopy() ]
		public Buffet GetCopy() {
			Buffet buffetCopy = new Buffet(this.Description);
			buffetCopy.Servings = this.Servings;
			buffetCopy.Comment = this.Comment;
			buffetCopy.Course = this.Course;
			buffetCopy.IsDeleted = this.IsDeleted;
			// Deleted recipes are copied too; the copy keeps ID 0, shares the same Course object
			// and gets fresh Created and Modified stamps.
			foreach (Recipe recipe in Recipes) {
				buffetCopy.Recipes.Add(recipe.GetCopy());
			}
			return buffetCopy;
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
				// Deleted recipes count as well, and the setter writes only the own flag, so after
				// setting false the getter can still return true.
				foreach (Recipe recipe in Recipes) {
					if (recipe.HasChanged) {
						return true;
					}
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
			if (obj == null) {
				return false;
			} else if (!this.GetType().Equals(obj.GetType())) {
				return false;
			} else {
				return Equals((Buffet)obj);
			}
		}
		private bool Equals(Buffet other) {
			if (!this.ID.Equals(other.ID)) {
				return false;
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
		public int CompareTo(Buffet other) {
			return Description.CompareTo(other.Description);
		}
		#endregion
	}
}
