/*
 * Holds the reflow stage's pilot-side temperature and time labels side by side in two equal halves
 * of one row, docked to fill its cell with no margin.
 */
using System.Drawing;
using System.Windows.Forms;

namespace garveRix
{
    class reflow_pilot_table : TableLayoutPanel
    {
        private Form form;
        public reflow_pilot_table(Form form, reflow_pilot_temp_label reflow_pilot_temp_label, reflow_pilot_time_label reflow_pilot_time_label)
        {
            this.form = form;
            this.Anchor = AnchorStyles.None;
            this.ColumnCount = 2;
            this.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.Controls.Add(reflow_pilot_temp_label, 0, 0);
            this.Controls.Add(reflow_pilot_time_label, 1, 0);
            this.Dock = DockStyle.Fill;
            // y 77 is about four 19.5-pixel rows (78) down, and x 112 starts the second column. A
            // table cell's layout overrides both.
            this.Location = new System.Drawing.Point(112, 77);
            this.Margin = new Padding(0);
            this.Name = "reflow_pilot_table";
            this.RowCount = 1;
            this.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            this.Size = new System.Drawing.Size(104, 18);
            this.TabIndex = 14;
        }
    }
}
