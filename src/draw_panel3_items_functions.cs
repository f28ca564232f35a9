/*
 * Draws a temperature-over-time chart onto a PictureBox and maps (seconds, degrees) points to its
 * pixels. The colors list is read by index: 0 is the background, 1 and 2 are the gradient top and
 * bottom, and 3 is every line, tick and label, so it needs at least four entries. The plot area
 * starts at x 36 and leaves 25 px at the bottom for minute labels. Rows are Height/7 tall, and one
 * row stands for 50 degrees. Columns are one minute wide. draw_bg fills the whole picture, so it
 * has to come before the other draw calls or it covers them.
 */
namespace garveRix
{
    using System.Collections.Generic;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Windows.Forms;

    internal class draw_panel3_items_functions
    {
        private System.Windows.Forms.PictureBox pb2;
        /// <summary>
        /// Length of the chart in seconds; translate_ctrlpt_real_to_px uses it to work out the
        /// number of one-minute columns.
        /// </summary>
        private int time;
        private List<System.Drawing.Color> colors = new List<System.Drawing.Color>();

        public draw_panel3_items_functions(System.Windows.Forms.PictureBox pb2, List<System.Drawing.Color> colors, int time)
        {
            this.pb2 = pb2;
            this.colors = colors;
            this.time = time;
        }

        public void draw_bg(System.Drawing.Graphics g)
        {
            g.FillRectangle(new SolidBrush(this.colors[0]), 0, 0, this.pb2.Width, this.pb2.Height);
        }

        public void draw_lines(System.Drawing.Graphics g1)
        {
            System.Drawing.Color top_color = this.colors[1];
            System.Drawing.Color bottom_color = this.colors[2];
            System.Drawing.Brush brush = null;
            // The gradient plot area starts right of the y-axis labels and stops 25 px above the
            // bottom, where the x-axis labels sit.
            System.Drawing.Rectangle rect = new System.Drawing.Rectangle(36, 0, this.pb2.Width - 36, this.pb2.Height - 25);
            brush = new LinearGradientBrush(rect, top_color, bottom_color, LinearGradientMode.Vertical);
            g1.FillRectangle(brush, rect);
            int degrees = 0;
            // degrees only counts seven passes (0 to 300 in steps of 50). With Height 175 the row
            // is 25 px, and the lines fall at y 125, 100, 75, 50, 25, 0 and -25, starting one row
            // above the axis at Height-25.
            int step_px = this.pb2.Height / 7;
            float y = (this.pb2.Height - 25) - step_px;
            Pen grid_pen = new Pen(this.colors[3]);
            Pen tick_pen = new Pen(this.colors[3]);
            while (degrees <= 300)
            {
                // The grid line runs from x 33 to the right edge; the short mark from 30 to 35 is
                // the tick beside the y labels.
                g1.DrawLine(grid_pen, 33f, y, this.pb2.Width, y);
                g1.DrawLine(tick_pen, 30f, y, 35f, y);
                degrees += 50;
                y -= step_px;
            }
            SolidBrush border_brush = new SolidBrush(this.colors[3]);
            // A 3 px band along the top edge and another along the right edge frame the chart.
            rect = new System.Drawing.Rectangle(0, -1, this.pb2.Width, 3);
            g1.FillRectangle(border_brush, rect);
            rect = new System.Drawing.Rectangle(this.pb2.Width - 3, -1, 3, this.pb2.Height);
            g1.FillRectangle(border_brush, rect);
        }

        public void draw_y_axis(System.Drawing.Graphics g1)
        {
            int degrees = 0;
            int step_px = this.pb2.Height / 7;
            // The label box is later shifted up another 4 px and is 15 px tall, so it spans
            // Height-33 to Height-18 and is centred on the axis line at Height-25.
            float y = ((this.pb2.Height - 25f) - 4f);
            SolidBrush brush = new SolidBrush(this.colors[3]);
            // Vertical axis bar at x 34-35, followed by the 2 px horizontal axis at Height-25.
            System.Drawing.Rectangle rect = new System.Drawing.Rectangle(34, 0, 2, this.pb2.Height - 18);
            g1.FillRectangle(brush, rect);
            rect = new System.Drawing.Rectangle(31, this.pb2.Height - 25, this.pb2.Width, 2);
            g1.FillRectangle(brush, rect);
            while (degrees <= 300)
            {
                System.Drawing.Font font = new System.Drawing.Font("Tahoma", 10f, FontStyle.Regular);
                System.Drawing.PointF point = new System.Drawing.PointF(0f, y);
                StringFormat format = new StringFormat();
                // Far alignment right-aligns each number inside a 30 px box that ends at x 30,
                // just left of the ticks.
                format.Alignment = StringAlignment.Far;
                g1.DrawString(degrees.ToString(), font, new SolidBrush(this.colors[3]), new System.Drawing.RectangleF(point.X, point.Y - 4f, 30f, 15f), format);
                degrees += 50;
                y -= step_px;
            }
        }

