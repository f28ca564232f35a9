using System;
using System.Windows.Forms;

namespace garveRix
{
    /// <summary>
    /// Editing page for the selected program (control.actual_program_num, one-based). It registers
    /// itself in slot 1 (S.WINDOW.IMPORT) of control.is_window_open, so the header link reuses it.
    /// </summary>
    public partial class Form_Importing : System.Windows.Forms.Form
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
        Preheat1_name_label Preheat1_name_label;
        Preheat2_name_label Preheat2_name_label;
        Preheat3_name_label Preheat3_name_label;
        Reflow_name_label Reflow_name_label;
        DoorOpen_temp_name_label DoorOpen_temp_name_label;
        Hood_name_label Hood_name_label;
        Bottom_heat_name_label Bottom_heat_name_label;
        Temp_corr_name_label Temp_corr_name_label;
        TrampUp_name_label TrampUp_name_label;
        #endregion

        public Form_Importing()
        {
            InitializeComponent();
            // set_view adds to tableLayoutPanel1 and tableLayoutPanel2, which InitializeComponent
            // creates.
            set_view();
            control.is_window_open[(int)S.WINDOW.IMPORT] = this;
            set_language();
            write_fields();
        }

        /// <summary>
        /// The slot of the selected program: program numbers start at 1, slots at 0.
        /// </summary>
        private int slot
        {
            get { return control.actual_program_num - 1; }
        }

        private void set_language()
        {
            Soldering_label.Text = settings.lang["Form1_Soldering_label"];
            Importing_label.Text = settings.lang["Form1_Importing_label"];
            Analysing_label.Text = settings.lang["Form1_Analysing_label"];
            Settings_label.Text = settings.lang["Form1_Settings_label"];

            // The name labels read their text only when they are built, so a language change is
            // applied to them here with the same keys.
            Preheat1_name_label.Text = settings.lang["Editing_Preheat1_text"];
            Preheat2_name_label.Text = settings.lang["Editing_Preheat2_text"];
            Preheat3_name_label.Text = settings.lang["Editing_Preheat3_text"];
            Reflow_name_label.Text = settings.lang["Editing_Solder_text"];
            DoorOpen_temp_name_label.Text = settings.lang["Editing_DoorOpen_temp_text"];
            Hood_name_label.Text = settings.lang["Editing_Hood_checkbox"];
            Bottom_heat_name_label.Text = settings.lang["FormSoldering_Bottom_heat_label"];
            Temp_corr_name_label.Text = settings.lang["FormSoldering_Temp_corr_label"];
            TrampUp_name_label.Text = settings.lang["Editing_HeatUp_condition_text"];

            label_name.Text = settings.lang["Editing_Name_text"];
            groupBox_advanced.Text = settings.lang["Editing_Advanced_groupbox"];
            radioButton_set_bottom.Text = settings.lang["Editing_Set_bottom_temp_text"];
            radioButton_follow_bottom.Text = settings.lang["Editing_Follow_bottom_temp_text"];
            checkBox_tempcorr.Text = settings.lang["Editing_Is_tempcorr"];
            label_tempcorr_at.Text = settings.lang["Editing_TempCorrAt_text"];
            button_open.Text = settings.lang["Editing_Open_button"];
            button_save.Text = settings.lang["Editing_Save_button"];
            button_saveas.Text = settings.lang["Editing_SaveAs_button"];
        }

        /// <summary>
        /// Shows the selected program's fields. A slot that holds no program leaves them as they
        /// are.
        /// </summary>
        private void write_fields()
        {
            MY_Process p = control.processes_get(slot);
            if (p == null) return;
            textBox_name.Text = p.program_name;
            checkBox_preheat1.Checked = p.is_preheat1;
            numericUpDown_preheat1_temp.Value = p.preheat1_temp;
            numericUpDown_preheat1_time.Value = p.preheat1_time;
            checkBox_preheat2.Checked = p.is_preheat2;
            numericUpDown_preheat2_temp.Value = p.preheat2_temp;
            numericUpDown_preheat2_time.Value = p.preheat2_time;
            checkBox_preheat3.Checked = p.is_preheat3;
            numericUpDown_preheat3_temp.Value = p.preheat3_temp;
            numericUpDown_preheat3_time.Value = p.preheat3_time;
            numericUpDown_reflow_temp.Value = p.solder_temp;
            numericUpDown_reflow_time.Value = p.solder_time;
            numericUpDown_dooropen.Value = p.dooropen_temp;
            checkBox_hood.Checked = p.is_hood;
            radioButton_set_bottom.Checked = !p.set_follow;
            radioButton_follow_bottom.Checked = p.set_follow;
            numericUpDown_set_bottom.Value = p.set_bot_temp;
            numericUpDown_follow_bottom.Value = p.follow_temp;
            checkBox_tempcorr.Checked = p.is_temp_corr;
            numericUpDown_tempcorr_value.Value = p.temp_corr_value;
            numericUpDown_tempcorr_at.Value = p.temp_corr_at;
            checkBox_heatup.Checked = p.is_heatup_condition;
        }

