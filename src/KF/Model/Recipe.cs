/*
 * Models a recipe as a list of RecipeItems with servings, production time, course and comment, and
 * derives its purchase price and volume from the items not marked deleted. Buffet sums these
 * figures over its recipes. Deleting a recipe passes the deleted flag down to its items, and
 * HasChanged also reports true while any item reports a change. Equality and hashing use ID, while
 * sorting uses Description.
 */
using System;
using System.Collections.Generic;

namespace KF.Model {
	[Serializable]
	public class Recipe : IComparable<Recipe> {

		#region [ Constructors ]
		/// <summary>
		/// Setting Description through its property raises HasChanged, so a new recipe starts out
		/// as changed.
		/// </summary>
		public Recipe(string description) {
			this.Description = description;
		}
		#endregion
		#region [ Fields ]
		private int id = 0;
		private string description = string.Empty;
		private double servings = 1.0;
		private double productionTime = 0.0;
		private Course course = null;
		private string comment = string.Empty;
		private DateTime created = new DateTime(DateTime.Now.Ticks);
		private DateTime modified = new DateTime(DateTime.Now.Ticks);
		private bool isDeleted = false;
		private bool hasChanged = false;
		private List<RecipeItem> recipeItems = null;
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
		#region [ RecipeItems ]
		public List<RecipeItem> RecipeItems {
			get {
				// Created on first read, so loops over RecipeItems never meet null.
				if (recipeItems == null) recipeItems = new List<RecipeItem>();
				return recipeItems;
			}
			set {
				recipeItems = value;
				HasChanged = true;
			}
		}
		#endregion
		#region [ Add ]
		public void Add(RecipeItem recipeItem) {
			if (recipeItem != null) {
				// Matching uses RecipeItem's own equality; the new item is appended at the end.
				if (RecipeItems.Contains(recipeItem)) {
					// Same Recipe (but with different Servings) already existes. So remove the old one ...
					RecipeItems.Remove(recipeItem);
				}
				// Add new RecipeItem
				RecipeItems.Add(recipeItem);
				HasChanged = true;
			}
		}
		#endregion
		#region [ Delete ]
		public void Delete(RecipeItem recipeItem) {
			if (recipeItem != null && RecipeItems.Contains(recipeItem)) {
				// The item stays in the list with its deleted flag set, and the aggregates skip
				// it.
				RecipeItems[RecipeItems.IndexOf(recipeItem)].IsDeleted = true;
				HasChanged = true;
			}
		}
		#endregion
		#region [ Servings ]
		public double Servings {
			get { return servings; }
			set {
				// Stored with two decimals, e.g. 2.71828 becomes 2.72.
				servings = Math.Round(value, 2);
				HasChanged = true;
			}
		}
		#endregion
		#region [ ProductionTime ]
		public double ProductionTime {
			get { return productionTime; }
			set {
				productionTime = value;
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
		#region [ PurchasePrice ]
		public double PurchasePrice {
			get {
				double price = 0.0;
				foreach (RecipeItem recipeItem in RecipeItems) {
					if (recipeItem.IsDeleted.Equals(false)) {
						try {
							// Example: items of 2 × 3 and 0.5 × 4 add up to 8; an exception from
							// one item adds nothing instead of ending the sum.
							price += recipeItem.PurchasePrice * recipeItem.TotalQuantity;
						} catch {
							price += 0.0;
						}
					}
				}
				return price;
			}
		}
		#endregion
		#region [ Volume ]
		public double Volume {
			get {
				double volume = 0.0;
				foreach (RecipeItem recipeItem in RecipeItems) {
					// Only items reporting IsVolumeRelevant count.
					if (recipeItem.IsDeleted.Equals(false) && recipeItem.IsVolumeRelevant) {
						volume += recipeItem.Volume;
					}
				}
				return volume;
			}
		}
		#endregion
		#region [ GetCopy() ]
		public Recipe GetCopy() {
			Recipe recipeCopy = new Recipe(this.Description);
			recipeCopy.Servings = this.Servings;
			recipeCopy.ProductionTime = this.ProductionTime;
			recipeCopy.Comment = this.Comment;
			recipeCopy.Course = this.Course;
			recipeCopy.IsDeleted = this.IsDeleted;
			foreach (RecipeItem recipeItem in RecipeItems) {
				// Each item copy receives the new recipe; deleted items are copied too, and the
				// copy has ID 0 and shares the same Course.
				recipeCopy.RecipeItems.Add(recipeItem.GetCopy(recipeCopy));
			}
			return recipeCopy;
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
				// Deleting flags every live item first; setting false later does not restore them.
				if (value) {
					foreach (RecipeItem recipeItem in RecipeItems) {
						if (!recipeItem.IsDeleted) recipeItem.IsDeleted = true;
					}
				}
				isDeleted = value;
				HasChanged = true;
			}
		}
		#endregion
		#region [ Sub-object Changed State ]
		public bool HasChanged {
			get {
				// Deleted items count as well; the setter writes only the own flag.
				foreach (RecipeItem recipeItem in RecipeItems) {
					if (recipeItem.HasChanged) return true;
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
			else return Equals((Recipe)obj);
		}

		private bool Equals(Recipe other) {
			// Only ID is compared, so the items play no part.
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
		public int CompareTo(Recipe recipe) {
			// Culture-sensitive comparison of the descriptions.
			return Description.CompareTo(recipe.Description);
		}
		#endregion
	}
}
