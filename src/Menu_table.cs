/*
 * Lays out the four section labels in one row of four equal 25% columns that fills its header
 * cell.
 */
using System.Windows.Forms;

namespace garveRix
{
    class Menu_table : TableLayoutPanel
    {
        public Menu_table(Soldering_label soldering_label, Importing_label importing_label, Analysing_label analysing_label, Settings_label settings_label)
        {
            this.ColumnCount = 4;
            this.ColumnStyles.Add(new ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.ColumnStyles.Add(new ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.ColumnStyles.Add(new ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.ColumnStyles.Add(new ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            // Left to right the labels are Analysing, Importing, Soldering and Settings. This
            // order differs from the constructor's parameter order.
            this.Controls.Add(analysing_label, 0, 0);
            this.Controls.Add(importing_label, 1, 0);
            this.Controls.Add(soldering_label, 2, 0);
            this.Controls.Add(settings_label, 3, 0);
            this.Dock = DockStyle.Fill;
            this.Location = new System.Drawing.Point(654, 102);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "Menu table";
            this.RowCount = 1;
            this.RowStyles.Add(new RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.Size = new System.Drawing.Size(480, 36);
            this.TabIndex = 2;
        }
    }
}
