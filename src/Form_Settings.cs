/*
 * Settings start page of the borderless main window. It builds its header and a three-entry
 * settings menu in code, fills their text from the current language table, and sends the user on
 * to the colour profile or language page. Moving to another page hides this form and records its
 * normal size and position in settings so the next page opens in the same place. It then either
 * reopens a page already registered in control.is_window_open or shows a new one modally. The form
 * registers itself in that same table, saves settings when it closes, and keeps a drag offset and
 * a shared maximized flag for moving and maximizing the window.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using UsbLibrary;

namespace garveRix
{
    public partial class Form_Settings : System.Windows.Forms.Form
    {
        #region Drag
        /// <summary>
        /// Offset of the cursor from the form's top-left corner, taken in mouse_down and used while
        /// dragging.
        /// </summary>
        int posX;
        int posY;
        /// <summary>
        /// True only between a left-button mouse_down and end_moving; while it is false, moving
        /// leaves the position alone.
        /// </summary>
        bool drag = false;
        #endregion
        #region USB
        /// <summary>
        /// Copied from control.usb in the constructor, before any controls exist.
        /// </summary>
        UsbHidPort usb;
        #endregion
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
        Settings_menu_Settings_label Settings_menu_Settings_label;
        Settings_menu_Colorprofile_label Settings_menu_Colorprofile_label;
        Settings_menu_Languages_label Settings_menu_Languages_label;
        Settings_menu_Settings_table Settings_menu_Settings_table;
        Colorprofile_table Colorprofile_table;
        Languages_table Languages_table;
        Settings_menu_table Settings_menu_table;
        #endregion
        public Form_Settings()
        {
            usb = control.usb;
            InitializeComponent();
            // set_view adds its controls to tableLayoutPanel1 and tableLayoutPanel7, so it has to
            // run after InitializeComponent has created them.
            set_view();
            
            // Registering in the SETTINGS slot lets other pages reach this form.
            control.is_window_open[(int)S.WINDOW.SETTINGS] = this;
            // Applied after set_view because the three menu labels are created there.
            Font Table_font = new Font("Ebrima", 12, FontStyle.Bold);
          
            Settings_menu_Settings_label.Font = Table_font;
            Settings_menu_Colorprofile_label.Font = Table_font;
            Settings_menu_Languages_label.Font = Table_font;
          
            set_language();
        }
        /// <summary>
        /// Looks up each label's text by key in settings.lang. It runs again on Load and each time
        /// the form becomes visible, so a language chosen on another page shows up on return.
        /// </summary>
        private void set_language()
        {
            Soldering_label.Text = settings.lang["Form1_Soldering_label"];
            Importing_label.Text = settings.lang["Form1_Importing_label"];
            Analysing_label.Text = settings.lang["Form1_Analysing_label"];
            Settings_label.Text = settings.lang["Form1_Settings_label"];
          
            Settings_menu_Settings_label.Text = settings.lang["Settings_Settings"];
            Settings_menu_Colorprofile_label.Text = settings.lang["Settings_Colorprofile"];
            Settings_menu_Languages_label.Text = settings.lang["Settings_Languages"];
        }
       
        /// <summary>
        /// The hover handlers come in pairs, one for a panel and one for a label, and both set the
        /// same label's colour. The highlight therefore holds whether the cursor is over the panel
        /// or its text.
        /// </summary>
        private void tableLayoutPanel12_MouseEnter(object sender, EventArgs e)
        {
          
            Settings_menu_Colorprofile_label.ForeColor = S.pribeVik;
        }
        private void tableLayoutPanel14_MouseEnter(object sender, EventArgs e)
        {
          
            Settings_menu_Languages_label.ForeColor = S.pribeVik;
        }

        /// <summary>
        /// Leaving restores black, the resting colour.
        /// </summary>
        private void tableLayoutPanel12_MouseLeave(object sender, EventArgs e)
        {
         
            Settings_menu_Colorprofile_label.ForeColor = Color.Black;
        }

        private void tableLayoutPanel14_MouseLeave(object sender, EventArgs e)
        {
           
            Settings_menu_Languages_label.ForeColor = Color.Black;
        }
        private void label7_MouseEnter(object sender, EventArgs e)
        {
           
            Settings_menu_Colorprofile_label.ForeColor = S.pribeVik;
        }

        private void label9_MouseEnter(object sender, EventArgs e)
        {
     
            Settings_menu_Languages_label.ForeColor = S.pribeVik;
        }

        private void label7_MouseLeave(object sender, EventArgs e)
        {
      
            Settings_menu_Colorprofile_label.ForeColor = Color.Black;
        }

        private void label9_MouseLeave(object sender, EventArgs e)
        {
           
            Settings_menu_Languages_label.ForeColor = Color.Black;
        }

        /// <summary>
        /// Left click only. The Closed handler ties this form's lifetime to the colour profile
        /// page: when that page closes, this hidden form closes too, which triggers the save in
        /// Form_Settings_FormClosed.
        /// </summary>
        private void tableLayoutPanel12_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                this.Hide();
                Form_Settings_Colorprofile nextForm = new Form_Settings_Colorprofile();
                nextForm.Closed += (s, args) => this.Close();

                nextForm.StartPosition = FormStartPosition.Manual;
                nextForm.Location = this.Location;
                // Bounds are recorded only when the form is not maximized, so settings keep the
                // normal size that full_screen restores to.
                if (this.WindowState != FormWindowState.Maximized)
                {
                    settings.width = this.Width;
                    settings.height = this.Height;
                    settings.Location = this.Location;
                }
                // ShowDialog blocks here until the next page closes.
                nextForm.ShowDialog();
            }
        }

        /// <summary>
        /// Unlike the panel handler, this one reuses a colour profile page that is already
        /// registered, giving it this form's size and location before showing it. The new-page
        /// branch attaches no Closed handler, so closing that page does not close this form.
        /// </summary>
        private void label7_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
               
                if (control.is_window_open[(int)S.WINDOW.COLORPROFILE] != null)
                {
                    control.is_window_open[(int)S.WINDOW.COLORPROFILE].Visible = true;
                    control.is_window_open[(int)S.WINDOW.COLORPROFILE].Size = new Size(this.Width, this.Height);
                    control.is_window_open[(int)S.WINDOW.COLORPROFILE].Location = this.Location;
                    this.Hide();
                    control.is_window_open[(int)S.WINDOW.COLORPROFILE].Show();
                }
                else
                {
                    Form_Settings_Colorprofile nextForm = new Form_Settings_Colorprofile();

                    nextForm.StartPosition = FormStartPosition.Manual;
                    nextForm.Location = this.Location;
                    if (this.WindowState != FormWindowState.Maximized)
                    {
                        settings.width = this.Width;
                        settings.height = this.Height;
                        settings.Location = this.Location;
                    }
                    this.Hide();
                    nextForm.ShowDialog();
                }
            }
        }

        /// <summary>
        /// Same flow as the colour profile panel handler, applied to the language page.
        /// </summary>
        private void tableLayoutPanel14_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                this.Hide();
          
                Form_Settings_Languages nextForm = new Form_Settings_Languages();
                nextForm.Closed += (s, args) => this.Close();

               
                nextForm.StartPosition = FormStartPosition.Manual;
                nextForm.Location = this.Location;
                if (this.WindowState != FormWindowState.Maximized)
                {
                    settings.width = this.Width;
                    settings.height = this.Height;
                    settings.Location = this.Location;
                }
                nextForm.ShowDialog();
            }
        }
        /// <summary>
        /// Language-page counterpart of label7_MouseClick, using the LANGUAGES slot.
        /// </summary>
        private void label9_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                
                if (control.is_window_open[(int)S.WINDOW.LANGUAGES] != null)
                {
                    control.is_window_open[(int)S.WINDOW.LANGUAGES].Visible = true;
                    control.is_window_open[(int)S.WINDOW.LANGUAGES].Size = new Size(this.Width, this.Height);
                    control.is_window_open[(int)S.WINDOW.LANGUAGES].Location = this.Location;
                    this.Hide();
                    control.is_window_open[(int)S.WINDOW.LANGUAGES].Show();
                }
                else
                {
                    Form_Settings_Languages nextForm = new Form_Settings_Languages();

                    nextForm.StartPosition = FormStartPosition.Manual;
                    nextForm.Location = this.Location;
                    if (this.WindowState != FormWindowState.Maximized)
                    {
                        settings.width = this.Width;
                        settings.height = this.Height;
                        settings.Location = this.Location;
                    }
                    this.Hide();
                    nextForm.ShowDialog();
                }
            }
        }

        /// <summary>
        /// Runs on every close of this form, including the chained close after a sub-page's Closed
        /// event.
        /// </summary>
        private void Form_Settings_FormClosed(object sender, FormClosedEventArgs e)
        {
            settings.save_settings();
        }

        private void Form_Settings_Load(object sender, EventArgs e)
        {
            set_language();
        }
        /// <summary>
        /// Toggles maximize using control.maximized, a flag kept outside this form. Before
        /// maximizing, it stores the location and size in settings. When restoring, it first sets
        /// WindowState back to Normal and then reapplies those stored bounds.
        /// </summary>
        private void full_screen(MouseEventArgs e) {
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                if (control.maximized)
                {
                    this.WindowState = FormWindowState.Normal;
                    this.Location = settings.Location;
                    this.Size = new Size(settings.width, settings.height);
                    control.maximized = false;
                }
                else
                {
                    settings.Location = this.Location;
                    settings.width = this.Width;
                    settings.height = this.Height;

                    this.WindowState = FormWindowState.Maximized;
                    control.maximized = true;
                }
            }
        }
        /// <summary>
        /// Stores where the cursor grabbed the form: with the cursor at (500, 300) and the form at
        /// Left 400, Top 250, posX becomes 100 and posY 50.
        /// </summary>
        private void mouse_down(MouseEventArgs e) {
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                drag = true;
                posX = Cursor.Position.X - this.Left;
                posY = Cursor.Position.Y - this.Top;
            }
        }

        /// <summary>
        /// Keeps the grab point under the cursor: if the cursor then moves to (520, 310), the form
        /// goes to Left 420, Top 260. The cursor is reset to the default arrow on every call,
        /// whether or not a drag is active.
        /// </summary>
        private void moving(MouseEventArgs e) {
            if (drag)
            {
                this.Top = Cursor.Position.Y - posY;
                this.Left = Cursor.Position.X - posX;
            }
            this.Cursor = Cursors.Default;
        }
        /// <summary>
        /// Ends a drag, so later moves no longer change the position.
        /// </summary>
        private void end_moving(MouseEventArgs e)
        {
            drag = false;
        }

        private void Form_Settings_VisibleChanged(object sender, EventArgs e)
        {
            if (this.Visible)
            {
                // Under Mono a modal page that was hidden rather than closed leaves this one disabled.
                Enabled = true;
             
                // Refreshes the text when the form is shown again after a sub-page, since the
                // language may have changed there.
                set_language();
            }
        }

        /// <summary>
        /// Invalidate marks the whole form for repainting, and Update paints it immediately instead
        /// of waiting for the message queue.
        /// </summary>
        private void Form_Settings_Resize(object sender, EventArgs e)
        {
            this.Invalidate();
            this.Update();
        }
        /// <summary>
        /// Builds the custom header and menu in code. Children are created before the containers
        /// whose constructors take them: the window buttons before window_control_table, and the
        /// labels before Menu_table and the menu tables.
        /// </summary>
        public void set_view() {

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
         
            Settings_menu_Settings_label = new Settings_menu_Settings_label(this);
            Settings_menu_Colorprofile_label = new Settings_menu_Colorprofile_label(this);
            Settings_menu_Languages_label = new Settings_menu_Languages_label(this);

            Settings_menu_Settings_table = new Settings_menu_Settings_table(this,Settings_menu_Settings_label);
            Colorprofile_table = new Colorprofile_table(this, Settings_menu_Colorprofile_label);
            Languages_table = new Languages_table(this, Settings_menu_Languages_label);

            Settings_menu_table = new Settings_menu_table(this,Settings_menu_Settings_table,Colorprofile_table,Languages_table);

            // Added without a cell position, it goes to the first free cell, which is row 0 (the
            // 138-pixel row), because row 1 already holds tableLayoutPanel7.
            tableLayoutPanel1.Controls.Add(Full_header_table);
          
            // Lands in the first free cell of tableLayoutPanel7, column 0, the narrower column at
            // about 21 percent of the width.
            tableLayoutPanel7.Controls.Add(Settings_menu_table);
            // Created last, once every control exists, and given this form; the object is not
            // stored in a field.
            Move_and_Resize move_and_resize = new Move_and_Resize(this);
 
        }
       
    }
}
