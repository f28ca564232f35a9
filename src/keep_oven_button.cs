/*
 * Gives each profile an orange "Keep Oven" button that makes the oven's copy of that profile the
 * pilot copy. A click replaces the pilot profile with a clone of the oven profile and marks the
 * profile's value table green. It then passes the new pilot profile to control.processes_set,
 * saves its control points, and copies each oven-side label's text onto the matching pilot-side
 * label.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace garveRix
{
    class keep_oven_button : Button
    {
        private Form form;
        int profile_number;
        public keep_oven_button(Form form, int profile_number)
        {
            this.form = form;
            // profile_number indexes control.pilot_profiles, control.oven_profiles and
            // control.profiles alike, so it must be a valid index in all three.
            this.profile_number = profile_number;
            this.BackColor = System.Drawing.Color.FromArgb(255, 128, 0);
            this.Dock = DockStyle.Fill;
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.ForeColor = System.Drawing.Color.Yellow;
            this.Location = new System.Drawing.Point(3, 3);
            this.Name = "button1";
            this.Size = new System.Drawing.Size(69, 38);
            this.TabIndex = 0;
            this.Text = "Keep\r\nOven";
            this.UseVisualStyleBackColor = false;
            this.Click += new System.EventHandler(this.click_button);
        }
        private void click_button(object sender, EventArgs e)
        {
            keep_oven(profile_number);
        }
        private void keep_oven(int profile_num)
        {
            // The message box is modal, so it must be dismissed before any of the copying below
            // runs.
            MessageBox.Show("Sync ready!");
            // The pilot slot is replaced first, because processes_set and save_ctrlpts both act on
            // the new pilot object.
            control.pilot_profiles[profile_num] = control.oven_profiles[profile_num].clone();
            control.profiles[profile_num].value_table.BackColor = Color.Green;
            control.processes_set(profile_num, control.pilot_profiles[profile_num]);
            control.pilot_profiles[profile_num].save_ctrlpts(profile_num);

            // Only displayed text is copied: temperature and time for each stage, then the five
            // option labels. The pilot labels are not re-read from the new profile object.
            control.profiles[profile_num].preheat1_pilot_temp_label.Text = control.profiles[profile_num].preheat1_oven_temp_label.Text;
            control.profiles[profile_num].preheat2_pilot_temp_label.Text = control.profiles[profile_num].preheat2_oven_temp_label.Text;
            control.profiles[profile_num].preheat3_pilot_temp_label.Text = control.profiles[profile_num].preheat3_oven_temp_label.Text;
            control.profiles[profile_num].reflow_pilot_temp_label.Text = control.profiles[profile_num].reflow_oven_temp_label.Text;

            control.profiles[profile_num].preheat1_pilot_time_label.Text = control.profiles[profile_num].preheat1_oven_time_label.Text;
            control.profiles[profile_num].preheat2_pilot_time_label.Text = control.profiles[profile_num].preheat2_oven_time_label.Text;
            control.profiles[profile_num].preheat3_pilot_time_label.Text = control.profiles[profile_num].preheat3_oven_time_label.Text;
            control.profiles[profile_num].reflow_pilot_time_label.Text = control.profiles[profile_num].reflow_oven_time_label.Text;

            control.profiles[profile_num].hood_pilot_label.Text = control.profiles[profile_num].hood_oven_label.Text;
            control.profiles[profile_num].dooropen_pilot_label.Text = control.profiles[profile_num].dooropen_oven_label.Text;
            control.profiles[profile_num].bottomheat_pilot_label.Text = control.profiles[profile_num].bottomheat_oven_label.Text;
            control.profiles[profile_num].tempcorr_pilot_label.Text = control.profiles[profile_num].tempcorr_oven_label.Text;
            control.profiles[profile_num].trampup_pilot_label.Text = control.profiles[profile_num].trampup_oven_label.Text;
        }
    }
}
