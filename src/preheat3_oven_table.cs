/*
 * Holds the third preheat stage's oven-side temperature and time labels side by side, temperature
 * left and time right, in one row filling its cell without margin.
 */
using System.Drawing;
using System.Windows.Forms;

namespace garveRix
{
    class preheat3_oven_table : TableLayoutPanel
    {
        private Form form;
        public preheat3_oven_table(Form form, preheat3_oven_temp_label preheat3_oven_temp_label, preheat3_oven_time_label preheat3_oven_time_label)
        {
            this.form = form;
            this.Anchor = AnchorStyles.None;
            this.ColumnCount = 2;
            this.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.Controls.Add(preheat3_oven_temp_label, 0, 0);
            this.Controls.Add(preheat3_oven_time_label, 1, 0);
            this.Dock = DockStyle.Fill;
            // y 58 is about three 19.5-pixel rows (58.5) down, in value_table's third column at x
            // 217. Dock Fill in a table cell overrides this Location.
            this.Location = new System.Drawing.Point(217, 58);
            this.Margin = new Padding(0);
            this.Name = "preheat3_oven_table";
            this.RowCount = 1;
            this.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            this.Size = new System.Drawing.Size(105, 18);
            this.TabIndex = 17;
        }
    }
}
