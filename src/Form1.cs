using System;
using System.Windows.Forms;

namespace garveRix
{
    /// <summary>
    /// Info page, opened by a click on the logo. It shows the program's name and version and the
    /// oven's UID, and registers itself in slot 6 (S.WINDOW.INFO) of control.is_window_open so the
    /// logo reuses it.
    /// </summary>
    public partial class Form1 : System.Windows.Forms.Form
    {
        #region View
        Full_header_table Full_header_table;
        Logo_table Logo_table;
        Head_label Head_label;
        Menu_table Menu_table;
        Soldering_label Soldering_label;
        Importing_label Importing_label;
        Analysing_label Analysing_label;
        Settings_label Settings_label;
        Window_control_table window_control_table;
        Window_close_table window_close_table;
        Window_minimize_table window_minimize_table;
        Window_maximize_table window_maximize_table;
        Head_table Head_table;
        #endregion

        public Form1()
        {
            InitializeComponent();
            // set_view adds the header to tableLayoutPanel1, which InitializeComponent creates.
            set_view();
            control.is_window_open[(int)S.WINDOW.INFO] = this;
            set_language();
        }

        /// <summary>
        /// Menu texts come from the language; the info lines are refreshed here too, so the UID
        /// shows up once the oven has answered.
        /// </summary>
        private void set_language()
        {
            Soldering_label.Text = settings.lang["Form1_Soldering_label"];
            Importing_label.Text = settings.lang["Form1_Importing_label"];
            Analysing_label.Text = settings.lang["Form1_Analysing_label"];
            Settings_label.Text = settings.lang["Form1_Settings_label"];

            label_product.Text = Application.ProductName;
            // The assembly version; Application.ProductVersion carries the build's source
            // revision as well.
            label_version.Text = "Version " + typeof(Form1).Assembly.GetName().Version.ToString();
            // The language files have no key for this state, so the same text as the soldering
            // page's connection label is used.
            if (control.serial_access)
                label_uid.Text = "UID: " + control.idPart1 + "-" + control.idPart2 + "-" + control.idPart3;
            else
                label_uid.Text = "NotConnected";
        }

        /// <summary>
        /// The page is hidden and shown again by the logo, so language and UID are applied each
        /// time it becomes visible.
        /// </summary>
        private void Form1_VisibleChanged(object sender, EventArgs e)
        {
            if (this.Visible)
            {
                // Under Mono, ShowDialog disables every open form, hidden ones too, and enables
                // them again only when the dialog closes; a page hidden by the header links
                // and shown again would stay disabled.
                this.Enabled = true;
                set_language();
            }
        }

        /// <summary>
        /// The window has no border, so it is repainted at once on resize.
        /// </summary>
        private void Form1_Resize(object sender, EventArgs e)
        {
            this.Invalidate();
            this.Update();
        }

        /// <summary>
        /// Builds the shared header in the same order as Form_Settings.set_view: window buttons,
        /// logo, head and menu.
        /// </summary>
        public void set_view()
        {
            window_close_table = new Window_close_table();
            window_minimize_table = new Window_minimize_table(this);
            window_maximize_table = new Window_maximize_table(this);
            window_control_table = new Window_control_table(window_minimize_table, window_maximize_table, window_close_table);

            Logo_table = new Logo_table(this, window_control_table);

            Head_label = new Head_label();
            Soldering_label = new Soldering_label(this);
            Importing_label = new Importing_label(this);
            Analysing_label = new Analysing_label(this);
            Settings_label = new Settings_label(this);
            Menu_table = new Menu_table(Soldering_label, Importing_label, Analysing_label, Settings_label);
            Head_table = new Head_table(this, Head_label, Menu_table);

            Full_header_table = new Full_header_table(Logo_table, Head_table);

            tableLayoutPanel1.Controls.Add(Full_header_table, 0, 0);
            Move_and_Resize move_and_resize = new Move_and_Resize(this);
        }
    }
}