        /// <summary>
        /// size in seconds sets how many minute labels are drawn. Their positions come from
        /// translate_ctrlpt_real_to_px, which spaces columns by the time field.
        /// </summary>
        public void draw_x_axis(System.Drawing.Graphics g1, int size)
        {
            if (this.time != 0)
            {
                // For example, size 600 gives 11 columns, labelled minutes 1 to 11.
                int columns = (size / 60) + 1;
                int column_px = ((this.pb2.Width - 36) - 10) / columns;
                float x = 36 + column_px;
                for (int i = 1; i <= columns; i++)
                {
                    int label_x;
                    this.translate_ctrlpt_real_to_px(i * 60, 0, out label_x, out _);
                    System.Drawing.Font font = new System.Drawing.Font("Tahoma", 10f, FontStyle.Regular);
                    System.Drawing.PointF point = new System.Drawing.PointF(label_x - 5, this.pb2.Height - 20);
                    // Labels at or left of the plot start (x 37) are skipped.
                    if (point.X > 37f)
                    {
                        StringFormat format = new StringFormat();
                        format.Alignment = StringAlignment.Center;
                        // Thinning keeps labels readable: every minute below 16 columns, even
                        // minutes from 16 to 31, and every fifth minute from 32 up.
                        if (columns < 16)
                        {
                            g1.DrawString(i.ToString(), font, new SolidBrush(this.colors[3]), point);
                        }
                        else if ((columns < 32) && ((i % 2) == 0))
                        {
                            g1.DrawString(i.ToString(), font, new SolidBrush(this.colors[3]), point);
                        }
                        else if ((columns > 31) && ((i % 5) == 0))
                        {
                            g1.DrawString(i.ToString(), font, new SolidBrush(this.colors[3]), point);
                        }
                    }
                    x += column_px;
                }
            }
        }

        /// <summary>
        /// Draws a tick at each minute mark, at the same positions and with the same column count
        /// as draw_x_axis.
        /// </summary>
        public void draw_xaxis_lines(System.Drawing.Graphics g1, int size)
        {
            if (this.time != 0)
            {
                int columns = (size / 60) + 1;
                int column_px = ((this.pb2.Width - 36) - 10) / columns;
                float x = 36 + column_px;
                Pen pen = new Pen(this.colors[3]);
                for (int i = 1; i <= columns; i++)
                {
                    this.translate_ctrlpt_real_to_px(i * 60, 0, out int tick_x, out _);
                    if (tick_x > 37)
                    {
                        // Every minute gets a 7 px tick. Minutes that keep a label when labels are
                        // thinned get a longer 9 px tick starting at Height-30.
                        g1.DrawLine(pen, tick_x, this.pb2.Height - 28, tick_x, this.pb2.Height - 21);
                        if (columns < 16)
                        {
                            g1.DrawLine(pen, tick_x, this.pb2.Height - 28, tick_x, this.pb2.Height - 21);
                        }
                        else if ((columns < 32) && ((i % 2) == 0))
                        {
                            g1.DrawLine(pen, tick_x, this.pb2.Height - 30, tick_x, this.pb2.Height - 21);
                        }
                        else if ((columns > 31) && ((i % 5) == 0))
                        {
                            g1.DrawLine(pen, tick_x, this.pb2.Height - 30, tick_x, this.pb2.Height - 21);
                        }
                    }
                    x += column_px;
                }
            }
        }

        /// <summary>
        /// Maps x seconds and y degrees to pixels. Whole minutes and whole 50-degree rows are
        /// stepped first, then the remainder is scaled in by integer division. Example: time 600
        /// gives 11 columns, and Width 500 gives column_px (500-46)/11 = 41. Then x 90 maps to 37 +
        /// 41 + 41*30/60 = 98.
        /// </summary>
        public void translate_ctrlpt_real_to_px(int x, int y, out int pt_x, out int pt_y)
        {
            int columns = (this.time / 60) + 1;
            int column_px = ((this.pb2.Width - 36) - 10) / columns;
            int row_px = this.pb2.Height / 7;
            pt_x = 37 + ((x / 60) * column_px);
            int rest_sec = x % 60;
            pt_x += (column_px * rest_sec) / 60;
            // This works out to 2*Height - 25 - 7*row_px - (y/50)*row_px. With Height 175 and row
            // 25, y 75 gives 125, then minus 25*25/50 = 12 gives 113, and the final -5 gives 108.
            pt_y = ((this.pb2.Height - ((y / 50) * row_px)) - row_px) + ((this.pb2.Height - 25) - (6 * row_px));
            pt_y -= ((y % 50) * row_px) / 50;
            pt_y -= 5;
        }
    }
}
