/*
 * Tests the oven protocol without hardware. Rig reaches private handlers and fields by reflection
 * and rebuilds the program's start from its User files. It swaps control.usb for either a
 * recording device, which keeps sent frames in a BlockingCollection, or a UsbHidPort that talks to
 * the simulated oven. ProtocolTests feeds reply frames such as "@3 S ..." into the form's parsers
 * or control's reply chain, then checks labels, dialogs, queued frames and static flags. The state
 * touched lives in static members of control, settings, SerialHelper and control_lines, so every
 * test starts from Rig.Reset, and tests that show Form_Soldering end with Rig.Close.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using UsbLibrary;
using Xunit;

namespace garveRix.Tests
{
    /// <summary>
    /// Reflection, the start state, a recording device and the simulated oven for the protocol
    /// tests. No path these helpers run reaches a MessageBox.
    /// </summary>
    static class Rig
    {
        public static void Status(Form_Soldering form, string frame)
        {
            Call(form, "workup_status", frame);
        }

        public static void Temps(Form_Soldering form, string frame)
        {
            Call(form, "workup_temps", frame);
        }

        /// <summary>
        /// Public and non-public, instance and static, so Call, Get and Set reach private handlers
        /// and static fields alike.
        /// </summary>
        const BindingFlags All = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;

        /// <summary>
        /// Looks the method up by name alone: an overloaded name makes GetMethod throw
        /// AmbiguousMatchException, an unknown one ends in NullReferenceException, and exceptions
        /// thrown by the method arrive wrapped in TargetInvocationException.
        /// </summary>
        public static object Call(object target, string name, params object[] args)
        {
            return target.GetType().GetMethod(name, All).Invoke(target, args);
        }

        /// <summary>
        /// Calls an event handler of the form as its control would.
        /// </summary>
        public static void Click(object target, string handler, object sender = null)
        {
            // Handlers take (sender, EventArgs), so this passes EventArgs.Empty, and sender stays
            // null unless given.
            Call(target, handler, sender, EventArgs.Empty);
        }

        public static T Get<T>(object target, string name)
        {
            // Reads a field of the runtime type, private or static; value-type fields come back
            // boxed, and a wrong T fails the cast with InvalidCastException.
            return (T)target.GetType().GetField(name, All).GetValue(target);
        }

        public static void Set(object target, string name, object value)
        {
            // Writes a field by reflection, which lets the rig fill private fields of UsbLibrary
            // types such as SpecifiedDevice and clear UsbHidPort's event fields.
            target.GetType().GetField(name, All).SetValue(target, value);
        }

        public static string Text(Form form, string control)
        {
            // Text of a control held in a named field, e.g. Text(form, "label24").
            return Get<Control>(form, control).Text;
        }

        public static string Crc(string text)
        {
            // Appends a space and the CRC of exactly the given text, with no line end: Crc("#3gS")
            // gives "#3gS " followed by that CRC.
            return text + " " + control.crc_class.get_crc(text);
        }

        public static string Program_file(int slot)
        {
            // Slot is zero-based and the file number one-based: slot 9 maps to program10.prc, the
            // drying slot's file that Keeping_program10 restores.
            return settings.app_path + "User\\process_programs\\program" + (slot + 1) + ".prc";
        }

        /// <summary>
        /// The start of Program.Main, each file checked first so that a bad one fails here instead
        /// of opening a message box.
        /// </summary>
        public static void Start()
        {
            settings.read_settings();
            settings.read_language();
            settings.read_explanations();
            settings.read_colors();
            int n;
            // The first four lines of advanced_settings.stg must all parse as integers; Take(4)
            // also makes a file of fewer than four lines fail, since the count then stays under 4.
            Assert.True(File.ReadAllLines(settings.app_path + "User\\advanced_settings.stg").Take(4).Count(l => int.TryParse(l, out n)) == 4);
            advanced_settings.read_advanced_settings();
            // For each slot 0..9, check_open on a scratch MY_Process validates the file and fills
            // msg with the reason on failure; only after it passes does control.process_open load
            // the slot.
            for (int i = 0; i < 10; i++)
            {
                string msg = "";
                Assert.True(new MY_Process { self_num = i }.check_open(Program_file(i), ref msg), msg);
                control.process_open(i);
            }
        }

        /// <summary>
        /// The start, and a clean slate of the static protocol state.
        /// </summary>
        public static void Reset()
        {
            // Removing OVEN_ABSENT clears any value left in the process environment, so forms
            // built here start with the variable unset.
            Environment.SetEnvironmentVariable("OVEN_ABSENT", null);
            Start();
            // From here on, the static protocol state takes the values the tests rely on. It has
            // no access, polling allowed, no process, no question or answer, program 1 selected
            // and fixed drying values. The frame queue is empty with its counter at 0, and the id
            // parts are empty; Connected polls idPart3 to tell that the handshake finished.
            control.serial_access = false;
            control.is_start_timer = true;
            control.is_process = false;
            control.oven_status = "";
            control.status = 0;
            control.question = 0;
            control.answer = 0;
            control.act_msg_state_q = "0";
            control.actual_program_num = 1;
            control.dry_temp = 105;
            control.dry_time = 0x3840;
            control.feladat_lista.Clear();
            control.feladat_lista_szamlalo = 0;
            Array.Clear(control.fuggvenyek, 0, control.fuggvenyek.Length);
            control.idPart1 = control.idPart2 = control.idPart3 = "";
            settings.ask_timer = true;
            // SerialHelper.read_puffer is emptied and success set back to true so nothing from an
            // earlier test carries over into the next reply.
            SerialHelper.read_puffer = "";
            SerialHelper.success = true;
            // All six plot point lists, the _px ones included, start empty; the temperature and
            // run-start tests assert on their emptiness.
            foreach (var l in new[] { control_lines.PCB_line, control_lines.top_line, control_lines.bot_line,
                control_lines.PCB_line_px, control_lines.top_line_px, control_lines.bot_line_px })
            {
                l.Clear();
            }
        }

        /// <summary>
        /// control.usb with a device that keeps the frames the program sends (cut as the stand-in
        /// cuts them, without "\r\n") instead of handing them to the oven.
        /// </summary>
        public static BlockingCollection<string> Recorder()
        {
            var frames = new BlockingCollection<string>();
            // GetUninitializedObject runs no constructor, so no hardware is opened; only the port,
            // frame and frames fields are filled in below.
            var device = (SpecifiedDevice)FormatterServices.GetUninitializedObject(typeof(SpecifiedDevice));
            control.usb = new UsbHidPort();
            Set(device, "port", control.usb);
            Set(device, "frame", new StringBuilder());
            Set(device, "frames", frames);
            // With this device on a fresh port, send_usb hands frames to it, and tests read them
            // back with ToArray or TryTake.
            control.usb.SpecifiedDevice = device;
            return frames;
        }

        /// <summary>
        /// Forms already open when Soldering was last called; Close disposes only forms that
        /// appeared after that point.
        /// </summary>
        static List<Form> before = new List<Form>();

        /// <summary>
        /// Form_Soldering on control.usb, shown as Application.Run shows it: replies are marshalled
        /// to its handle, and the handshake looks for it in Application.OpenForms.
        /// </summary>
        public static Form_Soldering Soldering()
        {
            before = Application.OpenForms.Cast<Form>().ToList();
            var form = new Form_Soldering();
            form.Show();
            return form;
        }

        /// <summary>
        /// The start, then the handshake with a fresh simulated oven as the connect timer runs it,
        /// until the comparison of the oven's nine profiles that follows it is done: by default
        /// when its window shows (the shipped programs differ from the oven's).
        /// </summary>
        public static Form_Soldering Connected(Action before_handshake = null, Func<bool> compared = null)
        {
            Reset();
            if (before_handshake != null)
            {
                before_handshake();
            }
            // By default it waits for a visible Form_Compare; a test whose programs already match
            // the oven's passes its own condition, since no window would show.
            compared = compared ?? (() => Application.OpenForms.OfType<Form_Compare>().Any(f => f.Visible));
            // A plain UsbHidPort rather than the recorder, so frames reach the simulated oven and
            // its replies come back through the port's events.
            control.usb = new UsbHidPort();
            var form = Soldering();
            // Starts the handshake by hand. Pump then runs the message loop so that replies
            // marshalled to the form are processed, until idPart3 is filled and the comparison
            // condition holds, or five seconds pass.
            SerialHelper.Serial_Connection(control.usb, "");
            Assert.True(Pump(() => control.idPart3 != "" && compared()), "no handshake");
            return form;
        }

        /// <summary>
        /// The program the simulated oven keeps in slot 0..8 at first, as the PC would hold it.
        /// </summary>
        public static MY_Process Oven_program(int slot)
        {
            // Slot-dependent values keep the nine profiles distinct: slot 0 gets preheat3_time 15
            // and solder_temp 225, while slot 8 gets 23 and 241.
            return new MY_Process
            {
                program_name = "Oven" + (slot + 1), preheat1_temp = 120, preheat1_time = 20, preheat2_temp = 150, preheat2_time = 20,
                preheat3_temp = 180, preheat3_time = 15 + slot, solder_temp = 225 + 2 * slot, solder_time = 20, dooropen_temp = 180,
                set_follow = true,
            };
        }

        /// <summary>
        /// Runs the UI thread until the condition holds, for at most five seconds.
        /// </summary>
        public static bool Pump(Func<bool> done)
        {
            // A wall-clock deadline; DoEvents processes queued messages, the 2 ms sleep avoids a
            // busy spin, and done is checked once more so a condition met on the last pass still
            // returns true.
            DateTime end = DateTime.Now.AddSeconds(5);
            while (!done() && DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(2);
            }
            return done();
        }

        /// <summary>
        /// Cuts the form off its device and closes it and every form opened since.
        /// </summary>
        public static void Close(Form_Soldering form)
        {
            // Clears the three event fields of control.usb so a late reply, arrival or removal can
            // no longer call into the disposed form; access is also turned off for the next test.
            foreach (string e in new[] { "OnDataRecieved", "OnSpecifiedDeviceArrived", "OnSpecifiedDeviceRemoved" })
            {
                Set(control.usb, e, null);
            }
            control.serial_access = false;
            // ToList copies the forms first, because disposing a form removes it from
            // Application.OpenForms while that collection would otherwise be enumerated.
            foreach (Form f in Application.OpenForms.Cast<Form>().Except(before).ToList())
            {
                f.Dispose();
            }
            form.Dispose();
        }

        /// <summary>
        /// Runs the test on a shown Form_Soldering over the recording device, connected.
        /// </summary>
        public static void With_form(Action<Form_Soldering, BlockingCollection<string>> test)
        {
            Reset();
            var frames = Recorder();
            var form = Soldering();
            // Access is granted only after the form is shown, so the form is built with access off
            // as Reset leaves it, while the test body runs as connected.
            control.serial_access = true;
            try
            {
                test(form, frames);
            }
            finally
            {
                // Runs even when an assertion throws, so a failing test still detaches the device
                // and disposes its forms.
                Close(form);
            }
        }

        /// <summary>
        /// Runs the test with program10.prc put back afterwards.
        /// </summary>
        public static void Keeping_program10(Action test)
        {
            // The file text is saved first and written back in finally, so a test that saves the
            // drying program, or fails midway, leaves program10.prc as it was.
            string saved = File.ReadAllText(Program_file(9));
            try
            {
                test();
            }
            finally
            {
                File.WriteAllText(Program_file(9), saved);
            }
        }
    }

    /// <summary>
    /// The rules, branches and error paths under the oven jobs: frame layouts, parsers, the send
    /// gate, the reply chain and the status flags.
    /// </summary>
    public class ProtocolTests
    {
        [Theory]
        [InlineData(8, false)]
        [InlineData(9, true)]
        public void Only_the_drying_slot_takes_a_hold_of_hours(int slot, bool stored)
        {
            Rig.Reset();
            MY_Process dry = control.processes_get(9).clone();
            MY_Process old = control.processes_get(slot);
            // Slot 8 rejects a copy of slot 9's drying program: processes_set returns false and
            // the old object stays. Slot 9 takes the copy and keeps that very object, which
            // Assert.Same checks.
            Assert.Equal(stored, control.processes_set(slot, dry));
            Assert.Same(stored ? dry : old, control.processes_get(slot));
        }

        [Fact]
        public void Before_access_only_the_handshake_goes_out()
        {
            Rig.Reset();
            var frames = Rig.Recorder();
            // After Reset, serial_access is false, so the "#3gS" query is dropped. Only the
            // handshake frame from Serial_Connection is recorded, cut without its line end.
            SerialHelper.serial_send(control.usb, Rig.Crc("#3gS") + "\r\n");
            SerialHelper.Serial_Connection(control.usb, "");
            Assert.Equal(new[] { "#ZGA 8256" }, frames.ToArray());
        }

        [Fact]
        public void A_short_connection_reply_refuses_access()
        {
            Rig.Reset();
            control.serial_access = true;
            // "@3" is too short for the connection parser. Assert.Throws requires exactly
            // Exception, not a subclass, and serial_access ends false even though it was true
            // before.
            Assert.Throws<Exception>(() => SerialHelper.connection_feldolgoz("@3"));
            Assert.False(control.serial_access);
        }

        [Theory]
        [InlineData("00500000", "DOOR ERROR!")]
        [InlineData("00100002", "DATA ERROR!")]
        [InlineData("00000022", "TEMP.DIFF.HIGH!")]
        [InlineData("00000028", "OVERHEATING!")]
        [InlineData("00000808", "Reflow")]
        [InlineData("00000801", "Cool down")]
        [InlineData("03808001", "Ref.process running")]
        [InlineData("00008004", "Preprocess running")]
        [InlineData("00000004", "Door is open")]
        public void The_first_flag_in_priority_order_names_the_state(string bits, string state)
        {
            // Each row's eight-digit word carries the flags; where several are set, as in
            // "03808001", the label shows only the one that comes first in the form's priority
            // order.
            Rig.With_form((form, frames) =>
            {
                Rig.Status(form, "@3 S " + bits + " 0000 0 0 0 0");
                Assert.Equal(state, Rig.Text(form, "label24"));
            });
        }

        [Fact]
        public void Zone_text_knows_the_hold_countdown_the_cool_down_and_test_mode()
        {
            Rig.With_form((form, frames) =>
            {
                // The first status frame names the reflow hold. The temperature frame's fourth
                // field, 0x000C = 12, then shows up in the next status frame as the countdown "12
                // sec".
                Rig.Status(form, "@3 S 00800009 0030 1 8 0 0");
                Assert.Equal("Hold REFLOW", Rig.Text(form, "zona_state"));
                Rig.Temps(form, "@3 M 0992 09C4 0960 000C");
                Rig.Status(form, "@3 S 00800009 0031 1 8 0 0");
                Assert.Equal("REFLOW Hold time: 12 sec", Rig.Text(form, "zona_state"));

                // A frame with a flag set followed by one with none leaves the zone text reading
                // "Wait CoolDown".
                Rig.Status(form, "@3 S 00008000 0000 1 0 0 0");
                Rig.Status(form, "@3 S 00000000 0000 1 0 0 0");
                Assert.Equal("Wait CoolDown", Rig.Text(form, "zona_state"));

                // Each test-mode and idle state is fed twice before the check. While the zone
                // reads TEST, tableLayoutPanel12 is hidden and no "#3gT" frame goes out; leaving
                // test mode for Idle sends exactly one.
                Rig.Status(form, "@3 S 00200000 0000 1 3 0 0");
                Rig.Status(form, "@3 S 00200000 0000 1 3 0 0");
                Assert.Equal("TEST", Rig.Text(form, "zona_state"));
                Assert.False(Rig.Get<Control>(form, "tableLayoutPanel12").Visible);
                Assert.DoesNotContain(frames, f => f.StartsWith("#3gT"));
                Rig.Status(form, "@3 S 00000000 0000 1 0 0 0");
                Rig.Status(form, "@3 S 00000000 0000 1 0 0 0");
                Assert.Equal("Idle", Rig.Text(form, "zona_state"));
                Assert.Single(frames, f => f.StartsWith("#3gT"));
            });
        }

        [Fact]
        public void A_waiting_question_opens_one_dialog_until_it_is_gone()
        {
            Rig.With_form((form, frames) =>
            {
                // The fifth field 1 opens frm111 and sets control.question to 1. Repeating
                // question 1 keeps the dialog, and question 2 with last field 1 still keeps it.
                // Question 2 with last field 0 disposes the first dialog and shows a second.
                // Question 0 disposes that one, nulls frm111 and resets control.question.
                Rig.Status(form, "@3 S 00800001 0001 1 0 1 0");
                var first = Rig.Get<Form_Question>(form, "frm111");
                Assert.True(first.Visible);
                Assert.Equal(1, control.question);
                Rig.Status(form, "@3 S 00800001 0002 1 0 1 0");
                Rig.Status(form, "@3 S 00800001 0003 1 0 2 1");
                Assert.Same(first, Rig.Get<Form_Question>(form, "frm111"));
                Rig.Status(form, "@3 S 00800001 0004 1 0 2 0");
                var second = Rig.Get<Form_Question>(form, "frm111");
                Assert.True(first.IsDisposed && second.Visible);
                Rig.Status(form, "@3 S 00800001 0005 1 1 0 0");
                Assert.True(second.IsDisposed);
                Assert.Null(Rig.Get<Form_Question>(form, "frm111"));
                Assert.Equal(0, control.question);
            });
        }

        [Fact]
        public void Temperatures_outside_1_to_300_or_without_access_read_NC()
        {
            Rig.With_form((form, frames) =>
            {
                string[] labels = { "PCB_temp_label", "TOP_temp_label", "BOT_temp_label" };
                // 0x000A = 10 tenths shows 1°C and 0x0BB8 = 3000 shows 300°C, both in range;
                // 0x0BC2 = 3010, i.e. 301°C, shows NC, and the PCB plot line gains no point.
                Rig.Temps(form, "@3 M 000A 0BB8 0BC2 0000");
                Assert.Equal(new[] { "1°C", "300°C", "NC" }, labels.Select(l => Rig.Text(form, l)));
                Assert.Empty(control_lines.PCB_line);
                // With access off, even in-range readings such as 0x0992 = 245°C show NC.
                control.serial_access = false;
                Rig.Temps(form, "@3 M 0992 09C4 0960 0000");
                Assert.Equal(new[] { "NC", "NC", "NC" }, labels.Select(l => Rig.Text(form, l)));
            });
        }

        [Fact]
        public void Sync_frames_lay_out_points_in_hex_tenths_and_the_fields_in_order()
        {
            Rig.Reset();
            var p = new MY_Process
            {
                self_num = 3, program_name = "Board", preheat1_temp = 150, preheat1_time = 26, is_preheat1 = false,
                preheat2_temp = 180, preheat2_time = 10, preheat3_temp = 200, preheat3_time = 5, solder_temp = 255, solder_time = 20,
                dooropen_temp = 185, set_follow = true, follow_temp = -10, is_temp_corr = true, temp_corr_value = -5,
                colour = 1, pcb_size = 3, pcb_layers = 2, pcb_thickness = 1, pcb_type = 2, copper_count = 18,
                PCB_sensor_only_mes = true, is_hood = false, is_heatup_condition = true,
            };
            // sync_dataprepare fills control.feladat_lista and returns true. The seven #3sP frames
            // come first and carry a CRC and line end; the #3sJ frames carry neither. Points are
            // given as elapsed seconds and tenths of a degree, both in hex. Point 0 is 0000 at
            // 0320 = 80°C and point 1 is 0001 at 05DC = 150°C; preheat1_time 26 puts point 2 at
            // 0x1B = 27.
            Assert.True(p.sync_dataprepare());
            string[] pid = { "#3sP 33  32", "#3sP 34  64", "#3sP 35  A", "#3sP 36  0", "#3sP 34  64", "#3sP 35  A", "#3sP 36  0" };
            // The trace continues: 28 and 38 at 0708 = 180°C, 39 and 44 at 07D0 = 200°C, 45 and
            // 0x41 = 65 at 09F6 = 255°C after the 20 s hold, and 66 at 073A = 185°C for the door.
            // In field A, FFF6 and FFFB are -10 and -5 as signed 16-bit values; L is 0x12 = 18.
            Assert.Equal(pid.Select(f => Rig.Crc(f) + "\r\n").Concat(new[]
            {
                "#3sJ 3 0 0000 0320 ", "#3sJ 3 1 0001 05DC ", "#3sJ 3 2 001B 05DC ", "#3sJ 3 3 001C 0708 ", "#3sJ 3 4 0026 0708 ",
                "#3sJ 3 5 0027 07D0 ", "#3sJ 3 6 002C 07D0 ", "#3sJ 3 7 002D 09F6 ", "#3sJ 3 8 0041 09F6 ", "#3sJ 3 9 0042 073A ",
                "#3sJ 3 A FFF6 00EB FFFB 0001", "#3sJ 3 D 0001", "#3sJ 3 B 0001", "#3sJ 3 C 0003", "#3sJ 3 D 0003", "#3sJ 3 E 0001",
                "#3sJ 3 F 0002", "#3sJ 3 G 0000", "#3sJ 3 H 0003", "#3sJ 3 I Board", "#3sJ 3 J 6", "#3sJ 3 K 0 ", "#3sJ 3 L 0012", "#3sJ 3 M 1 ",
            }), control.feladat_lista);
        }

        [Fact]
        public void A_synced_program_reads_back_from_the_oven_with_its_layers_and_correction_flag()
        {
            Rig.Reset();
            control.usb = new UsbHidPort();
            control.usb.CheckDevicePresent();
            var replies = new BlockingCollection<string>();
            // Each reply skips the first byte of the report and keeps the text up to the first
            // '\r'.
            control.usb.OnDataRecieved += (s, e) => replies.Add(Encoding.ASCII.GetString(e.data, 1, e.data.Length - 1).Split('\r')[0]);
            MY_Process p = control.processes_get(2).clone();
            p.pcb_layers = 4;
            p.is_temp_corr = true;
            Assert.True(p.sync_dataprepare());
            control.process_temporary = new MY_Process();
            // After the sync frames come D and G reads for slot 2, whose CRC covers only "#3gF 2",
            // not the field letter. Every frame must get a reply within 5 s, and only F replies
            // are parsed into process_temporary.
            foreach (string frame in control.feladat_lista.Concat(new[] { "D", "G" }.Select(f => "#3gF 2 " + f + " " + control.crc_class.get_crc("#3gF 2") + "\r\n")))
            {
                SerialHelper.send_usb(control.usb, frame);
                string reply;
                Assert.True(replies.TryTake(out reply, 5000), frame);
                if (reply.StartsWith("@3 F")) control.aftersave_get(reply);
            }
            Assert.Equal(new object[] { 4, true }, new object[] { control.process_temporary.pcb_layers, control.process_temporary.is_temp_corr });
        }

        [Fact]
        public void A_frame_the_device_cannot_take_fails_the_send()
        {
            Rig.Reset();
            Rig.Recorder();
            Assert.Throws<OverflowException>(() => SerialHelper.send_usb(control.usb, "#3sJ 1 I L\u0151t\r\n"));
            control.usb.SpecifiedDevice = null;
            Assert.Throws<NullReferenceException>(() => SerialHelper.send_usb(control.usb, Rig.Crc("#3gS") + "\r\n"));
        }

        [Fact]
        public void Polling_stays_off_while_the_oven_profiles_are_read()
        {
            Rig.Reset();
            var frames = Rig.Recorder();
            control.serial_access = true;
            // Constructing Form_Compare is enough: it sends "#3gK 0 0" plus the CRC of "#3gK 0"
            // and switches ask_timer off while the profiles are read.
            using (new Form_Compare())
            {
                Assert.Equal(new[] { "#3gK 0 0 " + control.crc_class.get_crc("#3gK 0") }, frames.ToArray());
                Assert.False(settings.ask_timer);
            }
        }

        [Fact]
        public void A_plus_reply_sends_the_next_queued_frame_and_a_minus_reply_ends_the_chain()
        {
            Rig.Reset();
            var frames = Rig.Recorder();
            control.serial_access = true;
            // Three frames are queued with the counter at 1. A "+" reply sends frame index 1,
            // "#3sP 2", recorded without its line end. A "-" reply sends nothing more; afterwards
            // the counter is 2 and ask_timer is back on.
            control.feladat_lista.AddRange(new[] { "#3sP 1\r\n", "#3sP 2\r\n", "#3sP 3\r\n" });
            control.feladat_lista_szamlalo = 1;
            settings.ask_timer = false;
            control.feladat_lista_valasz("@3 P +");
            Assert.Equal(new[] { "#3sP 2" }, frames.ToArray());
            control.feladat_lista_valasz("@3 P -");
            Assert.Single(frames);
            Assert.Equal(2, control.feladat_lista_szamlalo);
            Assert.True(settings.ask_timer);
        }

        [Fact]
        public void The_reference_profile_is_asked_field_by_field_with_P_last()
        {
            Rig.Reset();
            var frames = Rig.Recorder();
            control.serial_access = true;
            // "@3 R 4" queues 27 reads for slot 4: fields 0-9 and A-O, then Q, with P last, each
            // frame carrying the CRC of "#3gF 4" only. The first frame goes out at once and the
            // counter moves to 1.
            control.aftersave_ask("@3 R 4");
            string[] fields = "0 1 2 3 4 5 6 7 8 9 A B C D E F G H I J K L M N O Q P".Split(' ');
            Assert.Equal(fields.Select(f => "#3gF 4 " + f + " " + control.crc_class.get_crc("#3gF 4") + "\r\n"), control.feladat_lista);
            Assert.Equal(new[] { control.feladat_lista[0].TrimEnd() }, frames.ToArray());
            Assert.Equal(1, control.feladat_lista_szamlalo);
        }

        /// <summary>
        /// The two parsers of the oven's program fields (F replies for a saved reference profile, K
        /// replies for the comparison) read signs, masks and flags alike.
        /// </summary>
        [Theory]
        [InlineData("F")]
        [InlineData("K")]
        public void Oven_fields_decode_signed_bottom_preheat_mask_and_exact_flags(string letter)
        {
            Rig.Reset();
            Rig.Recorder();
            control.serial_access = true;
            // F replies go to control.aftersave_get and K replies to Form_Compare's private
            // receive_program_forstart; both write into control.process_temporary.
            Action<string> parse = control.aftersave_get;
            if (letter == "K")
            {
                var compare = new Form_Compare();
                parse = r => Rig.Call(compare, "receive_program_forstart", r);
            }
            // Preheat 1, preheat 3 and the hood start false, so the replies below must be what
            // sets them.
            control.process_temporary = new MY_Process { is_hood = false, is_preheat1 = false, is_preheat3 = false };
            Action<string> reply = fields => parse("@3 " + letter + " 0 " + fields);
            var t = control.process_temporary;

            // 0x1B = 27 s and 0x09F6 = 2550 tenths give Point(27, 255); 0x0320 = 800 gives 80.
            reply("0 0000 0320");
            reply("1 001B 09F6");
            Assert.Equal(new[] { new Point(0, 80), new Point(27, 255) }, t.ctrlpts);
            // In field A, 0x00A0 = 160 sets the bottom temperature with follow off. FFF6, -10 as a
            // signed 16-bit value, turns follow on with follow_temp -10, and set_bot_temp then
            // reads 150.
            reply("A 00A0 0000");
            Assert.Equal(new object[] { 160, false, 0 }, new object[] { t.set_bot_temp, t.set_follow, t.follow_temp });
            reply("A FFF6 0000");
            Assert.Equal(new object[] { 150, true, -10 }, new object[] { t.set_bot_temp, t.set_follow, t.follow_temp });
            // A flag counts only when it is written as "0001": D "1" leaves is_temp_corr false
            // while J "0001" sets PCB_sensor_only_mes. The swapped pair below sets is_temp_corr
            // and clears PCB_sensor_only_mes.
            reply("D 1 0000");
            reply("J 0001 0000");
            Assert.Equal(new[] { false, true }, new[] { t.is_temp_corr, t.PCB_sensor_only_mes });
            reply("D 0001 0000");
            reply("J 1 0000");
            // G 0004 reads as three layers. M's mask 5 has bits 0 and 2 set, so preheat 1 and
            // preheat 3 read on and preheat 2 off.
            reply("G 0004 0000");
            reply("L Board 0000");
            reply("M 0000 0005");
            reply("N 0000 0001");
            reply("Q 0000 0001");
            Assert.Equal(new object[] { true, false, 3, "Board", true, false, true, true, true },
                new object[] { t.is_temp_corr, t.PCB_sensor_only_mes, t.pcb_layers, t.program_name, t.is_preheat1, t.is_preheat2, t.is_preheat3, t.is_hood, t.has_refproc });
        }

        [Fact]
        public void The_first_second_of_a_run_clears_the_plot_and_asks_for_the_points()
        {
            Rig.With_form((form, frames) =>
            {
                control_lines.PCB_line.Add(new Point(9, 9));
                control_lines.top_line.Add(new Point(9, 9));
                // A status frame at second 0001 empties the PCB and top plot lines and sends one
                // "#3gB 0" request with its CRC.
                Rig.Status(form, "@3 S 00000000 0001 0 1 0 0");
                Assert.Empty(control_lines.PCB_line);
                Assert.Empty(control_lines.top_line);
                Assert.Equal(new[] { Rig.Crc("#3gB 0") }, frames.ToArray());
            });
        }

        [Fact]
        public void Dry_time_under_a_minute_saves_nothing()
        {
            Rig.Keeping_program10(() =>
            {
                Rig.Reset();
                Rig.Recorder();
                string file = File.ReadAllText(Rig.Program_file(9));
                using (var dry = new dry_set(control.usb))
                {
                    MY_Process slot9 = control.processes_get(9);
                    // At 59 seconds, one short of a minute, button1_Click keeps the slot 9 object,
                    // leaves program10.prc's text unchanged and keeps program 1 selected.
                    Rig.Get<DateTimePicker>(dry, "dateTimePicker1").Value = new DateTime(2000, 1, 1, 0, 0, 59);
                    Rig.Click(dry, "button1_Click");
                    Assert.Same(slot9, control.processes_get(9));
                    Assert.Equal(file, File.ReadAllText(Rig.Program_file(9)));
                    Assert.Equal(1, control.actual_program_num);
                }
            });
        }

        [Fact]
        public void The_comparison_stays_hidden_when_every_profile_matches()
        {
            // Slots 0..8 receive the oven's own programs before the handshake, so the test waits
            // until slot 8 holds "Oven9" and == holds against oven_profiles[8].
            var form = Rig.Connected(() =>
            {
                for (int i = 0; i < 9; i++)
                {
                    control.processes_set(i, Rig.Oven_program(i));
                }
            }, () => control.processes_get(8).program_name == "Oven9" && control.processes_get(8) == control.oven_profiles[8]);
            try
            {
                Assert.DoesNotContain(Application.OpenForms.OfType<Form_Compare>(), f => f.Visible);
                // Every profile in control.profiles shows a green value table.
                Assert.All(control.profiles, p => Assert.Equal(Color.Green, p.value_table.BackColor));
            }
            finally { Rig.Close(form); }
        }

        [Fact]
        public void Compare_weighs_the_profile_fields_and_the_slot_only()
        {
            Rig.Reset();
            Rig.Recorder();
            control.serial_access = true;
            using (var compare = new Form_Compare())
            {
                MY_Process a = control.processes_get(1);
                MY_Process b = a.clone();
                b.program_name = "other";
                // Name, start temperature, board attributes, sensor mode and reference flag all
                // differ, yet Compare still returns true.
                b.start_temp++; b.colour++; b.pcb_size++; b.pcb_layers++; b.pcb_thickness++; b.pcb_type++; b.copper_count++;
                b.PCB_sensor_only_mes = !b.PCB_sensor_only_mes;
                b.has_refproc = !b.has_refproc;
                Assert.True(compare.Compare(a, b));
                // Each of these 21 fields, changed alone on a fresh clone by flipping a bool or
                // raising an int by one, makes Compare return false. The field name is the failure
                // message, and the int cast requires every non-bool field listed to be an int.
                foreach (string field in new[] { "_self_num", "preheat1_time", "preheat1_temp", "preheat2_time", "preheat2_temp",
                    "preheat3_time", "preheat3_temp", "solder_time", "solder_temp", "is_hood", "dooropen_temp", "set_bot_temp",
                    "follow_temp", "set_follow", "is_temp_corr", "temp_corr_value", "temp_corr_at", "is_preheat1", "is_preheat2",
                    "is_preheat3", "_is_heatup_condition" })
                {
                    MY_Process c = a.clone();
                    object v = Rig.Get<object>(c, field);
                    Rig.Set(c, field, v is bool ? (object)!(bool)v : (int)v + 1);
                    Assert.False(compare.Compare(a, c), field);
                }
            }
        }

        [Fact]
        public void Keep_pc_queues_the_sync_layout_as_D_frames()
        {
            Rig.Reset();
            MY_Process p = control.processes_get(2).clone();
            p.sync_dataprepare();
            // Keep-pilot must queue exactly the sync frames with #3sJ renamed #3sD; frames without
            // that prefix pass through Replace unchanged, and 24 data frames address slot 2.
            var sync = control.feladat_lista.Select(f => f.Replace("#3sJ", "#3sD")).ToList();
            Assert.True(new keep_pilot_button(null, 2).sync_dataprepare(p.clone()));
            Assert.Equal(sync, control.feladat_lista);
            Assert.Equal(24, control.feladat_lista.Count(f => f.StartsWith("#3sD 2 ")));
        }
    }
}
