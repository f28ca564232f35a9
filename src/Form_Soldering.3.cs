using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace garveRix
{
    /// <summary>
    ///  Form for soldering measurements ==============================================================================
    /// </summary>
    public partial class Form_Soldering : Form
    {
        /// <summary>
        /// Shared by every instance of the form, so measured points stay after the form is closed
        /// and reopened.
        /// </summary>
        public static List<Point> temp_TOP = new List<Point>();
        public static List<Point> temp_BOT = new List<Point>();
        public static List<Point> temp_PCB = new List<Point>();
        /// <summary>
        /// Signature for setting a control property by name from another thread.
        /// </summary>
        private delegate void SetControlPropertyThreadSafeDelegate(Control control, string propertyName, object propertyValue);
    }
}
