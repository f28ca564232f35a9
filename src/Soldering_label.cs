/*
 * The Soldering entry of the header menu. It is white on Form_Soldering and pribeVik green
 * elsewhere, and hover toggles the colour only on other forms. A left press on any other form
 * switches to the soldering window in the SOLDERING slot of control.is_window_open. That window is
 * reused if registered, otherwise a new one is made. The current form's window state, size and
 * location are copied to it, the current form is hidden and the soldering window is shown.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace garveRix
{
    /// <summary>
    /// Label in Header Table "Soldering" so that you can switch directly to the Form_Soldering
    /// </summary>
    class Soldering_label : Label
    {
        /// <summary>
        /// The owning form. It fixes the label's colour and is the window hidden and whose bounds
        /// are copied on a switch.
        /// </summary>
        Form form;

        public Soldering_label(Form form)
        {
            this.form = form;
            this.AutoSize = true;
            // This red is never seen, because the type check at the end of the constructor always
            // replaces it with white or green.
            this.ForeColor = Color.Red;
            this.Location = new System.Drawing.Point(3, 0);
            this.Name = "Soldering_label";
            this.Size = new System.Drawing.Size(103, 25);
            this.TabIndex = 0;
            this.Text = "Soldering";
            this.Font = S.font_small;
            this.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.MouseDown += new MouseEventHandler(click_Solderings_label);
            this.MouseEnter += new EventHandler(draw_Soldering_label_ON);
            this.MouseLeave += new EventHandler(draw_Soldering_label_OFF);
            // On the soldering window the label stays white and all its handlers do nothing.
            if (form is Form_Soldering)
            {
                this.ForeColor = Color.White;
            }
            else
            {
                this.ForeColor = S.pribeVik;
            }
        }

        public void draw_Soldering_label_ON(object sender, EventArgs e)
        {
            if (!(form is Form_Soldering))
            {
                this.ForeColor = Color.White;
            }
        }

        public void draw_Soldering_label_OFF(object sender, EventArgs e)
        {
            if (!(form is Form_Soldering))
            {
                this.ForeColor = S.pribeVik;
            }
        }

        public void click_Solderings_label(object sender, MouseEventArgs e)//clicking on the label will activate certain actions
        {
            if (!(form is Form_Soldering))
            {
                // The soldering window already registered is reused, with the current form's state
                // and bounds copied before it is shown.
                if (e.Button == MouseButtons.Left && control.is_window_open[(int)S.WINDOW.SOLDERING] != null) //opens already opened form based on control bool[]
                {
                    control.is_window_open[(int)S.WINDOW.SOLDERING].Visible = true;
                    control.is_window_open[(int)S.WINDOW.SOLDERING].WindowState = form.WindowState;
                    control.is_window_open[(int)S.WINDOW.SOLDERING].Size = form.Size;
                    control.is_window_open[(int)S.WINDOW.SOLDERING].Location = form.Location;
                    form.Hide();
                    control.is_window_open[(int)S.WINDOW.SOLDERING].Show();
                }
                else if (e.Button == MouseButtons.Left) //opens new form
                {
                    // The Form_Soldering constructor registers the new window in the SOLDERING
                    // slot and starts its USB connection timers. Later clicks from other forms
                    // therefore reuse it.
                    Form_Soldering form_Soldering = new Form_Soldering();
                    form_Soldering.StartPosition = FormStartPosition.Manual;
                    form_Soldering.Location = form.Location;
                    form_Soldering.WindowState = form.WindowState;
                    form_Soldering.Size = form.Size;
                    form.Hide();
                    // ShowDialog keeps this handler waiting until the soldering window closes,
                    // with the calling form hidden.
                    form_Soldering.ShowDialog();
                }
            }
        }
    } // label "Soldering" in Header_Table
}
