/*
 * Builds the "Color Profile" entry of the settings menu: a bold label that recolours its text
 * while the pointer is over it and, on click, replaces the hosting form with the colour-profile
 * settings window, reusing the instance stored in control.is_window_open when there is one.
 */
namespace garveRix
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Description of Settings_menu_Colorprofile_label.
    /// </summary>
    class Settings_menu_Colorprofile_label : Label
    {
        /// <summary>
        /// The click handler copies this form's location, size and window state to the next window
        /// and then hides it.
        /// </summary>
        Form form;
        public Settings_menu_Colorprofile_label(Form form)
        {
            this.form = form;
            this.AutoSize = true;
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 238);
            this.Location = new System.Drawing.Point(4, 1);
            this.Name = "Settings_menu_Colorprofile_label";
            this.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.Size = new System.Drawing.Size(107, 23);
            this.TabIndex = 0;
            this.Text = "Color Profile";
            // The click handler takes EventArgs, which MouseEventHandler accepts through delegate
            // parameter contravariance.
            this.MouseClick += new MouseEventHandler(Settings_menu_Colorprofile_label_Click);
            this.MouseEnter += new EventHandler(Settings_menu_Colorprofile_label_MouseEnter);
            this.MouseLeave += new EventHandler(Settings_menu_Colorprofile_label_MouseLeave);
        }
        public void Settings_menu_Colorprofile_label_Click(System.Object sender, System.EventArgs e)
        {
            // A stored window is reused and shown with Show, so this handler returns at once; the
            // menu form is hidden, not closed.
            if (control.is_window_open[(int)S.WINDOW.COLORPROFILE] != null)
            {
                control.is_window_open[(int)S.WINDOW.COLORPROFILE].Visible = true;
                control.is_window_open[(int)S.WINDOW.COLORPROFILE].WindowState = form.WindowState;
                control.is_window_open[(int)S.WINDOW.COLORPROFILE].Size = form.Size;
                control.is_window_open[(int)S.WINDOW.COLORPROFILE].Location = form.Location;
                form.Hide();
                control.is_window_open[(int)S.WINDOW.COLORPROFILE].Show();
            }
            else
            {
                Form_Settings_Colorprofile nextForm = new Form_Settings_Colorprofile();
                // Manual start position makes the new form use the copied Location; ShowDialog
                // then keeps this handler waiting until that window closes.
                nextForm.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
                nextForm.Location = form.Location;
                nextForm.WindowState = form.WindowState;
                nextForm.Size = form.Size;
                form.Hide();
                nextForm.ShowDialog();
            }
        }
        public void Settings_menu_Colorprofile_label_MouseEnter(System.Object sender, System.EventArgs e)
        {
            this.ForeColor = S.pribeVik;
        }
        public void Settings_menu_Colorprofile_label_MouseLeave(System.Object sender, System.EventArgs e)
        {
            this.ForeColor = System.Drawing.Color.Black;
        }
    }
}
