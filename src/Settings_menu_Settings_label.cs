/*
 * Builds the heading label of the settings menu; unlike the other menu labels it attaches no mouse
 * handlers, so it neither reacts to clicks nor changes colour on hover.
 */
namespace garveRix
{
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Description of Settings_menu_Settings_label.
    /// </summary>
    class Settings_menu_Settings_label : Label
    {
        Form form;

        public Settings_menu_Settings_label(Form form)
        {
            this.form = form;

            this.AutoSize = true;
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 238);
            // White is set only here, since no handler ever resets it; the label sits on the
            // coloured background of Settings_menu_Settings_table.
            this.ForeColor = System.Drawing.Color.White;
            this.Location = new System.Drawing.Point(4, 1);
            this.Name = "Settings_menu_Settings_label";
            this.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.Size = new System.Drawing.Size(76, 23);
            this.TabIndex = 0;
            this.Text = "Settings";
        }
    }
}
