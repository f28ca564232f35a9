/*
 * Drives the program's forms and static state through the Rig helper and checks what each oven job
 * leaves behind. Most tests hand status, temperature or point frames to the main form, then read
 * labels, plot lines and fields of control, settings and control_lines. The rest click buttons and
 * compare the recorded frames against Rig.Crc of the expected text. The tests share those statics,
 * so each one sets them up through a Rig call before asserting.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace garveRix.Tests
{
    /// <summary>
    /// One test a job of the oven side, each through the program's own code as it joins it: the
    /// start, the handshake, status, temperatures, start and stop, questions and reference
    /// profiles, recorded points, drying, and the comparison of PC and oven profiles.
    /// </summary>
    public class OvenJobTests
    {
        [Fact]
        public void Start_loads_settings_language_colours_and_the_ten_programs()
        {
            Rig.Start();
            Assert.Equal("en", settings.settings_list["language"]);
            Assert.Equal("Soldering", settings.lang["Form1_Soldering_label"]);
            Assert.Equal("Follow temperature", settings.lang["Bottom_heat_temp_label_FollowTemp"]);
            Assert.StartsWith("First preheat zone", settings.explanations["Preheat1"]);
            Assert.Equal(12, settings.colors.Count);
            Assert.Equal(Color.FromArgb(0x30, 0x30, 0x30), settings.colors[3]);
            Assert.Equal(Color.FromArgb(0x7A, 0x7A, 0x7A), settings.colors[11]);
            // The advanced settings load with a maximum temperature difference of 50 and PID terms
            // of 100, 10 and 0.
            Assert.Equal(new[] { 50, 100, 10, 0 }, new[] { advanced_settings.max_tempdiff, advanced_settings.P_value, advanced_settings.I_value, advanced_settings.D_value });
            Assert.Equal(new[] { "FR4", "FR4-stdrd", "FR4-G-cmplx", "ALU-W-M", "ALU-B-M", "ALU-W-L", "ALU-B-L", "RO-G-M", "RO-G-L", "DRY" },
                Enumerable.Range(0, 10).Select(i => control.processes_get(i).program_name));
            Assert.Equal(100, control.processes_get(1).preheat1_temp);
            // Slot 9 is the DRY program; the dry dialog test shows solder_time counts seconds, so
            // 18000 is five hours.
            Assert.Equal(18000, control.processes_get(9).solder_time);
        }

        [Fact]
        public void Handshake_with_the_oven_grants_access_and_reads_the_uid()
        {
            var form = Rig.Connected();
            try
            {
                // After the handshake the program may use the serial link and its start timer is
                // off; the uid is kept as three eight-digit hex words.
                Assert.True(control.serial_access);
                Assert.False(control.is_start_timer);
                Assert.Equal(new[] { "53494D4F", "56454E00", "00000001" }, new[] { control.idPart1, control.idPart2, control.idPart3 });
            }
            finally { Rig.Close(form); }
        }

        [Fact]
        public void Status_frames_set_the_state_and_the_zone()
        {
            Rig.With_form((form, frames) =>
            {
                // An all-zero status word reads as Connected, Ready and Idle.
                Rig.Status(form, "@3 S 00000000 0000 0 0 0 0");
                Assert.Equal(new[] { "Connected", "Ready", "Idle" }, new[] { Rig.Text(form, "label23"), Rig.Text(form, "label24"), Rig.Text(form, "zona_state") });
                // With status word 00800009 and fields 1 7 the program is in reflow: the zone
                // panel turns dark orange, a process is flagged running and the start button is
                // locked.
                Rig.Status(form, "@3 S 00800009 0030 1 7 0 0");
                Assert.Equal(new[] { "Reflow", "Heat REFLOW" }, new[] { Rig.Text(form, "label24"), Rig.Text(form, "zona_state") });
                Assert.Equal(Color.DarkOrange, Rig.Get<Control>(form, "tableLayoutPanel21").BackColor);
                Assert.True(control.is_process);
                Assert.False(Rig.Get<Button>(form, "button_start").Enabled);
            });
        }

        [Fact]
        public void Temperatures_of_a_run_go_to_the_labels_the_plot_and_the_log()
        {
            Rig.With_form((form, frames) =>
            {
                Rig.Status(form, "@3 S 00000000 0000 0 0 0 0");
                // The second field, hex 0190, is 400, which becomes the x of the points that
                // follow.
                Rig.Status(form, "@3 S 00800001 0190 0 1 0 0");
                string log = Rig.Get<string>(form, "soldering_save_path");
                try
                {
                    // Each hex word is tenths of a degree: 0x0992 is 2450, shown as 245°C, 0x09C4
                    // gives 250 and 0x0960 gives 240, going to PCB, top and bottom in that order.
                    Rig.Temps(form, "@3 M 0992 09C4 0960 0000");
                    Assert.Equal(new[] { "245°C", "250°C", "240°C" }, new[] { Rig.Text(form, "PCB_temp_label"), Rig.Text(form, "TOP_temp_label"), Rig.Text(form, "BOT_temp_label") });
                    Assert.Equal(new Point(400, 245), control_lines.PCB_line.Single());
                    Assert.Equal(new Point(400, 250), control_lines.top_line.Single());
                    Assert.Equal(new Point(400, 240), control_lines.bot_line.Single());
                    // 400 seconds shows as 6 minutes 40, while dg2.time stands at 460.
                    Assert.Equal("06 : 40", Rig.Text(form, "label22"));
                    Assert.Equal(460, Rig.Get<diagram2>(form, "dg2").time);
                    // The run log is created in the User\solderings folder and holds one line of
                    // time and the three temperatures.
                    Assert.Equal(settings.app_path + "User\\solderings\\", log.Substring(0, log.LastIndexOf('\\') + 1));
                    Assert.Equal("400,245,250,240\r\n", File.ReadAllText(log));
                }
                finally { File.Delete(log); }
            });
        }

        [Fact]
        public void Program_button_selects_start_sends_the_program_and_stop_stops_it()
        {
            Rig.With_form((form, frames) =>
            {
                // Clicking proc_btn1 leaves Preheat1 showing X; proc_btn2 then selects program 2
                // and disables its own button.
                Rig.Click(form, "proc_btn_Click", Rig.Get<Button>(form, "proc_btn1"));
                Assert.Equal("X", Rig.Text(form, "Preheat1_value"));
                Rig.Click(form, "proc_btn_Click", Rig.Get<Button>(form, "proc_btn2"));
                Assert.Equal(2, control.actual_program_num);
                Assert.False(Rig.Get<Button>(form, "proc_btn2").Enabled);
                // Preheat1 of 100 °C and the name FR4-stdrd match processes_get(1) from the start
                // test, so button and actual_program_num 2 map to slot 1.
                Assert.Equal(new[] { "FR4-stdrd", "100 °C, 30 s", "Follow temperature 0 °C" },
                    new[] { Rig.Text(form, "program_name_label"), Rig.Text(form, "Preheat1_value"), Rig.Text(form, "Bottom_heat_value") });

                // Start sends only the header frame at once; the other 32 frames wait in
                // feladat_lista with the counter at 1, and the last queued one carries its own CRC
                // and line end.
                Rig.Click(form, "button_start_Click");
                Assert.Equal(new[] { Rig.Crc("#3sP 33  32") }, frames.ToArray());
                Assert.Equal(32, control.feladat_lista.Count);
                Assert.Equal("#3sJ 1 9 0055 073A ", control.feladat_lista[16]);
                Assert.Equal(Rig.Crc("#3sC 1    1") + "\r\n", control.feladat_lista.Last());
                Assert.Equal(1, control.feladat_lista_szamlalo);

                // is_process is set directly so the stop button has a run to end; stop sends the O
                // frame and clears the flag.
                control.is_process = true;
                Rig.Click(form, "button2_Click");
                Assert.Equal(Rig.Crc("#3sO"), frames.Last());
                Assert.False(control.is_process);
            });
        }

        [Theory]
        [InlineData("button_yes_Click", 1)]
        [InlineData("button_no_Click", 2)]
        public void The_answer_to_a_question_goes_to_control_and_the_oven(string button, int answer)
        {
            Rig.With_form((form, frames) =>
            {
                // Status fields 1 0 9 0 open question form frm111; the 9 is sent back in the
                // answer frame, with 1 for yes and 2 for no.
                Rig.Status(form, "@3 S 00000000 0000 1 0 9 0");
                var question = Rig.Get<Form_Question>(form, "frm111");
                Rig.Click(question, button);
                Assert.Equal(answer, control.answer);
                Assert.False(control.is_open_question);
                Assert.Equal(new[] { Rig.Crc("#3sQ 9 " + answer) }, frames.ToArray());
                Assert.True(question.IsDisposed);
            });
        }

        [Fact]
        public void A_saved_reference_profile_is_pulled_back_from_the_oven()
        {
            Rig.Keeping_program10(() =>
            {
                var form = Rig.Connected();
                try
                {
                    control.actual_program_num = 10;
                    control.dry_time = 0;
                    // The R frame for slot 9 makes the program fetch that profile; the oven
                    // answers on its own thread, so Rig.Pump must report dry_time leaving 0.
                    Rig.Call(form, "feldolgoz", "@3 R 9");
                    Assert.True(Rig.Pump(() => control.dry_time != 0));
                    Assert.Equal(new[] { 105, 600 }, new[] { control.dry_temp, control.dry_time });
                    var saved = new MY_Process { self_num = 9 };
                    string msg = "";
                    // The fetched profile is also written to slot 9's program file, and check_open
                    // reads the DRY values back from it.
                    Assert.True(saved.check_open(Rig.Program_file(9), ref msg), msg);
                    Assert.Equal(new object[] { "DRY", 105, 600, false, 50 }, new object[] { saved.program_name, saved.solder_temp, saved.solder_time, saved.is_preheat1, saved.dooropen_temp });
                }
                finally { Rig.Close(form); }
            });
        }

        [Fact]
        public void Oven_points_replace_the_plot_lines_and_fill_the_compare_lists()
        {
            Rig.With_form((form, frames) =>
            {
                // A stale point left in PCB_line shows that the B answer replaces the plot lines
                // instead of adding to them.
                control_lines.PCB_line.Add(new Point(9, 9));
                Rig.Click(form, "button15_Click");
                // Points come as time,PCB,top,bottom groups; the two-field group 7,1 yields no
                // point, and the leading 0 sends them to the plot lines.
                Rig.Call(form, "feldolgoz", "@3 B 0 0,25,25,24 1,27,33,26 7,1 400,31,39,27");
                Assert.Equal(new[] { new Point(0, 25), new Point(1, 27), new Point(400, 31) }, control_lines.PCB_line);
                Assert.Equal(new[] { new Point(0, 25), new Point(1, 33), new Point(400, 39) }, control_lines.top_line);
                Assert.Equal(new[] { new Point(0, 24), new Point(1, 26), new Point(400, 27) }, control_lines.bot_line);
                Assert.Equal(460, Rig.Get<diagram2>(form, "dg2").time);

                Rig.Click(form, "button3_Click");
                // With a leading 1 the point goes to Form_Soldering's temp_PCB, temp_TOP and
                // temp_BOT instead, one entry each.
                Rig.Call(form, "feldolgoz", "@3 B 1 5,40,41,42");
                Assert.Equal(new[] { new Point(5, 40), new Point(5, 41), new Point(5, 42) },
                    new[] { Form_Soldering.temp_PCB.Single(), Form_Soldering.temp_TOP.Single(), Form_Soldering.temp_BOT.Single() });
                // button15 asked for list 0 and button3 for list 1, in that order.
                Assert.Equal(new[] { Rig.Crc("#3gB 0"), Rig.Crc("#3gB 1") }, frames.ToArray());
            });
        }

        [Fact]
        public void Dry_dialog_saves_program10_into_slot_9_and_sends_it()
        {
            Rig.Keeping_program10(() =>
            {
                Rig.Reset();
                var frames = Rig.Recorder();
                // No handshake has run in this test, so serial_access is granted directly before
                // the dialog sends.
                control.serial_access = true;
                using (var dry = new dry_set(control.usb))
                {
                    Rig.Get<NumericUpDown>(dry, "numericUpDown1").Value = 120;
                    // 1:30 on the picker becomes solder_time 5400, ninety minutes in seconds, and
                    // 120 °C goes to both preheat1_temp and solder_temp.
                    Rig.Get<DateTimePicker>(dry, "dateTimePicker1").Value = new DateTime(2000, 1, 1, 1, 30, 0);
                    Rig.Click(dry, "button1_Click");
                    Assert.Equal(10, control.actual_program_num);
                    var saved = new MY_Process { self_num = 9 };
                    string msg = "";
                    Assert.True(saved.check_open(Rig.Program_file(9), ref msg), msg);
                    // The saved file and the in-memory slot 9 must hold the same dry program, with
                    // preheat 1 switched off.
                    foreach (var p in new[] { saved, control.processes_get(9) })
                    {
                        Assert.Equal(new object[] { "DRY", 120, 120, 5400, false }, new object[] { p.program_name, p.preheat1_temp, p.solder_temp, p.solder_time, p.is_preheat1 });
                    }

                    // Sending starts with the same header frame as the start button, but the
                    // program goes out as slot 9 and no C frame is queued.
                    Rig.Click(dry, "button2_Click");
                    Assert.Equal(new[] { Rig.Crc("#3sP 33  32") }, frames.ToArray());
                    Assert.Contains("#3sJ 9 8 151F 04B0 ", control.feladat_lista);
                    Assert.DoesNotContain(control.feladat_lista, f => f.StartsWith("#3sC"));
                }
            });
        }

        [Fact]
        public void Oven_profiles_are_compared_and_a_matching_one_is_taken()
        {
            MY_Process mine = Rig.Oven_program(0);
            mine.program_name = "Mine";
            var form = Rig.Connected(() => control.processes_set(0, mine));
            try
            {
                Assert.Equal(Enumerable.Range(1, 9).Select(i => "Oven" + i), control.oven_profiles.Select(p => p.program_name));
                // oven_profiles holds nine entries named Oven1 to Oven9; entries 1 and 8 are
                // spot-checked for single values.
                Assert.Equal(new[] { 16, 241 }, new[] { control.oven_profiles[1].preheat3_time, control.oven_profiles[8].solder_temp });
                // Slot 0, set to Mine before connecting, ends named Oven1 with a green table,
                // while slot 1 keeps its PC name and shows red; ask_timer ends up set.
                Assert.Equal("Oven1", control.processes_get(0).program_name);
                Assert.Equal("FR4-stdrd", control.processes_get(1).program_name);
                Assert.Equal(Color.Green, control.profiles[0].value_table.BackColor);
                Assert.Equal(Color.Red, control.profiles[1].value_table.BackColor);
                Assert.True(settings.ask_timer);
            }
            finally { Rig.Close(form); }
        }
    }
}
