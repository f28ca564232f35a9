using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace garveRix
{
    public partial class Form_Search : Form
    {
        #region Variables
        /// <summary>
        /// One generator for the whole form; fill_PCB_process_list and RandomString draw from it.
        /// </summary>
        Random rnd = new Random();
        /// <summary>
        /// Every board profile the search looks through, filled once by the constructor.
        /// </summary>
        List<PCB_process> PCB_process_list = new List<PCB_process>();
        #endregion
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

        /// <summary>
        /// Search page of the main menu (slot 2 of control.is_window_open). Each choice's index is
        /// the code that fill_PCB_process_list stores in the matching PCB_process field.
        /// </summary>
        public Form_Search()
        {
            InitializeComponent();
            set_view();

            control.is_window_open[(int)S.WINDOW.SEARCH] = this;

            fill_PCB_process_list();

            // type: the predefined programs name code 0 FR4, 1 ALU and 2 RO.
            comboBox_type.Items.AddRange(new object[] { "FR4", "ALU", "RO" });
            // colour, thickness and copper count are plain codes, shown as they are stored.
            for (int i = 0; i < 8; i++)
            {
                comboBox_colour.Items.Add(i.ToString());
            }
            // layers: the stored code is one less than the number of layers (see
            // MY_Process.sync_dataprepare: pcb_layers goes out one higher).
            for (int i = 0; i < 17; i++)
            {
                comboBox_layers.Items.Add((i + 1).ToString());
            }
            for (int i = 0; i < 6; i++)
            {
                comboBox_thickness.Items.Add(i.ToString());
            }
            for (int i = 0; i < 5; i++)
            {
                comboBox_copper_count.Items.Add(i.ToString());
            }
            comboBox_type.SelectedIndex = 0;
            comboBox_colour.SelectedIndex = 0;
            comboBox_layers.SelectedIndex = 0;
            comboBox_thickness.SelectedIndex = 0;
            comboBox_copper_count.SelectedIndex = 0;

            // The size names come from the language, so set_language fills that list.
            set_language();
            comboBox_size.SelectedIndex = 0;
        }

        /// <summary>
        /// A name of the given length made of upper-case letters and digits.
        /// </summary>
        public string RandomString(int length)
        {
            const string chars = "ABCDEFGHIJKLMNOPQRSTUVWXYZ0123456789";
            StringBuilder sb = new StringBuilder(length);
            for (int i = 0; i < length; i++)
            {
                sb.Append(chars[rnd.Next(chars.Length)]);
            }
            return sb.ToString();
        }

        /// <summary>
        /// Lists every entry whose seven codes equal the chosen ones; a choice left empty (-1)
        /// matches nothing, so the list stays empty.
        /// </summary>
        private void search_button_Click(object sender, EventArgs e)
        {
            int type = comboBox_type.SelectedIndex;
            int colour = comboBox_colour.SelectedIndex;
            int size = comboBox_size.SelectedIndex;
            int layers = comboBox_layers.SelectedIndex;
            int thickness = comboBox_thickness.SelectedIndex;
            int copper_count = comboBox_copper_count.SelectedIndex;
            bool is_hood = checkBox_hood.Checked;

            listView1.BeginUpdate();
            listView1.Items.Clear();
            foreach (PCB_process p in PCB_process_list)
            {
                if (p.type == type && p.colour == colour && p.size == size && p.layers == layers
                    && p.thickness == thickness && p.copper_count == copper_count && p.is_hood == is_hood)
                {
                    ListViewItem item = new ListViewItem(p.name);
                    item.SubItems.Add(zone_text(p.is_p1, p.P1_temp, p.P1_time));
                    item.SubItems.Add(zone_text(p.is_p2, p.P2_temp, p.P2_time));
                    item.SubItems.Add(zone_text(p.is_p3, p.P3_temp, p.P3_time));
                    item.SubItems.Add(zone_text(true, p.solder_temp, p.solder_time));
                    item.SubItems.Add(zone_text(true, p.door_open_temp, p.door_open_time));
                    listView1.Items.Add(item);
                }
            }
            listView1.EndUpdate();
        }

        /// <summary>
        /// "temperature °C / time s", or "-" for a preheat zone that is switched off.
        /// </summary>
        private static string zone_text(bool is_on, int temp, int time)
        {
            if (!is_on)
            {
                return "-";
            }
            return temp + " °C / " + time + " s";
        }

        private void set_language()
        {
            Soldering_label.Text = settings.lang["Form1_Soldering_label"];
            Importing_label.Text = settings.lang["Form1_Importing_label"];
            Analysing_label.Text = settings.lang["Form1_Analysing_label"];
            Settings_label.Text = settings.lang["Form1_Settings_label"];

            label_type.Text = settings.lang["ProfileSelect_Type_text"];
            label_colour.Text = settings.lang["ProfileSelect_Colour_text"];
            label_size.Text = settings.lang["ProfileSelect_Total_size_text"];
            label_layers.Text = settings.lang["ProfileSelect_Layers_text"];
            label_thickness.Text = settings.lang["ProfileSelect_Thickness_text"];
            label_copper_count.Text = settings.lang["ProfileSelect_Copper_count_text"];
            checkBox_hood.Text = settings.lang["ProfileSelect_Hood_text"];
            search_button.Text = settings.lang["ProfileSelect_Search_PCB"];
            label_select_profile.Text = settings.lang["ProfileSelect_Select_profile_text"];

            columnHeader_name.Text = settings.lang["Editing_Name_text"];
            columnHeader_preheat1.Text = settings.lang["ProfileSelect_Preheat1_text"];
            columnHeader_preheat2.Text = settings.lang["ProfileSelect_Preheat2_text"];
            columnHeader_preheat3.Text = settings.lang["ProfileSelect_Preheat3_text"];
            columnHeader_hold.Text = settings.lang["ProfileSelect_Hold_zona_text"];
            columnHeader_dooropen.Text = settings.lang["ProfileSelect_DoorOpen_temp_text"];

            // Size codes 0-4 are the five Size_ names (the predefined programs use 2 for medium
            // and 3 for large boards). The list is rebuilt, keeping the chosen index.
            int size = comboBox_size.SelectedIndex;
            comboBox_size.Items.Clear();
            comboBox_size.Items.AddRange(new object[] { settings.lang["Size_Mini"], settings.lang["Size_Small"],
                settings.lang["Size_Medium"], settings.lang["Size_Large"], settings.lang["Size_Extra"] });
            comboBox_size.SelectedIndex = size;
        }

        /// <summary>
        /// The language may have changed while this reused window was hidden.
        /// </summary>
        private void Form_Search_VisibleChanged(object sender, EventArgs e)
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

        private void Form_Search_Resize(object sender, EventArgs e)
        {
            this.Invalidate();
            this.Update();
        }

        /// <summary>
        /// Builds the shared header in code, in the order Form_Settings.set_view uses.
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

            tableLayoutPanel1.Controls.Add(Full_header_table);

            Move_and_Resize move_and_resize = new Move_and_Resize(this);
        }
    }
}
