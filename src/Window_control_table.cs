/*
 * Holds the window buttons in a single 25-pixel row. Column 0 takes all spare width, followed by
 * three fixed 25-pixel cells for minimize, maximize and close, which pushes the buttons to the
 * right end of the logo square.
 */
using System.Windows.Forms;

namespace garveRix
{
    class Window_control_table : TableLayoutPanel
    {
        public Window_control_table(Window_minimize_table window_minimize_table, Window_maximize_table window_maximize_table, Window_close_table window_close_table)
        {
            // The transparent background lets the logo image behind it show through around the
            // buttons.
            this.BackColor = System.Drawing.Color.Transparent;
            this.ColumnCount = 4;
            this.ColumnStyles.Add(new ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.ColumnStyles.Add(new ColumnStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.ColumnStyles.Add(new ColumnStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.ColumnStyles.Add(new ColumnStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            // Close sits in column 3, minimize in 1 and maximize in 2. Column 0 stays empty as the
            // stretching spacer.
            this.Controls.Add(window_close_table, 3, 0);
            this.Controls.Add(window_minimize_table, 1, 0);
            this.Controls.Add(window_maximize_table, 2, 0);
            this.Location = new System.Drawing.Point(0, 0);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "tableLayoutPanel4";
            this.RowCount = 1;
            this.RowStyles.Add(new RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            // The table is not docked, so it keeps this 138×24 size, matching the 138-pixel width
            // of the logo square.
            this.Size = new System.Drawing.Size(138, 24);
            this.TabIndex = 2;
        }
    }
}
