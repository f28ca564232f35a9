/*
 * Lays out a header strip as a two-column table, with the head label in the first column and the
 * menu table in the second. Its mouse events go to a Move_and_Resize helper bound to the owning
 * form, so pressing, dragging, releasing and double-clicking on the header act on that form.
 */
using System.Drawing;
using System.Windows.Forms;

namespace garveRix
{
    class Head_table : TableLayoutPanel
    {
        private Form form;
        private Move_and_Resize mr;
        public Head_table(Form form, Head_label head_label, Menu_table menu_table)
        {
            this.form = form;
            mr = new Move_and_Resize(this.form);
            this.ColumnCount = 2;
            this.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 200F));
            // The 720-pixel fixed column holds the menu table, and the percent column takes
            // whatever width remains.
            this.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 720F));
            this.Controls.Add(head_label, 0, 0);
            this.Controls.Add(menu_table, 1, 1);
            this.Dock = DockStyle.Fill;
            this.Location = new System.Drawing.Point(0, 0);
            this.Margin = new Padding(0, 0, 0, 0);
            this.Name = "Head_table";
            this.RowCount = 2;
            this.RowStyles.Add(new RowStyle(SizeType.Percent, 74.63768F));
            this.RowStyles.Add(new RowStyle(SizeType.Percent, 25.36232F));
            this.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            this.Size = new Size(1134, 138);
            this.TabIndex = 1;

            // One helper instance receives all four events, so any state it keeps between
            // mouse_down, moving and end_moving is shared.
            this.MouseDoubleClick += mr.full_screen;
            this.MouseDown += mr.mouse_down;
            this.MouseMove += mr.moving;
            this.MouseUp += mr.end_moving;
        }
    }
}
