/*
 * Gives the MainForm partial class one static log4net logger, named after the declaring type and
 * shared by every instance of the form.
 */
using System.Data.SqlTypes;
using System.Windows.Forms;
using System.Reflection;

using log4net;

using Infralution.Licensing;

using Equin.ApplicationFramework;
using OutlookStyleControls;
using KF.Model;

namespace KF {
    public partial class MainForm : System.Windows.Forms.Form {
        private static readonly log4net.ILog log = LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
    }
}
