/*
 * Holds one heating-profile program (preheat holds, reflow hold, bottom heater and correction
 * settings, board data) as public fields, and moves it between a line-per-value text file, a queue
 * of text commands and a copy. check_open reads a file that save_ctrlpts wrote, in the same line
 * order, and then runs range_error_check against advanced_settings limits and fixed bounds.
 * sync_dataprepare validates the values, rebuilds ctrlpts as a ten-point time/temperature curve
 * and refills the shared control.feladat_lista queue. sync and sync_start_proc then send the first
 * queued entry over the USB HID port. set_default stores a new default program through
 * control.processes_set.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using System.Drawing;
using UsbLibrary;
namespace garveRix
{
    /// <summary>
    /// A setting that has to survive a copy, a save and a load must appear in clone, save_ctrlpts
    /// and check_open, and in the last two at the same line position.
    /// </summary>
    public class MY_Process : IEquatable<MY_Process>
    {
        #region PARAMETERS

        /// <summary>
        /// Slot number of the program: it goes into every J command, and range_error_check uses the
        /// advanced_settings reflow time limits only while it is below 9.
        /// </summary>
        public int _self_num = 0;
        public string program_name = "";
		/// <summary>
		/// Copied by clone, but not saved, loaded or sent by this class; has_refproc is handled the
		/// same way.
		/// </summary>
		public int start_temp = 0;
        /// <summary>
        /// The three preheat hold times and solder_time set the x spacing of the ctrlpts curve.
        /// </summary>
        public int preheat1_time = 0;
        public int preheat1_temp = 0;
        public string preheat1_name = "";
        public int preheat2_time = 0;
        public int preheat2_temp = 0;
        public string preheat2_name = "";
        public int preheat3_time = 0;
        public int preheat3_temp = 0;
        public string preheat3_name = "";
        public int solder_time = 0;
        public string solder_name = "";
        public int solder_temp = 0;
        public bool is_hood = true;
        /// <summary>
        /// Temperature of the last control point, placed one unit after the reflow hold ends.
        /// </summary>
        public int dooropen_temp = 185;
        /// <summary>
        /// Sent as the first A field when set_follow is false; range_error_check accepts 20 to 260.
        /// </summary>
        public int set_bot_temp = 150;
        /// <summary>
        /// Sent in place of set_bot_temp when set_follow is true. The allowed range is -180 to 0,
        /// so values below zero go out as 16-bit two's complement hex through to_2byte.
        /// </summary>
        public int follow_temp = 0;
        /// <summary>
        /// Saved as S for false or F for true.
        /// </summary>
        public bool set_follow = false;
        public bool is_temp_corr = false;
        public int temp_corr_value = 0; // -50C...+50C
        public int temp_corr_at = 235;  // 0C...300C
        /// <summary>
        /// colour and the pcb fields are saved and sent as hex values in the B to F, H and L
        /// commands; pcb_size appears at two places in the file.
        /// </summary>
        public int colour = 0;
        public int pcb_layers = 2;
        public int pcb_thickness = 1;
        public int copper_count = 1;
        public int pcb_type = 1;
        public int pcb_size = 2;
        /// <summary>
        /// Saved as 0 or 1 and sent in the G command.
        /// </summary>
        public bool PCB_sensor_only_mes = false;
        /// <summary>
        /// Saved as True/False text and packed into the three-bit J value; they do not change the
        /// ctrlpts curve.
        /// </summary>
        public bool is_preheat1 = true;
        public bool is_preheat2 = true;
        public bool is_preheat3 = true;
		
		private bool _is_heatup_condition = false;
        /// <summary>
        /// Saved as 1 or 0 on the last file line and sent as M 1 or M 0.
        /// </summary>
        public bool is_heatup_condition
        {
            get { return _is_heatup_condition; }
            set { _is_heatup_condition = value; }
        }
        public bool has_refproc = false;
		#endregion
        public List<Point> ctrlpts = new List<Point>(); // Point class a System.Drawing-ban van!
        public int self_num
        {
            get { return _self_num; }
            set { _self_num = value; }
        }

        /// <summary>
        /// Compares the profile fields one by one in a fixed order and returns false at the first
        /// mismatch. program_name, the step names, start_temp, colour, the pcb fields,
        /// PCB_sensor_only_mes, has_refproc and ctrlpts are not compared.
        /// </summary>
        public bool Equals(MY_Process other)
        {
            if (self_num != other.self_num + 1) return false;
            else if (preheat1_time != other.preheat1_time) return false;
            else if (preheat1_temp != other.preheat1_temp) return false;
            else if (preheat2_time != other.preheat2_time) return false;
            else if (preheat2_temp != other.preheat2_temp) return false;
            else if (preheat3_time != other.preheat3_time) return false;
            else if (preheat3_temp != other.preheat3_temp) return false;
            else if (solder_time != other.solder_time) return false;
            else if (solder_temp != other.solder_temp) return false;
            else if (is_hood != other.is_hood) return false;
            else if (dooropen_temp != other.dooropen_temp) return false;
            else if (set_bot_temp != other.set_bot_temp) return false;
            else if (follow_temp != other.follow_temp) return false;
            else if (set_follow != other.set_follow) return false;
            else if (is_temp_corr != other.is_temp_corr) return false;
            else if (temp_corr_value != other.temp_corr_value) return false;
            else if (temp_corr_at != other.temp_corr_at) return false;
            else if (is_preheat1 != other.is_preheat1) return false;
            else if (is_preheat2 != other.is_preheat2) return false;
            else if (is_preheat3 != other.is_preheat3) return false;
            else if (is_heatup_condition != other.is_heatup_condition) return false;
            else return true;
        }

        /// <summary>
        /// The copy gets its own empty ctrlpts list from the field initializer, not the curve of
        /// this instance.
        /// </summary>
        public MY_Process clone()
        {
            return new MY_Process
            {
                self_num = this.self_num,
                program_name = this.program_name,
				start_temp = this.start_temp,
                preheat1_time = this.preheat1_time,
                preheat1_temp = this.preheat1_temp,
                preheat1_name = this.preheat1_name,
                preheat2_time = this.preheat2_time,
                preheat2_temp = this.preheat2_temp,
                preheat2_name = this.preheat2_name,
                preheat3_time = this.preheat3_time,
                preheat3_temp = this.preheat3_temp,
                preheat3_name = this.preheat3_name,
                solder_time = this.solder_time,
                solder_name = this.solder_name,
                solder_temp = this.solder_temp,
                is_hood = this.is_hood,
                dooropen_temp = this.dooropen_temp,
                set_bot_temp = this.set_bot_temp,
                follow_temp = this.follow_temp,
                set_follow = this.set_follow,
                is_temp_corr = this.is_temp_corr,
                temp_corr_value = this.temp_corr_value,
                temp_corr_at = this.temp_corr_at,
                colour = this.colour,
                pcb_layers = this.pcb_layers,
                pcb_thickness = this.pcb_thickness,
                copper_count = this.copper_count,
                pcb_type = this.pcb_type,
                pcb_size = this.pcb_size,
                PCB_sensor_only_mes = this.PCB_sensor_only_mes,
                is_preheat1 = this.is_preheat1,
                is_preheat2 = this.is_preheat2,
                is_preheat3 = this.is_preheat3,
                is_heatup_condition = this.is_heatup_condition,
                has_refproc = this.has_refproc
            };
        }

        /// <summary>
        /// Writes 33 lines, one value per line, in the order check_open reads them. Booleans are
        /// written as True/False text, except set_follow (S or F), is_temp_corr (Y or N),
        /// PCB_sensor_only_mes (0 or 1) and is_heatup_condition (1 or 0). start_temp, has_refproc
        /// and ctrlpts are not stored.
        /// </summary>
        public void save_ctrlpts(string path)  
        // allows the user to save the process as a file in a user directed location
        {
            System.IO.StreamWriter savefile = null;
            try
            {
                // This StreamWriter constructor overwrites an existing file at path.
                savefile = new System.IO.StreamWriter(path);
                savefile.WriteLine(this.program_name);
                savefile.WriteLine(this.preheat1_time.ToString());
                savefile.WriteLine(this.preheat1_temp.ToString());
                savefile.WriteLine(this.preheat1_name.ToString());
                savefile.WriteLine(this.is_preheat1.ToString());
                savefile.WriteLine(this.preheat2_time.ToString());
                savefile.WriteLine(this.preheat2_temp.ToString());
                savefile.WriteLine(this.preheat2_name.ToString());
                savefile.WriteLine(this.is_preheat2.ToString());
                savefile.WriteLine(this.preheat3_time.ToString());
                savefile.WriteLine(this.preheat3_temp.ToString());
                savefile.WriteLine(this.preheat3_name.ToString());
                savefile.WriteLine(this.is_preheat3.ToString());
                savefile.WriteLine(this.solder_time.ToString());
                savefile.WriteLine(this.solder_temp.ToString());
                savefile.WriteLine(this.solder_name.ToString());
                savefile.WriteLine(this.dooropen_temp.ToString());
                savefile.WriteLine(this.is_hood.ToString());
                savefile.WriteLine(this.set_bot_temp.ToString());
                savefile.WriteLine(this.follow_temp.ToString());
                // check_open reads any line other than S as follow mode.
                if (!this.set_follow) savefile.WriteLine("S"); else savefile.WriteLine("F");
                if (this.is_temp_corr) savefile.WriteLine("Y"); else savefile.WriteLine("N");
                savefile.WriteLine(this.temp_corr_value.ToString());
                savefile.WriteLine(this.temp_corr_at.ToString());
                // The int overloads write plain decimal digits, which the int.TryParse calls in
                // check_open read back.
                savefile.WriteLine(this.colour);
                savefile.WriteLine(this.pcb_size);
                savefile.WriteLine(this.pcb_layers);
                savefile.WriteLine(this.pcb_thickness);
                savefile.WriteLine(this.copper_count);
                savefile.WriteLine(this.pcb_type);
                if (!this.PCB_sensor_only_mes) savefile.WriteLine("0"); else savefile.WriteLine("1");
                // Second copy of pcb_size. On load it is read after PCB_sensor_only_mes and
                // replaces the value from the earlier line.
                savefile.WriteLine(this.pcb_size);
                if (is_heatup_condition) savefile.WriteLine("1"); else savefile.WriteLine("0");
                savefile.Close();
                
            }
            catch(FileNotFoundException)
            {
                // The method returns void, so the caller learns of a failure only through these
                // message boxes.
                MessageBox.Show("The " + path + " not found");
                return;
            }
            catch (Exception e)
            {
                MessageBox.Show("The save was NOT success! " + e.Message);
                return;
            }
            finally
            {
                // A write that fails part way still releases the file.
                if (savefile != null) savefile.Close();
            }
        }

        /// <summary>
        /// Example: number 0 saves to settings.app_path followed by
        /// User\process_programs\program1.prc, because the slot number is zero-based and the file
        /// name one-based.
        /// </summary>
        public void save_ctrlpts(int number)  // saves a loaded process, file will be saved with automatically generated name
        {
            // PROGRAM NUMBER TO THE FILE NAME + PATH         
            string path = settings.app_path + "User\\process_programs\\program" + (number + 1) + ".prc";
            this.save_ctrlpts(path);  // jump to the parent method: save_ctrlpts(string path)
        }

        /// <summary>
        /// Appends one line per failed check to error_message, so the caller must pass an
        /// initialised string. logical_error is only cleared here, so the result is false exactly
        /// when a range check failed.
        /// </summary>
        public Boolean range_error_check(ref string error_message, out bool range_error, out bool logical_error)
        {
            logical_error = false;
            range_error = false;
            if (this.preheat1_time < advanced_settings.preheat1_hold_time_min || this.preheat1_time > advanced_settings.preheat1_hold_time_max) { error_message += "\"Preheat1 hold time\" OUT OF RANGE\r\n"; range_error = true; }
            if (this.preheat1_temp < advanced_settings.preheat1_hold_temp_min || this.preheat1_temp > advanced_settings.preheat1_hold_temp_max) { error_message += "\"Preheat1 hold temperature\" OUT OF RANGE\r\n"; range_error = true; }
            if (this.preheat2_time < advanced_settings.preheat2_hold_time_min || this.preheat2_time > advanced_settings.preheat2_hold_time_max) { error_message += "\"Preheat2 hold time\" OUT OF RANGE\r\n"; range_error = true; }
            if (this.preheat2_temp < advanced_settings.preheat2_hold_temp_min || this.preheat2_temp > advanced_settings.preheat2_hold_temp_max) { error_message += "\"Preheat2 hold temperature\" OUT OF RANGE\r\n"; range_error = true; }
            if (this.preheat3_time < advanced_settings.preheat3_hold_time_min || this.preheat3_time > advanced_settings.preheat3_hold_time_max) { error_message += "\"Preheat3 hold time\" OUT OF RANGE\r\n"; range_error = true; }
            if (this.preheat3_temp < advanced_settings.preheat3_hold_temp_min || this.preheat3_temp > advanced_settings.preheat3_hold_temp_max) { error_message += "\"Preheat3 hold temperature\" OUT OF RANGE\r\n"; range_error = true; }
            // Slots 9 and above keep the advanced_settings reflow temperature limits but allow any
            // reflow time from 60 to 86400 (60*60*24).
            if (self_num < 9)
            {
                if (this.solder_time < advanced_settings.solder_hold_time_min || this.solder_time > advanced_settings.solder_hold_time_max) { error_message += "\"Reflow time\" OUT OF RANGE\r\n"; range_error = true; }
                if (this.solder_temp < advanced_settings.solder_hold_temp_min || this.solder_temp > advanced_settings.solder_hold_temp_max) { error_message += "\"Reflow temperature\" OUT OF RANGE\r\n"; range_error = true; }
            }
            else
            {
                if (this.solder_time < 60 || this.solder_time > 60 * 60 * 24) { error_message += "\"Reflow time\" OUT OF RANGE\r\n"; range_error = true; }
                if (this.solder_temp < advanced_settings.solder_hold_temp_min || this.solder_temp > advanced_settings.solder_hold_temp_max) { error_message += "\"Reflow temperature\" OUT OF RANGE\r\n"; range_error = true; }
            }
            // follow_temp and set_bot_temp are both checked, whatever set_follow says, and both
            // report the same "Bottom temperature" text.
            if (this.follow_temp < -180 || this.follow_temp > 0) { error_message += "\"Bottom temperature\" OUT OF RANGE\r\n"; range_error = true; }
            if (this.set_bot_temp < 20 || this.set_bot_temp > 260) { error_message += "\"Bottom temperature\" OUT OF RANGE\r\n"; range_error = true; }
            if (this.temp_corr_value > 50 || this.temp_corr_value < -50) { error_message += "\"Temperature correction value\" OUT OF RANGE\r\n"; range_error = true; }
            if (this.temp_corr_at > 300 || this.temp_corr_at < 0) { error_message += "\"Temperature correction at\" OUT OF RANGE\r\n"; range_error = true; }
            return !range_error && !logical_error;
        }

        /// <summary>
        /// Loads this instance from a file in save_ctrlpts order and then validates it. Each field
        /// is overwritten as it is read, so a load that fails still leaves the values read so far.
        /// Returns true only when every int parses and range_error_check passes.
        /// </summary>
        public Boolean check_open(string path, ref string error_message)      // OPENS A FILE AND PERFORMS FORMAT CHECK OVER THE FILE
        {
            bool format_error_flag = false, range_error = false, logical_error = false;
            error_message = "";
            System.IO.StreamReader file = null;  // necessary to assign in order to avoid potential warning
            try{file = new System.IO.StreamReader(path);}
            catch(Exception e)
            {
                // Returns before any field has been read.
                error_message = "The " + path + " file is not exist. I cannot open the selected process!\r\nDefault values was set!" + e.Message + "\r\n";
                return false;
            }

            if (file != null)  // FORMAT CHECK
            {
                this.program_name = file.ReadLine();
                // int.TryParse sets the field to 0 when it fails. A file that ends before an int
                // line gives null from ReadLine, which also fails the parse and is reported as a
                // format error.
                format_error_flag |= !(int.TryParse(file.ReadLine(), out this.preheat1_time));
                format_error_flag |= !(int.TryParse(file.ReadLine(), out this.preheat1_temp));
                this.preheat1_name = file.ReadLine();
                // Text flags are not format-checked: anything other than exactly True, including a
                // missing line, reads as false.
                if (file.ReadLine() == "True") this.is_preheat1 = true; else this.is_preheat1 = false;

                format_error_flag |= !(int.TryParse(file.ReadLine(), out this.preheat2_time));
                format_error_flag |= !(int.TryParse(file.ReadLine(), out this.preheat2_temp));
                this.preheat2_name = file.ReadLine();
                if (file.ReadLine() == "True") this.is_preheat2 = true; else this.is_preheat2 = false;

                format_error_flag |= !(int.TryParse(file.ReadLine(), out this.preheat3_time));
                format_error_flag |= !(int.TryParse(file.ReadLine(), out this.preheat3_temp));
                this.preheat3_name = file.ReadLine();
                if (file.ReadLine() == "True") this.is_preheat3 = true; else this.is_preheat3 = false;

                format_error_flag |= !(int.TryParse(file.ReadLine(), out this.solder_time));
                format_error_flag |= !(int.TryParse(file.ReadLine(), out this.solder_temp));
                this.solder_name = file.ReadLine();
                format_error_flag |= !(int.TryParse(file.ReadLine(), out this.dooropen_temp));
                if (file.ReadLine() == "True") this.is_hood = true; else this.is_hood = false;
                format_error_flag |= !(int.TryParse(file.ReadLine(), out this.set_bot_temp));
                format_error_flag |= !(int.TryParse(file.ReadLine(), out this.follow_temp));
                // Anything but S, including a missing line, turns follow mode on.
                if (file.ReadLine() == "S") this.set_follow = false; else this.set_follow = true;
                if (file.ReadLine() == "Y") this.is_temp_corr = true; else this.is_temp_corr = false;
                format_error_flag |= !(int.TryParse(file.ReadLine(), out this.temp_corr_value));
                format_error_flag |= !(int.TryParse(file.ReadLine(), out this.temp_corr_at));
                format_error_flag |= !(int.TryParse(file.ReadLine(), out this.colour));
                format_error_flag |= !(int.TryParse(file.ReadLine(), out this.pcb_size));
                format_error_flag |= !(int.TryParse(file.ReadLine(), out this.pcb_layers));
                format_error_flag |= !(int.TryParse(file.ReadLine(), out this.pcb_thickness));
                format_error_flag |= !(int.TryParse(file.ReadLine(), out this.copper_count));
                format_error_flag |= !(int.TryParse(file.ReadLine(), out this.pcb_type));
                // Any text other than 0 sets the flag.
                if (file.ReadLine() == "0") this.PCB_sensor_only_mes = false; else this.PCB_sensor_only_mes = true;
                // Second pcb_size line; it replaces the value read earlier.
                format_error_flag |= !(int.TryParse(file.ReadLine(), out this.pcb_size));

                if (file.ReadLine() == "1") this.is_heatup_condition = true; else this.is_heatup_condition = false;
            }
            try{ file.Close(); }
            catch (Exception e) { MessageBox.Show(e.Message); }
            if (format_error_flag)
            {
                error_message = "Error in file format in\r\n";
                return false;
            }
            else 
            {
                // Range checks run only when the whole file parsed; their messages are appended to
                // the error_message that was cleared at the start.
                range_error_check(ref error_message, out range_error, out logical_error);
                return (format_error_flag == false && range_error == false && logical_error == false);
            }
        }
 
        /// <summary>
        /// Left-pads a hex string with zeros to four characters: A becomes 000A and an empty string
        /// becomes 0000. Strings of four or more characters come back unchanged.
        /// </summary>
        public string set_2byte(string hex)
        {
            if (hex.Length == 4) return hex;
            else
            {
                for (int i = 4 - hex.Length; i > 0; i--)
                {
                    hex = '0' + hex;
                }
                return hex;
            }
        }

        /// <summary>
        /// Formats value as four uppercase hex digits. length keeps the unpadded width, so a string
        /// padded here never reaches the trimming branch.
        /// </summary>
        private string to_2byte(int value)
        {
            string converted = value.ToString("X");
            int length = converted.Length;
            if (length < 4)
            {
                for (int i = 0; i < 4 - length; i++)
                {
                    converted = "0" + converted;
                }
            }
            // A negative int formats as eight hex digits of two's complement, and keeping the last
            // four gives the 16-bit form: -5 gives FFFFFFFB and then FFFB.
            if (length > 4)
            {
                char[] converted_char = converted.ToCharArray();
                converted = "";
                converted = converted_char[4].ToString() + converted_char[5].ToString() + converted_char[6].ToString() + converted_char[7].ToString();
            }
            return converted;
        }

        /// <summary>
        /// Adds four space-separated four-digit hex fields: the bottom value chosen by set_follow,
        /// temp_corr_at, temp_corr_value, and the correction flag as 0001 or 0000. Example: follow
        /// mode with follow_temp -20, temp_corr_at 235, temp_corr_value 0 and no correction gives
        /// FFEC 00EB 0000 0000.
        /// </summary>
        public string send_append(string send)
        {
            if (!set_follow)
                send = send + this.to_2byte(this.set_bot_temp) + " ";
            else
                send = send + this.to_2byte(this.follow_temp) + " ";
            send = send + this.to_2byte(this.temp_corr_at) + " ";
            send = send + this.to_2byte(this.temp_corr_value) + " ";
            if (this.is_temp_corr)
                send = send + "0001";
            else
                send = send + "0000";
            return send;
        }

        /// <summary>
        /// Validates the process, then refills the shared control.feladat_lista from scratch with
        /// every command that transfers this program. When a range error exists it returns false
        /// and leaves the queue untouched. P commands carry a CRC from control.crc_class and a CR
        /// LF ending; J commands are queued without either.
        /// </summary>
        public bool sync_dataprepare()
        {
            bool range_error, logical_error;
            string error_string = "";
            range_error_check(ref error_string, out range_error, out logical_error);
            // An empty error_string means no check failed, because each failure appends text.
            if (error_string == "")
            {   
                control.feladat_lista.Clear();
                SerialHelper.success = true;
                string send = "";
                
                // The P 33 to 36 values are unpadded hex. The CRC is computed over the command
                // text so far and appended after a space.
                send = "#3sP 33  " + advanced_settings.max_tempdiff.ToString("X");
                send = send + " " + control.crc_class.get_crc(send) + "\r\n";
                control.feladat_lista.Add(send);
                send = "#3sP 34  " + advanced_settings.P_value.ToString("X");
                send = send + " " + control.crc_class.get_crc(send) + "\r\n";
                control.feladat_lista.Add(send);
                send = "#3sP 35  " + advanced_settings.I_value.ToString("X");
                send = send + " " + control.crc_class.get_crc(send) + "\r\n";
                control.feladat_lista.Add(send);
                send = "#3sP 36  " + advanced_settings.D_value.ToString("X");
                send = send + " " + control.crc_class.get_crc(send) + "\r\n";
                control.feladat_lista.Add(send);

                //INT PROCESSES
                int i = 0;

                // The curve always has ten points and starts at (0,80). Each hold keeps one
                // temperature from one point to the next, with a one-unit step between holds. With
                // the set_default values the points are (0,80) (1,150) (6,150) (7,200) (12,200)
                // (13,210) (18,210) (19,240) (39,240) (40,180).
                ctrlpts.Clear();
                ctrlpts.Add(new Point(0, 80));
                ctrlpts.Add(new Point(1, this.preheat1_temp));
                ctrlpts.Add(new Point(1 + this.preheat1_time, this.preheat1_temp));
                ctrlpts.Add(new Point(1 + this.preheat1_time + 1, this.preheat2_temp));
                ctrlpts.Add(new Point(1 + this.preheat1_time + 1 + this.preheat2_time, this.preheat2_temp));
                ctrlpts.Add(new Point(1 + this.preheat1_time + 1 + this.preheat2_time + 1, this.preheat3_temp));
                ctrlpts.Add(new Point(1 + this.preheat1_time + 1 + this.preheat2_time + 1 + this.preheat3_time, this.preheat3_temp));
                ctrlpts.Add(new Point(1 + this.preheat1_time + 1 + this.preheat2_time + 1 + this.preheat3_time + 1, this.solder_temp));
                ctrlpts.Add(new Point(1 + this.preheat1_time + 1 + this.preheat2_time + 1 + this.preheat3_time + 1 + this.solder_time, this.solder_temp));
                ctrlpts.Add(new Point(1 + this.preheat1_time + 1 + this.preheat2_time + 1 + this.preheat3_time + 1 + this.solder_time + 1, this.dooropen_temp));

                send = "#3sP 34  " + advanced_settings.P_value.ToString("X");
                send = send + " " + control.crc_class.get_crc(send) + "\r\n";
                control.feladat_lista.Add(send);
                send = "#3sP 35  " + advanced_settings.I_value.ToString("X");
                send = send + " " + control.crc_class.get_crc(send) + "\r\n";
                control.feladat_lista.Add(send);
                send = "#3sP 36  " + advanced_settings.D_value.ToString("X");
                send = send + " " + control.crc_class.get_crc(send) + "\r\n";
                control.feladat_lista.Add(send);
                
                //INT PROCESSES
                i = 0;
                // Each point goes out as J self_num index X Y, with X in hex and Y times ten in
                // hex, both four digits, so (39,240) becomes 0027 0960. The indexes 0 to 9 are
                // written in decimal, which gives the same text as hex for these values.
                for (; i < ctrlpts.Count; i++)
                {
                    // JXY >> Jpoint x y   (set a process)
                    send = "#3sJ " + this.self_num + " " + i + " ";
                    send = send + this.set_2byte(ctrlpts[i].X.ToString("X")) + " ";
                    send = send + this.set_2byte((ctrlpts[i].Y * 10).ToString("X")) + " ";
                    control.feladat_lista.Add(send);
                }
                send = "";
                // After the loop i equals ctrlpts.Count, which is 10, so this record goes out as
                // index A followed by the send_append fields. send is emptied first because
                // send_append appends to its argument.
                send = "#3sJ " + this.self_num + " " + i.ToString("X") + " " + this.send_append(send);
                control.feladat_lista.Add(send);

                // The correction flag also goes out under D, before pcb_layers takes D below, so
                // the oven keeps the layers; A above already carries the flag.
                int tempcorr;
                if(this.is_temp_corr)
                {
                    tempcorr=1;
                    send = "#3sJ " + this.self_num + " D " + this.set_2byte(tempcorr.ToString("X"));
                }
                else
                {
                    tempcorr = 0;
                    send = "#3sJ " + this.self_num + " D " + this.set_2byte(tempcorr.ToString("X"));
                }
                control.feladat_lista.Add(send);
                // The indexes continue from A: B colour, C pcb_size, D pcb_layers+1, E
                // pcb_thickness, F pcb_type. They line up with the fixed letters D and G to M only
                // while ctrlpts has exactly ten points.
                i++;
                send = "#3sJ " + this.self_num + " " + i.ToString("X") + " " + this.set_2byte(this.colour.ToString("X"));
                control.feladat_lista.Add(send);
                i++;
                send = "#3sJ " + this.self_num + " " + i.ToString("X") + " " + this.set_2byte(this.pcb_size.ToString("X"));
                control.feladat_lista.Add(send);
                i++;
                // pcb_layers is sent one higher than stored, so 2 layers go out as 0003.
                send = "#3sJ " + this.self_num + " " + i.ToString("X") + " " + this.set_2byte((this.pcb_layers + 1).ToString("X"));
                control.feladat_lista.Add(send);
                i++;
                send = "#3sJ " + this.self_num + " " + i.ToString("X") + " " + this.set_2byte(this.pcb_thickness.ToString("X"));
                control.feladat_lista.Add(send);
                i++;
                send = "#3sJ " + this.self_num + " " + i.ToString("X") + " " + this.set_2byte(this.pcb_type.ToString("X"));
                control.feladat_lista.Add(send);
                i++;

                // After F, two increments leave i at 17. The remaining commands use fixed letters
                // G to M, so i no longer affects what is sent.
                i++;

                int pcb_sensor_only_mes_val;
                // The G value is the inverse of the flag: true sends 0000, false sends 0001.
                if(this.PCB_sensor_only_mes==true)
                {
                    pcb_sensor_only_mes_val=0;
                    send = "#3sJ " + this.self_num + " G " + this.set_2byte(pcb_sensor_only_mes_val.ToString("X"));
                }
                else
                {
                    pcb_sensor_only_mes_val=1;
                    send = "#3sJ " + this.self_num + " G " + this.set_2byte(pcb_sensor_only_mes_val.ToString("X"));                    
                }
                control.feladat_lista.Add(send);
                i++;

                send = "#3sJ " + this.self_num + " H " + this.set_2byte(this.pcb_size.ToString("X"));
                control.feladat_lista.Add(send);
                i++;
                send = "#3sJ " + this.self_num + " I " + this.program_name; // the whole program name string, not a 4-digit value
                control.feladat_lista.Add(send);
                i++;
                // Builds a three-bit mask with preheat3 as the high bit and preheat1 as the low
                // bit. Only preheat1 and preheat3 enabled gives 101, sent as decimal 5 without
                // padding.
                string preheat_segment_temp = "";
                if (is_preheat3) preheat_segment_temp += "1"; else preheat_segment_temp += "0";
                if (is_preheat2) preheat_segment_temp += "1"; else preheat_segment_temp += "0";
                if (is_preheat1) preheat_segment_temp += "1"; else preheat_segment_temp += "0";
                int out_preheat_segment = Convert.ToInt32(preheat_segment_temp, 2);
                send = "#3sJ " + this.self_num + " J " + out_preheat_segment;
                control.feladat_lista.Add(send);
                i++;
                // K and M carry a single 1 or 0 digit followed by a space, not a four-digit field.
                if (this.is_hood)
                    send = "#3sJ " + this.self_num + " K 1 ";
                else
                    send = "#3sJ " + this.self_num + " K 0 ";
                control.feladat_lista.Add(send);
                i++;
                send = "#3sJ " + this.self_num + " L " + this.set_2byte(this.copper_count.ToString("X"));
                control.feladat_lista.Add(send);
                i++;
                if (this.is_heatup_condition) send = "#3sJ " + this.self_num + " M 1 ";
                else send = "#3sJ " + this.self_num + " M 0 ";
                control.feladat_lista.Add(send);
                i++;

                return true;
            }
            else
            {
                MessageBox.Show(error_string);
                return false;
            }
        }

        /// <summary>
        /// On success, only entry 0 is sent from here, and the counter is set to 1. When validation
        /// fails, the queue is emptied, which also drops any entries left from earlier.
        /// </summary>
        public void sync(UsbHidPort usb)
        {
            if (this.sync_dataprepare()==true)    
            {
                control.feladat_lista_szamlalo = 1;
                SerialHelper.serial_send(usb, control.feladat_lista[0]); 
            }
            else control.feladat_lista.Clear();
        }

        public void sync_start_proc(UsbLibrary.UsbHidPort usb)
        {
            // The start command is added after the profile entries, so it goes out last. A
            // program that fails the range check is neither sent nor started.
            if (!this.sync_dataprepare()) return;
            string send = "#3sC ";
            string crc = "";            
            // Uses control.actual_program_num minus one, not self_num: program 3 gives #3sC 2    1
            // followed by its CRC.
            send = send + (control.actual_program_num-1)+"    1";            
            crc = control.crc_class.get_crc(send);
            send =send + " " + crc + "\r\n";
            control.feladat_lista.Add(send);
            control.feladat_lista_szamlalo = 1;
            SerialHelper.serial_send(usb, control.feladat_lista[0]); // first element
        }
             

        #region DEFAULT ACTIONS & JOB


        /// <summary>
        /// Builds a fresh process and stores it in slot_num through control.processes_set; this
        /// instance is not changed. The name is one-based: slot_num 0 gives "Default1".
        /// </summary>
        public void set_default(int slot_num)
        {
            MY_Process defaults = new MY_Process();
            defaults.self_num = slot_num;
            defaults.program_name = "Default" + (slot_num+1);                    
            defaults.preheat1_time = 5;
            defaults.preheat1_temp = 150;           
            defaults.preheat1_name = "";
            defaults.preheat2_time = 5;
            defaults.preheat2_temp = 200;
            defaults.preheat2_name = "";
            defaults.preheat3_time = 5;
            defaults.preheat3_temp = 210;
            defaults.preheat3_name = "";
            defaults.solder_time = 20;
            defaults.solder_name = "";
            defaults.solder_temp = 240;
            defaults.is_hood = true;
            defaults.dooropen_temp = 180;
            defaults.set_bot_temp = 150;
            defaults.follow_temp = 0;
            // With set_follow true, send_append sends follow_temp 0 rather than set_bot_temp 150.
            defaults.set_follow = true;
            defaults.is_temp_corr = false;
            defaults.temp_corr_value = 0;
            defaults.temp_corr_at = 235;
            defaults.colour = 0;
            // pcb_size is assigned again below, so the stored value is 2.
            defaults.pcb_size = 1;
            defaults.pcb_layers = 2;
            defaults.pcb_thickness = 2;
            defaults.copper_count = 2;
            defaults.pcb_type = 1;
            defaults.pcb_size = 2;
            defaults.PCB_sensor_only_mes = false;
            defaults.is_preheat1 = true;
            defaults.is_preheat2 = true;
            defaults.is_preheat3 = true;
            defaults.is_heatup_condition = false;            
            control.processes_set(slot_num, defaults);
        }

        #endregion
    }
}
