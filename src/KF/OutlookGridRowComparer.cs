using System.ComponentModel;
using System.Collections;

using OutlookStyleControls;

namespace KF {
    public class OutlookGridRowComparer : IComparer {
        
        /// <summary>
        /// The direction by which the comparer sorts the rows.
        /// </summary>
        private ListSortDirection direction;
        
        /// <summary>
        /// Culumn index of the active group.
        /// </summary>
        private int primaryColumnIndex;

        /// <summary>
        /// Culumn index of the following level.
        /// </summary>
        private int secondaryColumnIndex;
        
        /// <summary>
        /// Constructs a comparer instance.
        /// </summary>
        /// <param name="primaryColumnIndex">The column index of the active group by which you want to sort the rows.</param>
        /// <param name="secondaryColumnIndex">The column index of the following level, used when the first values are equal.</param>
        /// <param name="direction">The direction by which you want to sort.</param>
        public OutlookGridRowComparer(int primaryColumnIndex, int secondaryColumnIndex, ListSortDirection direction) {
            this.primaryColumnIndex = primaryColumnIndex;
            this.secondaryColumnIndex = secondaryColumnIndex;
            this.direction = direction;
        }
        
        public int Compare(object x, object y) {
            OutlookGridRow r1 = (OutlookGridRow)x;
            OutlookGridRow r2 = (OutlookGridRow)y;

            // Cell values are compared as strings, so "10" sorts before "9". A null cell value
            // throws. Descending order is made by flipping the sign of the result.
            int result = string.Compare(r1.Cells[primaryColumnIndex].Value.ToString(), r2.Cells[primaryColumnIndex].Value.ToString()) * ((direction == ListSortDirection.Ascending) ? 1 : -1);

            // The second column only breaks ties on the first and is sorted in the same direction.
            if (result == 0)
                result = string.Compare(r1.Cells[secondaryColumnIndex].Value.ToString(), r2.Cells[secondaryColumnIndex].Value.ToString()) * ((direction == ListSortDirection.Ascending) ? 1 : -1);
            
            return result;
        }
    }
}
