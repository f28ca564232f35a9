/*
 * Drives the soldering screen of an oven controller from text messages received over the serial
 * link. workup_status splits a space-separated status message into fields: hex status flags, a hex
 * process timer, stage codes and a question number. From these it sets the state labels and
 * colours, starts a new run by clearing the curves and creating a log file, and opens or closes a
 * Form_Question dialog. workup_temps handles temperature messages: it updates the labels and,
 * while a process runs, appends each sample to the log and converts it to chart pixels through
 * dg2. Two measuring cursors on pb2 are dragged with the mouse, and measured and measured2 read
 * the PCB, top and bottom curves in control_lines under them.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO.Ports;
using GDIDB;
using UsbLibrary;
using System.IO;
using System.Threading;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;


namespace garveRix
{
    public partial class Form_Soldering : Form
    {

        /// <summary>
        /// Handles one status message whose space-separated fields are read by index: 2 is the hex
        /// status word, 3 the hex process timer, 4 a code compared with "9", 5 the zone stage, 6
        /// the question number and 7 its companion value. Fields are read only while
        /// control.serial_access is set. The connection labels at the end are updated in every
        /// case.
        /// </summary>
        void workup_status(string _uzenet_)
        {

            // Without serial access the whole message is ignored and only the "NotConnected"
            // labels below are set.
            if (control.serial_access)
            {


                // A message with fewer than eight fields, or with non-numeric hex or question
                // fields, throws here. The empty catch swallows it, so that message changes only
                // the fields set before the throw, and the connection labels are still updated.
                try
                {
                    // Splitting on single spaces means two spaces in a row produce an empty field
                    // and shift every later index by one.
                    string[] egyed = _uzenet_.Split(' ');
                    // control.status is reassigned from field 2 further down, so this 0x200000
                    // test reads the status word of the previous message.
                    if ((control.status & 0x200000) == 0)
                    {
                        // Outside this mode the zone panel is visible, and field 5 picks its text.
                        // A code that matches no case leaves the previous text in place.
                        tableLayoutPanel12.Visible = true;
                        switch (egyed[5])
                        {
                            // Stage "0" is shown as idle, or as waiting for cooldown when the oven
                            // was last seen in preprocess.
                            case "0":
                                // A label still reading "TEST" means the previous message was in
                                // the 0x200000 mode, so leaving that mode triggers get_test_report
                                // once before the label is overwritten.
                                if (zona_state.Text == "TEST")
                                {
                                    get_test_report();
                                }
                           if (control.oven_status == "Preprocess running|")
                                {
                                    zona_state.Text = "Wait CoolDown";
                                }
                                else
                                {
                                    zona_state.Text = "Idle";
                                }
                                break;

                            case "1":
                                zona_state.Text = "Heat Preheat1";
                                break;

                            case "2":
                                zona_state.Text = "Hold Preheat1";
                                break;

                            case "3":
                                zona_state.Text = "Heat Preheat2";
                                break;

                            case "4":
                                zona_state.Text = "Hold Preheat2";
                                break;

                            case "5":
                                zona_state.Text = "Heat Preheat3";
                                break;

                            case "6":
                                zona_state.Text = "Hold Preheat3";
                                break;

                            case "7":
                                zona_state.Text = "Heat REFLOW";
                                break;

                            case "8":
                                // hold_time_timer is compared as a string, so only the exact text
                                // "0" selects the plain "Hold REFLOW" caption. Any other value is
                                // shown as the remaining hold seconds.
                                if(hold_time_timer!="0")
                                {
                                    zona_state.Text = "REFLOW Hold time: " + hold_time_timer + " sec";
                                    
                                }
                                else
                                {
                                    zona_state.Text = "Hold REFLOW";
                                }
                                break;

                            case "9":

                                zona_state.Text = "CoolDown";
                                break;

                          
                        }
                    }
                    else
                    {
                        // In the 0x200000 mode the zone panel is hidden and the label is pinned to
                        // "TEST", which the next stage-"0" message checks for.
                        zona_state.Text = "TEST";
                        tableLayoutPanel12.Visible = false;
                    }

                    // is_dry remembers the previous message, so tableLayoutPanel11 is hidden only
                    // on the transition into code "9", not on every message that carries it.
                    if (egyed[4] == "9")
                    {

                        if (!is_dry)
                        {
                            tableLayoutPanel11.Visible = false;
                        }
                        is_dry = true;
                    }
                    else
                    {
                        is_dry = false;
                    }
                    // Field 3 is hexadecimal: "1E" gives 30 and "3C" gives 60. draw_process_temps
                    // uses the value as the X coordinate of every sample.
                    process_timer = Convert.ToInt32(egyed[3], 16);

                    // A timer of exactly 1 marks the first second of a run, so all six curve lists
                    // are emptied before the reference points are requested again.
                    if (process_timer == 1)
                    {
                        control_lines.PCB_line.Clear();
                        control_lines.PCB_line_px.Clear();
                        control_lines.top_line.Clear();
                        control_lines.top_line_px.Clear();
                        control_lines.bot_line.Clear();
                        control_lines.bot_line_px.Clear();
                        // The handler is placed in slot 10 of control.fuggvenyek before
                        // get_blank_points is called. The same pairing is used at every resync in
                        // this file.
                        control.fuggvenyek[10] = new settings.feldolgoz(receive_blank_points);
                        get_blank_points();
                    }

                    // From here on control.status holds this message's flags, which the branches
                    // below test bit by bit.
                    control.status = Convert.ToInt32(egyed[2], 16);
                    // label23 reads "Connected" only after the first message has been handled (see
                    // the end of this method). On the first message after connecting, a process
                    // already running therefore triggers a resync of the blank points.
                    if (control.serial_access && label23.Text != "Connected")
                    {
                        if ((control.status & 0x00000001) == 0x00000001)
                        {
                            control.fuggvenyek[10] = new settings.feldolgoz(receive_blank_points);
                            get_blank_points();
                        }
                    }

                    // Bit 0x1 is the running flag. It sets is_process and locks the buttons on
                    // every such message, before the error chain below picks the label.
                    if ((control.status & 0x00000001) != 0)//process running
                    {
                        control.is_process = true;
                        disable_buttons();
                        // is_process was set just above, so only the oven_status comparisons
                        // decide this branch. It runs once, on the change from "Ready|" or
                        // "Preprocess running|"; the assignment at the end of the block keeps it
                        // from repeating.
                        if (!control.is_process || control.oven_status == "Ready|" || control.oven_status == "Preprocess running|")
                        {                            
                            control_lines.PCB_line.Clear();
                            control_lines.PCB_line_px.Clear();
                            control_lines.top_line.Clear();
                            control_lines.top_line_px.Clear();
                            control_lines.bot_line.Clear();
                            control_lines.bot_line_px.Clear();
                            // Resets the chart's time axis to 360 before redrawing the empty
                            // chart. workup_temps widens the axis again as samples pass it.
                            dg2.time = 360;
                            redraw();

                            // Creates an empty .sdg log under User\solderings named "a" plus the
                            // yyyy_MM_dd_HH_mm_ss timestamp, then closes it at once.
                            // draw_process_temps later appends to it by path. If creation throws,
                            // soldering_save_path keeps its previous value, because it is assigned
                            // only after the writer is created.
                            try
                            {
                                DateTime dt = DateTime.Now;
                                string name_format = "yyyy_MM_dd_HH_mm_ss";
                                String file_name = "a" + dt.ToString(name_format);
                                string save_path = settings.app_path + "User\\solderings\\" + file_name + ".sdg";
                                soldering_save = new StreamWriter(save_path);
                                soldering_save_path = save_path;
                                soldering_save.Close();
                            }
                            catch (Exception ex)
                            {
                                MessageBox.Show(ex.Message);
                            }
                            control.oven_status = "Process running|";
                        }
                    }

                    // This else-if chain picks one state label by priority. Door error, data
                    // error, temperature difference and overheating win over reflow, cooling,
                    // running, preprocess and door open, and only the first set bit counts. For
                    // example, status 0x00000009 shows "Reflow", not "Process running".
                    if ((control.status & 0x00400000) != 0)//door error               no door error
                    {
                        tableLayoutPanel21.BackColor = Color.Red;
                        label24.Text = "DOOR ERROR!";
                        control.oven_status = "DOOR ERROR|";
                        control.doorstate = false;
                    }

                    else if ((control.status & 0x00100000) != 0)//data error
                    {
                        tableLayoutPanel21.BackColor = Color.Red;
                        label24.Text = "DATA ERROR!";
                        control.oven_status = "DATA ERROR|";
                        control.doorstate = false;
                    }

                    else if ((control.status & 0x00000002) != 0)//temperature difference high     no temperature difference high
                    {
                        tableLayoutPanel21.BackColor = Color.Red;
                        label24.Text = "TEMP.DIFF.HIGH!";
                        control.oven_status = "TEMP.DIFF.HIGH!|";
                        control.doorstate = false;
                    }

                    else if ((control.status & 0x00000020) != 0)//general thermo err              no general thermo err
                    {
                        tableLayoutPanel21.BackColor = Color.Red;
                        label24.Text = "OVERHEATING!";
                        control.oven_status = "OVERHEATING!|";
                        control.doorstate = false;
                    }

                    else if ((control.status & 0x00000008) != 0)//main reflow                      no main reflow
                    {
                        tableLayoutPanel21.BackColor = Color.DarkOrange;
                        label24.Text = "Reflow";
                        control.oven_status = "Reflow|";
                        disable_buttons();
                        control.is_process = true;
                        control.doorstate = false;
                    }

                    else if ((control.status & 0x00000800) != 0)//cooling                         no cooling
                    {
                        tableLayoutPanel21.BackColor = Color.DarkOrange;
                        label24.Text = "Cool down";
                        control.oven_status = "Cool down|";
                        disable_buttons();
                        control.is_process = true;
                        control.doorstate = false;
                    }

                    else if ((control.status & 0x00000001) != 0)//process running                   no process running
                    {
                        // is_synced makes the blank-point request happen once per run. It is
                        // cleared only in the Ready branch, so the next run syncs again.
                        if (!is_synced)
                        {
                            control.fuggvenyek[10] = new settings.feldolgoz(receive_blank_points);
                            get_blank_points();
                            is_synced = true;
                        }
                        tableLayoutPanel21.BackColor = Color.DarkRed;

                        // These three bit checks are independent, so when several are set the last
                        // one that matches decides the text. With 0x800000 and 0x2000000 both set,
                        // the label reads "Ref.process running".
                        if ((control.status & 0x00800000) != 0)//soldering process                   
                        {
                            label24.Text = "Process running";
                        }

                        if ((control.status & 0x1000000) != 0)//ref.proc.save                 
                        {
                            label24.Text = "Ref.process saving";
                        }
                        if ((control.status & 0x2000000) != 0)//ref.proc.run                 
                        {
                            label24.Text = "Ref.process running";
                        }
                    }

                    else if ((control.status & 0x00008000) != 0)//preprocess running 
                    {
                        tableLayoutPanel21.BackColor = Color.Blue;
                        label24.Text = "Preprocess running";
                        // Preprocess shares is_synced with the running branch, so a sync done here
                        // is not repeated when the process bit appears later in the same run.
                        if (!is_synced)
                        {
                            control.fuggvenyek[10] = new settings.feldolgoz(receive_blank_points);
                            get_blank_points();
                            is_synced = true;
                        }
                        disable_buttons();
                        // Clears the curves only when no process was active or the oven was
                        // "Ready|", so repeated preprocess messages do not wipe data already
                        // drawn.
                        if (!control.is_process || control.oven_status == "Ready|")
                        {
                            control_lines.PCB_line.Clear();
                            control_lines.PCB_line_px.Clear();
                            control_lines.top_line.Clear();
                            control_lines.top_line_px.Clear();
                            control_lines.bot_line.Clear();
                            control_lines.bot_line_px.Clear();
                            dg2.time = 360;
                            redraw();
                        }
                        control.oven_status = "Preprocess running|";
                        // Preprocess counts as not running, so workup_temps neither plots nor logs
                        // samples during it.
                        control.is_process = false;
                        control.doorstate = false;
                    }
                    else if ((control.status & 0x4) != 0)//door open       no door open
                    {
                        // Door open is the only state that enables the buttons and sets doorstate
                        // to true.
                        tableLayoutPanel21.BackColor = Color.Purple;
                        label24.Text = "Door is open";
                        enable_buttons();
                        control.oven_status = "Door open|";
                        control.doorstate = true;                      
                    }

                    else if (((control.status & 0x00000001) == 0) && ((control.status & 0x00100000) == 0))
                    {
                        tableLayoutPanel21.BackColor = Color.Green;
                        label24.Text = "Ready";
                        control.oven_status = "Ready|";
                        control.doorstate = false;
                        control.is_process = false;
                        is_synced = false;
                    }
                    // If a process flag set earlier is still true while the door is open, the
                    // buttons are re-enabled so the operator is not locked out.
                    if (control.is_process == true && control.doorstate == true)
                    {
                        enable_buttons();
                    }

                    string question_num = egyed[6];
                    string kerdes = egyed[7];
                    // Int32.Parse throws on a non-numeric field 6. The catch below absorbs it, so
                    // the question state stays as it was.
                    control.question = Int32.Parse(question_num);

                    if (question_num != "0")
                    {
                        // Each question number opens at most one Form_Question. act_msg_state_q
                        // records which question the open dialog shows, so repeated status
                        // messages with the same number leave it alone, while a new number closes
                        // the old dialog first. Only field 7 equal to "0" opens a dialog.
                        switch (question_num)
                        {
                            case "1":
                                if(kerdes=="0")
                                if (!((frm111 != null) && (control.act_msg_state_q == "1")))
                                {
                                    if (frm111 != null)
                                    {
                                        frm111.Close();
                                        frm111 = null;
                                    }

                                    control.act_msg_state_q = "1";
                                    control.is_open_question = true;
                                    // frm111 is the single dialog slot shared by all question
                                    // cases and by the reset branch below.
                                    frm111 = new Form_Question("Will it be a reference process?",true);
                                    frm111.Show();

                                }
                                break;


                            case "2":
                                if (kerdes == "0")
                                if (!((frm111 != null) && (control.act_msg_state_q == "2")))
                                {
                                    if (frm111 != null)
                                    {
                                        frm111.Close();
                                        frm111 = null;
                                    }

                                    control.act_msg_state_q = "2";
                                    control.is_open_question = true;
                                    frm111 = new Form_Question("Do you want to repeat this profile later?", true);
                                    frm111.Show();

                                }
                                break;

                            case "3":
                                if (kerdes == "0")
                                if (!((frm111 != null) && (control.act_msg_state_q == "3")))
                                {
                                    if (frm111 != null)
                                    {
                                        frm111.Close();
                                        frm111 = null;
                                    }

                                    control.act_msg_state_q = "3";
                                    control.is_open_question = true;
                                    frm111 = new Form_Question("High temp.diff between\r\nTOP and PCB sensor!\r\n\r\nWould you like to stop the process?", true);
                                    frm111.Show();

                                }
                                break;
                            case "4":
                                if (kerdes == "0")
                                if (!((frm111 != null) && (control.act_msg_state_q == "4")))
                                {
                                    if (frm111 != null)
                                    {
                                        frm111.Close();
                                        frm111 = null;
                                    }

                                    control.act_msg_state_q = "4";
                                    control.is_open_question = true;
                                    frm111 = new Form_Question("PCB cannot reach the zone temperature\r\nfor more than 6 minutes.\r\nPlease check the PCB sensor fixation\r\nand the position of the PCB!\r\n\r\nWould you like to stop the process?", true);
                                    frm111.Show();

                                }
                                break;
                            case "5":
                                if (kerdes == "0")
                                if (!((frm111 != null) && (control.act_msg_state_q == "5")))
                                {
                                    if (frm111 != null)
                                    {
                                        frm111.Close();
                                        frm111 = null;
                                    }

                                    control.act_msg_state_q = "5";
                                    control.is_open_question = true;
                                    frm111 = new Form_Question("High temp.diff between\r\nTOP and PCB sensor!\r\n\r\nPCB cannot reach the zone temperature\r\nfor more than 6 minutes.\r\nPlease check the PCB sensor fixation\r\nand the position of the PCB!\r\n\r\nWould you like to stop the process?", true);
                                    frm111.Show();

                                }
                                break;
                            case "6":
                                if (kerdes == "0")
                                if (!((frm111 != null) && (control.act_msg_state_q == "6")))
                                {
                                    if (frm111 != null)
                                    {
                                        frm111.Close();
                                        frm111 = null;
                                    }

                                    control.act_msg_state_q = "6";
                                    control.is_open_question = true;
                                    // Questions 6 and 7 pass false as the second argument, unlike
                                    // the other cases, which pass true.
                                    frm111 = new Form_Question("The PCB sensor is not connected and\r\nthere is not reference process.\r\nThe process cannot start!",false);
                                    frm111.Show();

                                }
                                break;
                            case "7":
                                if (kerdes == "0")
                                if (!((frm111 != null) && (control.act_msg_state_q == "7")))
                                {
                                    if (frm111 != null)
                                    {
                                        frm111.Close();
                                        frm111 = null;
                                    }

                                    control.act_msg_state_q = "7";
                                    control.is_open_question = true;
                                    frm111 = new Form_Question("The door is open!\r\nProcess cannot start!\r\nPlease restart the process!", false);
                                    frm111.Show();

                                }
                                break;

                            case "8":
                                if (kerdes == "0")
                                if (!((frm111 != null) && (control.act_msg_state_q == "8")))
                                {
                                    if (frm111 != null)
                                    {
                                        frm111.Close();
                                        frm111 = null;
                                    }

                                    control.act_msg_state_q = "8";
                                    control.is_open_question = true;
                                    frm111 = new Form_Question("The temp is higher than 50'C\r\nRef.proc.saving cannot start!\r\n\r\nWould you like to wait for cooldown\r\nwith open door and stop the process?", true);
                                    frm111.Show();

                                }
                                break;
                            case "9":
                                if (kerdes == "0")
                                if (!((frm111 != null) && (control.act_msg_state_q == "9")))
                                {
                                    if (frm111 != null)
                                    {
                                        frm111.Close();
                                        frm111 = null;
                                    }

                                    control.act_msg_state_q = "9";
                                    control.is_open_question = true;
                                    frm111 = new Form_Question("You saved a reference profile.\r\nWould you like to sync this profile\r\nfor the garveRix?", true);
                                    frm111.Show();

                                }
                                break;

                          
                        }

                    }
                    else
                    {
                        // Question number 0 clears the question and answer and closes any dialog
                        // still open, so a dialog disappears once the controller stops asking.
                        control.answer = 0;

                        control.question = 0;
                        if (frm111 != null)
                        {
                            frm111.Close();
                            frm111 = null;
                        }

                    }
                    }
                    catch (Exception ex)
                    {
                    }
            }

            // This runs even when the try block failed, so the connection indicator always follows
            // control.serial_access.
            if (control.serial_access)
            {
                tableLayoutPanel20.BackColor = Color.Green;
                label23.Text = "Connected";
            }
            else
            {
                tableLayoutPanel20.BackColor = Color.Red;
                label23.Text = "NotConnected";
                tableLayoutPanel21.BackColor = Color.Red;
                label24.Text = "NotConnected";
            }

        }

        /// <summary>
        /// A reading counts as valid only when it is above 0 and at most 300. For example, 0, -5
        /// and 301 show "NC", while 300 shows "300°C". Each of the three sensors is checked on its
        /// own.
        /// </summary>
        void write_process_temps(int pcb_temp, int top_temp, int bot_temp)
        {
            if (pcb_temp <= 300 && pcb_temp>0)
            {
                PCB_temp_label.Text = pcb_temp.ToString() + "°C";
               
            }
            else
            {
                PCB_temp_label.Text = "NC";
                    
            }

            if (top_temp <= 300 && top_temp > 0)
            {
                TOP_temp_label.Text = top_temp.ToString() + "°C";
            }
            else
            {
                TOP_temp_label.Text = "NC";
            }

            if (bot_temp <= 300 && bot_temp > 0)
            {
                BOT_temp_label.Text = bot_temp.ToString() + "°C";
            }
            else
            {
                BOT_temp_label.Text = "NC";
            }


        }

        /// <summary>
        /// Appends one CSV line "timer,pcb,top,bot" to the current log, for example
        /// "30,150,160,140", then converts each reading to chart pixels. The timer serves as X and
        /// the temperature as Y.
        /// </summary>
        void draw_process_temps(int pcb_temp, int top_temp, int bot_temp)
        {
            // soldering_save_path is null until workup_status creates the first log. After that
            // every sample goes to the most recently created file.
            if (soldering_save_path != null)
            {
                File.AppendAllText(soldering_save_path, process_timer + "," + pcb_temp + "," + top_temp+","+ bot_temp +"\r\n");
            }
            Point pcb_point = new Point(process_timer, pcb_temp);
            Point top_point = new Point(process_timer, top_temp);
            Point bot_point = new Point(process_timer, bot_temp);

            int _xp, _yp;
            dg2.translate_ctrlpt_real_to_px(pcb_point.X, pcb_point.Y, out _xp, out _yp);
            Point pcb_px = new Point(_xp, _yp);
            // Only the pixel lists are extended here. The real-value lists read by measured and
            // measured2 are left unchanged by this method.
            control_lines.PCB_line_px.Add(pcb_px);
            dg2.translate_ctrlpt_real_to_px(top_point.X, top_point.Y, out _xp, out _yp);
            Point top_px = new Point(_xp, _yp);
            control_lines.top_line_px.Add(top_px);
            dg2.translate_ctrlpt_real_to_px(bot_point.X, bot_point.Y, out _xp, out _yp);
            Point bot_px = new Point(_xp, _yp);
            control_lines.bot_line_px.Add(bot_px);
            // A count of 1 means this is the first sample of a cleared chart, so the curves are
            // made visible once.
            if (control_lines.PCB_line_px.Count == 1)
            {
                control_lines.visible_set();
            }



        }



        /// <summary>
        /// Places the two cursors at one quarter and three quarters of the plot width and stores
        /// their time values. With pb2.Width 436, the usable width is 400, so cursor 1 goes to 100
        /// + 35 = 135 and cursor 2 to 300 + 35 = 335.
        /// </summary>
        void count_control_lines()
        {

            int px_width_size = pb2.Width - 36;


            //4 reszre akarom darabolni
            int px_size = px_width_size / 4 * 1;

            int px_pos2 = px_size + 35;
            control_lines.control_line1 = px_pos2;

            control_lines.px_measure1.X = control_lines.control_line1;
            int _xi_, _yi_;
            // Only the X of the pixel-to-real conversion is kept. The temperature part of
            // real_measure1 is left as it was.
            dg2.translate_ctrlpt_px_to_real(control_lines.px_measure1.X, control_lines.px_measure1.Y, out _xi_, out _yi_);
            control_lines.real_measure1.X = _xi_;


            px_width_size = pb2.Width - 36;
            //4 reszre akarom darabolni
            px_size = px_width_size / 4 * 3;

            px_pos2 = px_size + 35;
            control_lines.control_line2 = px_pos2;

            control_lines.px_measure2.X = control_lines.control_line2;
            dg2.translate_ctrlpt_px_to_real(control_lines.px_measure2.X, control_lines.px_measure2.Y, out _xi_, out _yi_);
            control_lines.real_measure2.X = _xi_;

        }


        /// <summary>
        /// Sends the "#3sO" command followed by its CRC from control.crc_class and CRLF, through
        /// control.usb, and only while a process is marked active. is_process ends false on every
        /// path, even without a connection.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            if (control.serial_access)
            {
                if (control.is_process)
                {
                    control.is_process = false;
                    process_timer = 0;
                    try
                    {
                        SerialHelper.serial_send(control.usb, "#3sO " + control.crc_class.get_crc("#3sO") + "\r\n");
                        enable_buttons();
                        // Sleeps for one second on the UI thread, so the form does not respond
                        // during that time.
                        Thread.Sleep(1000);
                        process_timer = 0;
                    }

                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message);
                    }
                }

            }
            else
            {
                MessageBox.Show("No USB connection!");
            }
            control.is_process = false;
        }

        /// <summary>
        /// Same command as button2_Click, but sent through this.usb and without checking is_process
        /// first.
        /// </summary>
        private void button3_Click_1(object sender, EventArgs e)
        {
            if (control.serial_access)
            {
                try
                {
                    control.is_process = false;
                    enable_buttons();
                    process_timer = 0;
                    string stop_command = "#3sO " + control.crc_class.get_crc("#3sO") + "\r\n";

                    SerialHelper.serial_send(this.usb, stop_command);
                    Thread.Sleep(1000);
                    process_timer = 0;
                    control.is_process = false;
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
            else
            {
                MessageBox.Show("No USB connection!");
            }
        }

        /// <summary>
        /// A left click inside the plot area records mouse_x and starts dragging only if drawObj2
        /// reports a hit at that X.
        /// </summary>
        private void pb2_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            { 
                if (dg2.is_onthe_panel2(e.X, e.Y))
                {
                mouse_x = e.X;

                 if (drawObj2.HitTest(e.X))
                    drawObj2.BeginDrag(e.X);
                }
            }
        }

        /// <summary>
        /// Does nothing until the top curve has data. While dragging inside the plot, it moves dg2
        /// and drawObj2 to the new X, refreshes the measured text and repaints. The hover test then
        /// sets the hand cursor over a cursor line and the arrow elsewhere.
        /// </summary>
        private void pb2_MouseMove(object sender, MouseEventArgs e)
        {
            
             if (control_lines.top_line.Count > 0)
            {
            if (drawObj2.IsDragging())
                {
                if (dg2.is_onthe_panel2(e.X, e.Y))
                {
                    {
                        
                        Cursor = Cursors.Hand;
                    dg2.modify(e.X);
                    drawObj2.Drag(e.X, this);
                    write_measured();
                    this.Invalidate();
                    Update();
                    }
                }
                }
            if (drawObj2.HitTest_NoModify(e.X))

                {
                 Cursor = Cursors.Hand;
                 }

                else

                {

                 Cursor = Cursors.Arrow;

                }

            }
        }



        /// <summary>
        /// Finds the temperature at both cursors on the line chosen by control_lines.measure (1
        /// PCB, 2 top, 3 bottom). Between two points the earlier point's temperature counts. If no
        /// point matches, _ys keeps the temperature converted from the cursor's pixel position. The
        /// loops stop one before the end because they read point s+1.
        /// </summary>
        void measured()
        {
            int _xs, _ys;

            // The real X of cursor 1 is the time searched for in the chosen line. The converted Y
            // is the fallback temperature if no point matches.
            dg2.translate_ctrlpt_px_to_real(control_lines.px_measure1.X, control_lines.px_measure1.Y, out _xs, out _ys);

            switch (control_lines.measure)
            {
                case 1:
                    // Every matching segment overwrites _ys, so the last match wins. With points
                    // (10,100), (20,150), (30,200) and a cursor at 20, s=0 gives 100, then s=1
                    // gives 150 through the exact match.
                    for (int s = 0; s < control_lines.PCB_line.Count - 1; s++)
                    {
                        if (control_lines.PCB_line.Count > 2)
                        {
                            if (control_lines.PCB_line[s].X == _xs)
                            {
                                _ys = control_lines.PCB_line[s].Y;
                            }
                            else if (control_lines.PCB_line[s].X <= _xs && control_lines.PCB_line[s + 1].X >= _xs)
                            {
                                _ys = control_lines.PCB_line[s].Y;
                            }
                        }
                    }
                    
                    break;
                case 2:
                    for (int s = 0; s < control_lines.top_line.Count - 1; s++)
                    {
                        if (control_lines.top_line.Count > 2)
                        {
                            if (control_lines.top_line[s].X == _xs)
                            {
                                _ys = control_lines.top_line[s].Y;
                            }
                            else if (control_lines.top_line[s].X <= _xs && control_lines.top_line[s + 1].X >= _xs)
                            {
                                _ys = control_lines.top_line[s].Y;
                            }
                        }
                    }
                    break;
                case 3:
                    for (int s = 0; s < control_lines.bot_line.Count - 1; s++)
                    {
                        if (control_lines.bot_line.Count > 2)
                        {
                            if (control_lines.bot_line[s].X == _xs)
                            {
                                _ys = control_lines.bot_line[s].Y;
                            }
                            else if (control_lines.bot_line[s].X <= _xs && control_lines.bot_line[s + 1].X >= _xs)
                            {
                                _ys = control_lines.bot_line[s].Y;
                            }
                        }
                    }
                    break;
               
            }
            control_lines.real_measure1 = new Point(_xs, _ys);
            // For cursor 2 the same search runs, but without the Count > 2 guard, so a two-point
            // line is searched as well.
            dg2.translate_ctrlpt_px_to_real(control_lines.px_measure2.X, control_lines.px_measure2.Y, out _xs, out _ys);

            switch (control_lines.measure)
            {
                case 1:
                    for (int s = 0; s < control_lines.PCB_line.Count - 1; s++)
                    {
                        if (control_lines.PCB_line[s].X == _xs)
                        {
                            _ys = control_lines.PCB_line[s].Y;
                        }
                        else if (control_lines.PCB_line[s].X <= _xs && control_lines.PCB_line[s + 1].X >= _xs)
                        {
                            _ys = control_lines.PCB_line[s].Y;
                        }

                    }
                    break;
                case 2:
                    for (int s = 0; s < control_lines.top_line.Count - 1; s++)
                    {
                        if (control_lines.top_line[s].X == _xs)
                        {
                            _ys = control_lines.top_line[s].Y;
                        }
                        else if (control_lines.top_line[s].X <= _xs && control_lines.top_line[s + 1].X >= _xs)
                        {
                            _ys = control_lines.top_line[s].Y;
                        }
                    }
                    break;
                case 3:
                    for (int s = 0; s < control_lines.bot_line.Count - 1; s++)
                    {
                        if (control_lines.bot_line[s].X == _xs)
                        {
                            _ys = control_lines.bot_line[s].Y;
                        }
                        else if (control_lines.bot_line[s].X <= _xs && control_lines.bot_line[s + 1].X >= _xs)
                        {
                            _ys = control_lines.bot_line[s].Y;
                        }
                    }
                    break;
            }
                    control_lines.real_measure2 = new Point(_xs, _ys);
        }


        /// <summary>
        /// Returns the temperature under the active cursor (control_lines.active 1 or 2) on the
        /// given line (1 PCB, 2 top, 3 bottom). If active is neither 1 nor 2, or no point matches,
        /// the result is 0 or the converted pixel Y. A line number outside 1 to 3 returns that
        /// converted Y.
        /// </summary>
        int measured2(int line)
        {
            // Initialised to 0 because the out parameters are set only inside the active branches.
            int _xs = 0, _ys = 0;
            if (control_lines.active == 1)
            {
                dg2.translate_ctrlpt_px_to_real(control_lines.px_measure1.X, control_lines.px_measure1.Y, out _xs, out _ys);
                switch (line)
                {
                    case 1:
                        for (int s = 0; s < control_lines.PCB_line.Count - 1; s++)
                        {
                            if (control_lines.PCB_line.Count > 2)
                            {
                                if (control_lines.PCB_line[s].X == _xs)
                                {
                                    _ys = control_lines.PCB_line[s].Y;
                                }
                                else if (control_lines.PCB_line[s].X <= _xs && control_lines.PCB_line[s + 1].X >= _xs)
                                {
                                    _ys = control_lines.PCB_line[s].Y;
                                }
                            }
                        }

                        break;
                    case 2:
                        for (int s = 0; s < control_lines.top_line.Count - 1; s++)
                        {
                            if (control_lines.top_line.Count > 2)
                            {
                                if (control_lines.top_line[s].X == _xs)
                                {
                                    _ys = control_lines.top_line[s].Y;
                                }
                                else if (control_lines.top_line[s].X <= _xs && control_lines.top_line[s + 1].X >= _xs)
                                {
                                    _ys = control_lines.top_line[s].Y;
                                }
                            }
                        }
                        break;
                    case 3:
                        for (int s = 0; s < control_lines.bot_line.Count - 1; s++)
                        {
                            if (control_lines.bot_line.Count > 2)
                            {
                                if (control_lines.bot_line[s].X == _xs)
                                {
                                    _ys = control_lines.bot_line[s].Y;
                                }
                                else if (control_lines.bot_line[s].X <= _xs && control_lines.bot_line[s + 1].X >= _xs)
                                {
                                    _ys = control_lines.bot_line[s].Y;
                                }
                            }
                        }
                        break;
                }
            }
            // This is a separate if, not an else. Only one of the two branches can match a given
            // value of active.
            if (control_lines.active == 2)
            {
                dg2.translate_ctrlpt_px_to_real(control_lines.px_measure2.X, control_lines.px_measure2.Y, out _xs, out _ys);

                switch (line)
                {
                    case 1:
                        for (int s = 0; s < control_lines.PCB_line.Count - 1; s++)
                        {
                            if (control_lines.PCB_line[s].X == _xs)
                            {
                                _ys = control_lines.PCB_line[s].Y;
                            }
                            else if (control_lines.PCB_line[s].X <= _xs && control_lines.PCB_line[s + 1].X >= _xs)
                            {
                                _ys = control_lines.PCB_line[s].Y;
                            }

                        }
                        break;
                    case 2:
                        for (int s = 0; s < control_lines.top_line.Count - 1; s++)
                        {
                            if (control_lines.top_line[s].X == _xs)
                            {
                                _ys = control_lines.top_line[s].Y;
                            }
                            else if (control_lines.top_line[s].X <= _xs && control_lines.top_line[s + 1].X >= _xs)
                            {
                                _ys = control_lines.top_line[s].Y;
                            }
                        }
                        break;
                    case 3:
                        for (int s = 0; s < control_lines.bot_line.Count - 1; s++)
                        {
                            if (control_lines.bot_line[s].X == _xs)
                            {
                                _ys = control_lines.bot_line[s].Y;
                            }
                            else if (control_lines.bot_line[s].X <= _xs && control_lines.bot_line[s + 1].X >= _xs)
                            {
                                _ys = control_lines.bot_line[s].Y;
                            }
                        }
                        break;
                }
            }
            return _ys;

        }


            /// <summary>
            /// Ends any drag in progress and restores the arrow cursor, whether or not a drag was
            /// started.
            /// </summary>
            void pb2_MouseUp(object sender, MouseEventArgs e)

        {
            drawObj2.EndDrag();
            Cursor = Cursors.Arrow;

        }


        /// <summary>
        /// Selects which line the cursors measure. visible uses index measure - 1, so the PCB line
        /// is index 0. Nothing changes before the top curve has data.
        /// </summary>
        private void radioButton1_CheckedChanged(object sender, EventArgs e)
        {
           if(control_lines.top_line.Count>0)
            {
                control_lines.measure = 1;
                control_lines.visible[0] = true;
                write_measured();
            }
           
        }

        private void radioButton2_CheckedChanged(object sender, EventArgs e)
        {
            if (control_lines.top_line.Count > 0)
            {
                control_lines.measure = 2;
                control_lines.visible[1] = true;
                write_measured();
            }
        }

        private void radioButton3_CheckedChanged(object sender, EventArgs e)
        {
            if (control_lines.top_line.Count > 0)
            {
                control_lines.measure = 3;
                control_lines.visible[2] = true;
                write_measured();
            }
        }

        /// <summary>
        /// After a resize the pixel mapping changes, so both cursors are re-placed from their
        /// stored real time values rather than their old pixel positions. The chart is then redrawn
        /// with the current measurement texts and the profile at index actual_program_num - 1.
        /// </summary>
        private void Form_Soldering_Resize(object sender, EventArgs e)
        {
            pb2.Image = memGraphics2.memoryBitmap;

            if (memGraphics2.CanDoubleBuffer())
            {
                int tmp_x, tmp_y;
                // A temperature of 0 is passed because only the X pixel is needed for a vertical
                // cursor line.
                dg2.translate_ctrlpt_real_to_px(control_lines.real_measure1.X, 0, out tmp_x, out tmp_y);
                control_lines.px_measure1.X = tmp_x;
                control_lines.control_line1 = tmp_x;
                dg2.translate_ctrlpt_real_to_px(control_lines.real_measure2.X, 0, out tmp_x, out tmp_y);
                control_lines.px_measure2.X = tmp_x;
                control_lines.control_line2 = tmp_x;
                drawObj2.Draw(memGraphics2.g, settings.colors, mes_time1.Text, mes_temp1.Text, mes_time2.Text, mes_temp2.Text, control.processes_get((control.actual_program_num-1)));


                pb2.Image = memGraphics2.memoryBitmap; //Set destination image 
            }

            write_settings();

            Invalidate();
            Update();
        }


        /// <summary>
        /// Handles one temperature message. Index 0 is the PCB reading, 1 the top and 2 the bottom,
        /// as passed to write_process_temps. Without serial access the array stays all zero, so
        /// every label shows "NC".
        /// </summary>
        void workup_temps(string _uzenet_)
        {
            
            int[] __temps = new int[30];

            if (control.serial_access)
            {
                __temps = workup_tempdata(_uzenet_);
                // Element 1 is stored as PCBsensor_temp; it is the same value shown as the top
                // temperature.
                control.PCBsensor_temp = __temps[1];
            }


            // Samples are plotted and logged only while a process is active. In other states only
            // the labels are updated.
            if (control.is_process && control.serial_access)
            {
                
                string minutes;
                string seconds;
                // Formats the timer as two-digit minutes and seconds. For example, process_timer
                // 75 gives "1" and "15", padded to "01 : 15". 3605 gives "60 : 05", since minutes
                // are not wrapped into hours.
                if (process_timer > 0)
                {
                    minutes = (process_timer / 60).ToString();
                    if(minutes.Length == 1)
                    {
                        minutes = '0' + minutes;
                    }
                    seconds = (process_timer % 60).ToString();
                    if (seconds.Length == 1)
                    {
                        seconds = '0' + seconds;
                    }
                    label22.Text = minutes + " : " + seconds;
                }
                else
                {
                    label22.Text = "";
                }

                int tmp_x, tmp_y;
                // Needs at least one point in top_line while a process is active; an empty list
                // throws here. When the newest time passes the axis end, the axis is extended to
                // that time plus 60. For example, 370 past 360 gives 430. The cursors are then
                // re-placed from their real times, because the pixel scale changed.
                if (control_lines.top_line[control_lines.top_line.Count - 1].X > dg2.time)
                {
                    dg2.time = control_lines.top_line[control_lines.top_line.Count - 1].X + 60;
                    dg2.translate_ctrlpt_real_to_px(control_lines.real_measure1.X, 0, out tmp_x, out tmp_y);
                    control_lines.px_measure1.X = tmp_x;
                    control_lines.control_line1 = tmp_x;
                    dg2.translate_ctrlpt_real_to_px(control_lines.real_measure2.X, 0, out tmp_x, out tmp_y);
                    control_lines.px_measure2.X = tmp_x;
                    control_lines.control_line2 = tmp_x;
                    redraw();
                    Invalidate();
                    Update();
                }
                write_process_temps(__temps[0], __temps[1], __temps[2]);
                draw_process_temps(__temps[0], __temps[1], __temps[2]);

                Invalidate();
                Update();
            }
            else
            {
                write_process_temps(__temps[0], __temps[1], __temps[2]);
            }





        }

        /// <summary>
        /// Each time the form becomes visible, it reloads language, colours and the current
        /// profile. It re-enables the program buttons and then disables and highlights in yellow
        /// the one for actual_program_num. Number 10 is the DRY button, and a number outside 1 to
        /// 10 leaves none highlighted.
        /// </summary>
        private void Form_Soldering_VisibleChanged(object sender, EventArgs e)
        {
            if (Visible == true)
            {
                // Under Mono a modal page that was hidden rather than closed leaves this one disabled.
                Enabled = true;

                settings.ask_timer = true;
                set_language();
                set_colors();
                // write_form takes a zero-based index, so program 1 is index 0.
                write_form(control.actual_program_num - 1 );

                enable_program_buttons();
                switch (control.actual_program_num)
                {
                    case 1:
                        proc_btn1.Enabled = false;
                        proc_btn1.BackColor = Color.FromArgb(255, 255, 0);
                        break;

                    case 2:
                        proc_btn2.Enabled = false;
                        proc_btn2.BackColor = Color.FromArgb(255, 255, 0);
                        break;

                    case 3:
                        proc_btn3.Enabled = false;
                        proc_btn3.BackColor = Color.FromArgb(255, 255, 0);
                        break;

                    case 4:
                        proc_btn4.Enabled = false;
                        proc_btn4.BackColor = Color.FromArgb(255, 255, 0);
                        break;

                    case 5:
                        proc_btn5.Enabled = false;
                        proc_btn5.BackColor = Color.FromArgb(255, 255, 0);
                        break;

                    case 6:
                        proc_btn6.Enabled = false;
                        proc_btn6.BackColor = Color.FromArgb(255, 255, 0);
                        break;

                    case 7:
                        proc_btn7.Enabled = false;
                        proc_btn7.BackColor = Color.FromArgb(255, 255, 0);
                        break;
                    case 8:
                        proc_btn8.Enabled = false;
                        proc_btn8.BackColor = Color.FromArgb(255, 255, 0);
                        break;

                    case 9:
                        proc_btn9.Enabled = false;
                        proc_btn9.BackColor = Color.FromArgb(255, 255, 0);
                        break;


                    case 10:
                        proc_btn_DRY.Enabled = false;
                        proc_btn_DRY.BackColor = Color.FromArgb(255, 255, 0);
                        break;
                }
            }
        }

        /// <summary>
        /// A double click resets both cursors to the quarter and three-quarter positions computed
        /// by count_control_lines.
        /// </summary>
        private void pb2_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            count_control_lines();
            Invalidate();
            Update();
        }

        

        /// <summary>
        /// Registers receive_blank_points in slot 10 and then requests the blank points, the same
        /// order workup_status uses when it resyncs.
        /// </summary>
        private void button15_Click(object sender, EventArgs e)
        {
            control.fuggvenyek[10] = new settings.feldolgoz(receive_blank_points);
            get_blank_points();
        }

    }



}
