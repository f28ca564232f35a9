/*
 * A header menu label that switches the application to the search window. Its colour marks the
 * active section. It is white when the owning form is Form_Search, otherwise pribeVik green, and
 * on other forms hovering toggles it between white and green. A left press on any other form hands
 * over to the search window. It reuses the Form_Search registered in control.is_window_open, or
 * creates one if none is registered. It then copies the current form's window state, size and
 * location onto it, hides the current form and shows the search window.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace garveRix
{/// <summary>
 /// label in header-table that links to Form_Search
 /// </summary>
    class Analysing_label : Label
    {
        /// <summary>
        /// The form whose header holds this label. It decides the colour, and it is the window
        /// hidden and whose bounds are copied when switching.
        /// </summary>
        Form form;

        public Analysing_label(Form form)
        {
            this.form = form;
            this.AutoSize = true;
            // This colour is only provisional; the form check at the end of the constructor sets
            // the final one.
            this.ForeColor = S.pribeVik;
            this.Location = new System.Drawing.Point(243, 0);
            this.Name = "Analysing_label";
            this.Size = new System.Drawing.Size(106, 25);
            this.TabIndex = 2;
            this.Text = "Analysing";
            this.Font = S.font_small;
            this.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.MouseDown += new MouseEventHandler(click_Analysing_label);
            this.MouseEnter += new EventHandler(draw_Analysing_label_ON);
            this.MouseLeave += new EventHandler(draw_Analysing_label_OFF);
            // On the search window itself the label stays white and ignores hover and clicks,
            // because every handler below checks the same type first.
            if (form is Form_Search)
            {
                this.ForeColor = Color.White;
            }
            else
            {
                this.ForeColor = S.pribeVik;
            }
        }

        public void draw_Analysing_label_ON(object sender, EventArgs e)
        {
            if (!(form is Form_Search))
            {
                this.ForeColor = Color.White;
            }
        }

        public void draw_Analysing_label_OFF(object sender, EventArgs e)
        {
            if (!(form is Form_Search))
            {
                this.ForeColor = S.pribeVik;
            }
        }

        public void click_Analysing_label(object sender, MouseEventArgs e)
        {
            if (!(form is Form_Search))
            {
                // A search window is already registered, so it is reused. It gets the current
                // form's state and bounds before Show, so it appears where the hidden form was.
                if (e.Button == MouseButtons.Left && control.is_window_open[(int)S.WINDOW.SEARCH] != null)
                {
                    control.is_window_open[(int)S.WINDOW.SEARCH].Visible = true;
                    control.is_window_open[(int)S.WINDOW.SEARCH].WindowState = form.WindowState;
                    control.is_window_open[(int)S.WINDOW.SEARCH].Size = form.Size;
                    control.is_window_open[(int)S.WINDOW.SEARCH].Location = form.Location;
                    form.Hide();
                    control.is_window_open[(int)S.WINDOW.SEARCH].Show();
                }
                else if (e.Button == MouseButtons.Left)
                {
                    // No search window is registered, so a new one is built at the current form's
                    // bounds. StartPosition Manual makes WinForms honour the Location set here.
                    Form_Search form_Search = new Form_Search();
                    form_Search.StartPosition = FormStartPosition.Manual;
                    form_Search.Location = form.Location;
                    form_Search.WindowState = form.WindowState;
                    form_Search.Size = form.Size;
                    form.Hide();
                    // ShowDialog blocks this handler until the search window closes, while the
                    // calling form stays hidden.
                    form_Search.ShowDialog();
                }
            }
        }
    } // label "Analysing" in head_table
}
