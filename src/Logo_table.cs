/*
 * The 138-pixel logo square at the right end of the header, with the minimize, maximize and close
 * buttons in its single cell. A mouse press anywhere on it switches to the Form1 window kept in
 * the INFO slot of control.is_window_open. That window is reused if registered or created
 * otherwise. The current form's window state, size and location are handed over, the current form
 * is hidden and the other one is shown.
 */
using System;
using System.Windows.Forms;

namespace garveRix
{
    class Logo_table : TableLayoutPanel
    {
        Form form;

        public Logo_table(Form form, Window_control_table window_control_table)
        {
            // 
            // form
            // 
            this.form = form;

            // 
            // tableLayoutPanel3
            // 
            this.BackgroundImage = global::garveRix.Properties.Resources.GaldeRia;
            // Stretch scales the logo image to fill the whole 138×138 cell.
            this.BackgroundImageLayout = ImageLayout.Stretch;
            this.ColumnCount = 1;
            this.ColumnStyles.Add(new ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.Controls.Add(window_control_table, 0, 0);
            this.Dock = DockStyle.Fill;
            this.Location = new System.Drawing.Point(1134, 0);
            this.Margin = new Padding(0);
            this.Name = "tableLayoutPanel3";
            this.RowCount = 1;
            this.RowStyles.Add(new RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.Size = new System.Drawing.Size(138, 138);
            this.TabIndex = 0;
            // Unlike the menu labels, this handler checks no mouse button, so any button press
            // switches windows.
            this.MouseDown += new MouseEventHandler(click_Logo);
        }

        public void click_Logo(object sender, EventArgs e)
        {
            // The registered info window is reused and placed at the current form's bounds before
            // it is shown.
            if (control.is_window_open[(int)S.WINDOW.INFO] != null)
            {
                control.is_window_open[(int)S.WINDOW.INFO].Visible = true;
                control.is_window_open[(int)S.WINDOW.INFO].WindowState = form.WindowState;
                control.is_window_open[(int)S.WINDOW.INFO].Size = form.Size;
                control.is_window_open[(int)S.WINDOW.INFO].Location = form.Location;
                form.Hide();
                control.is_window_open[(int)S.WINDOW.INFO].Show();
            }
            else
            {
                // No info window is registered, so a new one is built. Manual start position makes
                // the copied Location take effect.
                Form1 form_Info = new Form1();
                form_Info.StartPosition = FormStartPosition.Manual;
                form_Info.Location = form.Location;
                form_Info.WindowState = form.WindowState;
                form_Info.Size = form.Size;
                form.Hide();
                // ShowDialog keeps this handler waiting until the info window closes, with the
                // calling form hidden meanwhile.
                form_Info.ShowDialog();
            }

        }
    }
}
