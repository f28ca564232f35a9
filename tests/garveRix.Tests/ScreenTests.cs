/*
 * Tests the pages as a user meets them: header navigation, window buttons, saving colour profile
 * and language, editing and loading programs, the PCB search and the info page. Each test instance
 * reruns Start, the program's startup forced to English and the light profile. Pages built through
 * Keep get a handle, and after the test they are disposed and removed from control.is_window_open.
 * The large search page is shared through the SearchPage fixture. Files a test changes are saved
 * first and written back in finally.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using UsbLibrary;
using Xunit;

namespace garveRix.Tests
{
    /// <summary>The search page, built once for the class: its list holds 122,400 random entries.</summary>
    public class SearchPage : IDisposable
    {
        public readonly Form_Search Form;

        public SearchPage()
        {
            // Start runs before the form is built so the form reads loaded settings; reading
            // Handle creates the window without showing it.
            ScreenTests.Start();
            Form = new Form_Search();
            var h = Form.Handle;
        }

        public void Dispose()
        {
            // Clears the registry entry only if it still points at this form, leaving any page
            // that replaced it registered.
            if (control.is_window_open[(int)S.WINDOW.SEARCH] == Form) control.is_window_open[(int)S.WINDOW.SEARCH] = null;
            Form.Dispose();
        }
    }

    /// <summary>
    /// The pages as the program builds them after its start. Header links are clicked only where
    /// the target page already sits in control.is_window_open (the reuse path; the other path is
    /// a modal ShowDialog). Calls that could reach a message box run under Modals, which closes
    /// any modal window after 3 s, so a fault fails the test instead of hanging it.
    /// </summary>
    public class ScreenTests : IClassFixture<SearchPage>, IDisposable
    {
        /// <summary>
        /// Instance members only, public and private; static fields are out of reach of Get.
        /// </summary>
        const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;
        readonly SearchPage search;
        readonly List<Form> opened = new List<Form>();
        /// <summary>
        /// Captured before a test replaces control.usb; Dispose puts it back.
        /// </summary>
        readonly UsbHidPort oldUsb = control.usb;

        public ScreenTests(SearchPage search)
        {
            this.search = search;
            // xUnit builds a new instance for every test, so each test starts from a fresh load of
            // the settings and all ten program slots.
            Start();
            control.actual_program_num = 1;
            control.is_temporary = false;
        }

        /// <summary>Program.Main's start, in English with the light profile.</summary>
        internal static void Start()
        {
            settings.read_settings();
            // Both values are set in memory after read_settings and before read_language and
            // read_colors, so those reads use English and light whatever the file holds; the file
            // itself is not written.
            settings.settings_list["language"] = "en";
            settings.settings_list["colorprofile"] = "light";
            settings.read_language();
            settings.read_explanations();
            settings.read_colors();
            advanced_settings.read_advanced_settings();
            for (int i = 0; i < 10; i++) control.process_open(i);
        }

        public void Dispose()
        {
            // Kept forms are hidden and disposed, and any is_window_open slot still pointing at
            // one is cleared, so a later test cannot reuse a disposed page.
            foreach (Form f in opened) { f.Hide(); f.Dispose(); }
            for (int i = 0; i < control.is_window_open.Length; i++)
                if (opened.Contains(control.is_window_open[i])) control.is_window_open[i] = null;
            search.Form.Hide();
            control.usb = oldUsb;
            control.actual_program_num = 1;
        }

        static T Get<T>(object o, string field) => (T)o.GetType().GetField(field, Any).GetValue(o);
        /// <summary>
        /// Invokes an event handler with a null sender and EventArgs.Empty.
        /// </summary>
        static void Call(object o, string method) => o.GetType().GetMethod(method, Any).Invoke(o, new object[] { null, EventArgs.Empty });
        /// <summary>
        /// Calls Control's protected OnMouseDown or OnMouseClick, which raises the event for its
        /// subscribers, with one left click at (5, 5).
        /// </summary>
        static void Raise(Control c, string on) =>
            typeof(Control).GetMethod(on, Any).Invoke(c, new object[] { new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0) });

        T Keep<T>(T form) where T : Form
        {
            // Reading Handle creates the window so controls work without showing the form; the
            // form is recorded for Dispose.
            var h = form.Handle;
            opened.Add(form);
            return form;
        }

        /// <summary>The soldering page without an oven, its oven timers stopped.</summary>
        Form_Soldering Soldering()
        {
            string absent = Environment.GetEnvironmentVariable("OVEN_ABSENT");
            // OVEN_ABSENT is 1 only while the form is built, then set back to its earlier value;
            // null removes it again.
            Environment.SetEnvironmentVariable("OVEN_ABSENT", "1");
            control.usb = new UsbHidPort();
            var form = Keep(new Form_Soldering());
            Environment.SetEnvironmentVariable("OVEN_ABSENT", absent);
            Get<Timer>(form, "connect_timer").Stop();
            Get<Timer>(form, "ask_timer").Stop();
            return form;
        }

        /// <summary>Runs act and returns how many modal windows (message boxes, ShowDialog pages) it had to close.</summary>
        static int Modals(Action act)
        {
            int closed = 0;
            using (var timer = new Timer { Interval = 3000 })
            {
                // A Windows Forms timer ticks only while messages are pumped, which a modal loop
                // does; each tick closes and counts every modal form then open. If act shows
                // nothing modal, the timer never ticks and is disposed when act returns.
                timer.Tick += (s, e) =>
                {
                    foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList()) { f.Close(); closed++; }
                };
                timer.Start();
                act();
            }
            return closed;
        }

        // ---- Job 1: navigation and window buttons ----

        [Fact]
        public void Header_links_and_logo_open_their_page_in_place_and_hide_the_current_one()
        {
            var info = Keep(new Form1());
            var soldering = Soldering();
            var editing = Keep(new Form_Importing());
            var settingsPage = Keep(new Form_Settings());
            control.is_window_open[(int)S.WINDOW.SEARCH] = search.Form;
            info.Show();
            info.Bounds = new Rectangle(40, 30, 1400, 800); // the other pages start elsewhere and smaller

            // Each step clicks a header link, or the logo, on the page in front. The chain runs
            // info, soldering, editing, search, settings and back to info.
            var steps = new (Form from, string link, Form to)[] {
                (info, "Soldering_label", soldering), (soldering, "Importing_label", editing),
                (editing, "Analysing_label", search.Form), (search.Form, "Settings_label", settingsPage),
                (settingsPage, "Logo_table", info) };
            foreach (var step in steps)
            {
                // Zero closed modals means neither a ShowDialog page nor a message box opened for
                // the click.
                Assert.Equal(0, Modals(() => Raise(Get<Control>(step.from, step.link), "OnMouseDown")));
                Assert.True(step.to.Visible, step.link);
                Assert.False(step.from.Visible, step.link);
                Assert.Equal(step.from.Location, step.to.Location);
                Assert.Equal(step.from.Size, step.to.Size);
            }
        }

        [Fact]
        public void Window_buttons_minimize_and_toggle_maximize_back_to_the_saved_bounds()
        {
            // Not shown: without a window manager a shown X11 window always reports Normal.
            var info = Keep(new Form1());
            // The saved bounds and the maximized flag are restored in finally.
            var saved = (settings.Location, settings.width, settings.height, control.maximized);
            control.maximized = false;
            info.Location = new Point(10, 20);
            info.Size = new Size(1400, 800);
            try
            {
                // Maximizing first stores the normal bounds (10, 20, 1400x800) in settings. The
                // size set while maximized is ignored, and the second click restores exactly the
                // stored bounds.
                Raise(Get<Control>(info, "window_maximize_table"), "OnMouseClick");
                Assert.True(control.maximized);
                Assert.Equal(FormWindowState.Maximized, info.WindowState);
                Assert.Equal((new Point(10, 20), 1400, 800), (settings.Location, settings.width, settings.height));

                info.Size = new Size(1500, 900);
                Raise(Get<Control>(info, "window_maximize_table"), "OnMouseClick");
                Assert.False(control.maximized);
                Assert.Equal(FormWindowState.Normal, info.WindowState);
                Assert.Equal(new Rectangle(10, 20, 1400, 800), info.Bounds);

                Raise(Get<Control>(info, "window_minimize_table"), "OnMouseClick");
                Assert.Equal(FormWindowState.Minimized, info.WindowState);
            }
            finally
            {
                (settings.Location, settings.width, settings.height, control.maximized) = saved;
            }
        }

        // ---- Job 2: colour profile and language saved to settings.ini ----

        [Fact]
        public void Chosen_colour_profile_and_language_are_saved_and_shown_by_another_page()
        {
            string ini = settings.app_path + "User\\settings.ini";
            byte[] original = File.ReadAllBytes(ini);
            var soldering = Soldering();
            soldering.Show();
            soldering.Hide();
            var colours = Get<ListBox>(Keep(new Form_Settings_Colorprofile()), "listBox1");
            var languages = Get<ListBox>(Keep(new Form_Settings_Languages()), "listBox1");
            try
            {
                // The lists hold exactly these profiles and languages, with the current choices
                // selected.
                Assert.Equal(new[] { "dark", "light" }, colours.Items.Cast<string>());
                Assert.Equal(new[] { "de", "en" }, languages.Items.Cast<string>());
                Assert.Equal(("light", "en"), ((string)colours.SelectedItem, (string)languages.SelectedItem));

                var file = new IniFile(ini);
                // Selecting an item writes settings.ini at once, read back here through IniFile;
                // choosing German also reloads the explanations, whose Preheat1 text now starts
                // with "Erste".
                colours.SelectedItem = "dark";
                Assert.Equal("dark", file.IniReadValue("settings", "colorprofile"));
                languages.SelectedItem = "de";
                Assert.Equal(("dark", "de"), (file.IniReadValue("settings", "colorprofile"), file.IniReadValue("settings", "language")));
                Assert.StartsWith("Erste", settings.explanations["Preheat1"]);

                // The soldering page already existed before the change; shown again, it must paint
                // with the dark background and German labels.
                soldering.Show();
                Application.DoEvents(); // lets the plot paint
                var plot = (Bitmap)Get<PictureBox>(soldering, "pb2").Image; // painted with the profile's background
                Assert.Equal(Color.FromArgb(0x1E, 0x1E, 0x1E), plot.GetPixel(1, plot.Height - 2));
                Assert.Equal("Vorheizen 1", Get<Control>(soldering, "Preheat1_label").Text);
            }
            finally
            {
                // The original bytes go back and Start reloads English and light for the tests
                // that follow.
                File.WriteAllBytes(ini, original);
                Start();
            }
        }

        // ---- Job 3: editing, opening and saving a program ----

        [Fact]
        public void Editing_page_shows_the_program_and_save_stores_the_edit_in_its_slot_and_file()
        {
            // Program number 2 selects slot index 1, whose file is program2.prc.
            control.actual_program_num = 2;
            string path = settings.app_path + "User\\process_programs\\program2.prc";
            byte[] original = File.ReadAllBytes(path);
            MY_Process before = control.processes_get(1);
            var page = Keep(new Form_Importing());
            var name = Get<TextBox>(page, "textBox_name");
            var reflow = Get<NumericUpDown>(page, "numericUpDown_reflow_temp");
            Assert.Equal(before.program_name, name.Text);
            Assert.Equal(before.solder_temp, (int)reflow.Value);
            Assert.Equal(before.preheat2_time, (int)Get<NumericUpDown>(page, "numericUpDown_preheat2_time").Value);
            try
            {
                name.Text = "Edited";
                reflow.Value = before.solder_temp + 5;
                // Save must store the edited name and reflow temperature both in slot 1 and in the
                // file without opening any modal; the file read back keeps preheat2_time
                // unchanged.
                Assert.Equal(0, Modals(() => Call(page, "button_save_Click")));

                Assert.Equal(("Edited", before.solder_temp + 5), (control.processes_get(1).program_name, control.processes_get(1).solder_temp));
                var file = new MY_Process();
                string msg = "";
                Assert.True(file.check_open(path, ref msg), msg);
                Assert.Equal(("Edited", before.solder_temp + 5, before.preheat2_time), (file.program_name, file.solder_temp, file.preheat2_time));
            }
            finally
            {
                // Restores the file, then reloads slot 1 from it.
                File.WriteAllBytes(path, original);
                control.process_open(1);
            }
        }

        [Fact]
        public void Program_saved_as_a_file_opens_into_the_selected_slot_and_the_editing_page_shows_it()
        {
            control.actual_program_num = 3;
            var page = Keep(new Form_Importing());
            MY_Process other = control.processes_get(0).clone();
            other.program_name = "FromFile";
            // A unique name under the temp folder keeps the file out of the program folder.
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".prc");
            try
            {
                other.save_ctrlpts(path);
                string msg = "";
                Assert.True(new MY_Process().check_open(path, ref msg), msg); // guards process_open's message box
                // Loads the file into slot index 2 and sets its self_num to 2; with program 3
                // selected, the editing page shows it once shown.
                Assert.True(control.process_open(path, 2));

                Assert.Equal(("FromFile", 2), (control.processes_get(2).program_name, control.processes_get(2).self_num));
                page.Show();
                Assert.Equal("FromFile", Get<TextBox>(page, "textBox_name").Text);
                Assert.Equal(other.solder_temp, (int)Get<NumericUpDown>(page, "numericUpDown_reflow_temp").Value);
            }
            finally
            {
                // Deletes the temp file and reloads slot 2 from program3.prc.
                File.Delete(path);
                control.process_open(2);
            }
        }

        // ---- Job 4: searching PCB processes ----

        [Fact]
        public void Search_lists_the_entries_with_the_chosen_attributes_and_none_when_a_choice_is_empty()
        {
            Form_Search form = search.Form;
            int[] chosen = { 1, 5, 3, 9, 4, 2 }; // type, colour, size, layers, thickness, copper count
            string[] boxes = { "comboBox_type", "comboBox_colour", "comboBox_size", "comboBox_layers", "comboBox_thickness", "comboBox_copper_count" };
            for (int i = 0; i < boxes.Length; i++) Get<ComboBox>(form, boxes[i]).SelectedIndex = chosen[i];
            Get<CheckBox>(form, "checkBox_hood").Checked = true;
            // Single fails unless exactly one entry matches all six chosen indices plus the hood.
            // The list view must show only that entry, with the preheat 1 column reading "-" when
            // that preheat is off.
            Call(form, "search_button_Click");

            var match = Get<List<PCB_process>>(form, "PCB_process_list").Single(p => p.type == 1 && p.colour == 5 && p.size == 3
                && p.layers == 9 && p.thickness == 4 && p.copper_count == 2 && p.is_hood);
            var items = Get<ListView>(form, "listView1").Items;
            Assert.Equal(new[] { match.name }, items.Cast<ListViewItem>().Select(item => item.Text));
            Assert.Equal(match.is_p1 ? match.P1_temp + " °C / " + match.P1_time + " s" : "-", items[0].SubItems[1].Text);
            Assert.Equal(match.solder_temp + " °C / " + match.solder_time + " s", items[0].SubItems[4].Text);

            // With no type chosen the search lists nothing; items is the same live collection, so
            // it reflects the new result.
            Get<ComboBox>(form, "comboBox_type").SelectedIndex = -1;
            Call(form, "search_button_Click");
            Assert.Empty(items);
        }

        // ---- Job 5: the info page ----

        [Fact]
        public void Info_page_shows_name_version_and_the_oven_uid_or_NotConnected()
        {
            // The static access flag and id parts are saved here and put back in finally.
            var saved = (control.serial_access, control.idPart1, control.idPart2, control.idPart3);
            (control.serial_access, control.idPart1, control.idPart2, control.idPart3) = (true, "0A1B", "2C3D", "4E5F");
            try
            {
                var info = Keep(new Form1());
                Assert.Equal("garveRix", Get<Label>(info, "label_product").Text);
                Assert.Equal("Version " + typeof(Form1).Assembly.GetName().Version, Get<Label>(info, "label_version").Text);
                // While access is on, the UID is the three id parts joined by dashes.
                Assert.Equal("UID: 0A1B-2C3D-4E5F", Get<Label>(info, "label_uid").Text);

                control.serial_access = false;
                info.Show();
                // After access goes off, showing the page again replaces the UID with
                // NotConnected, so the label is refreshed on show.
                Assert.Equal("NotConnected", Get<Label>(info, "label_uid").Text);
            }
            finally
            {
                (control.serial_access, control.idPart1, control.idPart2, control.idPart3) = saved;
            }
        }
    }
}
