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
    class curve3
    {
        public Point[] points;

        public curve3(Point[] points)
        {
            this.points = points;
        }
    }

    /// <summary>
    /// A control that displays a set of PCB curves
    /// </summary> 
    public class DrawObject3
    {
        Point dragPoint;
        bool dragging;
        curve3 PCB_curve;
        draw_panel3_items_functions draw_panel3;

        private List<Color> colors = new List<Color>();
        public int time = 0;
        PictureBox pb2 = new PictureBox();
        private List<Point> PCB_curve_px = new List<Point>();
        /// <summary>
        /// Initializes a new instance of the DrawObject3 class.
        /// </summary>
        public DrawObject3(PictureBox pb1, List<Color> colors, int time)
        {
            dragging = false;
            pb2 = pb1;
            this.colors = colors;
            this.time = time;
            draw_panel3 = new draw_panel3_items_functions(pb2, colors, time);
            // The initial curve3 copies an empty list and is replaced only by what Draw passes in.
            PCB_curve = new curve3(PCB_curve_px.ToArray());
        }
        /// <summary>
        /// Renders the diagram to the specified Graphic objects, using the given color settings.
        /// </summary>
        /// <param name="g">The System.Drawing.Graphics to draw the diagram with.</param>
        public void Draw(Graphics g, List<Color> colors, String time1, List<List<Point>> PCB_curve)
        {
            g.SmoothingMode = SmoothingMode.AntiAlias;
            draw_panel3.draw_bg(g);
            draw_panel3.draw_lines(g);
            draw_panel3.draw_y_axis(g); //y axis with text
            draw_panel3.draw_xaxis_lines(g,800); //the little lines of x axis
            draw_panel3.draw_x_axis(g,800); //x axis
            

            // Each inner list is converted on its own. PCB_curve_px is reused, so it is cleared
            // before every curve, and lists with fewer than two points are skipped.
            for (int i = 0; i < PCB_curve.Count; i++)
            {
                PCB_curve_px.Clear();
                if (PCB_curve[i].Count > 1)
                {
                    Int32 j = 0;
                    Int32 x, y;
                    Point p;
                    for (; j < PCB_curve[i].Count; j++)
                    {
                        draw_panel3.translate_ctrlpt_real_to_px(PCB_curve[i][j].X, PCB_curve[i][j].Y, out x, out y);
                        p = new System.Drawing.Point(x, y);
                        PCB_curve_px.Add(p);
                    }
                    // The default pen applies to any curve index above 8. Indexes 0 to 8 get fixed
                    // colours, so the caller must keep that order of statistical curves.
                    Pen pen = new Pen(colors[4], 2);
                    switch (i)
                    {
                        case 0: //MIN
                            pen = new Pen(Color.Red, 2);
                            break;
                        case 1: //LINE 25%
                            pen = new Pen(Color.FromArgb(0, 0, 192), 2);
                            break;
                        case 2: //LINE 50%
                            pen = new Pen(Color.Aqua, 2);
                            break;
                        case 3: //LINE 95%
                            pen = new Pen(Color.Green, 2);
                            break;
                        case 4: //LINE i 98%
                            pen = new Pen(Color.Lime, 2);
                            break;
                        case 5: //LINE LCl
                            pen = new Pen(Color.Yellow, 2);
                            break;
                        case 6: //LINE UCL
                            pen = new Pen(Color.Gray, 2);
                            break;
                        case 7: //last index
                            pen = new Pen(Color.DarkRed, 2);
                            break;
                        case 8: //current index
                            pen = new Pen(Color.Fuchsia, 2);
                            break;
                    }
                    g.DrawLines(pen, PCB_curve_px.ToArray());
                }
            }
        }

    }
}
