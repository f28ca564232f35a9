/*
 * Gives each profile a "Keep Pilot" button that pushes the PC-side profile to the reflow oven over
 * the serial link. A click runs sync, which checks the USB flag, asks for confirmation, pauses
 * settings.ask_timer, clones the profile and range-checks it. sync_data then has sync_dataprepare
 * fill the shared control.feladat_lista with command lines and sends only the first entry itself.
 * SerialHelper.success is set to true before the exchange and read back afterwards to report a
 * communication error.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace garveRix
{
    class keep_pilot_button : Button
    {
        private Form form;
        int profile_number;
        public keep_pilot_button(Form form, int profile_number)
        {
            this.form = form;
            this.profile_number = profile_number;
            this.BackColor = System.Drawing.Color.FromArgb(255,128,0);
            this.Dock = DockStyle.Fill;
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.ForeColor = System.Drawing.Color.Yellow;
            this.Location = new System.Drawing.Point(3, 47);
            this.Name = "button2";
            this.Size = new System.Drawing.Size(69, 38);
            this.TabIndex = 1;
            this.Text = "Keep\r\nPilot";
            this.UseVisualStyleBackColor = false;
            this.Click += new System.EventHandler(this.click_button);
        }
        private void click_button(object sender, EventArgs e)
        {
            // Each case passes the same number it matches, so a profile_number outside 0 to 8
            // makes the click do nothing.
            switch (profile_number){
                case 0: sync(0); break;
                case 1: sync(1); break;
                case 2: sync(2); break;
                case 3: sync(3); break;
                case 4: sync(4); break;
                case 5: sync(5); break;
                case 6: sync(6); break;
                case 7: sync(7); break;
                case 8: sync(8); break;
            }
        }
        /// <summary>
        /// Rebuilds the whole command queue for one process and also overwrites process.ctrlpts
        /// along the way, which is why sync hands it the cloned process rather than the stored one.
        /// </summary>
        public bool sync_dataprepare(MY_Process process)
        {
            string message = "";
            if (message == "")
            {
                // Clearing first keeps an earlier sync's commands out of this run, and success is
                // reset so that a later failure can be seen.
                control.feladat_lista.Clear();
                SerialHelper.success = true;
                string command = "";
                // Parameter command format: prefix, number, two spaces, the value in upper-case
                // hex, then a space, the checksum of everything before it, and CR LF. For example,
                // max_tempdiff 20 gives "#3sP 33  14" before the checksum is added.
                command = "#3sP 33  " + advanced_settings.max_tempdiff.ToString("X");
                command += " " + control.crc_class.get_crc(command) + "\r\n";
                control.feladat_lista.Add(command);

                command = "#3sP 34  " + advanced_settings.P_value.ToString("X");
                command += " " + control.crc_class.get_crc(command) + "\r\n";
                control.feladat_lista.Add(command);

                command = "#3sP 35  " + advanced_settings.I_value.ToString("X");
                command += " " + control.crc_class.get_crc(command) + "\r\n";
                control.feladat_lista.Add(command);

                command = "#3sP 36  " + advanced_settings.D_value.ToString("X");
                command += " " + control.crc_class.get_crc(command) + "\r\n";
                control.feladat_lista.Add(command);

                int i = 0;
                // Ten points form the curve. It starts at 80, then each of the three preheat
                // stages and the solder stage gets a 1-unit step up to its temperature followed by
                // a hold for its time, and a final 1-unit step goes to the door-open temperature.
                process.ctrlpts.Clear();
                process.ctrlpts.Add(new Point(0, 80));
                process.ctrlpts.Add(new Point(1, process.preheat1_temp));
                process.ctrlpts.Add(new Point(1 + process.preheat1_time, process.preheat1_temp));
                process.ctrlpts.Add(new Point(1 + process.preheat1_time + 1, process.preheat2_temp));
                process.ctrlpts.Add(new Point(1 + process.preheat1_time + 1 + process.preheat2_time, process.preheat2_temp));
                process.ctrlpts.Add(new Point(1 + process.preheat1_time + 1 + process.preheat2_time + 1, process.preheat3_temp));
                process.ctrlpts.Add(new Point(1 + process.preheat1_time + 1 + process.preheat2_time + 1 + process.preheat3_time, process.preheat3_temp));
                process.ctrlpts.Add(new Point(1 + process.preheat1_time + 1 + process.preheat2_time + 1 + process.preheat3_time + 1, process.solder_temp));
                process.ctrlpts.Add(new Point(1 + process.preheat1_time + 1 + process.preheat2_time + 1 + process.preheat3_time + 1 + process.solder_time, process.solder_temp));
                // Worked example: with preheat times 60, 30 and 30 and solder time 20, the X
                // values run 0, 1, 61, 62, 92, 93, 123, 124, 144, 145.
                process.ctrlpts.Add(new Point(1 + process.preheat1_time + 1 + process.preheat2_time + 1 + process.preheat3_time + 1 + process.solder_time + 1, process.dooropen_temp));
                
                command = "#3sP 34  " + advanced_settings.P_value.ToString("X");
                command += " " + control.crc_class.get_crc(command) + "\r\n";
                control.feladat_lista.Add(command);

                command = "#3sP 35  " + advanced_settings.I_value.ToString("X");
                command += " " + control.crc_class.get_crc(command) + "\r\n";
                control.feladat_lista.Add(command);

                command = "#3sP 36  " + advanced_settings.D_value.ToString("X");
                command += " " + control.crc_class.get_crc(command) + "\r\n";
                control.feladat_lista.Add(command);

                i = 0;
                // After the loop i equals ctrlpts.Count, which is 10, and the closing entry below
                // uses that index.
                for (; i < process.ctrlpts.Count; i++)
                {
                    // The point index is written in decimal here but with ToString("X") below. For
                    // 0 to 9 both forms read the same, so the sequence continues with "A" for 10.
                    command = "#3sD " + process.self_num + " " + i + " ";
                    command += process.set_2byte(process.ctrlpts[i].X.ToString("X")) + " ";
                    // Temperatures go out in tenths: Y 245 becomes 2450, hex "992", before
                    // set_2byte formats it. Unlike the P lines, these D lines get no checksum or
                    // CR LF appended here.
                    command += process.set_2byte((process.ctrlpts[i].Y * 10).ToString("X")) + " ";
                    control.feladat_lista.Add(command);
                }

                //add last control point
                command = "";
                // i is still 10, so this entry is sent under index "A", with its payload taken
                // from process.send_append.
                command = "#3sD " + process.self_num + " " + i.ToString("X") + " " + process.send_append(command);
                control.feladat_lista.Add(command);

                //HŐMÉRS. Ï=11D1
                // The correction flag also goes out under D, before pcb_layers takes D below, so
                // the oven keeps the layers; A above already carries the flag.
                int tempcorr;
                // The two branches differ only in the value sent: 1 when temperature correction is
                // on, 0 otherwise.
                if (process.is_temp_corr)
                {
                    tempcorr = 1;
                    command = "#3sD " + process.self_num + " D " + process.set_2byte(tempcorr.ToString("X"));
                }
                else
                {
                    tempcorr = 0;
                    command = "#3sD " + process.self_num + " D " + process.set_2byte(tempcorr.ToString("X"));
                }
                control.feladat_lista.Add(command);


                //SZÍN Ê=11D1
                i++;
                // From here i steps up from 11, so colour, pcb_size, pcb_layers, pcb_thickness and
                // pcb_type go out under B, C, D, E and F.
                command = "#3sD " + process.self_num + " " + i.ToString("X") + " " + process.set_2byte(process.colour.ToString("X"));
                control.feladat_lista.Add(command);

                //NYÁK MÉRET Ë=11D2
                i++;
                command = "#3sD " + process.self_num + " " + i.ToString("X") + " " + process.set_2byte(process.pcb_size.ToString("X"));
                control.feladat_lista.Add(command);

                //PCB_LAYERS Ì=11D1
                i++;
                // The layer count is sent one higher than stored, so pcb_layers 1 goes out as 2.
                command = "#3sD " + process.self_num + " " + i.ToString("X") + " " + process.set_2byte((process.pcb_layers + 1).ToString("X"));
                control.feladat_lista.Add(command);

                //NYÁK_VASTAGSÁG Í=11D1
                i++;
                command = "#3sD " + process.self_num + " " + i.ToString("X") + " " + process.set_2byte(process.pcb_thickness.ToString("X"));
                control.feladat_lista.Add(command);

                //NYÁK TÍPUSA Î=11D1
                i++;
                command = "#3sD " + process.self_num + " " + i.ToString("X") + " " + process.set_2byte(process.pcb_type.ToString("X"));
                control.feladat_lista.Add(command);

                i++;
                // From here the field is addressed by a fixed letter ("G" to "M") instead of i,
                // though i still counts up.

                //NYÁK MÉRT HŐM Ð=11D1
                i++;
                int pcb_sensor_only_mes;
                // This field is inverted: PCB_sensor_only_mes true sends 0, and false sends 1.
                if (process.PCB_sensor_only_mes)
                {
                    pcb_sensor_only_mes = 0;
                    command = "#3sD " + process.self_num + " G " + process.set_2byte(pcb_sensor_only_mes.ToString("X"));
                }
                else
                {
                    pcb_sensor_only_mes = 1;
                    command = "#3sD " + process.self_num + " G " + process.set_2byte(pcb_sensor_only_mes.ToString("X"));
                }
                control.feladat_lista.Add(command);

                //TERÜLET MÉRET Ñ=11D2
                i++;
                // Field H carries pcb_size again, the same value already sent under C.
                command = "#3sD " + process.self_num + " H " + process.set_2byte((process.pcb_size).ToString("X"));
                control.feladat_lista.Add(command);

                //PROGRAM NEVA Ò=26 karakter+
                i++;
                // The program name is appended as plain text, without set_2byte formatting.
                command = "#3sD " + process.self_num + " I " + process.program_name;
                control.feladat_lista.Add(command);

                //PREHEAT PONTOK  Ó=11D1
                i++;
                // Bits are built most significant first as preheat3, preheat2, preheat1, so the
                // string is always three digits and parses to 0–7. For example, stages 1 and 3
                // enabled give "101", which is 5.
                string preheat_bits = "";
                if (process.is_preheat3)
                    preheat_bits += "1";
                else
                    preheat_bits += "0";
                if (process.is_preheat2)
                    preheat_bits += "1";
                else
                    preheat_bits += "0";
                if (process.is_preheat1)
                    preheat_bits += "1";
                else
                    preheat_bits += "0";

                int preheat_mask = Convert.ToInt32(preheat_bits, 2);

                // The mask is appended in decimal, which for 0 to 7 reads the same as hex.
                command = "#3sD " + process.self_num + " J " + preheat_mask;
                control.feladat_lista.Add(command);

                //HŰTÉS Ô=1
                i++;
                // K and M carry a bare 1 or 0 followed by a space, with no set_2byte formatting.
                if (process.is_hood)
                {
                    command = "#3sD " + process.self_num + " K " + 1 + " ";
                }
                else
                {
                    command = "#3sD " + process.self_num + " K " + 0 + " ";
                }
               control.feladat_lista.Add(command);

                //ŐRLŐK SZÁMA Ö=1D1
                i++;
                command = "#3sD " + process.self_num + " L " + process.set_2byte(process.copper_count.ToString("X"));
                control.feladat_lista.Add(command);


                //FELMELEGÍTÉSI FELTÉTEL  Õ=1 
                i++;
                if (process.is_heatup_condition)
                {
                    command = "#3sD " + process.self_num + " M " + 1 + " ";
                }
                else
                {
                    command = "#3sD " + process.self_num + " M " + 0 + " ";
                }
                control.feladat_lista.Add(command);

                return true;
            }
            else
            {
                MessageBox.Show(message);
                return false;
            }
        }
        private void sync_data(MY_Process process)
        {
            if (sync_dataprepare(process))
            {
                // Only entry 0 is sent here. The counter is set to 1, one past the entry just
                // sent.
                control.feladat_lista_szamlalo = 1;
                SerialHelper.serial_send(control.usb, control.feladat_lista[0]);
            }
            else
            {
                control.feladat_lista.Clear();
            }
        }
        private void sync(int proc_num)
        {


            string message = "";
            // Without serial_access there is no prompt and nothing is sent; only the message is
            // shown.
            if (control.serial_access)
            {
                bool range_error, logical_error;
                DialogResult dialogResult = MessageBox.Show("Profile " + proc_num + ". sync PC->Reflow\r\nIf you have a saved reference profile in the oven for this process, you won't use it anymore.\r\nWould you let to overwrite it?", "Information", MessageBoxButtons.YesNo);
                if (dialogResult == DialogResult.Yes)
                {
                    // ask_timer stays false for the whole exchange. It is set back to true at the
                    // end of the method on every path, including a No answer and no USB
                    // connection.
                    settings.ask_timer = false;
                    SerialHelper.success = true;
                    // Both range_error_check and sync_dataprepare, which rewrites ctrlpts, operate
                    // on this clone rather than on the stored process.
                    MY_Process process = control.processes_get(proc_num).clone();
                    // If the check fails, the text it wrote into message is shown and nothing is
                    // queued or sent.
                    if (process.range_error_check(ref message, out range_error, out logical_error))
                    {
                        sync_data(process);
                    }
                    else
                    {
                        MessageBox.Show(message);
                    }
                    // success was set true just above, so false here means something during this
                    // sync cleared it.
                    if (!SerialHelper.success)
                    {
                        MessageBox.Show("Error in the communication!");
                    }
                }
            }
            else
            {
                MessageBox.Show("No USB connection!");
            }
            settings.ask_timer = true;
        }
    }
}