        /// <summary>
        /// Reads the fields into a copy of the selected program (the fields this page does not
        /// show are kept) and runs the range check. On a range error its message is shown and null
        /// is returned.
        /// </summary>
        private MY_Process read_fields()
        {
            MY_Process p = control.processes_get(slot) != null ? control.processes_get(slot).clone() : new MY_Process();
            // The range check depends on the slot (slot 9 allows a long reflow time).
            p.self_num = slot;
            p.program_name = textBox_name.Text;
            p.is_preheat1 = checkBox_preheat1.Checked;
            p.preheat1_temp = (int)numericUpDown_preheat1_temp.Value;
            p.preheat1_time = (int)numericUpDown_preheat1_time.Value;
            p.is_preheat2 = checkBox_preheat2.Checked;
            p.preheat2_temp = (int)numericUpDown_preheat2_temp.Value;
            p.preheat2_time = (int)numericUpDown_preheat2_time.Value;
            p.is_preheat3 = checkBox_preheat3.Checked;
            p.preheat3_temp = (int)numericUpDown_preheat3_temp.Value;
            p.preheat3_time = (int)numericUpDown_preheat3_time.Value;
            p.solder_temp = (int)numericUpDown_reflow_temp.Value;
            p.solder_time = (int)numericUpDown_reflow_time.Value;
            p.dooropen_temp = (int)numericUpDown_dooropen.Value;
            p.is_hood = checkBox_hood.Checked;
            p.set_follow = radioButton_follow_bottom.Checked;
            p.set_bot_temp = (int)numericUpDown_set_bottom.Value;
            p.follow_temp = (int)numericUpDown_follow_bottom.Value;
            p.is_temp_corr = checkBox_tempcorr.Checked;
            p.temp_corr_value = (int)numericUpDown_tempcorr_value.Value;
            p.temp_corr_at = (int)numericUpDown_tempcorr_at.Value;
            p.is_heatup_condition = checkBox_heatup.Checked;

            string error_message = "";
            bool range_error, logical_error;
            if (!p.range_error_check(ref error_message, out range_error, out logical_error))
            {
                MessageBox.Show(error_message);
                return null;
            }
            return p;
        }

        /// <summary>
        /// Loads a .prc file into the selected slot; process_open shows its own message when the
        /// file is not valid.
        /// </summary>
        private void button_open_Click(object sender, EventArgs e)
        {
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                control.process_open(openFileDialog1.FileName, slot);
                write_fields();
            }
        }

        /// <summary>
        /// Stores the program in its slot and in its own programN.prc, the file that
        /// control.process_open(i) reads at the start. The soldering page shows it again through
        /// write_form when it becomes visible.
        /// </summary>
        private void button_save_Click(object sender, EventArgs e)
        {
            MY_Process p = read_fields();
            if (p == null) return;
            control.processes_set(slot, p);
            // save_ctrlpts(int) writes <app_path>User\process_programs\program<slot + 1>.prc.
            p.save_ctrlpts(slot);
        }

        private void button_saveas_Click(object sender, EventArgs e)
        {
            MY_Process p = read_fields();
            if (p == null) return;
            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                p.save_ctrlpts(saveFileDialog1.FileName);
            }
        }

        /// <summary>
        /// The page is hidden and reused, so the language and the selected program may have
        /// changed meanwhile.
        /// </summary>
        private void Form_Importing_VisibleChanged(object sender, EventArgs e)
        {
            if (this.Visible)
            {
                // Under Mono, ShowDialog disables every open form, hidden ones too, and enables
                // them again only when the dialog closes; a page hidden by the header links
                // and shown again would stay disabled.
                this.Enabled = true;
                set_language();
                write_fields();
            }
        }

        private void Form_Importing_Resize(object sender, EventArgs e)
        {
            this.Invalidate();
            this.Update();
        }

        /// <summary>
        /// Builds the shared header in the same order as Form_Settings.set_view, then puts the
        /// name labels (the ones Form_Compare's profiles use) into the first column of the fields.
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

            Preheat1_name_label = new Preheat1_name_label(this);
            Preheat2_name_label = new Preheat2_name_label(this);
            Preheat3_name_label = new Preheat3_name_label(this);
            Reflow_name_label = new Reflow_name_label(this);
            DoorOpen_temp_name_label = new DoorOpen_temp_name_label(this);
            Hood_name_label = new Hood_name_label(this);
            Bottom_heat_name_label = new Bottom_heat_name_label(this);
            Temp_corr_name_label = new Temp_corr_name_label(this);
            TrampUp_name_label = new TrampUp_name_label(this);

            tableLayoutPanel1.Controls.Add(Full_header_table, 0, 0);
            tableLayoutPanel2.Controls.Add(Preheat1_name_label, 0, 2);
            tableLayoutPanel2.Controls.Add(Preheat2_name_label, 0, 3);
            tableLayoutPanel2.Controls.Add(Preheat3_name_label, 0, 4);
            tableLayoutPanel2.Controls.Add(Reflow_name_label, 0, 5);
            tableLayoutPanel2.Controls.Add(DoorOpen_temp_name_label, 0, 6);
            tableLayoutPanel2.Controls.Add(Hood_name_label, 0, 7);
            tableLayoutPanel3.Controls.Add(Bottom_heat_name_label, 0, 0);
            tableLayoutPanel3.Controls.Add(Temp_corr_name_label, 0, 1);
            tableLayoutPanel3.Controls.Add(TrampUp_name_label, 0, 2);
            Move_and_Resize move_and_resize = new Move_and_Resize(this);
        }
    }
}
