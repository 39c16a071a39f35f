/*
 * Represents a named unit with a volume-relevance flag, change tracking through its setters, and
 * identity based on ID. Equality and the hash code depend only on ID, ordering depends on the
 * description, and ToString returns the description.
 */
using System;

namespace KF.Model
{
    [Serializable]
    public class Unit : IComparable<Unit>
    {
        private int id = 0;
        private string description = string.Empty;
        private bool volumeRelevant = false;

        private DateTime created = new DateTime(DateTime.Now.Ticks);
        private DateTime modified = new DateTime(DateTime.Now.Ticks);
        private bool isDeleted = false;
        private bool hasChanged = false;

        public Unit()
        {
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
            get { return description; }
            set
            {
                description = value;
                HasChanged = true;
            }
        }

        public bool IsVolumeRelevant
        {
            get { return volumeRelevant; }
            set
            {
                volumeRelevant = value;
                HasChanged = true;
            }
        }

        /// <summary>
        /// Copies the description, the volume flag and the deleted state, but not the ID or the
        /// timestamps. The copy is therefore unsaved (ID 0), and the initializer setters have
        /// already marked it changed.
        /// </summary>
        public Unit GetCopy()
        {
            return new Unit()
            {
                Description = this.Description,
                IsVolumeRelevant = this.IsVolumeRelevant,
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
        /// An ID of 0 means the unit is not yet stored.
        /// </summary>
        public bool IsPersistent
        {
            get { return (this.ID == 0 ? false : true); }
        }

        public override string ToString()
        {
            return this.Description;
        }

        /// <summary>
        /// Only the type and ID are compared, so two different unsaved units, each with ID 0,
        /// compare equal and also share a hash code.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj == null) return false;

            if (!this.GetType().Equals(obj.GetType())) return false;
            else {
                Unit other = (Unit)obj;
                if (!this.ID.Equals(other.ID)) return false;
                return true;
            }
        }

        public override int GetHashCode()
        {
            return this.ID.GetHashCode();
        }

        /// <summary>
        /// A culture-sensitive comparison of descriptions; a null argument throws when its
        /// Description is read.
        /// </summary>
        public int CompareTo(Unit other)
        {
            return this.Description.CompareTo(other.Description);
        }
    }
}
