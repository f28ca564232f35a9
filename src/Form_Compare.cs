/*
 * Fetches the nine process profiles stored in the oven over USB and compares each with the
 * matching local profile, showing a grid of profile panels only when some pair differs. The
 * constructor snapshots the local profiles, turns polling off and starts with profile 0.
 * ask_profile_from_oven fills the shared list control.feladat_lista with 27 read requests and
 * sends the first. receive_program_forstart applies each reply to the scratch profile
 * control.process_temporary, sends the next request, and after a profile's final field stores it
 * and moves to the next profile. feladat_lista_valaszD walks the same list and counter for another
 * reply type and copies local label texts into the oven labels when the list runs out.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace garveRix
{
    public class Form_Compare : Form
    {
        /// <summary>
        /// Created only by InitializeComponent, so it stays null when every profile matches and the
        /// form is closed without ever being shown.
        /// </summary>
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The constructor does not call InitializeComponent, because the layout adds the
        /// Profile_unit group boxes, and those exist only after all nine oven profiles have been
        /// read by receive_program_forstart.
        /// </summary>
        public Form_Compare()
        {
            // Registers this form's reply handlers in the shared table control.fuggvenyek,
            // replacing whatever held slots 14, 6 and 15; this happens before the first request
            // goes out at the end of the constructor.
            control.fuggvenyek[14] = new garveRix.settings.feldolgoz(receive_program_forstart);
            control.fuggvenyek[6] = new garveRix.settings.feldolgoz(control.feladat_lista_valasz);
            control.fuggvenyek[15] = new garveRix.settings.feldolgoz(feladat_lista_valaszD);
            // Snapshot of the nine local profiles taken before the fetch; at the end of profile 8
            // each oven profile is compared with these copies to colour its panel and decide
            // whether the form is shown.
            for (int i = 0; i < 9; i++)
            {
                control.pilot_profiles[i] = control.processes_get(i);
            }
            // Turned off before the first request is sent; the error paths in
            // ask_profile_from_oven and the end of profile 8 in receive_program_forstart set it
            // back to true.
            settings.ask_timer = false;
            // Only profile 0 is requested here; receive_program_forstart chains the calls for
            // profiles 1 to 8, each one after the previous profile's last reply.
            ask_profile_from_oven(0);
        }
        /// <summary>
        /// Returns true only when all 21 listed fields are equal, testing them in order and
        /// stopping at the first difference. self_num is among them, so two profiles whose self_num
        /// differs never match. program_name, colour, the pcb values, copper_count, start_temp,
        /// has_refproc and the control points are not compared, so profiles differing only there
        /// still count as equal.
        /// </summary>
        public bool Compare(MY_Process a, MY_Process b)
        {
            if (a.self_num != b.self_num) return false;
            else if (a.preheat1_time != b.preheat1_time) return false;
            else if (a.preheat1_temp != b.preheat1_temp) return false;
            else if (a.preheat2_time != b.preheat2_time) return false;
            else if (a.preheat2_temp != b.preheat2_temp) return false;
            else if (a.preheat3_time != b.preheat3_time) return false;
            else if (a.preheat3_temp != b.preheat3_temp) return false;
            else if (a.solder_time != b.solder_time) return false;
            else if (a.solder_temp != b.solder_temp) return false;
            else if (a.is_hood != b.is_hood) return false;
            else if (a.dooropen_temp != b.dooropen_temp) return false;

            else if (a.set_bot_temp != b.set_bot_temp) return false;
            else if (a.follow_temp != b.follow_temp) return false;
            else if (a.set_follow != b.set_follow) return false;
            else if (a.is_temp_corr != b.is_temp_corr) return false;
            else if (a.temp_corr_value != b.temp_corr_value) return false;
            else if (a.temp_corr_at != b.temp_corr_at) return false;
            else if (a.is_preheat1 != b.is_preheat1) return false;
            else if (a.is_preheat2 != b.is_preheat2) return false;
            else if (a.is_preheat3 != b.is_preheat3) return false;
            else if (a.is_heatup_condition != b.is_heatup_condition) return false;


            else return true;
        }
        int sync_proc_num = 0;
        /// <summary>
        /// Each reply whose sixth character is '+' sends the request at
        /// control.feladat_lista_szamlalo and moves the counter on. A reply shorter than six
        /// characters throws here. Any other reply, or a '+' reply after the list is used up, only
        /// turns polling back on.
        /// </summary>
        public void feladat_lista_valaszD(string _uzenet_)
        {
            if ((_uzenet_[5] == '+') && (control.feladat_lista.Count > control.feladat_lista_szamlalo))
            {
                SerialHelper.serial_send(control.usb, control.feladat_lista[control.feladat_lista_szamlalo]);
                control.feladat_lista_szamlalo++;

                // This branch runs right after the last request is sent, not after that request's
                // own reply.
                if ((control.feladat_lista.Count == control.feladat_lista_szamlalo))
                {
                    MessageBox.Show("Sync ready");
                    // The profile index is the single character at position 7, so only 0 to 9
                    // parse; for example, '3' there updates control.profiles[3]. A reply shorter
                    // than eight characters throws.
                    int profile_num = int.Parse(_uzenet_[7].ToString());
                    // Marks the panel as matching and copies every local value label into its oven
                    // counterpart, so both columns of the panel show the same values.
                    control.profiles[profile_num].value_table.BackColor = System.Drawing.Color.Green;
                    control.profiles[profile_num].preheat1_oven_temp_label.Text = control.profiles[profile_num].preheat1_pilot_temp_label.Text;
                    control.profiles[profile_num].preheat2_oven_temp_label.Text = control.profiles[profile_num].preheat2_pilot_temp_label.Text;
                    control.profiles[profile_num].preheat3_oven_temp_label.Text = control.profiles[profile_num].preheat3_pilot_temp_label.Text;
                    control.profiles[profile_num].reflow_oven_temp_label.Text = control.profiles[profile_num].reflow_pilot_temp_label.Text;
                    control.profiles[profile_num].preheat1_oven_time_label.Text = control.profiles[profile_num].preheat1_pilot_time_label.Text;
                    control.profiles[profile_num].preheat2_oven_time_label.Text = control.profiles[profile_num].preheat2_pilot_time_label.Text;
                    control.profiles[profile_num].preheat3_oven_time_label.Text = control.profiles[profile_num].preheat3_pilot_time_label.Text;
                    control.profiles[profile_num].reflow_oven_time_label.Text = control.profiles[profile_num].reflow_pilot_time_label.Text;
                    control.profiles[profile_num].hood_oven_label.Text = control.profiles[profile_num].hood_pilot_label.Text;
                    control.profiles[profile_num].dooropen_oven_label.Text = control.profiles[profile_num].dooropen_pilot_label.Text;
                    control.profiles[profile_num].bottomheat_oven_label.Text = control.profiles[profile_num].bottomheat_pilot_label.Text;
                    control.profiles[profile_num].tempcorr_oven_label.Text = control.profiles[profile_num].tempcorr_pilot_label.Text;
                    control.profiles[profile_num].trampup_oven_label.Text = control.profiles[profile_num].trampup_pilot_label.Text;
                    settings.ask_timer = true;
                }


            }
            else
            {
                settings.ask_timer = true;
            }
        }

        /// <summary>
        /// Rebuilds the shared request list for one profile and sends only its first entry; the
        /// rest go out one per reply from receive_program_forstart. The list holds 27 requests:
        /// field codes 0 to F, then G to O, then Q, and P last. P must stay last because its reply
        /// derives the stage values from the fields read before it and triggers the move to the
        /// next profile.
        /// </summary>
        public void ask_profile_from_oven(int program_num)
        {
            if (control.serial_access)
            {
                // Clearing drops any unsent requests from the previous profile, since
                // receive_program_forstart calls this method again for each following profile.
                control.feladat_lista.Clear();
                try
                {

                    string command = "";
                    // Sixteen requests, one for each numeric field code handled in
                    // receive_program_forstart.
                    for (int i = 0; i < 16; i++)
                    {
                        command = "#3gK " + program_num;
                        // The index is written in hex (0 to 9, then A to F) to match the cases in
                        // receive_program_forstart. The checksum is computed over "#3gK n" only,
                        // because command still holds that text when get_crc is evaluated.
                        command = command + " " + i.ToString("X") + " " + control.crc_class.get_crc(command) + "\r\n";
                        control.feladat_lista.Add(command);
                    }



                    // Field codes G to O follow the same pattern; for profile 2 the text is "#3gK
                    // 2 G " followed by the checksum of "#3gK 2".
                    command = "#3gK " + program_num;
                    command = command + " G " + control.crc_class.get_crc(command) + "\r\n";
                    control.feladat_lista.Add(command);

                    command = "#3gK " + program_num;
                    command = command + " H " + control.crc_class.get_crc(command) + "\r\n";
                    control.feladat_lista.Add(command);

                    command = "#3gK " + program_num;
                    command = command + " I " + control.crc_class.get_crc(command) + "\r\n";
                    control.feladat_lista.Add(command);

                    command = "#3gK " + program_num;
                    command = command + " J " + control.crc_class.get_crc(command) + "\r\n";
                    control.feladat_lista.Add(command);
                    command = "#3gK " + program_num;
                    command = command + " K " + control.crc_class.get_crc(command) + "\r\n";
                    control.feladat_lista.Add(command);
                    command = "#3gK " + program_num;
                    command = command + " L " + control.crc_class.get_crc(command) + "\r\n";
                    control.feladat_lista.Add(command);
                    command = "#3gK " + program_num;
                    command = command + " M " + control.crc_class.get_crc(command) + "\r\n";
                    control.feladat_lista.Add(command);
                    command = "#3gK " + program_num;
                    command = command + " N " + control.crc_class.get_crc(command) + "\r\n";
                    control.feladat_lista.Add(command);
                    command = "#3gK " + program_num;
                    command = command + " O " + control.crc_class.get_crc(command) + "\r\n";
                    control.feladat_lista.Add(command);



                    // Q is asked before P so that P's reply, which completes the profile, is the
                    // last one; the field_code test in receive_program_forstart relies on this.
                    command = "#3gK " + program_num;
                    command = command + " Q " + control.crc_class.get_crc(command) + "\r\n";
                    control.feladat_lista.Add(command);
                    command = "#3gK " + program_num;
                    command = command + " P " + control.crc_class.get_crc(command) + "\r\n";
                    control.feladat_lista.Add(command);
                    // The counter points at the next request to send, so it starts at 1 because
                    // request 0 is sent on the next line. Example: the reply to Q sends request
                    // 26, which is P, and the counter reaches 27, equal to the list count.
                    control.feladat_lista_szamlalo=1;
                    SerialHelper.serial_send(control.usb, control.feladat_lista[0]);

                    }
                catch (Exception e)
                {
                    // An exception while building the requests ends the whole fetch: no later
                    // profile is requested and the comparison panels are never built.
                    MessageBox.Show(e.Message);
                    settings.ask_timer = true;
                }
            }
            else
            {
                // Without serial access nothing is requested, control.oven_profiles is left as it
                // was, and the comparison never completes.
                MessageBox.Show("No USB connection!");
                settings.ask_timer = true;
            }
            // Polling stays off while the requests run; the reply to the last profile turns it
            // back on.
        }

        /// <summary>
        /// A reply splits on spaces into a header (msg_word[0]), a profile index (msg_word[2]), a field code
        /// (msg_word[3]) and hex values (msg_word[4], msg_word[5]). msg_word[2] is parsed before the header is checked, so a
        /// non-numeric index throws for any reply.
        /// </summary>
        private void receive_program_forstart(string _uzenet_)
        {
            // Fewer than four words makes msg_word[3] throw. msg_word[3] is also kept as
            // field_code because the code after the switch needs it to recognise P's reply.
            string[] msg_word = _uzenet_.Split(' ');
            string field_code = msg_word[3];
            int profile_num = int.Parse(msg_word[2]);
            
            // Replies with any other header change nothing and do not send the next request, so
            // the profile's remaining requests are not sent.
            if (msg_word[0] == "@3")
            {
                switch (msg_word[3])
                {
                    // Code 0 clears the control points, and codes 1 to 9 append to them, so they
                    // must arrive in order after 0. X is msg_word[4] in hex, and Y is msg_word[5] in hex divided
                    // by 10 in integer arithmetic. Example: "0A" "0960" gives the point (10, 240).
                    case "0":
                        control.process_temporary.ctrlpts.Clear();
                        control.process_temporary.ctrlpts.Add(new Point(int.Parse(msg_word[4],System.Globalization.NumberStyles.HexNumber), int.Parse(msg_word[5], System.Globalization.NumberStyles.HexNumber) / 10));
                        break;
                    case "1":
                        control.process_temporary.ctrlpts.Add(new Point(int.Parse(msg_word[4], System.Globalization.NumberStyles.HexNumber), int.Parse(msg_word[5], System.Globalization.NumberStyles.HexNumber) / 10));
                        break;
                    case "2":
                        control.process_temporary.ctrlpts.Add(new Point(int.Parse(msg_word[4], System.Globalization.NumberStyles.HexNumber), int.Parse(msg_word[5], System.Globalization.NumberStyles.HexNumber) / 10));
                        break;
                    case "3":
                        control.process_temporary.ctrlpts.Add(new Point(int.Parse(msg_word[4], System.Globalization.NumberStyles.HexNumber), int.Parse(msg_word[5], System.Globalization.NumberStyles.HexNumber) / 10));
                        break;
                    case "4":
                        control.process_temporary.ctrlpts.Add(new Point(int.Parse(msg_word[4], System.Globalization.NumberStyles.HexNumber), int.Parse(msg_word[5], System.Globalization.NumberStyles.HexNumber) / 10));
                        break;
                    case "5":
                        control.process_temporary.ctrlpts.Add(new Point(int.Parse(msg_word[4], System.Globalization.NumberStyles.HexNumber), int.Parse(msg_word[5], System.Globalization.NumberStyles.HexNumber) / 10));
                        break;
                    case "6":
                        control.process_temporary.ctrlpts.Add(new Point(int.Parse(msg_word[4], System.Globalization.NumberStyles.HexNumber), int.Parse(msg_word[5], System.Globalization.NumberStyles.HexNumber) / 10));
                        break;
                    case "7":
                        control.process_temporary.ctrlpts.Add(new Point(int.Parse(msg_word[4], System.Globalization.NumberStyles.HexNumber), int.Parse(msg_word[5], System.Globalization.NumberStyles.HexNumber) / 10));
                        break;
                    case "8":
                        control.process_temporary.ctrlpts.Add(new Point(int.Parse(msg_word[4], System.Globalization.NumberStyles.HexNumber), int.Parse(msg_word[5], System.Globalization.NumberStyles.HexNumber) / 10));
                        break;
                    case "9":
                        control.process_temporary.ctrlpts.Add(new Point(int.Parse(msg_word[4], System.Globalization.NumberStyles.HexNumber), int.Parse(msg_word[5], System.Globalization.NumberStyles.HexNumber) / 10));
                        break;
                    case "A":
                        int bot_temp;
                        bot_temp = int.Parse(msg_word[4], System.Globalization.NumberStyles.HexNumber);
                        // Values above 62535 are made negative by subtracting 65536; for example,
                        // "FFF6" is 65526, which gives -10.
                        if (bot_temp > 62535)
                        {
                            bot_temp = bot_temp - 65536;

                        }
                        // Zero or a negative result selects follow mode: the value goes into
                        // follow_temp and the bottom temperature is fixed at 150. A positive
                        // result is stored as the bottom temperature, and follow mode is turned
                        // off.
                        if (bot_temp <= 0)
                        {
                            control.process_temporary.follow_temp = bot_temp;
                            control.process_temporary.set_follow = true;
                            control.process_temporary.set_bot_temp = 150;
                        }
                        else
                        {
                            control.process_temporary.set_bot_temp = bot_temp;
                            control.process_temporary.set_follow = false;
                            control.process_temporary.follow_temp = 0;
                        }
                        break;
                    case "B":

                        control.process_temporary.temp_corr_at = int.Parse(msg_word[4], System.Globalization.NumberStyles.HexNumber);
                        break;
                    case "C":

                        control.process_temporary.temp_corr_value = int.Parse(msg_word[4], System.Globalization.NumberStyles.HexNumber);
                        break;
                    case "D":

                        
                        // Exact text match: only "0001" sets the flag, so "1" or "01" clear it.
                        if (msg_word[4]== "0001")
                        {
                            control.process_temporary.is_temp_corr = true;
                        }
                        else
                        {
                            control.process_temporary.is_temp_corr = false;
                        }
                        
                        
                        break;
                    case "E":

                        control.process_temporary.colour = int.Parse(msg_word[4], System.Globalization.NumberStyles.HexNumber);
                        break;
                    case "F":

                        control.process_temporary.pcb_size = int.Parse(msg_word[4], System.Globalization.NumberStyles.HexNumber);
                        break;
                    case "G":

                        // Stored one lower than the value sent; for example, "0003" is stored as
                        // 2.
                        control.process_temporary.pcb_layers = int.Parse(msg_word[4], System.Globalization.NumberStyles.HexNumber)-1;
                        break;
                    case "H":

                        control.process_temporary.pcb_thickness = int.Parse(msg_word[4], System.Globalization.NumberStyles.HexNumber);
                        break;
                    case "I":

                        control.process_temporary.pcb_type = int.Parse(msg_word[4], System.Globalization.NumberStyles.HexNumber);
                        break;
                    case "J":

                        if (msg_word[4]== "0001")
                        {
                            control.process_temporary.PCB_sensor_only_mes = true;
                        }
                        else
                        {
                            control.process_temporary.PCB_sensor_only_mes = false;
                        }
                        break;
                    case "K":

                        control.process_temporary.pcb_size = int.Parse(msg_word[4], System.Globalization.NumberStyles.HexNumber);
                        break;
                    case "L":

                        // Taken as the raw word; a name containing spaces keeps only its first
                        // word because of the split above.
                        control.process_temporary.program_name = msg_word[4];                        
                        break;
                    // From M onward the value is read from msg_word[5] instead of msg_word[4].
                    case "M":
                        // The value is a bit mask: 4 switches on preheat 1, 2 switches on preheat
                        // 2 and 1 switches on preheat 3. Example: 5 is binary 101, so preheats 1
                        // and 3 are on and preheat 2 is off. Values above 7 match no case and
                        // leave all three flags unchanged.
                        switch (int.Parse(msg_word[5], System.Globalization.NumberStyles.HexNumber))
                        {

                            case 0:
                                control.process_temporary.is_preheat1 = false;
                                control.process_temporary.is_preheat2 = false;
                                control.process_temporary.is_preheat3 = false;
                                break;
                            case 1:
                                control.process_temporary.is_preheat1 = false;
                                control.process_temporary.is_preheat2 = false;
                                control.process_temporary.is_preheat3 = true;
                                break;
                            case 2:
                                control.process_temporary.is_preheat1 = false;
                                control.process_temporary.is_preheat2 = true;
                                control.process_temporary.is_preheat3 = false;
                                break;
                            case 3:
                                control.process_temporary.is_preheat1 = false;
                                control.process_temporary.is_preheat2 = true;
                                control.process_temporary.is_preheat3 = true;
                                break;
                            case 4:
                                control.process_temporary.is_preheat1 = true;
                                control.process_temporary.is_preheat2 = false;
                                control.process_temporary.is_preheat3 = false;
                                break;
                            case 5:
                                control.process_temporary.is_preheat1 = true;
                                control.process_temporary.is_preheat2 = false;
                                control.process_temporary.is_preheat3 = true;
                                break;
                            case 6:
                                control.process_temporary.is_preheat1 = true;
                                control.process_temporary.is_preheat2 = true;
                                control.process_temporary.is_preheat3 = false;
                                break;
                            case 7:
                                control.process_temporary.is_preheat1 = true;
                                control.process_temporary.is_preheat2 = true;
                                control.process_temporary.is_preheat3 = true;
                                break;
                        }


                        break;
                    case "N":

                        int hood_value;
                        hood_value = int.Parse(msg_word[5], System.Globalization.NumberStyles.HexNumber);
                        // Only exactly 1 enables the hood; any other value, including 2, disables
                        // it.
                        if (hood_value == 1)
                        {
                            control.process_temporary.is_hood = true;
                           
                        }
                        else
                        {
                            control.process_temporary.is_hood = false;
                        }

                        break;
                    case "O":

                        control.process_temporary.copper_count = int.Parse(msg_word[5], System.Globalization.NumberStyles.HexNumber);
                        break;
                    case "P":

                        int heatup_value;
                        heatup_value = int.Parse(msg_word[5], System.Globalization.NumberStyles.HexNumber);
                        if (heatup_value == 1)
                        {
                            control.process_temporary.is_heatup_condition = true;
                        }
                        else
                        {
                            control.process_temporary.is_heatup_condition = false;
                        }
                        // By this point control points 0 to 9 have come from the numeric field
                        // codes; fewer than ten points makes ctrlpts[9] throw. The temperatures
                        // are the Y values of points 0, 1, 3, 5, 7 and 9.
                        control.process_temporary.start_temp = control.process_temporary.ctrlpts[0].Y;
                        control.process_temporary.preheat1_temp = control.process_temporary.ctrlpts[1].Y;
                        control.process_temporary.preheat2_temp = control.process_temporary.ctrlpts[3].Y;
                        control.process_temporary.preheat3_temp = control.process_temporary.ctrlpts[5].Y;
                        control.process_temporary.solder_temp = control.process_temporary.ctrlpts[7].Y;
                        control.process_temporary.dooropen_temp = control.process_temporary.ctrlpts[9].Y;

                        // Each stage time is the X distance across its pair of points; for
                        // example, points 1 and 2 at X 30 and 90 give a preheat1_time of 60.
                        control.process_temporary.preheat1_time = control.process_temporary.ctrlpts[2].X - control.process_temporary.ctrlpts[1].X;
                        control.process_temporary.preheat2_time = control.process_temporary.ctrlpts[4].X - control.process_temporary.ctrlpts[3].X;
                        control.process_temporary.preheat3_time = control.process_temporary.ctrlpts[6].X - control.process_temporary.ctrlpts[5].X;
                        control.process_temporary.solder_time = control.process_temporary.ctrlpts[8].X - control.process_temporary.ctrlpts[7].X;
                       
                        // Program 10 is not compared: its preheat 1 temperature and soldering time
                        // become control.dry_temp and control.dry_time, and its points are saved
                        // to program10.prc under the application path.
                        if (control.actual_program_num == 10)
                            {
                                control.dry_temp = control.process_temporary.preheat1_temp;
                                control.dry_time = control.process_temporary.solder_time;
                                string apppath = settings.app_path + "User\\process_programs\\program10.prc";
                                control.process_temporary.save_ctrlpts(apppath);

                        }
                            else
                            {
                               
                                MY_Process temp_proc = control.process_temporary.clone();
                                string tovabb = "";
                                bool range_error;
                                bool logical_error;
                                // A profile that fails range_error_check is not stored in
                                // control.oven_profiles and only raises a message naming the raw
                                // index text.
                                if (temp_proc.range_error_check(ref tovabb, out range_error, out logical_error))
                                {
                                // self_num is set to the slot index, so Compare, which checks
                                // self_num, can match it against the local profile in the same
                                // slot.
                                temp_proc.self_num = profile_num;
                                control.oven_profiles[profile_num] = temp_proc;
                    
                                // The local profile is replaced by the oven copy only when Compare
                                // finds them equal. This carries over oven fields that Compare
                                // skips, such as program_name and the pcb values. A differing
                                // profile is left as it is for the panels to show.
                                if (Compare(temp_proc, control.processes_get(profile_num)))
                                    {
                                        control.processes_set(profile_num, temp_proc);
                                    }
                                }
                                else
                                {
                                    MessageBox.Show("Error in the " + msg_word[2] + ". profile from the oven!");
                                }

                            }

                        

                        
                        break;
                    case "Q":

                        
                        // Only exactly 1 sets has_refproc; any other value clears it.
                        if (int.Parse(msg_word[5], System.Globalization.NumberStyles.HexNumber)==1)
                        {
                            control.process_temporary.has_refproc = true;
                        }
                        else
                        {
                            control.process_temporary.has_refproc = false;
                        }

                        break;

                    


                }
                // Sends the next request of the current profile, one for each reply received.
                // Replies with an index of 9 or more neither send nor advance anything.
                if ((profile_num < 9) && (control.feladat_lista.Count > control.feladat_lista_szamlalo))
                {
                    SerialHelper.serial_send(control.usb, control.feladat_lista[control.feladat_lista_szamlalo]);
                    control.feladat_lista_szamlalo++;
                }
                if ((profile_num < 9) && (control.feladat_lista.Count == control.feladat_lista_szamlalo))
                {


                    // The list runs out one reply early: sending P while Q's reply is handled
                    // makes the counter equal the count. The field_code test therefore holds back
                    // the step to the next profile until P's own reply arrives.
                    if (field_code == "P")
                    {
                        if (profile_num < 8)
                        {

                            // The call clears and refills the list, resets the counter and sends
                            // the next profile's first request before this method returns.
                            profile_num++;
                            ask_profile_from_oven(profile_num);
                        }
                        else
                        {
                            
                            if ((profile_num == 8) && (control.feladat_lista_szamlalo== control.feladat_lista.Count))
                            {
                                
                                // Builds a Profile_unit for each slot from the constructor's
                                // snapshot and the stored oven profile. The switch gives each
                                // panel its title and a position in a three by three arrangement,
                                // filled row by row.
                                for (int j = 0; j < 9; j++)
                                {
                                  
                                    control.profiles[j] = new Profile_unit(this, control.pilot_profiles[j], control.oven_profiles[j], j);
                                    switch (j)
                                    {
                                        case 0:
                                            control.profiles[j].Profile_groupbox.Location = new Point(5, 4);
                                            control.profiles[j].Profile_groupbox.Text = "Profile1";
                                            break;
                                        case 1:
                                            control.profiles[j].Profile_groupbox.Location = new Point(426, 4);
                                            control.profiles[j].Profile_groupbox.Text = "Profile2";
                                            break;
                                        case 2:
                                            control.profiles[j].Profile_groupbox.Location = new Point(848, 4);
                                            control.profiles[j].Profile_groupbox.Text = "Profile3";
                                            break;
                                        case 3:
                                            control.profiles[j].Profile_groupbox.Location = new Point(5, 232);
                                            control.profiles[j].Profile_groupbox.Text = "Profile4";
                                            break;
                                        case 4:
                                            control.profiles[j].Profile_groupbox.Location = new Point(426, 232);
                                            control.profiles[j].Profile_groupbox.Text = "Profile5";
                                            break;
                                        case 5:
                                            control.profiles[j].Profile_groupbox.Location = new Point(848, 232);
                                            control.profiles[j].Profile_groupbox.Text = "Profile6";
                                            break;
                                        case 6:
                                            control.profiles[j].Profile_groupbox.Location = new Point(5, 461);
                                            control.profiles[j].Profile_groupbox.Text = "Profile7";
                                            break;
                                        case 7:
                                            control.profiles[j].Profile_groupbox.Location = new Point(426, 461);
                                            control.profiles[j].Profile_groupbox.Text = "Profile8";
                                            break;
                                        case 8:
                                            control.profiles[j].Profile_groupbox.Location = new Point(848, 461);
                                            control.profiles[j].Profile_groupbox.Text = "Profile9";
                                            break;
                                    }
                                }

                               
                                // Green marks a slot whose local and oven profiles pass Compare;
                                // red marks one that does not.
                                for (int j = 0; j < 9; j++)
                                {
                                    if(Compare(control.pilot_profiles[j],control.oven_profiles[j]))
                                    {
                                        control.profiles[j].value_table.BackColor = System.Drawing.Color.Green;
                                    }
                                    else
                                    {
                                        control.profiles[j].value_table.BackColor = System.Drawing.Color.Red;
                                    }
                                }
                                // Repeats the comparison over the whole pilot_profiles array to
                                // decide whether the form is needed at all.
                                bool all_is_same = true;
                                for (int j = 0; j < control.pilot_profiles.Length; j++)
                                {
                                    if(!Compare(control.pilot_profiles[j], control.oven_profiles[j]))
                                    {
                                        all_is_same = false;
                                    }
                                }

                                    if (!all_is_same)
                            {
                                // InitializeComponent runs only here, after control.profiles is
                                // filled, because it adds those panels' group boxes to the table.
                                // When every profile matches, the form is closed without being
                                // shown.
                                InitializeComponent();
                                this.Show();
                            }
                            else
                            {
                                this.Close();
                            }
                            // Polling resumes only after profile 8; if the replies stop before
                            // this point, it stays off.
                            settings.ask_timer = true;
                        }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel1.Controls.Add(control.profiles[0].Profile_groupbox, 0, 0);
            this.tableLayoutPanel1.Controls.Add(control.profiles[1].Profile_groupbox, 0, 1);
            this.tableLayoutPanel1.Controls.Add(control.profiles[2].Profile_groupbox, 0, 2);
            this.tableLayoutPanel1.Controls.Add(control.profiles[3].Profile_groupbox, 1, 0);
            this.tableLayoutPanel1.Controls.Add(control.profiles[4].Profile_groupbox, 1, 1);
            this.tableLayoutPanel1.Controls.Add(control.profiles[5].Profile_groupbox, 1, 2);
            this.tableLayoutPanel1.Controls.Add(control.profiles[6].Profile_groupbox, 2, 0);
            this.tableLayoutPanel1.Controls.Add(control.profiles[7].Profile_groupbox, 2, 1);
            this.tableLayoutPanel1.Controls.Add(control.profiles[8].Profile_groupbox, 2, 2);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(1264, 686);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // Form_Compare
            // 
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1264, 686);
            this.Controls.Add(this.tableLayoutPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "Form_Compare";
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
