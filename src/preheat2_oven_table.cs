/*
 * Holds the second preheat stage's oven-side temperature and time labels side by side in two equal
 * columns of a single row, filling its parent cell with no margin.
 */
using System.Drawing;
using System.Windows.Forms;

namespace garveRix
{
    class preheat2_oven_table : TableLayoutPanel
    {
        private Form form;
        public preheat2_oven_table(Form form, preheat2_oven_temp_label preheat2_oven_temp_label, preheat2_oven_time_label preheat2_oven_time_label)
        {
            this.form = form;
            this.Anchor = AnchorStyles.None;
            this.ColumnCount = 2;
            this.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.Controls.Add(preheat2_oven_temp_label, 0, 0);
            this.Controls.Add(preheat2_oven_time_label, 1, 0);
            this.Dock = DockStyle.Fill;
            // y 39 is two 19.5-pixel rows down and x 217 is value_table's third column. Both only
            // hold until a parent table lays the panel out.
            this.Location = new System.Drawing.Point(217, 39);
            this.Margin = new Padding(0);
            this.Name = "preheat2_oven_table";
            this.RowCount = 1;
            this.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            this.Size = new System.Drawing.Size(105, 18);
            this.TabIndex = 16;
        }
    }
}
