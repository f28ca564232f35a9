/*
 * Holds the second preheat stage's pilot-side temperature and time labels side by side in two
 * equal columns of a single row, filling its parent cell with no margin.
 */
using System.Drawing;
using System.Windows.Forms;

namespace garveRix
{
    class preheat2_pilot_table : TableLayoutPanel
    {
        private Form form;
        public preheat2_pilot_table(Form form, preheat2_pilot_temp_label preheat2_pilot_temp_label, preheat2_pilot_time_label preheat2_pilot_time_label)
        {
            this.form = form;
            this.Anchor = AnchorStyles.None;
            this.ColumnCount = 2;
            this.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.Controls.Add(preheat2_pilot_temp_label, 0, 0);
            this.Controls.Add(preheat2_pilot_time_label, 1, 0);
            this.Dock = DockStyle.Fill;
            // x 112 follows the 110-pixel first column, and y 39 is two 19.5-pixel rows down. A
            // parent table's layout overrides both.
            this.Location = new System.Drawing.Point(112, 39);
            this.Margin = new Padding(0);
            this.Name = "tpreheat2_pilot_table";
            this.RowCount = 1;
            this.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            this.Size = new System.Drawing.Size(104, 18);
            this.TabIndex = 12;
        }
    }
}
