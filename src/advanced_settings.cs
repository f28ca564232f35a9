using System;
using System.IO;
using System.Windows.Forms;

namespace garveRix
{
	class advanced_settings
	{
        public static int preheat1_hold_temp_min = 80;
        public static int preheat1_hold_temp_max = 260;
        public static int preheat2_hold_temp_min = 80;
        public static int preheat2_hold_temp_max = 260;
        public static int preheat3_hold_temp_min = 80;
        public static int preheat3_hold_temp_max = 260;
        public static int preheat1_hold_time_min = 1;
        public static int preheat1_hold_time_max = 30;
        public static int preheat2_hold_time_min = 1;
        public static int preheat2_hold_time_max = 30;
        public static int preheat3_hold_time_min = 1;
        public static int preheat3_hold_time_max = 30;
        public static int solder_hold_temp_min = 80;
        public static int solder_hold_temp_max = 260;
        public static int solder_hold_time_min = 1;
        public static int solder_hold_time_max = 30;
        /// <summary>
        /// Both door-open bounds are initialized to 25.
        /// </summary>
        public static int dooropen_temp_min  = 25;
        public static int dooropen_temp_max  = 25;
        public static int stop_proces_cannot_heat = 0;

        /// <summary>
        /// These four start at 0 and keep that value until read_advanced_settings or
        /// set_default_values assigns them.
        /// </summary>
        public static int max_tempdiff = 0;
        public static int P_value = 0;
        public static int I_value = 0;
        public static int D_value = 0;

        public static int min_dry_time = 60;
        /// <summary>
        /// The expression evaluates to 86400, against a minimum of 60.
        /// </summary>
        public static int max_dry_time = 24 * 60 * 60;
        public static int min_dry_temp = 30;
        public static int max_dry_temp = 150;



        /// <summary>
        /// Resets only the four file-backed values. The range limits above are left as they are.
        /// </summary>
        public static void set_default_values()
        {
            max_tempdiff = 50;
            P_value = 100;
            I_value = 10;
            D_value = 0;
        }

        public static void read_advanced_settings()
        {
            try
            {
                // The path is joined by plain concatenation, so app_path must already end with a
                // separator. A missing file throws here, and the catch applies the defaults.
                StreamReader textreader = new StreamReader(settings.app_path + "User\\advanced_settings.stg");
                //Read all textlines
                bool NoNumber = false;
                // ReadLine returns null past the end of the file, and TryParse fails on null. A
                // file with fewer than four lines therefore counts as malformed, and any lines
                // after the fourth are ignored.
                NoNumber |= !Int32.TryParse(textreader.ReadLine(), out max_tempdiff);
                NoNumber |= !Int32.TryParse(textreader.ReadLine(), out P_value);
                NoNumber |= !Int32.TryParse(textreader.ReadLine(), out I_value);
                NoNumber |= !Int32.TryParse(textreader.ReadLine(), out D_value);
                textreader.Close();
                // For example, if the second line is "abc", TryParse sets P_value to 0 and marks
                // the failure. All four values, including those that parsed, are then replaced by
                // the defaults.
                if (NoNumber)
                {
                    set_default_values();
                    MessageBox.Show("The advanced settings file format is not corrrect. I set the default settings");
                }
            }
            catch (Exception)
            {
                //Return the default values if not found
                set_default_values();

                //Show the default values as a warning.
                MessageBox.Show("The advanced settings file not found. I set the default settings");
            }
        }
	}
}
