using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace garveRix
{
    /// <summary>
    /// A settings page like Form_Settings (header and settings menu) that lists the files of one
    /// folder of User and makes the chosen one the setting in use: the colour profile and the
    /// language pages.
    /// </summary>
    public abstract partial class Form_Settings_Choice : System.Windows.Forms.Form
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
        Settings_menu_Settings_label Settings_menu_Settings_label;
        Settings_menu_Colorprofile_label Settings_menu_Colorprofile_label;
        Settings_menu_Languages_label Settings_menu_Languages_label;
        Settings_menu_Settings_table Settings_menu_Settings_table;
        Colorprofile_table Colorprofile_table;
        Languages_table Languages_table;
        Settings_menu_table Settings_menu_table;
        #endregion
        /// <summary>
        /// True while fill_list rebuilds the list, so that selecting the current entry there is
        /// not taken for the user's choice.
        /// </summary>
        bool filling = false;

        /// <summary>
        /// The settings_list key the page sets, and the language key of its title.
        /// </summary>
        readonly string key, title_key;
        /// <summary>
        /// The folder under User and the start and end of its file names around the choice.
        /// </summary>
        readonly string folder, prefix, suffix;

        protected Form_Settings_Choice(string key, string title_key, string folder, string prefix, string suffix)
        {
            this.key = key;
            this.title_key = title_key;
            this.folder = folder;
            this.prefix = prefix;
            this.suffix = suffix;
            InitializeComponent();
            set_view();

            Font Table_font = new Font("Ebrima", 12, FontStyle.Bold);

            Settings_menu_Settings_label.Font = Table_font;
            Settings_menu_Colorprofile_label.Font = Table_font;
            Settings_menu_Languages_label.Font = Table_font;

            set_language();
            fill_list();
        }

        /// <summary>
        /// Reads the files of the new choice.
        /// </summary>
        protected abstract void reload();

        private void set_language()
        {
            Soldering_label.Text = settings.lang["Form1_Soldering_label"];
            Importing_label.Text = settings.lang["Form1_Importing_label"];
            Analysing_label.Text = settings.lang["Form1_Analysing_label"];
            Settings_label.Text = settings.lang["Form1_Settings_label"];

            Settings_menu_Settings_label.Text = settings.lang["Settings_Settings"];
            Settings_menu_Colorprofile_label.Text = settings.lang["Settings_Colorprofile"];
            Settings_menu_Languages_label.Text = settings.lang["Settings_Languages"];

            label_title.Text = settings.lang[title_key];
        }

        /// <summary>
        /// Lists the names (prefix&lt;name&gt;suffix gives &lt;name&gt;) and selects the one in use.
        /// </summary>
        private void fill_list()
        {
            filling = true;
            listBox1.Items.Clear();
            List<string> names = new List<string>();
            string dir = settings.app_path + "User\\" + folder + "\\";
            if (Directory.Exists(dir))
            {
                foreach (string file in Directory.GetFiles(dir, prefix + "*" + suffix))
                {
                    // Only the file name is kept, whichever separator the path was built with.
                    string name = file.Substring(Math.Max(file.LastIndexOf('\\'), file.LastIndexOf('/')) + 1);
                    names.Add(name.Substring(prefix.Length, name.Length - prefix.Length - suffix.Length));
                }
            }
            names.Sort();
            foreach (string name in names)
            {
                listBox1.Items.Add(name);
            }
            listBox1.SelectedIndex = listBox1.Items.IndexOf(settings.settings_list[key]);
            filling = false;
        }

        /// <summary>
        /// Makes the chosen entry the one in use, reads it and saves the settings. This page
        /// shows it at once; other windows when they are shown again (VisibleChanged).
        /// </summary>
        private void listBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (filling || listBox1.SelectedIndex < 0)
            {
                return;
            }
            string new_value = (string)listBox1.SelectedItem;
            if (new_value == settings.settings_list[key])
            {
                return;
            }
            settings.settings_list[key] = new_value;
            reload();
            settings.save_settings();
            set_language();
        }

        /// <summary>
        /// A reused window may have been hidden while the language or the files changed.
        /// </summary>
        private void Form_Settings_Choice_VisibleChanged(object sender, EventArgs e)
        {
            if (this.Visible)
            {
                // Under Mono, ShowDialog disables every open form, hidden ones too, and enables
                // them again only when the dialog closes; a page hidden by the header links
                // and shown again would stay disabled.
                this.Enabled = true;
                set_language();
                fill_list();
            }
        }

        private void Form_Settings_Choice_Resize(object sender, EventArgs e)
        {
            this.Invalidate();
            this.Update();
        }

        /// <summary>
        /// Builds the header and the settings menu in code, as Form_Settings.set_view does.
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

            Settings_menu_Settings_label = new Settings_menu_Settings_label(this);
            Settings_menu_Colorprofile_label = new Settings_menu_Colorprofile_label(this);
            Settings_menu_Languages_label = new Settings_menu_Languages_label(this);

            Settings_menu_Settings_table = new Settings_menu_Settings_table(this, Settings_menu_Settings_label);
            Colorprofile_table = new Colorprofile_table(this, Settings_menu_Colorprofile_label);
            Languages_table = new Languages_table(this, Settings_menu_Languages_label);

            Settings_menu_table = new Settings_menu_table(this, Settings_menu_Settings_table, Colorprofile_table, Languages_table);

            tableLayoutPanel1.Controls.Add(Full_header_table);

            tableLayoutPanel7.Controls.Add(Settings_menu_table, 0, 0);
            Move_and_Resize move_and_resize = new Move_and_Resize(this);
        }
    }
}
