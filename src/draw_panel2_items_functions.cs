/*
 * Paints the pieces of a temperature-over-time chart on a PictureBox: background, gradient plot
 * area with gridlines every 50 degrees, axes with degree and minute labels, two vertical cursors,
 * and horizontal cursor markers with a readout box. The layout leaves a 36 px left margin for
 * labels and a 25 px bottom margin for the x axis. It splits the height into seven rows and the
 * width into time / 60 + 1 one-minute columns. translate_ctrlpt_real_to_px turns seconds and
 * degrees into pixels for the ticks, labels and callers. The cursor methods read and write the
 * static control_lines, and the horizontal ones store px_measure1 and px_measure2, which the
 * vertical ones read on the next paint.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace garveRix
{
    class draw_panel2_items_functions //draw panel bg, lines, x,y axis, axis bonds, 
    {
        /// <summary>
        /// Width and Height are read on every call, so resizing the box changes the layout on the
        /// next paint.
        /// </summary>
        PictureBox pb2;
        /// <summary>
        /// Indices used here: 0 background, 1 and 2 gradient top and bottom, 3 axes, text and
        /// borders, 7 grid and cursor 1, 8 small ticks and cursor 2.
        /// </summary>
        List<Color> colors = new List<Color>();
        /// <summary>
        /// Chart length in seconds, fixed at construction. When it is 0, the minute ticks and
        /// labels are skipped, and translation still uses one column.
        /// </summary>
        int time;
        public draw_panel2_items_functions(PictureBox pb2, List<Color> colors, int time)
        {
            this.pb2 = pb2;
            this.colors = colors;
            this.time = time;
        }

        public void draw_bg(Graphics g)
        {
            // Fills the whole box, margins included, before the plot area is painted over it.
            g.FillRectangle(new SolidBrush(this.colors[0]), 0, 0, this.pb2.Width, this.pb2.Height);
        }

        public void draw_lines(Graphics g1)
        {
            Color color1 = colors[1], color2 = colors[2];
            Brush brush = null;

            // The plot area runs from x 36 to the right edge and from the top down to 25 px above
            // the bottom, with a gradient from colors[1] at the top to colors[2] at the bottom.
            Rectangle brush_panel2Rect = new Rectangle(36, 0, pb2.Width - 36, pb2.Height - 25);
            brush = new LinearGradientBrush(brush_panel2Rect, color1, color2, LinearGradientMode.Vertical);
            g1.FillRectangle(brush, brush_panel2Rect);

            // Draws seven lines, for degrees 0 through 300 in steps of 50, starting one row above
            // the axis band and rising one row each time. For Height 350, row_px is 50 and the
            // lines fall at y 275, 225, 175 and so on.
            Int32 degrees = 0;
            Int32 height = pb2.Height / 7;
            float y = (float)pb2.Height - 25 - height;
            Pen grid_pen = new Pen(colors[7]);
            Pen tick_pen = new Pen(colors[8]);
            while (true) //drawing the diagram lines
            {
                if (degrees > 300)
                {
                    break;
                }
                g1.DrawLine(grid_pen, 33, y, pb2.Width, y);
                g1.DrawLine(tick_pen, 30, y, 35, y);

                degrees = degrees + 50;
                y = y - height;
            }

            //drawing bonds
            brush = new SolidBrush(colors[3]);
            // Border strips in colors[3]: 3 px along the top starting at y -1, and 3 px down the
            // right edge.
            Rectangle horizontal = new Rectangle(0, -1, pb2.Width, 3);
            g1.FillRectangle(brush, horizontal);
            Rectangle vertical = new Rectangle(pb2.Width - 3, -1, 3, pb2.Height);
            g1.FillRectangle(brush, vertical);
        }

        public void draw_y_axis(Graphics g1)
        {

            Int32 degrees = 0;
            Int32 height = pb2.Height / 7;
            // Labels 0 to 300 step 50 start 29 px above the bottom and rise one row each. For
            // Height 350, the "0" box top is at 317 and the "50" box top at 267, each
            // right-aligned in a 30 px wide box left of the axis.
            float y = (float)pb2.Height - 25 - 4;
            SolidBrush axis_brush = new SolidBrush(colors[3]);
            Rectangle rect_y = new Rectangle(34, 0, 2, pb2.Height - 18);
            g1.FillRectangle(axis_brush, rect_y);

            // The x axis bar is 2 px tall at Height - 25 and starts at x 31, so it crosses the y
            // axis bar at x 34 to 35.
            Rectangle rect_x = new Rectangle(31, pb2.Height - 25, pb2.Width, 2);
            g1.FillRectangle(axis_brush, rect_x);

            while (true)
            {
                if (degrees > 300)
                {
                    break;
                }

                //Drawing degrees
                Font font = new Font("Tahoma", 10, FontStyle.Regular);
                PointF locRect = new PointF(0, y);

                StringFormat stringFormat = new StringFormat();
                stringFormat.Alignment = StringAlignment.Far;

                g1.DrawString(degrees.ToString(), font, new SolidBrush(colors[3]),
                    new RectangleF(locRect.X, locRect.Y - 4, 30, 15), stringFormat);
                degrees = degrees + 50;
                y = y - height;
            }
        }

        /// <summary>
        /// Draws one tick per minute at the pixel translate_ctrlpt_real_to_px gives for minute * 60
        /// - start_draw. Example: time 900 gives 16 columns, and Width 526 gives column_px (526 -
        /// 46) / 16 = 30, so with start_draw 0 minute 2 sits at 37 + 60 = 97.
        /// </summary>
        public void draw_xaxis_lines(Graphics g1)
        {
            Int32 minute, tick_x;
            Pen pen;
            if (this.time != 0)
            {
                Int32 columns = time / 60 + 1; //numer of columns
                Int32 column_px = (pb2.Width - 36 - 10) / columns; //pixels per column
                float x = 36 + column_px;
                pen = new Pen(colors[3]);
                // With data present, ticks run to the minute after the last PCB sample, shifted by
                // start_draw. Without data they fill the columns of the set time.
                if (control_lines.PCB_line.Count > 0)
                {
                    minute = 1;
                    for (; minute <= control_lines.PCB_line[control_lines.PCB_line.Count - 1].X / 60 + 1; minute++)
                    {
                        translate_ctrlpt_real_to_px(minute * 60 - control_lines.start_draw, 0, out tick_x, out _);
                        // Skips ticks at or left of the axis. With start_draw 90, minute 1 maps to
                        // -30 s. C# division truncates toward zero, so pt_x = 37 + 30 * -30 / 60 =
                        // 22, and that tick is skipped.
                        if (tick_x > 36 + 1)
                        {
                            g1.DrawLine(pen, (float)tick_x, pb2.Height - 30 + 2, (float)tick_x, pb2.Height - 22 + 1);
                            // Every minute gets a tick from Height - 28 to Height - 21. From 16 to
                            // 31 columns even minutes, and above 31 columns every fifth minute,
                            // are drawn again from Height - 30, making them 2 px longer.
                            if (columns < 16)
                            {
                                g1.DrawLine(pen, (float)tick_x, pb2.Height - 30 + 2, (float)tick_x, pb2.Height - 22 + 1);
                            }
                            else if (columns < 32 && minute % 2 == 0)
                            {
                                g1.DrawLine(pen, (float)tick_x, pb2.Height - 30, (float)tick_x, pb2.Height - 22 + 1);
                            }
                            else if (columns > 31 && minute % 5 == 0)
                            {
                                g1.DrawLine(pen, (float)tick_x, pb2.Height - 30, (float)tick_x, pb2.Height - 22 + 1);
                            }
                        }
                        x = x + column_px;
                    }
                }
                else
                {
                    minute = 1;
                    for (; minute <= columns; minute++)
                    {
                        translate_ctrlpt_real_to_px(minute * 60 - control_lines.start_draw, 0, out tick_x, out _);
                        if (tick_x > 36 + 1)
                        {
                            g1.DrawLine(pen, (float)tick_x, pb2.Height - 30 + 2, (float)tick_x, pb2.Height - 22 + 1);
                            if (columns < 16)
                            {
                                g1.DrawLine(pen, (float)tick_x, pb2.Height - 30 + 2, (float)tick_x, pb2.Height - 22 + 1);
                            }
                            else if (columns < 32 && minute % 2 == 0)
                            {
                                g1.DrawLine(pen, (float)tick_x, pb2.Height - 30, (float)tick_x, pb2.Height - 22 + 1);
                            }
                            else if (columns > 31 && minute % 5 == 0)
                            {
                                g1.DrawLine(pen, (float)tick_x, pb2.Height - 30, (float)tick_x, pb2.Height - 22 + 1);
                            }
                        }
                        x = x + column_px;
                    }
                }
            }
        }

        /// <summary>
        /// Writes the minute numbers under the ticks, using the same loop bounds and start_draw
        /// shift as draw_xaxis_lines.
        /// </summary>
        public void draw_x_axis(Graphics g1)
        {
            Int32 minute, label_x;
            Font font;
            PointF locRect;
            StringFormat stringFormat;
            if (this.time != 0)
            {
                Int32 columns = time / 60 + 1; //numer of columns
                Int32 column_px = (pb2.Width - 36 - 10) / columns; //pixels per column
                float x = 36 + column_px;
                if (control_lines.PCB_line.Count > 0)
                {
                    minute = 1;
                    for (; minute <= control_lines.PCB_line[control_lines.PCB_line.Count - 1].X / 60 + 1; minute++)
                    {
                        translate_ctrlpt_real_to_px(minute * 60 - control_lines.start_draw, 0, out label_x, out _);
                        font = new Font("Tahoma", 10, FontStyle.Regular);
                        locRect = new PointF(label_x - 5, pb2.Height - 20);

                        // Each label starts 5 px left of its tick, so this cutoff hides labels for
                        // ticks at x 42 or less.
                        if (locRect.X > 37)
                        {
                            stringFormat = new StringFormat();
                            stringFormat.Alignment = StringAlignment.Center;
                            // Labels are thinned by column count: every minute below 16 columns,
                            // even minutes from 16 to 31, and multiples of 5 above 31. Example:
                            // time 1200 gives 21 columns, so only 2, 4, 6 and so on are written.
                            if (columns < 16)
                            {
                                g1.DrawString(minute.ToString(), font, new SolidBrush(colors[3]),
                                locRect);
                            }
                            else if (columns < 32 && (minute % 2 == 0))
                            {
                                g1.DrawString(minute.ToString(), font, new SolidBrush(colors[3]),
                                locRect);
                            }
                            else if (columns > 31 && minute % 5 == 0)
                            {
                                g1.DrawString(minute.ToString(), font, new SolidBrush(colors[3]),
                                locRect);
                            }
                        }
                        x = x + column_px;
                    }
                }
                else
                {
                    minute = 1;
                    for (; minute <= columns; minute++)
                    {
                        translate_ctrlpt_real_to_px(minute * 60 - control_lines.start_draw, 0, out label_x, out _);
                        font = new Font("Tahoma", 10, FontStyle.Regular);
                        locRect = new PointF(label_x - 5, pb2.Height - 20);

                        if (locRect.X > 37)
                        {
                            stringFormat = new StringFormat();
                            stringFormat.Alignment = StringAlignment.Center;
                            if (columns < 16)
                            {
                                g1.DrawString(minute.ToString(), font, new SolidBrush(colors[3]),
                                locRect);
                            }
                            else if (columns < 32 && (minute % 2 == 0))
                            {
                                g1.DrawString(minute.ToString(), font, new SolidBrush(colors[3]),
                                locRect);
                            }
                            else if (columns > 31 && minute % 5 == 0)
                            {
                                g1.DrawString(minute.ToString(), font, new SolidBrush(colors[3]),
                                locRect);
                            }
                        }
                        x = x + column_px;
                    }
                }
            }
        }
        /// <summary>
        /// Uses px_measure1, which draw_control_line1_h stores. DrawObject2.Draw calls this one
        /// first, so the line shows the cursor x from the previous paint. An X of 37 or less,
        /// including the default 0, draws nothing.
        /// </summary>
        public void draw_control_line1_v(Graphics g)
        {
            Point p1 = new Point();
            Point p2 = new Point();
            p1.X = control_lines.px_measure1.X;
            p2.X = control_lines.px_measure1.X;
            p1.Y = 0;
            p2.Y = pb2.Height - 25;
            Pen pen = new Pen(colors[7], 2);
            if (p1.X > 37)
            {
                g.DrawLine(pen, p1, p2);
            }
        }
        public void draw_control_line2_v(Graphics g)
        {
            Point p1 = new Point();
            Point p2 = new Point();
            p1.X = control_lines.px_measure2.X;
            p2.X = control_lines.px_measure2.X;
            p1.Y = 0;
            p2.Y = pb2.Height - 25;
            Pen pen = new Pen(colors[8], 2);

            // p1.X and p2.X are both px_measure2.X. As for cursor 1, x of 37 or less is not drawn.
            if (p2.X > 37)
            {
                g.DrawLine(pen, p1, p2);
            }
        }
        public int count_y(List<Point> points, int line)
        {
            Int32 j = 0;
            for (; j < points.Count; j++)
            {
                if (points[j].X == line)
                {
                    return points[j].Y;
                }
            }
            j = 0;
            for (; j < points.Count - 1; j++)
            {
                if (points[j].X < line && points[j + 1].X > line)
                {
                    Int32 dist_left = System.Math.Abs(line - points[j].X);
                    Int32 dist_right = System.Math.Abs(line - points[j + 1].X);
                    if (dist_left < dist_right)
                    {
                        return points[j].Y;
                    }
                    else
                    {
                        return points[j + 1].Y;
                    }
                }
            }
            // Also reached for an empty list or a line outside the points' X range. The callers
            // then draw the marker at y -1.
            return -1;
        }
        public void draw_measure_box(Graphics g, Point crosspoint, String time, String temp)
        {
            int mouseX = crosspoint.X;
            int mouseY = crosspoint.Y;
            Brush brush = new SolidBrush(Color.White);
            // The 38 by 30 px box is centred on the point horizontally and spans from 50 to 20 px
            // above it, so the marker circle stays visible below it.
            Rectangle rectFill = new Rectangle(mouseX - 19, mouseY - 50, 38, 30);
            g.FillRectangle(brush, rectFill);

            Pen p = new Pen(Color.Black);
            g.DrawRectangle(p, mouseX - 19, mouseY - 50, 38, 30);

            PointF locTime = new PointF(mouseX - 19 + 2, mouseY - 50 + 2);
            Font font = new Font("Tahoma", 8, FontStyle.Regular);
            g.DrawString(time, font, new SolidBrush(Color.Black), locTime);

            // The temperature line sits 14 px below the time line.
            PointF locTemp = new PointF(mouseX - 19 + 2, mouseY - 50 + 4 + 12);
            g.DrawString(temp, font, new SolidBrush(Color.Black), locTemp);
        }

        public void draw_control_line1_h(Graphics g, String time, String temp)
        {
            Int32 marker_y = 0;
            // measure chooses the curve the cursor reads from: 1 for PCB, 2 for top, 3 for bottom.
            // Any other value leaves marker_y at 0, the top edge.
            switch (control_lines.measure)
            {
                case 1:
                    marker_y = count_y(control_lines.PCB_line_px, control_lines.control_line1);
                    break;

                case 2:
                    marker_y = count_y(control_lines.top_line_px, control_lines.control_line1);
                    break;

                case 3:
                    marker_y = count_y(control_lines.bot_line_px, control_lines.control_line1);
                    break;
            }

            Point p1 = new Point();
            Point p2 = new Point();
            // A full-width horizontal line from the y axis at the marker height, in cursor 1's
            // colour colors[7].
            p1.X = 36;
            p1.Y = marker_y;
            p2.X = pb2.Width;
            p2.Y = marker_y;
            g.DrawLine(new Pen(colors[7], 2), p1, p2);

            Brush brush = new SolidBrush(colors[7]);
            Point p = new Point(control_lines.control_line1, marker_y);
            p = new Point(control_lines.control_line1, marker_y);
            // An 8 px dot centred on the point where cursor 1's x meets the chosen curve.
            g.FillEllipse(brush, p.X - 4, p.Y - 4, 8, 8);

            if (control_lines.active == 1)
            {
                draw_measure_box(g, p, time, temp);
            }
            // Stored for draw_control_line1_v and HitTest_NoModify, which read it on later calls.
            control_lines.px_measure1 = p;
        }

        public void draw_control_line2_h(Graphics g, String time, String temp)
        {
            int marker_y = 0;
            // Mirrors draw_control_line1_h for cursor 2, with colors[8] and control_line2, and
            // shows the box when active is 2.
            switch (control_lines.measure)
            {
                case 1:
                    marker_y = count_y(control_lines.PCB_line_px, control_lines.control_line2);
                    break;

                case 2:
                    marker_y = count_y(control_lines.top_line_px, control_lines.control_line2);
                    break;

                case 3:
                    marker_y = count_y(control_lines.bot_line_px, control_lines.control_line2);
                    break;
            }

            Point p1 = new Point();
            Point p2 = new Point();
            p1.X = 36;
            p1.Y = marker_y;
            p2.X = pb2.Width;
            p2.Y = marker_y;
            Pen pen = new Pen(colors[8], 2);
            g.DrawLine(pen, p1, p2);

            Brush brush = new SolidBrush(colors[8]);
            Point p = new Point(control_lines.control_line2, marker_y);
            p = new Point(control_lines.control_line2, marker_y);
            g.FillEllipse(brush, p.X - 4, p.Y - 4, 8, 8);

            if (control_lines.active == 2)
            {
                draw_measure_box(g, p, time, temp);
            }
            // Read by draw_control_line2_v and HitTest_NoModify on later calls.
            control_lines.px_measure2 = p;
        }

        /// <summary>
        /// Maps seconds to x by whole minutes times column_px plus the proportional rest. It maps
        /// degrees to y by whole 50-degree bands times row_px plus the proportional rest, counted
        /// up from the bottom. Integer division truncates, so fractions are rounded toward zero.
        /// </summary>
        public void translate_ctrlpt_real_to_px(int x, int y, out int pt_x, out int pt_y)
        {
            Int32 columns = time / 60 + 1; //numer of columns
            Int32 column_px = (pb2.Width - 36 - 10) / columns; //pixels per column
            Int32 row_px = pb2.Height / 7;

            pt_x = 36 + 1 + x / 60 * column_px; //result
            Int32 rest_sec = x % 60; //cutting off exutra time, which is less then 1 minuter (3:45 => 3 min 45 sec - want to get 45 sec)
            // Example: column_px 30 and x = 150 s give 37 + 2 * 30 + 30 * 30 / 60 = 112.
            pt_x = pt_x + column_px * rest_sec / 60; //adding the rest of time to the result

            pt_y = pb2.Height - y / 50 * row_px - row_px + (pb2.Height - 25 - 6 * row_px); //divide pixels
            // Example: Height 350 (row_px 50) and y = 150 give 350 - 150 - 50 + 25 = 175, minus 0
            // and 5, so 170. The value 0 gives 320.
            pt_y = pt_y - (y % 50 * row_px / 50) - 5; //left temperatures ( + the rest from the divided values of y)
        }
    }
}
