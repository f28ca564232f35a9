/*
 * Holds the application's shared static state and drives the loading, checking and device syncing
 * of process profiles. Profiles live in a ten-slot array, filled either from .prc files by
 * process_open or from serial replies. Every store goes through processes_set, which validates
 * first. A sync starts in aftersave_ask, which queues CRC-tagged read requests and sends the first
 * one. aftersave_get then handles one reply at a time: it folds the reply into process_temporary
 * and sends the next request, with feladat_lista and feladat_lista_szamlalo acting as the shared
 * cursor. set_predefined_default builds nine built-in profiles, and control_lines keeps chart
 * point lists with an in-place sort by X.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using UsbLibrary;

namespace garveRix
{
    /// <summary>
    /// Every member is static, so all forms and handlers that touch control read and write one
    /// shared copy of this state.
    /// </summary>
    class control
    {
        public static string serial_port_name;
        public static Int32 actual_program_num { get { return _actual_program_num; } set { _actual_program_num = value; } }

        /// <summary>
        /// Static initializer: settings.app_path is read the first time any member of control is
        /// touched, so app_path must already hold its final value by then, or the INI path is built
        /// from the wrong base.
        /// </summary>
        public static IniFile ini_settings = new IniFile(settings.app_path + "User\\settings.ini");

        public static bool is_open_question = false;
        public static int question { get { return _question; } set { _question = value; } }
        public static int answer { get { return _answer; } set { _answer = value; } }

        public static bool is_start_timer = true;

        /// <summary>
        /// Starts at 1. When it equals 10, item P in aftersave_get saves the synced profile to the
        /// program10.prc file instead of storing it in the processes array.
        /// </summary>
        private static Int32 _actual_program_num= 1;
        private static Int32 _question=0;
        private static Int32 _answer;

        /// <summary>
        /// Ten slots, indexes 0 to 9. Slot n is loaded from program(n+1).prc by
        /// process_open(Int32); for example, slot 0 maps to program1.prc and slot 9 to
        /// program10.prc.
        /// </summary>
        private static MY_Process[] processes = new MY_Process[10];
        /// <summary>
        /// Nine entries that stay null until set_predefined_default fills them, so
        /// predefined_process_get returns null before that call.
        /// </summary>
        private static MY_Process[] predefined_processes = new MY_Process[9];


        public static MY_Process processes_get(Int32 slot)
        {
            // There is no bounds check: an index outside 0 to 9 throws IndexOutOfRangeException,
            // and a slot that was never set returns null.
            return processes[slot];
        } 

        public static MY_Process predefined_process_get(Int32 index)
        {
            return predefined_processes[index];
        }

        public static Boolean processes_set(Int32 slot, MY_Process proc)
        {
            Boolean range_error; Boolean logical_error;
            String err = "";
            // self_num is assigned before validation, so the passed-in process carries the slot
            // number even when it is rejected and not stored.
            proc.self_num = slot;
            // Only the boolean result decides the outcome. The error text and the two out flags
            // are thrown away, so the caller learns only true or false.
            if (proc.range_error_check(ref err, out range_error, out logical_error))
            {
                // The array write happens only after the check passes. A slot outside 0 to 9
                // therefore throws here rather than returning false.
                processes[slot] = proc;
                return true;
            }
            else
            {
                return false;
            }
        }

        public static Boolean process_open(Int32 number)
        {
            // The file number is one above the slot. For example, number 2 opens program3.prc
            // under User\process_programs.
            String path = settings.app_path + "User\\process_programs\\program" + (number + 1) + ".prc";
            return process_open(path, number);
        }

        public static Boolean process_open(String path, Int32 number)
        {
            String msg = "";
            MY_Process proc = new MY_Process();
            // Set before check_open so the process knows its slot while the file is read.
            proc.self_num = number;
            // On success the loaded process goes into the slot through processes_set, so it gets
            // the same validation as a synced profile.
            if (proc.check_open(path, ref msg))
            {
                control.processes_set(number, proc);
                return true;
            }
            else
            {
                proc.set_default(number);
                // The failure message is followed by the path that failed. The slot keeps whatever
                // process it held before.
                MessageBox.Show(msg + "\r\n" + path);
                return false;
            }
        }

        public static Boolean is_temporary = false;
        /// <summary>
        /// Scratch profile that aftersave_get fills one field per reply. It is reused across syncs:
        /// only ctrlpts is cleared (at item 0), so any field not resent keeps its value from the
        /// previous sync.
        /// </summary>
        public static MY_Process process_temporary = new MY_Process();

        public static String act_msg_state_q = "0";

        public static Form[] is_window_open = new Form[7];

        public static Boolean is_process = false;
        public static Boolean is_door_open = true;

        public static UsbHidPort usb;
        public static Int32 door_open_time;
        public static int end_of_process = 60;

        public static Boolean serial_access=false;

        public static Boolean pre_holdtime = true;
        public static int hold_time_count = 0;

        public static string oven_status = "";

        public static Boolean doorstate = false;

        public static Boolean is_button_enable = true;

        public static int panel_time = 0;

        /// <summary>
        /// Overwritten from the synced profile whenever item P arrives while actual_program_num is
        /// 10. dry_temp comes from preheat1_temp and dry_time from solder_time.
        /// </summary>
        public static int dry_time = 14400;
        public static int dry_temp = 105;

        public static int status = 0;

        /// <summary>
        /// Advances the shared request queue by one step when a reply is acknowledged. It works off
        /// the same list and counter that aftersave_ask fills.
        /// </summary>
        public static void feladat_lista_valasz(String _uzenet_)
        {
            // Reads the character at index 5, so a reply shorter than six characters throws
            // IndexOutOfRangeException. Any reply without '+' there, or one that arrives after the
            // queue is used up, just re-enables ask_timer.
            if ((_uzenet_[5] == '+') && (feladat_lista.Count > feladat_lista_szamlalo))
            {
                SerialHelper.serial_send(usb, feladat_lista[feladat_lista_szamlalo]);
                feladat_lista_szamlalo++;

                // The counter reaches Count only right after the last item is sent. At that point
                // "Sync ready" is shown once and polling resumes.
                if (feladat_lista_szamlalo == feladat_lista.Count)
                {
                    MessageBox.Show("Sync ready");
                    settings.ask_timer = true;
                }
            }
            else
            {
                settings.ask_timer = true;
            }
        }
        /// <summary>
        /// Starts reading a whole profile back from the device. It queues one request per item and
        /// sends only the first; the later requests go out one per reply from aftersave_get.
        /// </summary>
        public static void aftersave_ask(String _uzenet_)
        {
            if (serial_access)
            {
                String[] msg_word = _uzenet_.Split(' ');
                // The program number is the third space-separated word. A message with fewer than
                // three words, or a non-numeric third word, throws here before the try block is
                // reached.
                Int32 proc_num = Int32.Parse(msg_word[2]);

                // ask_timer is held false while the queue is rebuilt and the first request goes
                // out.
                settings.ask_timer = false;

                try
                {
                    // Clearing the list drops any queue left from an earlier sync, so the counter
                    // and the list start together.
                    feladat_lista.Clear();
                    String uzi = "";
                    // Sixteen requests, keys 0 to F, from i.ToString("X"). For example, i = 10
                    // gives key "A".
                    for (int i = 0; i < 16; i++)
                    {
                        uzi = "#3gF " + proc_num;
                        // The right-hand side is evaluated while uzi still holds "#3gF n", so the
                        // CRC covers only the command and program number, not the item key. For
                        // program 2, item A becomes "#3gF 2 A <crc of "#3gF 2">" plus CRLF.
                        uzi += " " + i.ToString("X") + " " + crc_class.get_crc(uzi) + "\r\n";
                        feladat_lista.Add(uzi);
                    }

                    // Items G to P are queued in a fixed order, with Q before P. P must stay last
                    // because its reply reads ctrlpts and builds and saves the finished profile,
                    // so every other item has to be in before it. This gives 27 items in all.
                    uzi = "#3gF " + proc_num;
                    uzi += " G " + crc_class.get_crc(uzi) + "\r\n";
                    feladat_lista.Add(uzi);

                    uzi = "#3gF " + proc_num;
                    uzi += " H " + crc_class.get_crc(uzi) + "\r\n";
                    feladat_lista.Add(uzi);

                    uzi = "#3gF " + proc_num;
                    uzi += " I " + crc_class.get_crc(uzi) + "\r\n";
                    feladat_lista.Add(uzi);

                    uzi = "#3gF " + proc_num;
                    uzi += " J " + crc_class.get_crc(uzi) + "\r\n";
                    feladat_lista.Add(uzi);

                    uzi = "#3gF " + proc_num;
                    uzi += " K " + crc_class.get_crc(uzi) + "\r\n";
                    feladat_lista.Add(uzi);

                    uzi = "#3gF " + proc_num;
                    uzi += " L " + crc_class.get_crc(uzi) + "\r\n";
                    feladat_lista.Add(uzi);

                    uzi = "#3gF " + proc_num;
                    uzi += " M " + crc_class.get_crc(uzi) + "\r\n";
                    feladat_lista.Add(uzi);

                    uzi = "#3gF " + proc_num;
                    uzi += " N " + crc_class.get_crc(uzi) + "\r\n";
                    feladat_lista.Add(uzi);

                    uzi = "#3gF " + proc_num;
                    uzi += " O " + crc_class.get_crc(uzi) + "\r\n";
                    feladat_lista.Add(uzi);

                    uzi = "#3gF " + proc_num;
                    uzi += " Q " + crc_class.get_crc(uzi) + "\r\n";
                    feladat_lista.Add(uzi);

                    uzi = "#3gF " + proc_num;
                    uzi += " P " + crc_class.get_crc(uzi) + "\r\n";
                    feladat_lista.Add(uzi);

                    // Item 0 is sent directly below, so the counter starts at the next unsent
                    // item.
                    feladat_lista_szamlalo = 1;

                    // Only item 0 goes out here. Each later item is sent from aftersave_get when
                    // the previous reply arrives.
                    SerialHelper.serial_send(usb, feladat_lista[0]);
                }
                catch (Exception ex) { MessageBox.Show(ex.Message); }
            }
            else
            {
                MessageBox.Show("No USB connection!");
            }
            // Runs on both paths, so after this method ask_timer is true whether or not USB access
            // was available.
            settings.ask_timer = true;
        }

        /// <summary>
        /// Handles one profile reply. It parses the item key in word 3 and its value words, stores
        /// the value in process_temporary, then sends the next queued request. Item P completes the
        /// profile and saves it.
        /// </summary>
        public static void aftersave_get(String _uzenet_)
        {
            // ask_timer is turned back on at entry. It is set again later only to mark the end of
            // the queue.
            settings.ask_timer = true;
            String[] msg_word = _uzenet_.Split(' ');
            // Parsed before the "@3" check, so any reply with fewer than three words, or a
            // non-numeric third word, throws even when it would be ignored.
            Int32 proc_num = Int32.Parse(msg_word[2]);
            // Replies not starting with "@3" change nothing and do not advance the queue.
            if (msg_word[0] == "@3")
            {
                switch (msg_word[3])
                {
                    case "0":
                        {
                            process_temporary.ctrlpts.Clear();
                            // Item 0 clears ctrlpts, so a new sync never adds to old points. The X
                            // value is word 4 in hex and the Y value is word 5 in hex divided by
                            // 10 with integer truncation. For example, "001E 0965" gives the point
                            // (30, 240).
                            process_temporary.ctrlpts.Add(new System.Drawing.Point(Int32.Parse(msg_word[4], System.Globalization.NumberStyles.HexNumber), Int32.Parse(msg_word[5], System.Globalization.NumberStyles.HexNumber) / 10));
                        } break;
                    case "1":
                        {
                            // Items 1 to 9 append in arrival order. ctrlpts indexes therefore
                            // match item keys only if the replies come back in queue order,
                            // starting with 0.
                            process_temporary.ctrlpts.Add(new System.Drawing.Point(Int32.Parse(msg_word[4], System.Globalization.NumberStyles.HexNumber), Int32.Parse(msg_word[5], System.Globalization.NumberStyles.HexNumber) / 10));
                        } break;
                    case "2":
                        {
                            process_temporary.ctrlpts.Add(new System.Drawing.Point(Int32.Parse(msg_word[4], System.Globalization.NumberStyles.HexNumber), Int32.Parse(msg_word[5], System.Globalization.NumberStyles.HexNumber) / 10));
                        } break;
                    case "3":
                        {
                            process_temporary.ctrlpts.Add(new System.Drawing.Point(Int32.Parse(msg_word[4], System.Globalization.NumberStyles.HexNumber), Int32.Parse(msg_word[5], System.Globalization.NumberStyles.HexNumber) / 10));
                        } break;
                    case "4":
                        {
                            process_temporary.ctrlpts.Add(new System.Drawing.Point(Int32.Parse(msg_word[4], System.Globalization.NumberStyles.HexNumber), Int32.Parse(msg_word[5], System.Globalization.NumberStyles.HexNumber) / 10));
                        } break;
                    case "5":
                        {
                            process_temporary.ctrlpts.Add(new System.Drawing.Point(Int32.Parse(msg_word[4], System.Globalization.NumberStyles.HexNumber), Int32.Parse(msg_word[5], System.Globalization.NumberStyles.HexNumber) / 10));
                        } break;
                    case "6":
                        {
                            process_temporary.ctrlpts.Add(new System.Drawing.Point(Int32.Parse(msg_word[4], System.Globalization.NumberStyles.HexNumber), Int32.Parse(msg_word[5], System.Globalization.NumberStyles.HexNumber) / 10));
                        } break;
                    case "7":
                        {
                            process_temporary.ctrlpts.Add(new System.Drawing.Point(Int32.Parse(msg_word[4], System.Globalization.NumberStyles.HexNumber), Int32.Parse(msg_word[5], System.Globalization.NumberStyles.HexNumber) / 10));
                        } break;
                    case "8":
                        {
                            process_temporary.ctrlpts.Add(new System.Drawing.Point(Int32.Parse(msg_word[4], System.Globalization.NumberStyles.HexNumber), Int32.Parse(msg_word[5], System.Globalization.NumberStyles.HexNumber) / 10));
                        } break;
                    case "9":
                        {
                            process_temporary.ctrlpts.Add(new System.Drawing.Point(Int32.Parse(msg_word[4], System.Globalization.NumberStyles.HexNumber), Int32.Parse(msg_word[5], System.Globalization.NumberStyles.HexNumber) / 10));
                        } break;
                    case "A":
                        {
                            // Parsed as unsigned hex. Values above 62535 have 65536 subtracted;
                            // for example, "FFF6" is 65526, which becomes -10.
                            Int32 bot_temp = Int32.Parse(msg_word[4], System.Globalization.NumberStyles.HexNumber);
                            if (bot_temp > 62535)
                            {
                                bot_temp -= 65536;
                            }
                            // A positive value sets a fixed bottom temperature and turns follow
                            // mode off. Zero or a negative value turns follow mode on with that
                            // offset, and set_bot_temp is reset to 150.
                            if (bot_temp > 0)
                            {
                                process_temporary.set_bot_temp = bot_temp;
                                process_temporary.set_follow = false;
                                process_temporary.follow_temp = 0;
                            }
                            else
                            {
                                process_temporary.follow_temp = bot_temp;
                                process_temporary.set_follow = true;
                                process_temporary.set_bot_temp = 150;
                            }
                        } break;
                    case "B":
                        {
                            process_temporary.temp_corr_at = Int32.Parse(msg_word[4], System.Globalization.NumberStyles.HexNumber);
                        } break;
                    case "C":
                        {
                            process_temporary.temp_corr_value = Int32.Parse(msg_word[4], System.Globalization.NumberStyles.HexNumber);
                        } break;
                    case "D":
                        {
                            // Only the exact text "0001" counts as true. "1" or "01" sets false.
                            if (msg_word[4] == "0001")
                            {
                                process_temporary.is_temp_corr = true;
                            }
                            else
                            {
                                process_temporary.is_temp_corr = false;
                            }
                        } break;
                    case "E":
                        {
                            process_temporary.colour = Int32.Parse(msg_word[4], System.Globalization.NumberStyles.HexNumber);
                        } break;
                    case "F":
                        {
                            process_temporary.pcb_size = Int32.Parse(msg_word[4], System.Globalization.NumberStyles.HexNumber);
                        } break;
                    case "G":
                        {
                            // The device value is one higher than the stored value. For example,
                            // hex 2 stores pcb_layers = 1.
                            process_temporary.pcb_layers = Int32.Parse(msg_word[4], System.Globalization.NumberStyles.HexNumber) - 1;
                        } break;
                    case "H":
                        {
                            process_temporary.pcb_thickness = Int32.Parse(msg_word[4], System.Globalization.NumberStyles.HexNumber);
                        } break;
                    case "I":
                        {
                            process_temporary.pcb_type = Int32.Parse(msg_word[4], System.Globalization.NumberStyles.HexNumber);
                        } break;
                    case "J":
                        {
                            // Same exact-text rule as item D: only "0001" sets true.
                            if (msg_word[4] == "0001")
                            {
                                process_temporary.PCB_sensor_only_mes = true;
                            }
                            else
                            {
                                process_temporary.PCB_sensor_only_mes = false;
                            }
                        } break;
                    case "K":
                        {
                            process_temporary.pcb_size = Int32.Parse(msg_word[4], System.Globalization.NumberStyles.HexNumber);
                        } break;
                    case "L":
                        {
                            // Only word 4 is kept, so a name with a space in it is cut short to
                            // its first word.
                            process_temporary.program_name = msg_word[4];
                        } break;
                    case "M":
                        {
                            // Word 5 is read as a three-bit mask: bit 2 is preheat1, bit 1 is
                            // preheat2 and bit 0 is preheat3. For example, 5 (binary 101) turns on
                            // preheat1 and preheat3.
                            switch (Int32.Parse(msg_word[5], System.Globalization.NumberStyles.HexNumber))
                            {
                                case 0:
                                    {
                                        process_temporary.is_preheat1 = false;
                                        process_temporary.is_preheat2 = false;
                                        process_temporary.is_preheat3 = false;

                                    } break;
                                case 1:
                                    {
                                        process_temporary.is_preheat1 = false;
                                        process_temporary.is_preheat2 = false;
                                        process_temporary.is_preheat3 = true;

                                    } break;
                                case 2:
                                    {
                                        process_temporary.is_preheat1 = false;
                                        process_temporary.is_preheat2 = true;
                                        process_temporary.is_preheat3 = false;

                                    } break;
                                case 3:
                                    {
                                        process_temporary.is_preheat1 = false;
                                        process_temporary.is_preheat2 = true;
                                        process_temporary.is_preheat3 = true;

                                    } break;
                                case 4:
                                    {
                                        process_temporary.is_preheat1 = true;
                                        process_temporary.is_preheat2 = false;
                                        process_temporary.is_preheat3 = false;

                                    } break;
                                case 5:
                                    {
                                        process_temporary.is_preheat1 = true;
                                        process_temporary.is_preheat2 = false;
                                        process_temporary.is_preheat3 = true;

                                    } break;
                                case 6:
                                    {
                                        process_temporary.is_preheat1 = true;
                                        process_temporary.is_preheat2 = true;
                                        process_temporary.is_preheat3 = false;

                                    } break;
                                case 7:
                                    {
                                        process_temporary.is_preheat1 = true;
                                        process_temporary.is_preheat2 = true;
                                        process_temporary.is_preheat3 = true;

                                    } break;
                                // A mask value above 7 leaves all three flags as they were.
                                default:
                                    { } break;
                            }
                        } break;
                    case "N":
                        {
                            // Items N, O, P and Q take their value from word 5, not word 4.
                            Int32 is_hood = Int32.Parse(msg_word[5], System.Globalization.NumberStyles.HexNumber);
                            if (is_hood == 1)
                            {
                                process_temporary.is_hood = true;
                            }
                            else
                            {
                                process_temporary.is_hood = false;
                            }
                        } break;
                    case "O":
                        {
                            process_temporary.copper_count = Int32.Parse(msg_word[5], System.Globalization.NumberStyles.HexNumber);
                        } break;
                    case "P":
                        {
                            Int32 is_heatup_condition = Int32.Parse(msg_word[5], System.Globalization.NumberStyles.HexNumber);
                            if (is_heatup_condition == 1)
                            {
                                process_temporary.is_heatup_condition = true;
                            }
                            else
                            {
                                process_temporary.is_heatup_condition = false;
                            }

                            // Needs at least ten control points. If any of items 0 to 9 were
                            // missed, an index here throws ArgumentOutOfRangeException.
                            // Temperatures come from the Y values of points 0, 1, 3, 5, 7 and 9.
                            process_temporary.start_temp           = process_temporary.ctrlpts[0].Y;
                            process_temporary.preheat1_temp        = process_temporary.ctrlpts[1].Y;
                            process_temporary.preheat2_temp        = process_temporary.ctrlpts[3].Y;
                            process_temporary.preheat3_temp        = process_temporary.ctrlpts[5].Y;
                            process_temporary.solder_temp          = process_temporary.ctrlpts[7].Y;
                            process_temporary.dooropen_temp        = process_temporary.ctrlpts[9].Y;
                            // Each phase time is the X gap between its start and end points. For
                            // example, ctrlpts[1].X = 30 and ctrlpts[2].X = 90 give preheat1_time
                            // = 60.
                            process_temporary.preheat1_time        = process_temporary.ctrlpts[2].X - process_temporary.ctrlpts[1].X;
                            process_temporary.preheat2_time        = process_temporary.ctrlpts[4].X - process_temporary.ctrlpts[3].X;
                            process_temporary.preheat3_time        = process_temporary.ctrlpts[6].X - process_temporary.ctrlpts[5].X;
                            process_temporary.solder_time          = process_temporary.ctrlpts[8].X - process_temporary.ctrlpts[7].X;

                            // Program 10 is not stored in the processes array. It is written only
                            // to program10.prc, and it updates dry_temp and dry_time.
                            if (actual_program_num == 10)
                            {
                                dry_temp = process_temporary.preheat1_temp;
                                dry_time = process_temporary.solder_time;
                                String dry_prog = (settings.app_path) + "User\\process_programs\\program10.prc";
                                process_temporary.save_ctrlpts(dry_prog);
                            }
                            else
                            {
                                // What clone() returns is stored, not process_temporary itself,
                                // which the next sync keeps writing into.
                                MY_Process proc = process_temporary.clone();
                                // proc_num indexes the ten-slot processes array, so a slot
                                // number above 9 throws instead of returning false.
                                if (!control.processes_set(proc_num, proc))
                                {
                                    MessageBox.Show("Error in received data");
                                }
                                else
                                {
                                    // Saved by slot number only after processes_set accepts the
                                    // profile, so a profile that fails the check is not written to
                                    // disk.
                                    proc.save_ctrlpts(proc_num);
                                    MessageBox.Show("Sync ready!");
                                }
                            }
                        } break;
                    case "Q":
                        {
                            // As with N and P, only a word 5 value of exactly 1 sets the flag. Any
                            // other number clears it.
                            if (Int32.Parse(msg_word[5], System.Globalization.NumberStyles.HexNumber) == 1)
                            {
                                process_temporary.has_refproc = true;

                            }
                            else
                            {
                                process_temporary.has_refproc = false;
                            }
                        } break;
                    default: break;
                }


                // The next queued request is sent after any "@3" reply, whatever its key. Once the
                // counter reaches Count, later replies only re-enable ask_timer.
                if (feladat_lista.Count > feladat_lista_szamlalo)
                {
                    SerialHelper.serial_send(usb, feladat_lista[feladat_lista_szamlalo]);
                    feladat_lista_szamlalo++;

                    if (feladat_lista_szamlalo == feladat_lista.Count)
                    {
                        settings.ask_timer = true;
                    }
                }
                else
                {
                    settings.ask_timer = true;
                }
            }
        }


        public static Boolean maximized { get { return _maximized; } set { _maximized = value; } }
        /// <summary>
        /// This public backing field can be written directly, which bypasses the maximized
        /// property.
        /// </summary>
        public static Boolean _maximized = false;

        /// <summary>
        /// Twenty entries of the settings.feldolgoz type. None are assigned in this class.
        /// </summary>
        public static settings.feldolgoz[] fuggvenyek = new settings.feldolgoz[20];
        public static Boolean boot_state = false;
        /// <summary>
        /// The request queue that aftersave_ask builds and that aftersave_get and
        /// feladat_lista_valasz consume.
        /// </summary>
        public static List<String> feladat_lista = new List<string>();
        /// <summary>
        /// Index of the next unsent request. It is 1 right after aftersave_ask, because item 0 is
        /// sent directly.
        /// </summary>
        public static int feladat_lista_szamlalo = 0;
        public static int last_time = 0;

        public static Boolean felulir = false;

        public static Boolean PCBsensor = true;
        public static int PCBsensor_temp=0;

        /// <summary>
        /// Builds nine built-in profiles and stores them in predefined_processes, slots 0 to 8,
        /// replacing any earlier entries. It sets phase temperatures and times, board properties,
        /// shared oven settings and preheat flags, but adds no control points.
        /// </summary>
        public static void set_predefined_default()
        {
            MY_Process FR4_2 = new MY_Process();
            FR4_2.program_name = "FR4";
            FR4_2.preheat1_temp = 150;
            FR4_2.preheat1_time = 5;
            FR4_2.preheat2_temp = 160;
            FR4_2.preheat2_time = 10;
            FR4_2.preheat3_temp = 190;
            FR4_2.preheat3_time = 10;
            FR4_2.solder_temp = 245;
            FR4_2.solder_time = 20;
            FR4_2.pcb_type = 0;
            FR4_2.colour = 0;
            FR4_2.pcb_size = 2;
            FR4_2.pcb_layers = 1;
            FR4_2.pcb_thickness = 2;
            FR4_2.copper_count = 2;


            MY_Process FR4_2_8 = new MY_Process();
            FR4_2_8.program_name = "FR4-stdrd";
            FR4_2_8.preheat1_temp = 100;
            FR4_2_8.preheat1_time = 30;
            FR4_2_8.preheat2_temp = 160;
            FR4_2_8.preheat2_time = 20;
            FR4_2_8.preheat3_temp = 210;
            FR4_2_8.preheat3_time = 5;
            FR4_2_8.solder_temp = 240;
            FR4_2_8.solder_time = 25;
            FR4_2_8.pcb_type = 0;
            FR4_2_8.colour = 0;
            FR4_2_8.pcb_size = 2;
            FR4_2_8.pcb_layers = 1;
            FR4_2_8.pcb_thickness = 2;
            FR4_2_8.copper_count = 2;


            MY_Process FR4_G = new MY_Process();
            FR4_G.program_name = "FR4-G-cmplx";
            FR4_G.preheat1_temp = 140;
            FR4_G.preheat1_time = 30;
            FR4_G.preheat2_temp = 150;
            FR4_G.preheat2_time = 20;
            FR4_G.preheat3_temp = 185;
            FR4_G.preheat3_time = 15;
            FR4_G.solder_temp = 240;
            FR4_G.solder_time = 25;
            FR4_G.pcb_type = 0;
            FR4_G.colour = 0;
            FR4_G.pcb_size = 2;
            FR4_G.pcb_layers = 1;
            FR4_G.pcb_thickness = 2;
            FR4_G.copper_count = 2;

            MY_Process ALU_W_M = new MY_Process();
            ALU_W_M.program_name = "ALU-W-M";
            ALU_W_M.preheat1_temp = 150;
            ALU_W_M.preheat1_time = 5;
            ALU_W_M.preheat2_temp = 160;
            ALU_W_M.preheat2_time = 10;
            ALU_W_M.preheat3_temp = 160;
            ALU_W_M.preheat3_time = 10;
            ALU_W_M.solder_temp = 255;
            ALU_W_M.solder_time = 15;
            ALU_W_M.pcb_type = 1;
            ALU_W_M.colour = 2;
            ALU_W_M.pcb_size = 2;
            ALU_W_M.pcb_layers = 0;
            ALU_W_M.pcb_thickness = 2;
            ALU_W_M.copper_count = 2;
            
            MY_Process ALU_B_M = new MY_Process();
            ALU_B_M.program_name = "ALU-B-M";
            ALU_B_M.preheat1_temp = 150;
            ALU_B_M.preheat1_time = 5;
            ALU_B_M.preheat2_temp = 160;
            ALU_B_M.preheat2_time = 10;
            ALU_B_M.preheat3_temp = 160;
            ALU_B_M.preheat3_time = 1;
            ALU_B_M.solder_temp = 255;
            ALU_B_M.solder_time = 1;
            ALU_B_M.pcb_type = 1;
            ALU_B_M.colour = 1;
            ALU_B_M.pcb_size = 2;
            ALU_B_M.pcb_layers = 0;
            ALU_B_M.pcb_thickness = 2;
            ALU_B_M.copper_count = 2;

            MY_Process ALU_W_L = new MY_Process();
            ALU_W_L.program_name = "ALU-W-L";
            ALU_W_L.preheat1_temp = 150;
            ALU_W_L.preheat1_time = 5;
            ALU_W_L.preheat2_temp = 160;
            ALU_W_L.preheat2_time = 10;
            ALU_W_L.preheat3_temp = 160;
            ALU_W_L.preheat3_time = 1;
            ALU_W_L.solder_temp = 255;
            ALU_W_L.solder_time = 1;
            ALU_W_L.pcb_type = 1;
            ALU_W_L.colour = 2;
            ALU_W_L.pcb_size = 3;
            ALU_W_L.pcb_layers = 0;
            ALU_W_L.pcb_thickness = 2;
            ALU_W_L.copper_count = 2;

            MY_Process ALU_B_L = new MY_Process();
            ALU_B_L.program_name = "ALU-B-L";
            ALU_B_L.preheat1_temp = 150;
            ALU_B_L.preheat1_time = 5;
            ALU_B_L.preheat2_temp = 160;
            ALU_B_L.preheat2_time = 10;
            ALU_B_L.preheat3_temp = 160;
            ALU_B_L.preheat3_time = 10;
            ALU_B_L.solder_temp = 255;
            ALU_B_L.solder_time = 15;
            ALU_B_L.pcb_type = 1;
            ALU_B_L.colour = 1;
            ALU_B_L.pcb_size = 3;
            ALU_B_L.pcb_layers = 0;
            ALU_B_L.pcb_thickness = 2;
            ALU_B_L.copper_count = 2;

            MY_Process RO_G_M = new MY_Process();
            RO_G_M.program_name = "RO-G-M";
            RO_G_M.preheat1_temp = 150;
            RO_G_M.preheat1_time = 5;
            RO_G_M.preheat2_temp = 160;
            RO_G_M.preheat2_time = 10;
            RO_G_M.preheat3_temp = 160;
            RO_G_M.preheat3_time = 20;
            RO_G_M.solder_temp = 255;
            RO_G_M.solder_time = 30;
            RO_G_M.pcb_type = 2;
            RO_G_M.colour = 0;
            RO_G_M.pcb_size = 2;
            RO_G_M.pcb_layers = 1;
            RO_G_M.pcb_thickness = 2;
            RO_G_M.copper_count = 2;

            MY_Process RO_G_L = new MY_Process();
            RO_G_L.program_name = "RO-G-L";
            RO_G_L.preheat1_temp = 150;
            RO_G_L.preheat1_time = 5;
            RO_G_L.preheat2_temp = 160;
            RO_G_L.preheat2_time = 10;
            RO_G_L.preheat3_temp = 160;
            RO_G_L.preheat3_time = 20;
            RO_G_L.solder_temp = 255;
            RO_G_L.solder_time = 30;
            RO_G_L.pcb_type = 2;
            RO_G_L.colour = 0;
            RO_G_L.pcb_size = 3;
            RO_G_L.pcb_layers = 1;
            RO_G_L.pcb_thickness = 2;
            RO_G_L.copper_count = 2;

            // Every preset gets the same bottom temperature, door-open temperature and correction
            // settings, with follow mode on and temperature correction off.
            Int32 bot_temp = 150;
            Int32 dooropen_temp = 185;

            FR4_2_8.is_hood = true;
            FR4_2_8.dooropen_temp = dooropen_temp;
            FR4_2_8.set_bot_temp = bot_temp;
            FR4_2_8.follow_temp = 0;
            FR4_2_8.set_follow = true;
            FR4_2_8.temp_corr_value = 0;
            FR4_2_8.temp_corr_at = 235;
            FR4_2_8.is_temp_corr = false;
            FR4_2_8.is_heatup_condition = false;

            FR4_2.is_hood = true;
            FR4_2.dooropen_temp = dooropen_temp;
            FR4_2.set_bot_temp = bot_temp;
            FR4_2.follow_temp = 0;
            FR4_2.set_follow = true;
            FR4_2.temp_corr_value = 0;
            FR4_2.temp_corr_at = 235;
            FR4_2.is_temp_corr = false;
            FR4_2.is_heatup_condition = false;

            FR4_G.is_hood = true;
            FR4_G.dooropen_temp = dooropen_temp;
            FR4_G.set_bot_temp = bot_temp;
            FR4_G.follow_temp = 0;
            FR4_G.set_follow = true;
            FR4_G.temp_corr_value = 0;
            FR4_G.temp_corr_at = 235;
            FR4_G.is_temp_corr = false;
            FR4_G.is_heatup_condition = false;

            ALU_W_M.is_hood = true;
            ALU_W_M.dooropen_temp = dooropen_temp;
            ALU_W_M.set_bot_temp = bot_temp;
            ALU_W_M.follow_temp = 0;
            ALU_W_M.set_follow = true;
            ALU_W_M.temp_corr_value = 0;
            ALU_W_M.temp_corr_at = 235;
            ALU_W_M.is_temp_corr = false;
            ALU_W_M.is_heatup_condition = false;

            ALU_B_M.is_hood = true;
            ALU_B_M.dooropen_temp = dooropen_temp;
            ALU_B_M.set_bot_temp = bot_temp;
            ALU_B_M.follow_temp = 0;
            ALU_B_M.set_follow = true;
            ALU_B_M.temp_corr_value = 0;
            ALU_B_M.temp_corr_at = 235;
            ALU_B_M.is_temp_corr = false;
            ALU_B_M.is_heatup_condition = false;

            ALU_W_L.is_hood = true;
            ALU_W_L.dooropen_temp = dooropen_temp;
            ALU_W_L.set_bot_temp = bot_temp;
            ALU_W_L.follow_temp = 0;
            ALU_W_L.set_follow = true;
            ALU_W_L.temp_corr_value = 0;
            ALU_W_L.temp_corr_at = 235;
            ALU_W_L.is_temp_corr = false;
            ALU_W_L.is_heatup_condition = false;

            ALU_B_L.is_hood = true;
            ALU_B_L.dooropen_temp = dooropen_temp;
            ALU_B_L.set_bot_temp = bot_temp;
            ALU_B_L.follow_temp = 0;
            ALU_B_L.set_follow = true;
            ALU_B_L.temp_corr_value = 0;
            ALU_B_L.temp_corr_at = 235;
            ALU_B_L.is_temp_corr = false;
            ALU_B_L.is_heatup_condition = false;

            RO_G_M.is_hood = true;
            RO_G_M.dooropen_temp = dooropen_temp;
            RO_G_M.set_bot_temp = bot_temp;
            RO_G_M.follow_temp = 0;
            RO_G_M.set_follow = true;
            RO_G_M.temp_corr_value = 0;
            RO_G_M.temp_corr_at = 235;
            RO_G_M.is_temp_corr = false;
            RO_G_M.is_heatup_condition = false;

            RO_G_L.is_hood = true;
            RO_G_L.dooropen_temp = dooropen_temp;
            RO_G_L.set_bot_temp = bot_temp;
            RO_G_L.follow_temp = 0;
            RO_G_L.set_follow = true;
            RO_G_L.temp_corr_value = 0;
            RO_G_L.temp_corr_at = 235;
            RO_G_L.is_temp_corr = false;
            RO_G_L.is_heatup_condition = false;

            // FR4 has all preheat phases off, FR4-stdrd and FR4-G-cmplx have all three on, and
            // every other preset enables only preheat3.
            FR4_2.is_preheat1 = false;
            FR4_2.is_preheat2 = false;
            FR4_2.is_preheat3 = false;

            FR4_2_8.is_preheat1 = true;
            FR4_2_8.is_preheat2 = true;
            FR4_2_8.is_preheat3 = true;

            FR4_G.is_preheat1 = true;
            FR4_G.is_preheat2 = true;
            FR4_G.is_preheat3 = true;

            ALU_W_M.is_preheat1 = false;
            ALU_W_M.is_preheat2 = false;
            ALU_W_M.is_preheat3 = true;

            ALU_B_M.is_preheat1 = false;
            ALU_B_M.is_preheat2 = false;
            ALU_B_M.is_preheat3 = true;

            ALU_W_L.is_preheat1 = false;
            ALU_W_L.is_preheat2 = false;
            ALU_W_L.is_preheat3 = true;

            ALU_B_L.is_preheat1 = false;
            ALU_B_L.is_preheat2 = false;
            ALU_B_L.is_preheat3 = true;

            RO_G_M.is_preheat1 = false;
            RO_G_M.is_preheat2 = false;
            RO_G_M.is_preheat3 = true;

            RO_G_L.is_preheat1 = false;
            RO_G_L.is_preheat2 = false;
            RO_G_L.is_preheat3 = true;

            // The slot order fixes which index predefined_process_get returns for each preset. For
            // example, index 3 is ALU-W-M.
            predefined_processes[0] = FR4_2;
            predefined_processes[1] = FR4_2_8;
            predefined_processes[2] = FR4_G;
            predefined_processes[3] = ALU_W_M;
            predefined_processes[4] = ALU_B_M;
            predefined_processes[5] = ALU_W_L;
            predefined_processes[6] = ALU_B_L;
            predefined_processes[7] = RO_G_M;
            predefined_processes[8] = RO_G_L;
        }

        /// <summary>
        /// Nine entries each, the same count as predefined_processes. None are filled in this
        /// class.
        /// </summary>
        public static Profile_unit[] profiles = new Profile_unit[9];

        public static MY_Process[] pilot_profiles = new MY_Process[9];
        public static MY_Process[] oven_profiles = new MY_Process[9];


        public static Int32 last_sec = 0;


        /// <summary>
        /// Computes the checksum appended to every queued request in aftersave_ask.
        /// </summary>
        public static ccrc crc_class = new ccrc(0);

        public static Int32 end_time = 0;

        public static String idPart1 = "";
        public static String idPart2 = "";
        public static String idPart3 = "";
    }

    /// <summary>
    /// Shared static point lists and settings for the chart lines, plus an in-place horizontal
    /// sort.
    /// </summary>
    class control_lines
    {
        public static System.Collections.Generic.List<Point> PCB_line = new System.Collections.Generic.List<Point>();
        public static System.Collections.Generic.List<Point> top_line = new System.Collections.Generic.List<Point>();
        public static System.Collections.Generic.List<Point> bot_line = new System.Collections.Generic.List<Point>();
        /// <summary>
        /// The _px lists stand beside the three lists above, one for each of PCB_line, top_line and
        /// bot_line.
        /// </summary>
        public static System.Collections.Generic.List<Point> PCB_line_px = new System.Collections.Generic.List<Point>();
        public static System.Collections.Generic.List<Point> top_line_px = new System.Collections.Generic.List<Point>();
        public static System.Collections.Generic.List<Point> bot_line_px = new System.Collections.Generic.List<Point>();
        public static Int32 control_line1;
        public static Int32 control_line2;

        public static Int32 measure = 1;
        public static Int32 active = 0;
        /// <summary>
        /// Three flags, all true at start. visible_set restores them to true.
        /// </summary>
        public static Boolean[] visible = new Boolean[3]{true,true,true};

        public static Point real_measure1;
        public static Point real_measure2;

        public static Point px_measure1;
        public static Point px_measure2;

        public static void visible_set()
        {
            visible[0] = true;
            visible[1] = true;
            visible[2] = true;
        }


        /// <summary>
        /// Selection sort by X, ascending, in place, taking O(n²) comparisons. An empty list is
        /// left unchanged and a null list throws.
        /// </summary>
        public static void sort_pointarray_horizontal(List<Point> points)
        {
            for (int i = 0; i < points.Count; i++)
            {
                int min_index = i;
                for (int j = i + 1; j < points.Count; j++)
                {
                    // The strict comparison keeps the earliest smallest X, but swapping can still
                    // reorder points with equal X. For example, [(5,a),(5,b),(1,c)] becomes
                    // [(1,c),(5,b),(5,a)].
                    if (points[j].X < points[min_index].X) min_index = j;
                }
                // The swap is skipped when the minimum is already in place.
                if (min_index != i)
                {
                    Point temp;
                    temp = points[i];
                    points[i] = points[min_index];
                    points[min_index] = temp;
                }
            }
        }

        public static int start_draw = 0;
    }
}
