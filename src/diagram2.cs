/*
 * Converts pixel positions on a PictureBox chart to real process values and back: seconds on x,
 * and y in steps of 50 per grid cell. The x scale depends on time: one column per whole minute
 * plus one, spread over the box width minus 46 pixels, starting at a 37-pixel left margin. The y
 * scale splits the height into seven cells above a bottom margin of about 26 pixels. The class
 * also moves the active control line in control_lines and formats and parses mm:ss text.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace garveRix
{
    class diagram2
    {
        #region VARIABLES
        private int _time;
        private PictureBox p2;
        private Graphics g2;
        #endregion
        #region PROPERTIES
        /// <summary>
        /// A negative value is refused with a message box and the previous value is kept. The field
        /// starts at 0, so a negative time passed to the constructor leaves 0.
        /// </summary>
        public int time
        {
            get { return _time; }
            set
            {
                if (value < 0)
                {
                    MessageBox.Show("Incorrect time value!");
                }
                else
                {
                    _time = value;
                }
            }
        }
        #endregion
        #region METHODS
        // MASODPERC KONVERTALAS IDŐ FORMÁTUMRA
        public string sec_to_time(int time)
        {
            string min = (time / 60).ToString();
            if (min.Length == 1) min = '0' + min;
            string sec = (time % 60).ToString();
            if (sec.Length == 1) sec = '0' + sec;
            return min + ":" + sec;
        }
        #endregion
        //CONSTRUCTOR
        public diagram2(PictureBox p, Graphics g, int time)
        {
            this.p2 = p;
            this.g2 = g;
            this.time = time;
        }
        #region METHODS
        /// <summary>
        /// Flips y so it counts up from the bottom, then accepts points right of x 37 and between
        /// 26 and 26 plus six cells. With a height of 350 a cell is 50 pixels, so the flipped y
        /// must lie from 27 to 325.
        /// </summary>
        public bool is_onthe_panel2(int x, int y)
        {
            y = p2.Height - y;
            int ycellsize = p2.Height / 7;
            if (x > 37 && x < p2.Width && y > 26 && y < (26 + 6 * ycellsize))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Example: width 646 and time 540 give 10 columns of 60 pixels, so x 157 lies two columns
        /// in, giving 120 s before control_lines.start_draw is added. With height 350, y 224 flips
        /// to 126, which is two 50-pixel cells above 26, giving 100. Integer division truncates
        /// throughout.
        /// </summary>
        public void translate_ctrlpt_px_to_real(int x, int y, out int real_x, out int real_y)
        {
            // A box height of 1 returns 0, 0 without computing any scale.
            if (p2.Height != 1)
            {
                // X AXIS
                int columns = time / 60 + 1;
                int cellsize = (p2.Width - 36 - 10) / columns;
                int ycellsize = (p2.Height) / 7;

                real_x = ((x - 37) / cellsize) * 60; //már csak perces bontásban van
                int x_remainder = (x - 37) % cellsize;
                real_x = real_x + 60 * x_remainder / cellsize; //most másodpercre váltjuk: ya * 60
                // Y AXIS
                y = p2.Height - y;
                real_y = ((y - 26) / ycellsize) * 50;
                int y_remainder = (y - 26) % ycellsize;
                real_y = real_y + 50 * y_remainder / ycellsize;


                //LAB KEZDET
                real_x = real_x + control_lines.start_draw;
                //LAB KEZDET
            }
            else
            {
                real_x = 0;
                real_y = 0;
            }
        }

        /// <summary>
        /// Uses the same scales as the opposite conversion. With width 646, height 350 and time
        /// 540, the real point (120, 100) maps to x 157 and y 200 + 25 - 5 = 220.
        /// </summary>
        public void translate_ctrlpt_real_to_px(int x, int y, out int pt_x, out int pt_y)
        {
            // X AXIS
            int columns = time / 60 + 1;
            int cellsize = (p2.Width - 36 - 10) / columns;
            int ycellsize = p2.Height / 7;

            pt_x = 37 + (x / 60) * (cellsize);
            int x_remainder = x % 60;
            pt_x = pt_x + (cellsize*x_remainder/60);
            // Y AXIS
            pt_y = p2.Height - ((y / 50) * ycellsize) - ycellsize;
            pt_y = pt_y + (p2.Height - 25 - (6 * ycellsize));
            pt_y = pt_y - ((y % 50) * ycellsize) / 50;
            pt_y = pt_y - 5;
        }

        /// <summary>
        /// Only active values 1 and 2 move a line; each one updates both the stored position and
        /// the X of its pixel marker.
        /// </summary>
        public void modify(int x)
        {
            if (control_lines.active == 1)        // if first control line is active
            {
                control_lines.control_line1 = x;
                control_lines.px_measure1.X = x;
            }
            if (control_lines.active == 2)				// if second control line is active
            {
                control_lines.control_line2 = x;
                control_lines.px_measure2.X = x;
            }           
        }
        
        /// <summary>
        /// Parses the same way as diagram1.time_to_sec and also returns normalised text: 1:75 gives
        /// 135 and out_time 02:15.
        /// </summary>
        public int time_to_sec(string time, out string out_time)
        {
            int sec = 0;
            string[] hms = time.Split(':');
            int[] colon_dim = new int[2];
            if (hms[0] == "  ") colon_dim[0] = 0;
            else colon_dim[0] = int.Parse(hms[0]);
            if (hms[1] == "") colon_dim[1] = 0;
            else
            {
                if (int.Parse(hms[1]) > 59)
                {
                    colon_dim[0] = colon_dim[0] + int.Parse(hms[1]) / 60;
                    colon_dim[1] = int.Parse(hms[1]) % 60;
                }
                else colon_dim[1] = int.Parse(hms[1]);
            }
            sec = colon_dim[0] * 60 + colon_dim[1];
            out_time = set_2byte(colon_dim[0].ToString()) + ":" + set_2byte(colon_dim[1].ToString());
            return sec;
        }

        /// <summary>
        /// Any length other than two gets exactly one leading zero, so 5 becomes 05 and 123 becomes
        /// 0123.
        /// </summary>
        public string set_2byte(string x)
        {
            if (x.Length == 2) return x;
            else return '0' + x;
        }
        #endregion
     }
}
