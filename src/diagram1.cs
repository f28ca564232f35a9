/*
 * Converts between a number of seconds and clock-style text, both ways: sec_to_time formats
 * seconds as mm:ss, or as hh:mm:ss from one hour on, and time_to_sec reads mm:ss text back into
 * seconds.
 */
using System;

namespace garveRix
{
    class diagram1
    {
        // x seconds to 00:00:00 time
        public string sec_to_time(int time)
        {
            if (time < 3600)
            {
                // 01:37
                string min;
                string sec;
                min = (time / 60).ToString();
                if (min.Length == 1) min = '0' + min;
                sec = (time % 60).ToString();
                if (sec.Length == 1) sec = '0' + sec;
                return min + ":" + sec;                 
            }
            else
            {
                string hour;
                string min;
                string sec;
                hour = to2byte((time / 60 / 60).ToString());
                min = to2byte((time / 60 % 60).ToString());
                sec = to2byte((time % 60).ToString());
                return hour + ':' + min + ':' + sec;
            }
        }

        /// <summary>
        /// Pads a one-character string to two characters with a leading zero; longer strings are
        /// returned as they are.
        /// </summary>
        private string to2byte(string x)
        {
            string returnstring = x;
            if (x.Length == 1)
            {
                returnstring = '0' + x;
            }
            return returnstring;
        }

        // 00:00:00 time to x seconds
        public int time_to_sec(string time)
        {
            int sec = 0;
            string[] hms = time.Split(':');
            int[] colon_dim = new int[2];
            if (hms[0]=="  " ) colon_dim[0] = 0;
            else colon_dim[0] = int.Parse(hms[0]);
            if (hms[1] == "") colon_dim[1] = 0;
            else
            {
                if (int.Parse(hms[1]) > 59)
                {
                    colon_dim[0] = colon_dim[0] + int.Parse(hms[1])/60;
                    colon_dim[1] = int.Parse(hms[1]) % 60;
                }
                else colon_dim[1] = int.Parse(hms[1]); 
            }
            sec = colon_dim[0] * 60 + colon_dim[1];
            return sec;
        }       
    }
}
