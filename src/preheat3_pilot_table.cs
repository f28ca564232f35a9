/*
 * Holds the third preheat stage's pilot-side temperature and time labels side by side, temperature
 * left and time right, in one row filling its cell without margin.
 */
using System.Drawing;
using System.Windows.Forms;

namespace garveRix
{
    class preheat3_pilot_table : TableLayoutPanel
    {
        private Form form;
        public preheat3_pilot_table(Form form, preheat3_pilot_temp_label preheat3_pilot_temp_label, preheat3_pilot_time_label preheat3_pilot_time_label)
        {
            this.form = form;
            this.Anchor = AnchorStyles.None;
            this.ColumnCount = 2;
            this.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.Controls.Add(preheat3_pilot_temp_label, 0, 0);
            this.Controls.Add(preheat3_pilot_time_label, 1, 0);
            this.Dock = DockStyle.Fill;
            // y 58 is about three 19.5-pixel rows (58.5) down, and x 112 starts the second column.
            // A parent table's layout decides the real bounds.
            this.Location = new System.Drawing.Point(112, 58);
            this.Margin = new Padding(0);
            this.Name = "reheat3_pilot_table";
            this.RowCount = 1;
            this.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            this.Size = new System.Drawing.Size(104, 18);
            this.TabIndex = 13;
        }
    }
}
