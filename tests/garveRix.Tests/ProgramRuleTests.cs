/*
 * Checks the rules beneath the program screens: the 33-line .prc file that save_ctrlpts writes and
 * check_open reads back and range-checks, range_error_check's limits and messages,
 * control.processes_set's per-slot check, IniFile reading and writing, and settings.read_colors
 * failing on bad profiles. Each test instance has its own temp folder, deleted in Dispose. Valid
 * builds an in-range program for a slot, and Set lets theory rows write any public int field of
 * MY_Process by name. Tests that change shared program or settings state call ScreenTests.Start,
 * from another test class, to restore it.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using Xunit;

namespace garveRix.Tests
{
    /// <summary>
    /// The rules the screens rest on: the .prc file layout, the range check, the slot store and
    /// IniFile. No test reaches a message box (process_open is only called on files that
    /// check_open has accepted).
    /// </summary>
    public class ProgramRuleTests : IDisposable
    {
        /// <summary>
        /// A unique folder per instance, so no two tests share .prc or .ini files.
        /// </summary>
        readonly string dir = Path.Combine(Path.GetTempPath(), "rules_" + Guid.NewGuid().ToString("N"));

        public ProgramRuleTests()
        {
            Directory.CreateDirectory(dir);
        }

        public void Dispose()
        {
            Directory.Delete(dir, true);
        }

        /// <summary>
        /// GetField without flags finds public fields only; the field must be an int, or SetValue
        /// throws.
        /// </summary>
        static void Set(MY_Process p, string field, int value) => typeof(MY_Process).GetField(field).SetValue(p, value);

        /// <summary>An in-range program for the slot (the drying slot 9 needs a reflow time of 60 s or more).</summary>
        static MY_Process Valid(int slot) => new MY_Process
        {
            self_num = slot, preheat1_time = 10, preheat1_temp = 150, preheat2_time = 10, preheat2_temp = 160,
            preheat3_time = 10, preheat3_temp = 190, solder_time = slot < 9 ? 20 : 600, solder_temp = 240,
        };

        // ---- MY_Process: the 33-line file ----

        [Fact]
        public void Program_file_has_33_lines_and_reads_back_every_saved_field()
        {
            // Every saved field gets a distinctive value and the booleans are mixed, so a line
            // read into the wrong field shows up.
            var p = new MY_Process
            {
                program_name = "Round trip", preheat1_time = 11, preheat1_temp = 151, preheat1_name = "p1", is_preheat1 = false,
                preheat2_time = 12, preheat2_temp = 162, preheat2_name = "p2", is_preheat2 = true,
                preheat3_time = 13, preheat3_temp = 173, preheat3_name = "p3", is_preheat3 = false,
                solder_time = 24, solder_temp = 244, solder_name = "re", dooropen_temp = 177, is_hood = false,
                set_bot_temp = 133, follow_temp = -20, set_follow = false, is_temp_corr = true, temp_corr_value = -7,
                temp_corr_at = 222, colour = 3, pcb_size = 4, pcb_layers = 5, pcb_thickness = 6, copper_count = 7,
                pcb_type = 8, PCB_sensor_only_mes = true, is_heatup_condition = true,
            };
            string path = Path.Combine(dir, "p.prc");
            p.save_ctrlpts(path);
            // Exactly 33 lines, the length that check_open expects.
            Assert.Equal(33, File.ReadAllLines(path).Length);

            // These booleans start opposite to the saved values, so a field that check_open does
            // not overwrite fails the comparison.
            var read = new MY_Process { set_follow = true, is_hood = true, is_preheat1 = true };
            string msg = "";
            Assert.True(read.check_open(path, ref msg), msg);
            Assert.Equal("", msg);
            // Equals on the boxed values compares by value; ctrlpts is excluded from the
            // comparison.
            foreach (FieldInfo f in typeof(MY_Process).GetFields().Where(f => f.Name != "ctrlpts"))
                Assert.True(Equals(f.GetValue(p), f.GetValue(read)), f.Name);
            Assert.True(read.is_heatup_condition);
        }

        [Fact]
        public void Program_file_that_is_missing_short_or_out_of_range_is_refused_with_its_message()
        {
            string msg = "";
            string missing = Path.Combine(dir, "none.prc");
            // A missing file is refused and explained in msg.
            Assert.False(new MY_Process().check_open(missing, ref msg));
            Assert.Contains("not exist", msg);

            var valid = Valid(0);
            string path = Path.Combine(dir, "p.prc");
            valid.save_ctrlpts(path);
            // Cut to 20 of the 33 lines; msg must then be exactly the format message, so
            // check_open replaces the earlier "not exist" text rather than appending to it.
            File.WriteAllLines(path, File.ReadAllLines(path).Take(20));
            Assert.False(new MY_Process().check_open(path, ref msg));
            Assert.Equal("Error in file format in\r\n", msg);

            // 300 is past the 260 °C limit; the file reads fine but check_open still refuses it
            // through the range check.
            valid.solder_temp = 300;
            valid.save_ctrlpts(path);
            Assert.False(new MY_Process().check_open(path, ref msg));
            Assert.Equal("\"Reflow temperature\" OUT OF RANGE\r\n", msg);
        }

        // ---- MY_Process.range_error_check ----

        [Fact]
        public void Range_check_accepts_every_limit_itself()
        {
            // Columns are preheat time, temperature, reflow time, follow, bottom, correction value
            // and correction at; the first row holds every lower limit, the second every upper one
            // (follow runs from −180 to 0). self_num stays 0, so slot 0's rules apply.
            foreach (int[] edge in new[] { new[] { 1, 80, 1, 0, 20, -50, 0 }, new[] { 30, 260, 30, -180, 260, 50, 300 } })
            {
                var p = new MY_Process
                {
                    preheat1_time = edge[0], preheat2_time = edge[0], preheat3_time = edge[0], solder_time = edge[2],
                    preheat1_temp = edge[1], preheat2_temp = edge[1], preheat3_temp = edge[1], solder_temp = edge[1],
                    follow_temp = edge[3], set_bot_temp = edge[4], temp_corr_value = edge[5], temp_corr_at = edge[6],
                };
                string msg = "";
                Assert.True(p.range_error_check(ref msg, out bool range, out bool logical), msg);
                // On success neither flag is set and msg is left untouched.
                Assert.Equal((false, false, ""), (range, logical, msg));
            }
        }

        /// <summary>
        /// Each row puts one field just past a limit; the slot 9 rows show that the reflow time
        /// there runs from 60 to 86400 s, while the temperature limit is still 260.
        /// </summary>
        [Theory]
        [InlineData("preheat1_time", 0, 0, "Preheat1 hold time")]
        [InlineData("preheat1_temp", 261, 0, "Preheat1 hold temperature")]
        [InlineData("preheat2_time", 31, 0, "Preheat2 hold time")]
        [InlineData("preheat2_temp", 79, 0, "Preheat2 hold temperature")]
        [InlineData("preheat3_time", 31, 0, "Preheat3 hold time")]
        [InlineData("preheat3_temp", 79, 0, "Preheat3 hold temperature")]
        [InlineData("solder_time", 31, 0, "Reflow time")]
        [InlineData("solder_temp", 79, 0, "Reflow temperature")]
        [InlineData("solder_time", 86400, 9, null)] // drying slot: up to 24 h
        [InlineData("solder_time", 59, 9, "Reflow time")]
        [InlineData("solder_time", 86401, 9, "Reflow time")]
        [InlineData("solder_temp", 261, 9, "Reflow temperature")]
        [InlineData("follow_temp", 1, 0, "Bottom temperature")]
        [InlineData("follow_temp", -181, 0, "Bottom temperature")]
        [InlineData("set_bot_temp", 19, 0, "Bottom temperature")]
        [InlineData("set_bot_temp", 261, 0, "Bottom temperature")]
        [InlineData("temp_corr_value", 51, 0, "Temperature correction value")]
        [InlineData("temp_corr_value", -51, 0, "Temperature correction value")]
        [InlineData("temp_corr_at", -1, 0, "Temperature correction at")]
        [InlineData("temp_corr_at", 301, 0, "Temperature correction at")]
        public void Range_check_reports_the_field_past_its_limit(string field, int value, int slot, string reported)
        {
            var p = Valid(slot);
            Set(p, field, value);
            string msg = "";
            bool ok = p.range_error_check(ref msg, out bool range, out bool logical);
            // A refused field adds its quoted name followed by " OUT OF RANGE" and CRLF.
            string expected = reported == null ? "" : "\"" + reported + "\" OUT OF RANGE\r\n";
            // ok is true only when nothing is reported; range limits set the range flag and never
            // the logical one.
            Assert.Equal((reported == null, reported != null, false, expected), (ok, range, logical, msg));
        }

        [Fact]
        public void Range_check_appends_one_line_per_bad_field_after_the_given_text()
        {
            var p = Valid(0);
            p.preheat1_time = 0;
            p.temp_corr_at = 301;
            // The given text is kept and one line is appended per bad field, in the order the
            // check visits them.
            string msg = "Before\r\n";
            Assert.False(p.range_error_check(ref msg, out bool range, out bool logical));
            Assert.Equal("Before\r\n\"Preheat1 hold time\" OUT OF RANGE\r\n\"Temperature correction at\" OUT OF RANGE\r\n", msg);
        }

        // ---- control.processes_set: the store behind Save and Open ----

        [Fact]
        public void Slot_store_checks_the_program_for_its_own_slot_and_keeps_the_old_one_when_refused()
        {
            ScreenTests.Start();
            // 18000 s is too long for slot 0 but within slot 9's 60 to 86400 s.
            MY_Process drying = Valid(0);
            drying.solder_time = 18000;
            MY_Process old = control.processes_get(0);
            try
            {
                // Refused, and the same object as before is still in slot 0.
                Assert.False(control.processes_set(0, drying));
                Assert.Same(old, control.processes_get(0));

                // Accepted for slot 9, where the store also writes the slot number into the
                // program.
                Assert.True(control.processes_set(9, drying));
                Assert.Same(drying, control.processes_get(9));
                Assert.Equal(9, drying.self_num);
            }
            finally
            {
                // Reopens slot 9 from its file so that later tests no longer see this program in
                // the shared store.
                control.process_open(9);
            }
        }

        // ---- IniFile ----

        [Fact]
        public void Ini_read_gives_the_value_of_its_own_section_and_empty_for_a_missing_file_section_or_key()
        {
            string path = Path.Combine(dir, "a.ini");
            // A file that does not exist yet reads as an empty string.
            Assert.Equal("", new IniFile(path).IniReadValue("s", "k"));
            // The second section pads key and value with spaces, which reading trims; "other"
            // exists only in section two.
            File.WriteAllLines(path, new[] { "[one]", "k=1", "[two]", " k = 2 ", "other=x" });
            var ini = new IniFile(path);
            Assert.Equal(("1", "2"), (ini.IniReadValue("one", "k"), ini.IniReadValue("two", "k")));
            Assert.Equal(("", ""), (ini.IniReadValue("three", "k"), ini.IniReadValue("one", "other")));
        }

        [Fact]
        public void Ini_write_creates_the_file_updates_in_place_and_adds_keys_and_sections()
        {
            string path = Path.Combine(dir, "b.ini");
            var ini = new IniFile(path);
            // The first write creates the file with the section header and the key.
            ini.IniWriteValue("one", "a", "1");
            Assert.Equal(new[] { "[one]", "a=1" }, File.ReadAllLines(path));

            File.AppendAllLines(path, new[] { "b=2", "c=3", "[two]", "b=5" });
            // An existing key is rewritten on its own line, a new key goes after the last line of
            // its section (before "[two]"), and a new section goes at the end of the file.
            ini.IniWriteValue("one", "b", "9");   // in place
            ini.IniWriteValue("one", "d", "4");   // added at the end of its section
            ini.IniWriteValue("three", "e", "6"); // new section at the end
            Assert.Equal(new[] { "[one]", "a=1", "b=9", "c=3", "d=4", "[two]", "b=5", "[three]", "e=6" }, File.ReadAllLines(path));
        }

        // ---- settings.read_colors ----

        [Theory]
        [InlineData("zz_missing", null)]
        [InlineData("zz_bad", "#GGHHII")]
        public void Colour_profile_that_is_missing_or_has_a_bad_line_fails_to_load(string name, string line)
        {
            // The profile file name is built from the name as cs.<name>.clr; the "missing" row
            // writes no file at all.
            string path = settings.app_path + "User\\colorprofiles\\cs." + name + ".clr";
            // The first line is a valid colour, so the load fails on the second line.
            if (line != null) File.WriteAllLines(path, new[] { "#FFFFFF", line });
            try
            {
                // Sets the profile name in settings_list, which read_colors then loads and must
                // throw on.
                settings.settings_list["colorprofile"] = name;
                Assert.ThrowsAny<Exception>(() => settings.read_colors());
            }
            finally
            {
                // Removes the profile file and restores the settings so that later tests load the
                // normal colours.
                File.Delete(path);
                ScreenTests.Start();
            }
        }
    }
}
