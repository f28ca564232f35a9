/*
 * Header strip with two cells. head_table sits in a left column that takes all spare width, and
 * logo_table sits in a fixed 138-pixel right column. Because of this the logo stays a 138×138
 * square pinned to the right edge as the window resizes.
 */
using System.Windows.Forms;

namespace garveRix
{
    class Full_header_table:TableLayoutPanel
    {
        public Full_header_table(Logo_table logo_table, Head_table head_table)
        {
            this.BackColor = System.Drawing.Color.FromArgb(71, 65, 69);
            this.ColumnCount = 2;
            this.ColumnStyles.Add(new ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.ColumnStyles.Add(new ColumnStyle(System.Windows.Forms.SizeType.Absolute, 138F));
            // The logo is added first but lands in column 1. The cell arguments decide placement,
            // not the order of the Add calls.
            this.Controls.Add(logo_table, 1, 0);
            this.Controls.Add(head_table, 0, 0);
            this.Dock = DockStyle.Fill;
            this.Location = new System.Drawing.Point(0, 0);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "tableLayoutPanel2";
            this.RowCount = 1;
            this.RowStyles.Add(new RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.Size = new System.Drawing.Size(1272, 138);
            this.TabIndex = 0;
        }
    }
}
