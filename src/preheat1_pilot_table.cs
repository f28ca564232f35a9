/*
 * Pairs the first preheat stage's pilot-side temperature and time labels in one row of two equal
 * halves, temperature on the left. The panel fills its cell with no margin.
 */
using System.Drawing;
using System.Windows.Forms;

namespace garveRix
{
    class preheat1_pilot_table : TableLayoutPanel
    {
        private Form form;
        public preheat1_pilot_table(Form form, preheat1_pilot_temp_label preheat1_pilot_temp_label, preheat1_pilot_time_label preheat1_pilot_time_label)
        {
            this.form = form;
            this.Anchor = AnchorStyles.None;
            this.ColumnCount = 2;
            this.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.Controls.Add(preheat1_pilot_temp_label, 0, 0);
            this.Controls.Add(preheat1_pilot_time_label, 1, 0);
            this.Dock = DockStyle.Fill;
            // x 112 sits just past value_table's 110-pixel first column, and y 20 is its second
            // 19.5-pixel row. In a table cell, Dock Fill overrides this Location.
            this.Location = new System.Drawing.Point(112, 20);
            this.Margin = new Padding(0);
            this.Name = "tpreheat1_pilot_table";
            this.RowCount = 1;
            this.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            this.Size = new System.Drawing.Size(104, 18);
            this.TabIndex = 11;
        }
    }
}
