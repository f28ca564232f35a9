/*
 * Provides a header label that switches from the current form to the import window. If the owning
 * form is itself a Form_Importing, the label stays white and its hover and click handlers do
 * nothing. On other forms it turns white on hover. A left click there either reuses the import
 * window kept in control.is_window_open or creates a new one. In both cases the new window takes
 * the current form's window state, size and location, and the current form is hidden.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace garveRix
{
    class Importing_label : Label
    {
        private Form form;
        public Importing_label(Form form)
        {
            this.form = form;
            this.AutoSize = true;
            this.ForeColor = S.pribeVik;
            this.Location = new System.Drawing.Point(123, 0);
            this.Name = "Editing_label";
            this.Size = new System.Drawing.Size(78, 25);
            this.TabIndex = 1;
            this.Text = "Editing";
            this.Font = S.font_small;
            this.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;

            this.MouseDown += new MouseEventHandler(click_Importing_label);
            this.MouseEnter += new EventHandler(draw_Importing_label_ON);
            this.MouseLeave += new EventHandler(draw_Importing_label_OFF);
            // This colour choice comes after the earlier ForeColor assignment, so the form type
            // decides the starting colour.
            if(form is Form_Importing)
            {
                this.ForeColor = Color.White;
            }
            else
            {
                this.ForeColor = S.pribeVik;
            }               
        }
        public void draw_Importing_label_ON(System.Object sender, System.EventArgs e)
        {
            // The hover handlers skip the import form, so its label keeps the white colour set in
            // the constructor.
            if(form is Form_Importing == false)
            {
                this.ForeColor = Color.White;
            }
        }
        public void draw_Importing_label_OFF(System.Object sender, System.EventArgs e)
        {
            if (form is Form_Importing == false)
            {
                this.ForeColor = S.pribeVik;
            }
        }
        public void click_Importing_label(System.Object sender, MouseEventArgs e)
        {
            if(form is Form_Importing == false)
            {
                if (e.Button == MouseButtons.Left)
                {
                    control.is_temporary = false;
                    // If an import window is already stored in the shared array, it is reused and
                    // shown modelessly instead of being built again.
                    if (control.is_window_open[(int)S.WINDOW.IMPORT] != null)
                    {
                        control.is_window_open[(int)S.WINDOW.IMPORT].Visible = true;
                        control.is_window_open[(int)S.WINDOW.IMPORT].WindowState = form.WindowState;
                        control.is_window_open[(int)S.WINDOW.IMPORT].Size = form.Size;
                        control.is_window_open[(int)S.WINDOW.IMPORT].Location = form.Location;
                        // Hide is called only after the geometry has been copied, and it keeps the
                        // current form alive rather than closing it.
                        form.Hide();
                        control.is_window_open[(int)S.WINDOW.IMPORT].Show();
                    }
                    else
                    {
                        Form_Importing form_Importing = new Form_Importing();
                        // The start position must be Manual, or the Location assigned next would
                        // be ignored in favour of the default placement.
                        form_Importing.StartPosition = FormStartPosition.Manual;
                        form_Importing.Location = form.Location;
                        form_Importing.WindowState = form.WindowState;
                        form_Importing.Size = form.Size;
                        form.Hide();
                        // ShowDialog blocks this handler until the new import window closes,
                        // unlike the Show call on the reuse path.
                        form_Importing.ShowDialog();
                    }
                }
            }
        }
    }
}
