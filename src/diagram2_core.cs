/*
 * Draws a temperature-over-time chart onto a PictureBox through a draw_panel2_items_functions
 * helper, and finds which of two vertical cursors an x position hits. Shared state lives in the
 * static control_lines: the curves in seconds and degrees (PCB_line, top_line, bot_line), their
 * pixel copies, the cursor x positions control_line1 and control_line2, the last drawn cursor
 * points px_measure1 and px_measure2, and the flags active, measure, start_draw and visible. Draw
 * rebuilds the pixel lists before it draws the horizontal cursor markers, because those markers
 * read the lists and write px_measure1 and px_measure2 back. HitTest sets active, which decides
 * which cursor shows its readout box and which one is painted last.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Timers;

namespace garveRix
{
    /// <summary>
    /// Represents a list of pointsto be converted to curve.
    /// </summary>
    class curve2
    {
        /// <summary>
        /// Holds the array reference it is given. Every caller in this file passes a ToArray
        /// result, so a curve2 is a snapshot, and later Clear or Add calls on the pixel lists do
        /// not change it.
        /// </summary>
        public Point[] points;

        public curve2(Point[] points)
        {
            this.points = points;
        }
    }
    
    class line
    {
        /// <summary>
        /// A single coordinate: an x position for the line*_v fields and a y position for the
        /// line*_h fields.
        /// </summary>
        public int point;

        public line(int point)
        {
            this.point = point;
        }
    }
    /// <summary>
    /// A control that displays a PCB curve which can be modified
    /// </summary>
    public class DrawObject2
    {
        /// <summary>
        /// BeginDrag stores the start x here, with Y fixed at 0.
        /// </summary>
        Point dragPoint;
        /// <summary>
        /// IsDragging returns this flag. BeginDrag sets it, and EndDrag and the constructor clear
        /// it.
        /// </summary>
        bool dragging;
        /// <summary>
        /// The constructor fills these curve and line fields from control_lines, and Drag replaces
        /// line1_v. Draw reads control_lines directly and does not use them.
        /// </summary>
        curve2 PCB_curve;
        curve2 top_curve;
        curve2 bottom_curve;
        line line1_v;
        line line1_h;
        line line2_v;
        line line2_h;
        /// <summary>
        /// Paints the chart and maps seconds and degrees to pixels. It keeps its own copy of time
        /// from construction.
        /// </summary>
        draw_panel2_items_functions draw_panel2;
        public bool IsDragging()
        {
            return dragging;
        }

        private List<Color> colors = new List<Color>();
        public int time = 0;
        PictureBox pb2 = new PictureBox();
        /// <summary>
        /// Used only in HitTest, to pick a cursor when both are equally far from x.
        /// </summary>
        Random rnd = new Random();
        /// <summary>
        /// Initializes a new instance of the DrawObject2 class.
        /// </summary>
        public DrawObject2(PictureBox pb1, List<Color> colors, int time)
        {
            dragging = false;
            pb2 = pb1;
            this.colors = colors;
            this.time = time;
            // time is an int, so the helper keeps the value given here, and assigning
            // DrawObject2.time later does not rescale its axis. colors is the same list object, so
            // edits to its entries reach the helper.
            draw_panel2 = new draw_panel2_items_functions(pb2, colors, time);
            PCB_curve = new curve2(control_lines.PCB_line_px.ToArray());
            top_curve = new curve2(control_lines.top_line_px.ToArray());
            bottom_curve = new curve2(control_lines.bot_line_px.ToArray());
            line1_v = new line(control_lines.control_line1);
            line2_v = new line(control_lines.control_line1);
            line1_h = new line(control_lines.px_measure1.Y);
            line2_h = new line(control_lines.px_measure2.Y);
        }

        /// <summary>
        /// Determines whether the specified x position hits a control line.
        /// </summary>
        public bool HitTest(int x)
        {
            // When the cursors are more than 4 px apart, x must lie strictly within 2 px of a
            // cursor, so control_line1 = 100 accepts x 99 to 101 only. Cursor 1 is tested first.
            if (System.Math.Abs(control_lines.control_line1 - control_lines.control_line2) > 4)
            {
                if (x > control_lines.control_line1-2 && x < control_lines.control_line1 + 2)
                {
                    control_lines.active = 1;
                    return true;
                }
                else if (x > control_lines.control_line2-2 && x < control_lines.control_line2 + 2)
                {
                    control_lines.active = 2;
                    return true;
                }
                else return false;
            }
            else
            {
                // When the cursors are 4 px or less apart, any x counts as a hit and the nearer
                // cursor becomes active. Example: cursors at 100 and 103 and x = 300 give dist1
                // 200 and dist2 197, so cursor 2 is chosen.
                int dist1 = System.Math.Abs(x - control_lines.control_line1);
                int dist2 = System.Math.Abs(x - control_lines.control_line2);

                if (dist1 < dist2)
                {
                    control_lines.active = 1;
                }
                else
                {
                    if (dist1 > dist2)
                    {
                        control_lines.active = 2;
                    }
                    else
                    {
                        if (dist1 == dist2)
                        {
                            // The upper bound of Random.Next is exclusive, so a tie picks cursor 1
                            // or 2.
                            control_lines.active = rnd.Next(1, 3);
                        }
                    }
                }
                return true;
            }
        }

        /// <summary>
        /// Tests the px_measure X values that the horizontal cursor methods stored on the last
        /// Draw, not control_line1 and control_line2, and leaves active unchanged.
        /// </summary>
        public bool HitTest_NoModify(int x)
        {
             // The window here is px_measure.X-2 < x < px_measure.X+2, as in HitTest.
             if (x > control_lines.px_measure1.X-2 && x < control_lines.px_measure1.X + 2)
             {
                return true;
            }
             else if (x > control_lines.px_measure2.X-2 && x < control_lines.px_measure2.X + 2)
             {
                 return true;
             }
            else return false;
        }
        /// <summary>
        /// Begin dragging at the specified position.
        /// Sets flag indicating drag mode.
        /// </summary>
        public void Drag(int x, Form wnd)
        {
            // Only moves line1_v to x. The dragging flag and control_lines are left as they are.
            line1_v = new line(x);
        }

        public void BeginDrag(int x)
        {
            dragPoint.X = x;
            dragPoint.Y = 0;
            // From here until EndDrag, IsDragging returns true.
            dragging = true;
        }

        /// <summary>
        /// Ends dragging.
        /// </summary>
        public void EndDrag()
        {
            dragging = false;
        }

        /// <summary>
        /// Draws a horizontal reference line for each enabled preheat temperature and always one
        /// for the solder temperature. Only the y of each translation is used. colors must hold at
        /// least 12 entries for index 11.
        /// </summary>
        public void draw_zona_temp_line(Graphics g, List<Color> colors, MY_Process proc)
        {
            Pen pen = new Pen(colors[11]);
            int level_y;
            if (proc.is_preheat1) //heat1
            {
                draw_panel2.translate_ctrlpt_real_to_px(0, proc.preheat1_temp, out _, out level_y);
                // Each line starts at x 37, just right of the y axis, and ends 4 px short of the
                // right edge, left of the 3 px border strip.
                g.DrawLine(pen, 37, level_y, pb2.Width-4, level_y);
            }
            if (proc.is_preheat2) //heat2
            {
                draw_panel2.translate_ctrlpt_real_to_px(0, proc.preheat2_temp, out _, out level_y);
                g.DrawLine(pen, 37, level_y, pb2.Width-4, level_y);
            }
            if (proc.is_preheat3) //heat3
            {
                draw_panel2.translate_ctrlpt_real_to_px(0, proc.preheat3_temp, out _, out level_y);
                g.DrawLine(pen, 37, level_y, pb2.Width-4, level_y);
            }
            //solder
            draw_panel2.translate_ctrlpt_real_to_px(0, proc.solder_temp, out _, out level_y);
            g.DrawLine(pen, 37, level_y, pb2.Width-4, level_y);
        }

        /// <summary>
        /// Renders the diagram to the specified Graphic objects, using the given color settings.
        /// </summary>
        /// <param name="g">The System.Drawing.Graphics to draw the diagram with.</param>
        public void Draw(Graphics g, List<Color> colors, String time1, String temp1, String time2, String temp2, MY_Process proc)
        {
            // Paint order matters because later items cover earlier ones: background and grid,
            // axes and minute marks, vertical cursors, reference lines, curves, and horizontal
            // cursor markers last.
            g.SmoothingMode = SmoothingMode.AntiAlias;
            draw_panel2.draw_bg(g);
            draw_panel2.draw_lines(g);
            draw_panel2.draw_y_axis(g); //y axis with text
            draw_panel2.draw_xaxis_lines(g); //the little lines of x axis
            draw_panel2.draw_x_axis(g); //x axis

            draw_panel2.draw_control_line1_v(g);
            draw_panel2.draw_control_line2_v(g);

            // control.is_temporary switches the reference lines to control.process_temporary and
            // ignores proc.
            if (!control.is_temporary)
            {
                draw_zona_temp_line(g, colors, proc); //drawig preheat nad solder lines
            }
            else
            {
                draw_zona_temp_line(g, colors, control.process_temporary);
            }
            // The pixel lists are rebuilt from the curves on every call. The horizontal cursor
            // methods at the end of Draw read them, so they must be filled first.
            control_lines.PCB_line_px.Clear();
            control_lines.top_line_px.Clear();
            control_lines.bot_line_px.Clear();
            // Only top_line's count gates the conversion. PCB_line and bot_line are converted
            // whenever top_line has two or more points.
            if (control_lines.top_line.Count > 1)
            {
                // start_draw serves as both the first index converted and the number of seconds
                // subtracted from each X. Example: with start_draw 30, a point at X 90 maps as 60
                // s, one column right of the axis.
                Int32 i = control_lines.start_draw; //index of first draw element
                Int32 x, y;
                Point p;

                for (; i < control_lines.PCB_line.Count; i++)
                {
                    draw_panel2.translate_ctrlpt_real_to_px(control_lines.PCB_line[i].X - control_lines.start_draw, control_lines.PCB_line[i].Y, out x, out y);
                    p = new System.Drawing.Point(x, y);
                    control_lines.PCB_line_px.Add(p);
                }

                i = control_lines.start_draw;
                for (; i < control_lines.top_line.Count; i++)
                {
                    draw_panel2.translate_ctrlpt_real_to_px(control_lines.top_line[i].X - control_lines.start_draw, control_lines.top_line[i].Y, out x, out y);
                    p = new System.Drawing.Point(x, y);
                    control_lines.top_line_px.Add(p);
                }

                i = control_lines.start_draw;
                for (; i < control_lines.bot_line.Count; i++)
                {
                    draw_panel2.translate_ctrlpt_real_to_px(control_lines.bot_line[i].X - control_lines.start_draw, control_lines.bot_line[i].Y, out x, out y);
                    p = new System.Drawing.Point(x, y);
                    control_lines.bot_line_px.Add(p);
                }

                Pen pen;
                // visible[0], [1] and [2] switch the PCB, top and bottom curves, drawn 2 px wide
                // in colors[4], [5] and [6]. A curve is drawn only when it has three or more pixel
                // points.
                if (control_lines.visible[0] && control_lines.PCB_line_px.Count > 2)
                {
                    pen = new Pen(colors[4], 2);
                    g.DrawLines(pen, control_lines.PCB_line_px.ToArray());
                }
                if (control_lines.visible[1] && control_lines.top_line_px.Count > 2)
                {
                    pen = new Pen(colors[5], 2);
                    g.DrawLines(pen, control_lines.top_line_px.ToArray());
                }
                if (control_lines.visible[2] && control_lines.bot_line_px.Count > 2)
                {
                    pen = new Pen(colors[6], 2);
                    g.DrawLines(pen, control_lines.bot_line_px.ToArray());
                }
            }
            //INFORMATION ABOUT VALUES
            if (control_lines.active == 1)
            {
               
                draw_panel2.draw_control_line2_h(g, time2, temp2); //control line v2
                draw_panel2.draw_control_line1_h(g, time1, temp1); //control line v1
            }
            else
            {
                draw_panel2.draw_control_line1_h(g, time1, temp1); //control line v1
                draw_panel2.draw_control_line2_h(g, time2, temp2); //control line v2
            }
            
        }
        public void new_temp(PictureBox wnd)
        {
            // Control.Refresh invalidates the given PictureBox and repaints it at once.
            wnd.Refresh();
        }
    }
}
