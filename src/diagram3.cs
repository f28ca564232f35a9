using System;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;

namespace garveRix
{
    /// <summary>
    /// Maps between pixel positions on the chart and real values, seconds on x and degrees on y,
    /// for a chart holding time/60 + 1 one-minute columns and seven 50-degree bands.
    /// </summary>
    class diagram3
    {
        private Int32 _time;
        public Int32 time
        {
            get
            {
                return _time;
            }
            set
            {
                // Negative values are rejected with a message box and the previous time is kept,
                // so the constructor can leave time at 0.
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

        private PictureBox p2;
        private Graphics g2;

        public diagram3(PictureBox p, Graphics g, Int32 time)
        {
            p2 = p;
            g2 = g;
            this.time = time;
        }

        /// <summary>
        /// The y coordinate is flipped so it counts up from the bottom edge. The accepted area
        /// starts right of the axis at x 37 and 26 px above the bottom, and spans six bands of
        /// Height/7.
        /// </summary>
        public bool is_onthe_panel2(int x, int y)
        {
            y = p2.Height - y;
            Int32 row_px = p2.Height / 7;
            if (x > 37 && x < p2.Width && y > 26 && y < 26 + 6 * row_px)
            {
                return true;
            }
            return false;
        }

        public void translate_ctrlpt_px_to_real(int x, int y, out int real_x, out int real_y)
        {
            // A height of 1 returns (0,0) rather than mapping through a one-pixel chart.
            if (p2.Height != 1)
            {
                Int32 columns = time / 60 + 1; //numer of columns
                Int32 column_px = (p2.Width - 36 - 10) / columns; //pixels per column
                Int32 row_px = p2.Height / 7;
                // Whole minutes first, then the remainder within the column as a fraction of 60 s.
                // With column_px = 50 and x = 37 + 125: 2*60 + 60*25/50 = 150 s.
                real_x = (x - 37) / column_px * 60;
                Int32 remainder = (x - 37) % column_px;
                real_x = real_x + 60 * remainder / column_px;

                y = p2.Height - y; //y - y=0 is upside
                // Same split for temperature, 50 degrees per band. With row_px = 40 and a flipped y of
                // 26 + 100: 2*50 + 50*20/40 = 125 degrees.
                real_y = (y - 26) / row_px * 50;
                remainder = (y - 26) % row_px;
                real_y = real_y + 50 * (remainder) / row_px;
            }
            else
            {
                real_x = 0;
                real_y = 0;
            }
        }

        public void translate_ctrlpt_real_to_px(int x, int y, out int pt_x, out int pt_y)
        {
            Int32 columns = time / 60 + 1; //numer of columns
            Int32 column_px = (p2.Width - 36 - 10) / columns; //pixels per column
            Int32 row_px = p2.Height / 7;

            // Inverse of translate_ctrlpt_px_to_real but a pixel apart: x starts at 37, and y is
            // shifted a further 5 px up, so the two calls do not round-trip exactly.
            pt_x = 37 + x / 60 * column_px; //result
            Int32 remainder = x % 60; //cutting off exutra time, which is less then 1 minuter (3:45 => 3 min 45 sec - want to get 45 sec)
            pt_x = pt_x + column_px * remainder / 60; //adding the rest of time to the result

            // The first terms place the bottom of the band for y/50. The last term adds the bottom
            // margin left after six bands of row_px.
            pt_y = p2.Height - y / 50 * row_px - row_px + (p2.Height - 25 - 6 * row_px); //divide pixels
            pt_y = pt_y - (y % 50 * row_px / 50) - 5; //left temperatures ( + the rest from the divided values of y)
        }

        /// <summary>
        /// Takes a "mm:ss" string with no hours, despite the return comment. Throws if there is no
        /// ':' or a part is not numeric. A minutes part of exactly two spaces counts as 0.
        /// </summary>
        public int time_to_sec(String time, out String out_time)
        {
            int returned; //time changed to seconds
            String[] parts = time.Split(':'); //moving with the control point
            int[] min_sec = new int[2]; //in order to change "" to numerals
            if (parts[0] == "  ")
            {
                min_sec[0] = 0;
            }
            else
            {
                min_sec[0] = int.Parse(parts[0]);
            }
            if (parts[1] == "")
            {
                min_sec[1] = 0;
            }
            else
            {
                // Seconds of 60 or more carry into minutes, so "01:90" gives 150 s and "02:30".
                if (int.Parse(parts[1]) > 59) //in case of 90 sec => 1 min 30 sec => (31/60) = 1, 
                {     //1 is added to minuters, the others are new secondsr
                    min_sec[0] = min_sec[0] + int.Parse(parts[1]) / 60;
                    min_sec[1] = int.Parse(parts[1]) % 60;
                }
                else
                {
                    min_sec[1] = int.Parse(parts[1]);
                }
            }
            returned = (min_sec[0] * 60) + min_sec[1];
            out_time = set_2byte(min_sec[0].ToString()) + ":" + set_2byte(min_sec[1].ToString());
            return returned; //time of the control point (hh:mm, seconds)
        }

        /// <summary>
        /// Pads only to two characters. A one-character input gets a leading zero, and a longer one
        /// is returned unchanged.
        /// </summary>
        public string set_2byte(string x)
        {
            if (x.Length == 2)
            {
                return x;
            }
            else return "0" + x;
        }
    }
}
