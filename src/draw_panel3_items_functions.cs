namespace garveRix
{
    using System.Collections.Generic;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Windows.Forms;

    /// <summary>
    /// Draws the temperature chart into pb2's area. colors needs at least four entries: 0 is the
    /// background, 1 and 2 are the gradient ends and 3 is used for grid, axes and text. time is in
    /// seconds; zero skips both x-axis methods.
    /// </summary>
    internal class draw_panel3_items_functions
    {
        private System.Windows.Forms.PictureBox pb2;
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
            System.Drawing.Color color = this.colors[1];
            System.Drawing.Color color2 = this.colors[2];
            System.Drawing.Brush brush = null;
            // The plot area starts 36 px from the left and ends 25 px above the bottom. The left
            // strip holds the temperature labels and the bottom strip holds the minute labels.
            System.Drawing.Rectangle rect = new System.Drawing.Rectangle(0x24, 0, this.pb2.Width - 0x24, this.pb2.Height - 0x19);
            brush = new LinearGradientBrush(rect, color, color2, LinearGradientMode.Vertical);
            g1.FillRectangle(brush, rect);
            int num = 0;
            // One grid step is 50 °C, drawn Height/7 pixels apart. With Height 350 the step is 50
            // px and the first line is at y = 275. The 0 °C level gets no line here because the
            // axis bar in draw_y_axis marks it.
            int num2 = this.pb2.Height / 7;
            float y = (this.pb2.Height - 0x19) - num2;
            Pen p = new Pen(this.colors[3]);
            Pen pen2 = new Pen(this.colors[3]);
            while (num <= 300)
            {
                g1.DrawLine(p, 33f, y, (float)this.pb2.Width, y);
                g1.DrawLine(pen2, (float)30f, y, (float)35f, y);
                num += 50;
                y -= num2;
            }
            SolidBrush brush2 = new SolidBrush(this.colors[3]);
            rect = new System.Drawing.Rectangle(0, -1, this.pb2.Width, 3);
            g1.FillRectangle(brush2, rect);
            rect = new System.Drawing.Rectangle(this.pb2.Width - 3, -1, 3, this.pb2.Height);
            g1.FillRectangle(brush2, rect);
        }

        public void draw_y_axis(System.Drawing.Graphics g1)
        {
            int num = 0;
            int num2 = this.pb2.Height / 7;
            // Labels start 4 px above the x-axis bar at Height-25 and are moved up another 4 px
            // inside their box. Right alignment in a 30 px box keeps them left of the axis at x =
            // 34.
            float y = ((this.pb2.Height - (float) 25f) - (float) 4f);
            System.Drawing.Pen pen = new System.Drawing.Pen(System.Drawing.Color.Black);
            SolidBrush brush = new SolidBrush(this.colors[3]);
            System.Drawing.Rectangle rect = new System.Drawing.Rectangle(0x22, 0, 2, this.pb2.Height - 0x12);
            g1.FillRectangle(brush, rect);
            rect = new System.Drawing.Rectangle(0x1f, this.pb2.Height - 0x19, this.pb2.Width, 2);
            g1.FillRectangle(brush, rect);
            while (num <= 300)
            {
                System.Drawing.Font font = new System.Drawing.Font("Tahoma", (float) 10f, FontStyle.Regular);
                SolidBrush brush2 = new SolidBrush(this.colors[3]);
                System.Drawing.PointF point = new System.Drawing.PointF(0f, y);
                StringFormat format = new StringFormat();
                format.Alignment = StringAlignment.Far;
                g1.DrawString(num.ToString(), font, new SolidBrush(this.colors[3]), new System.Drawing.RectangleF(point.X, point.Y - 4f, 30f, 15f), format);
                num += 50;
                y -= num2;
            }
        }

        public void draw_x_axis(System.Drawing.Graphics g1, int size)
        {
            if (this.time != 0)
            {
                // The label count comes from size, but the positions come from
                // translate_ctrlpt_real_to_px, which scales by this.time. Labels at or left of x =
                // 37 are dropped.
                int num = (size / 60) + 1;
                int num3 = ((this.pb2.Width - 0x24) - 10) / num;
                float x = 0x24 + num3;
                for (int i = 1; i <= num; i++)
                {
                    int num6;
                    int num7;
                    this.translate_ctrlpt_real_to_px(i * 60, 0, out num6, out num7);
                    System.Drawing.Font font = new System.Drawing.Font("Tahoma", (float) 10f, FontStyle.Regular);
                    SolidBrush brush = new SolidBrush(this.colors[3]);
                    System.Drawing.PointF point = new System.Drawing.PointF((float) (num6 - 5), (float) (this.pb2.Height - 20));
                    if (point.X > 37f)
                    {
                        StringFormat format = new StringFormat();
                        format.Alignment = StringAlignment.Center;
                        // Labels are thinned so they don't crowd: below 16 minutes every minute
                        // gets one, up to 31 every second minute, and above that every fifth.
                        if (num < 0x10)
                        {
                            g1.DrawString(i.ToString(), font, new SolidBrush(this.colors[3]), point);
                        }
                        else if ((num < 0x20) && ((i % 2) == 0))
                        {
                            g1.DrawString(i.ToString(), font, new SolidBrush(this.colors[3]), point);
                        }
                        else if ((num > 0x1f) && ((i % 5) == 0))
                        {
                            g1.DrawString(i.ToString(), font, new SolidBrush(this.colors[3]), point);
                        }
                    }
                    x += num3;
                }
            }
        }

        public void draw_xaxis_lines(System.Drawing.Graphics g1, int size)
        {
            if (this.time != 0)
            {
                int num = (size / 60) + 1;
                int num2 = ((this.pb2.Width - 0x24) - 10) / (num * 60);
                int num3 = ((this.pb2.Width - 0x24) - 10) / num;
                float x = 0x24 + num3;
                Pen pen = new Pen(this.colors[3]);
                for (int i = 1; i <= num; i++)
                {
                    this.translate_ctrlpt_real_to_px(i * 60, 0, out int num6, out _);
                    int num7 = num6;
                    if (num7 > 0x25)
                    {
                        g1.DrawLine(pen, num6, this.pb2.Height - 0x1c, num6, this.pb2.Height - 0x15);
                        // Ticks are thinned the same way as the labels in draw_x_axis. The thinned
                        // ticks reach 2 px higher.
                        if (num < 0x10)
                        {
                            g1.DrawLine(pen, num6, this.pb2.Height - 0x1c, num6, this.pb2.Height - 0x15);
                        }
                        else if ((num < 0x20) && ((i % 2) == 0))
                        {
                            g1.DrawLine(pen, num6, this.pb2.Height - 30, num6, this.pb2.Height - 0x15);
                        }
                        else if ((num > 0x1f) && ((i % 5) == 0))
                        {
                            g1.DrawLine(pen, num6, this.pb2.Height - 30, num6, this.pb2.Height - 0x15);
                        }
                    }
                    x += num3;
                }
            }
        }

        /// <summary>
        /// Converts seconds and °C into pixels. 50 °C spans Height/7 pixels and each minute gets
        /// (Width-46)/(time/60+1) pixels, with remainders interpolated. Example: Width 646, time
        /// 300 gives 100 px per minute, so x = 90 s maps to 37+100+50 = 187.
        /// </summary>
        public void translate_ctrlpt_real_to_px(int x, int y, out int pt_x, out int pt_y)
        {
            int num = (this.time / 60) + 1;
            int num2 = ((this.pb2.Width - 0x24) - 10) / num;
            int num3 = this.pb2.Height / 7;
            pt_x = 0x25 + ((x / 60) * num2);
            int num4 = x % 60;
            pt_x += (num2 * num4) / 60;
            // With Height 350, 0 °C maps to y = 320 and 50 °C maps to y = 270.
            pt_y = ((this.pb2.Height - ((y / 50) * num3)) - num3) + ((this.pb2.Height - 0x19) - (6 * num3));
            pt_y -= ((y % 50) * num3) / 50;
            pt_y -= 5;
        }
    }
}
