/*
 * The Settings entry of the header menu. It is white when the owning form is one of the three
 * settings windows and pribeVik green otherwise, and hover toggles the colour only on other forms.
 * A left press on any other form switches to the Form_Settings window kept in the SETTINGS slot of
 * control.is_window_open. That window is reused when registered or created otherwise, gets the
 * current form's window state and bounds, and is shown after the current form is hidden.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace garveRix
{
    class Settings_label : Label
    {
        /// <summary>
        /// The owning form. It fixes the label's colour and is the window hidden and whose bounds
        /// are copied on a switch.
        /// </summary>
        Form form;

        public Settings_label(Form form)
        {
            this.form = form;
            this.AutoSize = true;
            // This colour is provisional; the type check at the end of the constructor sets the
            // final one.
            this.ForeColor = S.pribeVik;
            this.Location = new System.Drawing.Point(363, 0);
            this.Name = "Settings_label";
            this.Size = new System.Drawing.Size(90, 25);
            this.TabIndex = 3;
            this.Text = "Settings";
            this.Font = S.font_small;
            this.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.MouseDown += new MouseEventHandler(click_Settings_label);
            this.MouseEnter += new EventHandler(draw_Settings_label_ON);
            this.MouseLeave += new EventHandler(draw_Settings_label_OFF);
            // Form_Settings, Form_Settings_Colorprofile and Form_Settings_Languages all count as
            // the settings section, so the label is highlighted and inert on each of them.
            if (form is Form_Settings || form is Form_Settings_Colorprofile || form is Form_Settings_Languages)
            {
                this.ForeColor = Color.White;
            }
            else
            {
                this.ForeColor = S.pribeVik;
            }
        }

        public void draw_Settings_label_ON(object sender, EventArgs e)
        {
            // Hover highlighting is skipped inside the settings section, so the active label keeps
            // its white colour.
            if (!(form is Form_Settings) && !(form is Form_Settings_Colorprofile) && !(form is Form_Settings_Languages))
            {
                this.ForeColor = Color.White;
            }
        }

        public void draw_Settings_label_OFF(object sender, EventArgs e)
        {
            if (!(form is Form_Settings) && !(form is Form_Settings_Colorprofile) && !(form is Form_Settings_Languages))
            {
                this.ForeColor = S.pribeVik;
            }
        }

        public void click_Settings_label(object sender, MouseEventArgs e)
        {
            if (!(form is Form_Settings) && !(form is Form_Settings_Colorprofile) && !(form is Form_Settings_Languages))
            {
                // A registered settings window is reused and placed at the current form's bounds
                // before it is shown.
                if (e.Button == MouseButtons.Left&& control.is_window_open[(int)S.WINDOW.SETTINGS] != null)
                {
                    control.is_window_open[(int)S.WINDOW.SETTINGS].Visible = true;
                    control.is_window_open[(int)S.WINDOW.SETTINGS].WindowState = form.WindowState;
                    control.is_window_open[(int)S.WINDOW.SETTINGS].Size = form.Size;
                    control.is_window_open[(int)S.WINDOW.SETTINGS].Location = form.Location;
                    form.Hide();
                    control.is_window_open[(int)S.WINDOW.SETTINGS].Show();
                }
                else if (e.Button == MouseButtons.Left)
                {
                    // With no settings window registered, a new Form_Settings is built. Manual
                    // start position lets the copied Location take effect.
                    Form_Settings form_Settings = new Form_Settings();
                    form_Settings.StartPosition = FormStartPosition.Manual;
                    form_Settings.Location = form.Location;
                    form_Settings.WindowState = form.WindowState;
                    form_Settings.Size = form.Size;
                    form.Hide();
                    // ShowDialog keeps this handler waiting until the settings window closes,
                    // while the calling form stays hidden.
                    form_Settings.ShowDialog();
                }
            }
        }
    } // label "Settings" in Header_Table
}
