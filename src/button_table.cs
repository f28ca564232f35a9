/*
 * Stacks a profile's two action buttons in one full-width column of three equal rows. The pilot
 * button takes row 0, the oven button takes row 1, and row 2 stays empty.
 */
using System.Drawing;
using System.Windows.Forms;

namespace garveRix
{
    class button_table:TableLayoutPanel
    {
        private Form form;
        public button_table(Form form, keep_oven_button keep_oven_button, keep_pilot_button keep_pilot_button)
        {
            this.form = form;
            this.ColumnCount = 1;
            this.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.Controls.Add(keep_pilot_button, 0, 0);
            this.Controls.Add(keep_oven_button, 0, 1);
            // The 329 offset and 75 width line up with container_table: its 404-pixel width minus
            // its fixed 75-pixel second column leaves 329 for the first column.
            this.Location = new System.Drawing.Point(329, 0);
            this.Margin = new Padding(0);
            this.Name = "button_table";
            this.RowCount = 3;
            this.RowStyles.Add(new RowStyle(SizeType.Percent, 33.33333F));
            this.RowStyles.Add(new RowStyle(SizeType.Percent, 33.33333F));
            this.RowStyles.Add(new RowStyle(SizeType.Percent, 33.33333F));
            this.Size = new System.Drawing.Size(75, 133);
            this.TabIndex = 1;
        }
    }
}
