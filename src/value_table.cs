/*
 * Lays out a black, single-bordered grid of 3 columns and 10 rows from a flat array of controls.
 * The first column is fixed at 110 pixels, the other two share the rest equally, and each row gets
 * a tenth of the height. The array order decides every cell, so the caller must pass at least 29
 * controls in the order placed below.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace garveRix
{
    class value_table : TableLayoutPanel
    {
        private Form form;
        public value_table(Form form, Control[] controls)
        {
            this.form = form;
            this.Anchor = AnchorStyles.None;
            this.BackColor = System.Drawing.Color.Black;
            this.CellBorderStyle = TableLayoutPanelCellBorderStyle.Single;
            this.ColumnCount = 3;
            this.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 110F));
            this.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            // Entries 0–8 fill column 0, rows 1–9, leaving cell (0, 0) empty. Controls.Add takes
            // column before row.
            this.Controls.Add(controls[0], 0, 1);
            this.Controls.Add(controls[1], 0, 2);
            this.Controls.Add(controls[2], 0, 3);
            this.Controls.Add(controls[3], 0, 4);
            this.Controls.Add(controls[4], 0, 5);
            this.Controls.Add(controls[5], 0, 6);
            this.Controls.Add(controls[6], 0, 7);
            this.Controls.Add(controls[7], 0, 8);
            this.Controls.Add(controls[8], 0, 9);
            // Entries 9 and 10 become the row-0 headers of columns 1 and 2.
            this.Controls.Add(controls[9], 1, 0);
            this.Controls.Add(controls[10], 2, 0);
            // Entries 11–14 and 15–18 fill rows 1–4 of columns 1 and 2. Then 19–23 and 24–28 fill
            // rows 5–9 the same way, so each block fills column 1 first and then column 2.
            this.Controls.Add(controls[11], 1, 1);
            this.Controls.Add(controls[12], 1, 2);
            this.Controls.Add(controls[13], 1, 3);
            this.Controls.Add(controls[14], 1, 4);
            this.Controls.Add(controls[15], 2, 1);
            this.Controls.Add(controls[16], 2, 2);
            this.Controls.Add(controls[17], 2, 3);
            this.Controls.Add(controls[18], 2, 4);
            this.Controls.Add(controls[19], 1, 5);
            this.Controls.Add(controls[20], 1, 6);
            this.Controls.Add(controls[21], 1, 7);
            this.Controls.Add(controls[22], 1, 8);
            this.Controls.Add(controls[23], 1, 9);
            this.Controls.Add(controls[24], 2, 5);
            this.Controls.Add(controls[25], 2, 6);
            this.Controls.Add(controls[26], 2, 7);
            this.Controls.Add(controls[27], 2, 8);
            this.Controls.Add(controls[28], 2, 9);
            this.Location = new System.Drawing.Point(3, 3);
            this.Name = "value_table";
            this.RowCount = 10;
            this.RowStyles.Add(new RowStyle(SizeType.Percent, 10F));
            this.RowStyles.Add(new RowStyle(SizeType.Percent, 10F));
            this.RowStyles.Add(new RowStyle(SizeType.Percent, 10F));
            this.RowStyles.Add(new RowStyle(SizeType.Percent, 10F));
            this.RowStyles.Add(new RowStyle(SizeType.Percent, 10F));
            this.RowStyles.Add(new RowStyle(SizeType.Percent, 10F));
            this.RowStyles.Add(new RowStyle(SizeType.Percent, 10F));
            this.RowStyles.Add(new RowStyle(SizeType.Percent, 10F));
            this.RowStyles.Add(new RowStyle(SizeType.Percent, 10F));
            this.RowStyles.Add(new RowStyle(SizeType.Percent, 10F));
            // At 323 pixels wide, 323 − 110 leaves 213 for the two halves, about 106 each before
            // borders. keep_oven_button later sets BackColor to green, replacing the black set
            // here.
            this.Size = new System.Drawing.Size(323, 195);
            this.TabIndex = 0;
        }
    }
}
