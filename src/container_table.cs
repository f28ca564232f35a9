/*
 * Puts the value table and the button table side by side and fills its parent. Column 0 takes
 * whatever width is left over, and column 1 is fixed at 75 pixels for the buttons.
 */
using System.Drawing;
using System.Windows.Forms;

namespace garveRix
{
    class container_table : TableLayoutPanel
    {
        private Form form;
        public container_table(Form form, button_table button_table, value_table value_table)
        {
            this.form = form;
            this.Anchor = AnchorStyles.None;
            this.ColumnCount = 2;
            this.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            // At the designed 404-pixel width this leaves 404 − 75 = 329 pixels for value_table.
            // Resizing changes only column 0; the button column stays 75 wide.
            this.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 75F));
            this.Controls.Add(button_table, 1, 0);
            this.Controls.Add(value_table, 0, 0);
            this.Dock = DockStyle.Fill;
            this.Location = new System.Drawing.Point(3, 16);
            this.Name = "tableLayoutPanel3";
            this.RowCount = 1;
            this.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.Size = new System.Drawing.Size(404, 201);
            this.TabIndex = 1;
        }
    }
}
