/*
 * Pairs the first preheat stage's oven-side temperature and time labels in one row. Temperature
 * takes the left half and time the right, and the panel fills its cell with no margin.
 */
using System.Drawing;
using System.Windows.Forms;

namespace garveRix
{
    class preheat1_oven_table : TableLayoutPanel
    {
        private Form form;
        public preheat1_oven_table(Form form, preheat1_oven_temp_label preheat1_oven_temp_label, preheat1_oven_time_label preheat1_oven_time_label)
        {
            this.form = form;
            this.Anchor = AnchorStyles.None;
            this.ColumnCount = 2;
            this.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.Controls.Add(preheat1_oven_temp_label, 0, 0);
            this.Controls.Add(preheat1_oven_time_label, 1, 0);
            this.Dock = DockStyle.Fill;
            // Location 217, 20 lines up with value_table's third column and second row (195 / 10 =
            // 19.5-pixel rows). Inside a table cell, the layout and Dock Fill decide the bounds
            // instead.
            this.Location = new System.Drawing.Point(217, 20);
            this.Margin = new Padding(0);
            this.Name = "preheat1_oven_table";
            this.RowCount = 1;
            this.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            this.Size = new System.Drawing.Size(105, 18);
            this.TabIndex = 15;
        }
    }
}
