/*
 * Lays out the settings menu as a one-column TableLayoutPanel with three 30-pixel rows: a heading
 * panel, a colour-profile panel and a languages panel, each wrapping a menu label passed in by the
 * caller. The two item panels repeat their label's behaviour for the cell area around the label,
 * so a click anywhere in the cell opens the same settings window and hovering recolours the
 * wrapped label. Each of the four panel classes also builds its own Move_and_Resize over the
 * hosting form.
 */
namespace garveRix
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Description of Settings_menu_table.
    /// </summary>
    class Settings_menu_table : TableLayoutPanel
    {
        Form form;
        Move_and_Resize mr;
        /// <summary>
        /// The three child panels are created by the caller and only placed here; the cell each one
        /// is added to, not its own Location value, decides where it appears.
        /// </summary>
        public Settings_menu_table(Form form, Settings_menu_Settings_table Settings_menu_Settings_table, Colorprofile_table Colorprofile_table, Languages_table Languages_table)
        {
            this.form = form;
            mr = new Move_and_Resize(this.form);

            this.ColumnCount = 1;
            ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));

            // Controls.Add(control, column, row) pins each child to a cell: heading in row 0,
            // colour profile in row 1, languages in row 2.
            Controls.Add(Settings_menu_Settings_table, 0, 0);
            Controls.Add(Colorprofile_table, 0, 1);
            Controls.Add(Languages_table, 0, 2);

            this.Location = new Point(0, 0);
            this.Margin = new Padding(0);
            this.Name = "Settings_menu_table";
            this.RowCount = 3;
            // Row styles apply in the order added, so rows 0 to 2 are 30 pixels each, 3 × 30 = 90
            // of the panel's 97-pixel height.
            this.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            this.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            this.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            this.Size = new System.Drawing.Size(200, 97);
            this.TabIndex = 0;
        }
    }

    /// <summary>
    /// Heading cell: a single bordered cell with a fixed background colour around the white
    /// Settings label; it has no mouse handlers.
    /// </summary>
    class Settings_menu_Settings_table : TableLayoutPanel
    {
        Form form;
        Move_and_Resize mr;
        public Settings_menu_Settings_table(Form form, Settings_menu_Settings_label Settings_menu_Settings_label)
        {
            this.form = form;
            mr = new Move_and_Resize(this.form);

            this.BackColor = System.Drawing.Color.FromArgb(0, 159, 42);
            this.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.ColumnCount = 1;
            // With only one percent column and one percent row, the 50 does not halve anything:
            // percent sizes are shared among themselves, so the single cell takes the whole panel.
            ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50));

            Controls.Add(Settings_menu_Settings_label, 0, 0);

            this.Location = new System.Drawing.Point(0, 0);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "Settings_menu_Settings_table";
            this.RowCount = 1;
            RowStyles.Add(new RowStyle(SizeType.Percent, 50));
            this.Size = new System.Drawing.Size(166, 30);
            this.TabIndex = 0;
        }
    }

    /// <summary>
    /// Colour-profile item cell; it keeps the wrapped label so its hover handlers can recolour the
    /// label's text rather than the panel.
    /// </summary>
    class Colorprofile_table : TableLayoutPanel
    {
        Form form;
        Move_and_Resize mr;

        Settings_menu_Colorprofile_label Settings_menu_Colorprofile_label;

        public Colorprofile_table(Form form, Settings_menu_Colorprofile_label Settings_menu_Colorprofile_label)
        {
            this.form = form;
            mr = new Move_and_Resize(this.form);

            this.Settings_menu_Colorprofile_label = Settings_menu_Colorprofile_label;
            this.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.ColumnCount = 1;
            ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50));

            Controls.Add(Settings_menu_Colorprofile_label, 0, 0);

            // The 30-pixel vertical offset matches row 1 of Settings_menu_table, though the
            // table's cell placement decides the final position.
            this.Location = new System.Drawing.Point(0, 30);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "Colorprofile_table";
            this.RowCount = 1;
            RowStyles.Add(new RowStyle(SizeType.Percent, 50));
            this.Size = new System.Drawing.Size(166, 30);
            this.TabIndex = 1;

            // These handlers fire only for the panel's own area; clicks and hovering over the
            // label itself reach the label's handlers, which do the same work.
            this.MouseClick += new MouseEventHandler(this.Colorprofile_table_Click);
            this.MouseEnter += new EventHandler(Colorprofile_table_MouseEnter);
            this.MouseLeave += new EventHandler(Colorprofile_table_MouseLeave);
        }
        /// <summary>
        /// Same window switch as the label's click handler: reuse and Show the stored COLORPROFILE
        /// window, or create one, copy the menu form's location, state and size, hide the menu and
        /// ShowDialog it. A change to one copy needs the same change in the other.
        /// </summary>
        public void Colorprofile_table_Click(System.Object sender, System.EventArgs e)
        {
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
                nextForm.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
                nextForm.Location = form.Location;
                nextForm.WindowState = form.WindowState;
                nextForm.Size = form.Size;
                form.Hide();
                nextForm.ShowDialog();
            }
        }
        public void Colorprofile_table_MouseEnter(System.Object sender, System.EventArgs e)
        {
            // The hover colour comes from S.pribeVik, and leaving restores black. Both the panel
            // and its label do this, so the highlight works over either one.
            Settings_menu_Colorprofile_label.ForeColor = S.pribeVik;
        }
        public void Colorprofile_table_MouseLeave(System.Object sender, System.EventArgs e)
        {
            Settings_menu_Colorprofile_label.ForeColor = System.Drawing.Color.Black;
        }
    }

    /// <summary>
    /// Languages item cell, built like Colorprofile_table but using the LANGUAGES window slot,
    /// placed at vertical offset 60 with TabIndex 2.
    /// </summary>
    class Languages_table : TableLayoutPanel
    {
        Form form;
        Move_and_Resize mr;

        Settings_menu_Languages_label Settings_menu_Languages_label;
        public Languages_table(Form form, Settings_menu_Languages_label Settings_menu_Languages_label)
        {
            this.form = form;
            mr = new Move_and_Resize(this.form);

            this.Settings_menu_Languages_label = Settings_menu_Languages_label;
            this.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.ColumnCount = 1;
            ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50));

            Controls.Add(Settings_menu_Languages_label, 0, 0);

            this.Location = new System.Drawing.Point(0, 60);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "Languages_table";
            this.RowCount = 1;
            RowStyles.Add(new RowStyle(SizeType.Percent, 50));
            this.Size = new System.Drawing.Size(166, 30);
            this.TabIndex = 2;

            this.MouseClick += new MouseEventHandler(this.Languages_table_Click);
            this.MouseEnter += new EventHandler(Languages_table_MouseEnter);
            this.MouseLeave += new EventHandler(Languages_table_MouseLeave);
        }
        /// <summary>
        /// A stored LANGUAGES window is shown with Show and the handler returns; a new one is shown
        /// with ShowDialog, which keeps this handler waiting until that window closes.
        /// </summary>
        public void Languages_table_Click(System.Object sender, System.EventArgs e)
        {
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
                nextForm.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
                nextForm.Location = form.Location;
                nextForm.WindowState = form.WindowState;
                nextForm.Size = form.Size;
                form.Hide();
                nextForm.ShowDialog();
            }
        }

        public void Languages_table_MouseEnter(System.Object sender, System.EventArgs e)
        {
            Settings_menu_Languages_label.ForeColor = S.pribeVik;
        }
        public void Languages_table_MouseLeave(System.Object sender, System.EventArgs e)
        {
            Settings_menu_Languages_label.ForeColor = System.Drawing.Color.Black;
        }
    }
}
