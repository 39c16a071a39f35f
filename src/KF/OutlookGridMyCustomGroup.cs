/*
 * A group header for the Outlook-style grid that shows the column, the group value and a record
 * count, and copies its own fields when cloned.
 */
using OutlookStyleControls;

namespace KF {
    public class OutlookGridMyCustomGroup : OutlookgGridDefaultGroup {
        public override string Text {
            get {
                // Example: header "Course", value "Soup" and three items give "Course: Soup (3
                // Datensätze)"; with one item the text ends "(1 Datensatz)".
                return string.Format("{0}: {1} ({2})", column.HeaderText, (this.Value.ToString()), (itemCount == 1 ? "1 Datensatz" : (itemCount.ToString() + " Datensätze")));
            }
            set {
                text = value;
            }
        }

        public override object Clone() {
            OutlookGridMyCustomGroup grp = new OutlookGridMyCustomGroup();
            grp.column = this.column;
            grp.val = this.val;
            grp.collapsed = this.collapsed;
            grp.text = this.text;
            grp.height = this.height;
            return grp;
        }
    }
}
