/*
 * Root layout of a window with one full-width column. The shared header sits in a fixed 138-pixel
 * top row and the given page table fills all remaining height. The whole table is docked to fill
 * its parent.
 */
using System.Drawing;
using System.Windows.Forms;

namespace garveRix
{
    class Form_outer_table: TableLayoutPanel
    {
        public Form_outer_table(Full_header_table full_header_table, TableLayoutPanel table)
        {
            this.BackColor = System.Drawing.Color.White;
            this.ColumnCount = 1;
            this.ColumnStyles.Add(new ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            // The header goes in row 0 and the page content in row 1, matching the two row styles
            // added below.
            this.Controls.Add(full_header_table, 0, 0);
            this.Controls.Add(table, 0, 1);
            this.Dock = DockStyle.Fill;
            this.Location = new System.Drawing.Point(4, 4);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "Form_outer_table";
            this.RowCount = 2;
            // The 138-pixel header row equals the header's own height and the logo square's side,
            // so the logo is never clipped.
            this.RowStyles.Add(new RowStyle(System.Windows.Forms.SizeType.Absolute, 138F));
            this.RowStyles.Add(new RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.Size = new System.Drawing.Size(1272, 712);
            this.TabIndex = 0;
        }
    }
}
