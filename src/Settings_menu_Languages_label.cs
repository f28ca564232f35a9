/*
 * Builds the "Languages" entry of the settings menu in the same way as the colour-profile entry:
 * hovering switches the text between S.pribeVik and black, and a click replaces the hosting form
 * with the language settings window.
 */
namespace garveRix
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Description of Settings_menu_Languages_label.
    /// </summary>
    class Settings_menu_Languages_label : Label
    {
        /// <summary>
        /// The language window takes this form's location, size and window state before this form
        /// is hidden.
        /// </summary>
        Form form;
        public Settings_menu_Languages_label(Form form)
        {
            this.form = form;
            this.AutoSize = true;
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 238);
            this.Location = new System.Drawing.Point(4, 1);
            this.Name = "Settings_menu_Languages_label";
            this.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.Size = new System.Drawing.Size(98, 23);
            this.TabIndex = 0;
            this.Text = "Languages";
            this.MouseClick += new MouseEventHandler(Settings_menu_Languages_label_Click);
            this.MouseEnter += new EventHandler(Settings_menu_Languages_label_MouseEnter);
            this.MouseLeave += new EventHandler(Settings_menu_Languages_label_MouseLeave);
        }
        public void Settings_menu_Languages_label_Click(System.Object sender, System.EventArgs e)
        {
            // The LANGUAGES slot of control.is_window_open decides the path: a stored window is
            // updated and shown modelessly, and an empty slot leads to a new window shown modally.
            if (control.is_window_open[(int)S.WINDOW.LANGUAGES] != null)
            {
                control.is_window_open[(int)S.WINDOW.LANGUAGES].Visible = true;
                control.is_window_open[(int)S.WINDOW.LANGUAGES].WindowState = form.WindowState;
                control.is_window_open[(int)S.WINDOW.LANGUAGES].Size = form.Size;
                control.is_window_open[(int)S.WINDOW.LANGUAGES].Location = form.Location;
                form.Hide();
                control.is_window_open[(int)S.WINDOW.LANGUAGES].Show();
            }
            else
            {
                Form_Settings_Languages nextForm = new Form_Settings_Languages();
                // Without Manual, the form would pick its own start position and ignore the
                // Location copied on the next line.
                nextForm.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
                nextForm.Location = form.Location;
                nextForm.WindowState = form.WindowState;
                nextForm.Size = form.Size;
                form.Hide();
                nextForm.ShowDialog();
            }
        }
        public void Settings_menu_Languages_label_MouseEnter(System.Object sender, System.EventArgs e)
        {
            this.ForeColor = S.pribeVik;
        }
        public void Settings_menu_Languages_label_MouseLeave(System.Object sender, System.EventArgs e)
        {
            // Black must match the colour Languages_table sets on leave, so the text ends the same
            // whichever control the pointer left last.
            this.ForeColor = System.Drawing.Color.Black;
        }
    }
}
