/*
 * Drives Form_Soldering through reflection, fetching its private controls and handlers by name, to
 * check the plot, measuring cursors, zoom and scroll, and the .sdg, .png, .xlsx and PDF files. The
 * plotted data lives in the static control_lines lists, which every test shares: the constructor
 * resets them, Fill appends points to them, and the form's handlers read and rewrite them. Modal
 * runs a handler while a UI timer fills in and accepts a file dialog, or closes stray modal
 * windows after a timeout. PdfText rebuilds a report's visible text from its hex strings and
 * ToUnicode ranges so that report contents can be matched as plain strings.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using ClosedXML.Excel;
using TestPdfFileWriter;
using UsbLibrary;
using Xunit;

namespace garveRix.Tests
{
    /// <summary>
    /// The plot of the soldering window and its files: .sdg, .png, .xlsx and the PDF reports.
    /// Each test gets a fresh Form_Soldering (shown, its oven timers stopped, no oven), built as
    /// Program.Main builds it. File dialogs are answered by a timer (see Modal); no test reaches a
    /// message box.
    /// </summary>
    public class PlotAndFileTests : IDisposable
    {
        /// <summary>
        /// Public and non-public instance members, so that private handlers and designer fields can
        /// be reached by name.
        /// </summary>
        const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;
        /// <summary>
        /// Static, so the settings files and program slots 0 to 9 are read once per test process
        /// rather than once per test, since xUnit builds a new instance for each test.
        /// </summary>
        static bool loaded;
        readonly Form_Soldering form;
        /// <summary>
        /// Field initializers run before the constructor body, so this captures the USB port that
        /// was in place before the constructor swaps in a fresh one; Dispose puts it back.
        /// </summary>
        readonly UsbHidPort oldUsb = control.usb;
        /// <summary>
        /// The soldering window registered before this test, restored in Dispose because creating
        /// the form may register itself here.
        /// </summary>
        readonly Form oldWindow = control.is_window_open[(int)S.WINDOW.SOLDERING];
        /// <summary>
        /// Each test instance gets its own temp folder (a 32-digit hex name without hyphens), so
        /// parallel or repeated runs never share files.
        /// </summary>
        readonly string dir = Path.Combine(Path.GetTempPath(), "plotfile_" + Guid.NewGuid().ToString("N"));

        public PlotAndFileTests()
        {
            if (!loaded)
            {
                settings.read_settings();
                settings.read_language();
                settings.read_explanations();
                settings.read_colors();
                advanced_settings.read_advanced_settings();
                for (int i = 0; i < 10; i++) control.process_open(i);
                loaded = true;
            }
            // control_lines is static, so leftover points, scroll start, measure mode and
            // visibility from the previous test would otherwise change counts and pixel positions
            // here.
            control_lines.PCB_line.Clear();
            control_lines.top_line.Clear();
            control_lines.bot_line.Clear();
            control_lines.start_draw = 0;
            control_lines.measure = 1;
            control_lines.active = 0;
            control_lines.visible_set();
            control.actual_program_num = 1;
            control.is_process = false;
            control.is_temporary = false;
            // Created before the form so every save and open dialog in the test has a folder to
            // write to.
            Directory.CreateDirectory(dir);

            // The previous value is kept so that setting the variable affects only this
            // construction; restoring null afterwards removes it again.
            string absent = Environment.GetEnvironmentVariable("OVEN_ABSENT");
            Environment.SetEnvironmentVariable("OVEN_ABSENT", "1");
            control.usb = new UsbHidPort();
            form = new Form_Soldering();
            // Reading Handle forces the window handle to be created while OVEN_ABSENT is still
            // "1", so code that runs at handle creation also sees it.
            var h = form.Handle;
            Environment.SetEnvironmentVariable("OVEN_ABSENT", absent);
            // Both timers are stopped so none of their ticks fire during a test and change the
            // form's state underneath the assertions.
            Field<Timer>("connect_timer").Stop();
            Field<Timer>("ask_timer").Stop();
            form.Show();
            // Called only after Show, so the cursor positions come from the final size of the plot
            // box; tests later start drags from control_line1.
            Call("pb2_MouseDoubleClick", null, null); // cursors at 1/4 and 3/4 of the laid-out plot
        }

        /// <summary>
        /// The form is disposed before the globals are restored, and the temp folder is deleted
        /// recursively together with every file the test wrote.
        /// </summary>
        public void Dispose()
        {
            form.Dispose();
            control.usb = oldUsb;
            control.is_window_open[(int)S.WINDOW.SOLDERING] = oldWindow;
            Directory.Delete(dir, true);
        }

        /// <summary>
        /// GetField returns null for an unknown name, so a misspelt field fails here with a
        /// NullReferenceException rather than an assertion; a wrong T fails the cast.
        /// </summary>
        T Field<T>(string name) => (T)typeof(Form_Soldering).GetField(name, Any).GetValue(form);
        /// <summary>
        /// Invoke wraps any exception thrown inside the handler in a TargetInvocationException, and
        /// args must match the handler's parameter count exactly.
        /// </summary>
        void Call(string name, params object[] args) => typeof(Form_Soldering).GetMethod(name, Any).Invoke(form, args);
        /// <summary>
        /// For handlers with the (sender, EventArgs) signature; the sender is null.
        /// </summary>
        void Click(string handler) => Call(handler, null, EventArgs.Empty);
        /// <summary>
        /// Read again on every use, so it always reflects the form's current diagram object.
        /// </summary>
        diagram2 Dg2 => Field<diagram2>("dg2");
        string Text(string name) => Field<Control>(name).Text;

        /// <summary>Points (time, PCB, top, bottom) into the three plotted lines.</summary>
        static void Fill(IEnumerable<int[]> rows)
        {
            // Each row adds the same X to all three lines, keeping them equal in length; the
            // points are appended to whatever the lines already hold.
            foreach (int[] r in rows)
            {
                control_lines.PCB_line.Add(new Point(r[0], r[1]));
                control_lines.top_line.Add(new Point(r[0], r[2]));
                control_lines.bot_line.Add(new Point(r[0], r[3]));
            }
        }

        /// <summary>
        /// Runs act; a timer types file into dlg's window (Mono's own file dialog) and accepts it,
        /// and after 5 s closes any modal window still open, so a fault fails the test instead of
        /// hanging it. Returns how many windows it had to close.
        /// </summary>
        static int Modal(Action act, FileDialog dlg = null, string file = null)
        {
            // ticks counts only idle ticks, so 50 of them at 100 ms each gives the 5 s limit.
            int ticks = 0, closed = 0;
            // A Windows Forms timer ticks on the UI thread; while act() is blocked in a modal
            // dialog, that dialog's message loop keeps dispatching the ticks.
            using (var timer = new Timer { Interval = 100 })
            {
                timer.Tick += (s, e) =>
                {
                    // The dialog's private form field is its window while it is shown; with no
                    // dialog given, only the timeout branch can run.
                    var shown = dlg == null ? null : (Form)typeof(CommonDialog).GetField("form", Any).GetValue(dlg);
                    // Typing waits until the dialog window is actually visible, because earlier
                    // ticks may fire before ShowDialog has built it.
                    if (file != null && shown != null && shown.Visible)
                    {
                        ((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", Any).GetValue(dlg)).Text = file;
                        // Cleared so the name is typed and accepted only once; every later tick
                        // counts toward the timeout instead.
                        file = null;
                        // Acts as if the user had pressed the dialog's Open or Save button.
                        typeof(FileDialog).GetMethod("OnClickOpenSaveButton", Any).Invoke(dlg, new object[] { null, EventArgs.Empty });
                    }
                    else if (++ticks > 50)
                    {
                        // Copied with ToList first because closing a form removes it from
                        // OpenForms while it is being enumerated; a nonzero count means something
                        // hung or a message box appeared.
                        foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList()) { f.Close(); closed++; }
                    }
                };
                // Started before act(), because act() only returns once the dialog has closed.
                timer.Start();
                act();
            }
            return closed;
        }

        // ---- Job: .sdg, .png and .xlsx files ----

        [Fact]
        public void Sdg_saved_through_save_as_opens_again_as_the_same_lines()
        {
            // Each row is (seconds, PCB, top, bottom).
            int[][] rows = { new[] { 0, 25, 30, 20 }, new[] { 1, 26, 32, 21 }, new[] { 2, 28, 35, 22 } };
            Fill(rows);
            var save = Field<SaveFileDialog>("saveFileDialog_process");
            // The name is typed without an extension; the file checked on the next line, run.sdg,
            // shows that .sdg gets added.
            Assert.Equal(0, Modal(() => Click("saveas_button_Click"), save, Path.Combine(dir, "run")));
            string file = Path.Combine(dir, "run.sdg");
            // One line per point as "seconds,PCB,top,bottom", with no header line.
            Assert.Equal(new[] { "0,25,30,20", "1,26,32,21", "2,28,35,22" }, File.ReadAllLines(file));

            // Emptied so that the later equality checks can only pass if opening the file refills
            // the lines.
            control_lines.PCB_line.Clear();
            control_lines.top_line.Clear();
            control_lines.bot_line.Clear();
            Assert.Equal(0, Modal(() => Click("open_button_Click"), Field<OpenFileDialog>("openFileDialog1"), file));
            Assert.Equal(rows.Select(r => new Point(r[0], r[1])), control_lines.PCB_line);
            Assert.Equal(rows.Select(r => new Point(r[0], r[2])), control_lines.top_line);
            Assert.Equal(rows.Select(r => new Point(r[0], r[3])), control_lines.bot_line);
            // After opening, the diagram's time equals the last time stamp, 2, and the scroll bar
            // maximum equals the point count, 3.
            Assert.Equal(2, Dg2.time);
            Assert.Equal(3, Field<HScrollBar>("hScrollBar1").Maximum);
        }

        [Fact]
        public void Plot_saved_through_the_picture_dialog_is_a_png_of_the_drawn_curves()
        {
            // 200 flat points so the three curves run across the plot at three distinct heights.
            Fill(Enumerable.Range(0, 200).Select(x => new[] { x, 150, 160, 140 }));
            // Redrawn before saving so that the picture box holds the curves when the PNG is
            // written.
            Call("redraw");
            var dlg = Field<SaveFileDialog>("saveFileDialog_picture");
            Assert.Equal(0, Modal(() => Click("saveas_pic_button_Click"), dlg, Path.Combine(dir, "plot.png")));
            string file = Path.Combine(dir, "plot.png");
            // The first four bytes of every PNG file are 0x89 followed by "PNG".
            Assert.Equal(new byte[] { 0x89, (byte)'P', (byte)'N', (byte)'G' }, File.ReadAllBytes(file).Take(4));
            using (var png = new Bitmap(file))
            {
                var pb2 = Field<PictureBox>("pb2");
                // The saved image is the plot box at its own size, not scaled.
                Assert.Equal(pb2.Size, png.Size);
                var shown = new HashSet<int>();
                // Every pixel colour is gathered so the assertions only need each curve's colour
                // to appear somewhere in the image.
                for (int y = 0; y < png.Height; y++)
                    for (int x = 0; x < png.Width; x++)
                        shown.Add(png.GetPixel(x, y).ToArgb());
                Assert.Contains(settings.colors[5].ToArgb(), shown); // the top curve
                Assert.Contains(settings.colors[6].ToArgb(), shown); // the bottom curve
            }
        }

        [Fact]
        public void Excel_export_writes_sheet_Measure_with_element_i_in_row_i_plus_2()
        {
            // excel_save_procedure is called directly with four parallel lists: seconds, PCB, top
            // and bottom.
            string file = Path.Combine(dir, "run.xlsx");
            new excel_saving().excel_save_procedure(file, new List<int> { 0, 1, 2 }, new List<int> { 25, 26, 28 },
                new List<int> { 30, 32, 35 }, new List<int> { 20, 21, 22 });
            using (var book = new XLWorkbook(file))
            {
                IXLWorksheet sheet = book.Worksheet("Measure");
                // Joins columns 1 to 4 of row r; empty cells give "", so a blank row reads ",,,".
                string Row(int r) => string.Join(",", Enumerable.Range(1, 4).Select(c => sheet.Cell(r, c).GetString()));
                // Row 1 is the header, so element i lands in row i + 2; row 5 shows that nothing
                // is written after the last element.
                Assert.Equal("sec,PCB,TOP,BOT", Row(1));
                Assert.Equal("0,25,30,20", Row(2));
                Assert.Equal("1,26,32,21", Row(3));
                Assert.Equal("2,28,35,22", Row(4));
                Assert.Equal(",,,", Row(5));
            }
        }

        // ---- Job: measuring on the plot ----

        /// <summary>The PCB line at 100 + t °C for t = 0..299 s, so a temperature names its time.</summary>
        static void FillRamp() => Fill(Enumerable.Range(0, 300).Select(x => new[] { x, 100 + x, 50, 40 }));

        /// <summary>
        /// y is half the box height so the point lies inside the plot vertically; the click count
        /// is 1 and the wheel delta 0.
        /// </summary>
        MouseEventArgs Mouse(int x, MouseButtons button = MouseButtons.Left) =>
            new MouseEventArgs(button, 1, x, Field<PictureBox>("pb2").Height / 2, 0);

        /// <summary>Presses at x0, moves to x1 and releases there.</summary>
        void Drag(int x0, int x1, MouseButtons button = MouseButtons.Left)
        {
            // The move to the midpoint before the end gives the handler at least one move between
            // press and target.
            Call("pb2_MouseDown", null, Mouse(x0, button));
            Call("pb2_MouseMove", null, Mouse((x0 + x1) / 2, button));
            Call("pb2_MouseMove", null, Mouse(x1, button));
            Call("pb2_MouseUp", null, Mouse(x1, button));
        }

        [Fact]
        public void Dragging_a_cursor_shows_the_time_and_temperature_under_it()
        {
            FillRamp();
            int px, py, s, t;
            // 90 s is turned into a pixel and back, because pixel rounding can land one second
            // early; s is the second the cursor really reads.
            Dg2.translate_ctrlpt_real_to_px(90, 0, out px, out py);
            Dg2.translate_ctrlpt_px_to_real(px, 0, out s, out t);
            Drag(control_lines.control_line1, px);
            Assert.InRange(s, 89, 90);
            // The time label is "mm:ss" from s, and the ramp gives a temperature of 100 + s.
            Assert.Equal($"{s / 60:00}:{s % 60:00}", Text("mes_time1"));
            Assert.Equal((100 + s) + "°C", Text("mes_temp1"));

            // Between two samples the earlier one counts.
            control_lines.PCB_line.Clear();
            control_lines.top_line.Clear();
            control_lines.bot_line.Clear();
            // Samples every 10 s with PCB = 100 + 10·i; 95 s lies between the samples at 90 s (190
            // °C) and 100 s (200 °C).
            Fill(Enumerable.Range(0, 30).Select(i => new[] { 10 * i, 100 + 10 * i, 50, 40 }));
            Dg2.translate_ctrlpt_real_to_px(95, 0, out px, out py);
            Drag(control_lines.control_line1, px);
            Assert.Equal("190°C", Text("mes_temp1"));
        }

        [Fact]
        public void After_zoom_and_scroll_a_cursor_on_a_tick_shows_that_tick_s_time()
        {
            FillRamp();
            var box = Field<MaskedTextBox>("maskedTextBox_measure");
            // Zooms the plot to a 2-minute span; Return is the key that applies the typed text.
            box.Text = "02:00";
            Call("maskedTextBox_measure_KeyDown", null, new KeyEventArgs(Keys.Return));
            var bar = Field<HScrollBar>("hScrollBar1");
            // Set to the 300 points so that the value 60 falls within the bar's range.
            bar.Maximum = control_lines.top_line.Count;
            bar.Value = 60;
            Call("hScrollBar1_Scroll", null, new ScrollEventArgs(ScrollEventType.ThumbTrack, 60));
            Assert.Equal(60, control_lines.start_draw);
            int px, py;
            // With the plot starting at second 60, the pixel for second 60 of the view is absolute
            // second 120, so the labels must add start_draw back: 02:00 and 100 + 120 = 220 °C.
            Dg2.translate_ctrlpt_real_to_px(120 - control_lines.start_draw, 0, out px, out py);
            Drag(control_lines.control_line1, px);
            Assert.Equal("02:00", Text("mes_time1"));
            Assert.Equal("220°C", Text("mes_temp1"));
        }

        [Fact]
        public void A_cursor_drags_only_after_a_left_press_on_it_and_not_after_release()
        {
            FillRamp();
            // Writes the labels for the current cursor position, which every following attempt
            // must leave unchanged.
            Call("write_measured");
            string before = Text("mes_time1");
            int cursor = control_lines.control_line1, target = cursor + 100;
            // Three attempts that must not move the cursor: a right-button drag, a left drag
            // starting 20 px beside it, and a move after press and release.
            Drag(cursor, target, MouseButtons.Right);
            Drag(cursor + 20, target);
            Call("pb2_MouseDown", null, Mouse(cursor));
            Call("pb2_MouseUp", null, Mouse(cursor));
            Call("pb2_MouseMove", null, Mouse(target));
            Assert.Equal(before, Text("mes_time1"));
        }

        [Fact]
        public void Zoom_sets_the_time_span_from_the_typed_minutes_and_seconds()
        {
            var box = Field<MaskedTextBox>("maskedTextBox_measure");
            // 2·60 + 75 = 195 s; the diagram time becomes 194, one less than the seconds, and the
            // box is rewritten as the carried "03:15".
            box.Text = "02:75";
            Call("maskedTextBox_measure_KeyDown", null, new KeyEventArgs(Keys.Return));
            Assert.Equal(194, Dg2.time);
            Assert.Equal("03:15", box.Text);
            box.Text = "08:30";
            // A key other than Return leaves the zoom untouched; button5 then applies the same box
            // text, 8·60 + 30 = 510 s, giving 509.
            Call("maskedTextBox_measure_KeyDown", null, new KeyEventArgs(Keys.A));
            Assert.Equal(194, Dg2.time);
            Click("button5_Click");
            Assert.Equal(509, Dg2.time);
        }

        [Fact]
        public void Scrolling_starts_the_plot_at_the_last_segment_holding_the_scroll_value()
        {
            // Eleven points at X 0, 10, …, 100, so each segment spans 10 s.
            Fill(Enumerable.Range(0, 11).Select(i => new[] { i * 10, 150, 160, 140 }));
            var bar = Field<HScrollBar>("hScrollBar1");
            bar.Maximum = 100;
            bar.Value = 35;
            // 35 lies in the segment from X 30 to 40, so drawing starts at index 3; 40 lies on the
            // boundary of segments 3 and 4, and the later one, 4, is chosen.
            Call("hScrollBar1_Scroll", null, new ScrollEventArgs(ScrollEventType.ThumbTrack, 35));
            Assert.Equal(3, control_lines.start_draw);
            bar.Value = 40;
            Call("hScrollBar1_Scroll", null, new ScrollEventArgs(ScrollEventType.ThumbTrack, 40));
            Assert.Equal(4, control_lines.start_draw);
        }

        [Fact]
        public void Curve_buttons_toggle_their_curve_only_when_the_line_has_data()
        {
            string[] buttons = { "buttonPCB_Click", "buttonTOP_Click", "buttonBOT_Click" };
            // With all three lines empty the clicks change nothing, and visible stays all true
            // from the constructor's visible_set.
            foreach (string b in buttons) Click(b);
            Assert.Equal(new[] { true, true, true }, control_lines.visible);
            FillRamp();
            // Once the lines have data, each click flips its own curve: first all off, then only
            // TOP back on.
            foreach (string b in buttons) Click(b);
            Assert.Equal(new[] { false, false, false }, control_lines.visible);
            Click("buttonTOP_Click");
            Assert.Equal(new[] { false, true, false }, control_lines.visible);
        }

        [Fact]
        public void Time_above_a_temperature_counts_the_same_through_button_enter_and_count()
        {
            // Above 217 °C at X 5..9 (stops inside: ends at X 10) and X 15..20 (reaches the end:
            // ends at the last point, X 20): 5 + 5 s.
            Fill(Enumerable.Range(0, 21).Select(x => new[] { x, (x >= 5 && x <= 9) || x >= 15 ? 230 : 200, 0, 0 }));
            // The threshold is 217 °C, which the 230 °C runs exceed and the 200 °C points do not.
            Field<NumericUpDown>("numericUpDown_temp").Value = 217;
            var label = Field<Label>("count_temp_label");
            var counts = new List<string>();
            foreach (Action press in new Action[] {
                () => Click("count_temp_button_Click"),
                () => Call("numericUpDown_temp_KeyPress", null, new KeyPressEventArgs('\r')),
                () => Click("button4_Click") })
            {
                // Cleared before each press so that each collected text comes from that press
                // alone.
                label.Text = "";
                press();
                counts.Add(label.Text);
            }
            Assert.Equal(new[] { "00:10", "00:10", "00:10" }, counts);
            label.Text = "";
            // Only Enter ('\r') starts the count in the number box; any other key leaves the label
            // empty.
            Call("numericUpDown_temp_KeyPress", null, new KeyPressEventArgs('5'));
            Assert.Equal("", label.Text);
        }

        // ---- Job: PDF reports ----

        /// <summary>
        /// The text an uncompressed PdfSharpCore page shows: each hex string drawn with Tj, read
        /// through the fonts' ToUnicode ranges, one space between strings.
        /// </summary>
        static string PdfText(string file)
        {
            // ISO-8859-1 maps each byte to exactly one char, so binary streams survive the read
            // and the regexes match raw PDF bytes.
            string pdf = File.ReadAllText(file, Encoding.GetEncoding("ISO-8859-1"));
            int Hex(string h) => Convert.ToInt32(h, 16);
            var map = new Dictionary<int, char>();
            // Each bfrange entry <first><last><dest> maps glyph g to dest + (g − first); for
            // example <0003><0005><0041> maps 3, 4 and 5 to 'A', 'B' and 'C'.
            foreach (Match m in Regex.Matches(pdf, @"<([0-9A-F]{4})><([0-9A-F]{4})><([0-9A-F]{4})>"))
                for (int g = Hex(m.Groups[1].Value), u = Hex(m.Groups[3].Value); g <= Hex(m.Groups[2].Value); g++, u++)
                    map[g] = (char)u;
            var text = new StringBuilder();
            // Tj operands are hex strings of four digits per glyph; the whitespace inside them is
            // removed first.
            foreach (Match m in Regex.Matches(pdf, @"<([0-9A-F\s]+)> Tj"))
            {
                string hex = Regex.Replace(m.Groups[1].Value, @"\s", "");
                // A glyph missing from every range throws KeyNotFoundException here, so a font
                // without a ToUnicode map fails the test.
                for (int i = 0; i + 4 <= hex.Length; i += 4) text.Append(map[Hex(hex.Substring(i, 4))]);
                text.Append(' ');
            }
            // All whitespace runs collapse to single spaces, so a phrase split over several Tj
            // strings still matches with Contains.
            return Regex.Replace(text.ToString(), @"\s+", " ");
        }

        /// <summary>
        /// Opens only the document information, which is enough to read the Title entry.
        /// </summary>
        static string PdfTitle(string file) =>
            PdfSharpCore.Pdf.IO.PdfReader.Open(file, PdfSharpCore.Pdf.IO.PdfDocumentOpenMode.InformationOnly).Info.Title;

        [Fact]
        public void Reports_are_pdfs_with_the_title_the_program_and_the_ovens_text()
        {
            string process = Path.Combine(dir, "process.pdf"), test = Path.Combine(dir, "test.pdf");
            // A blank 300×200 bitmap stands in as the plot image that the reports embed.
            var data = new ReportData(new Bitmap(300, 200));
            new ArticleExample().Process_report(true, process, data);
            new ArticleExample().Test_report(true, test, data, "Program 1 finished after 300 s, PCB peak 231 C");
            // The expected heading pairs the number 1 with the name stored in slot 0.
            string name = "Program 1: " + control.processes_get(0).program_name;

            // The default UTF-8 read is enough here, since only the ASCII "%PDF" header is
            // checked.
            Assert.StartsWith("%PDF", File.ReadAllText(process));
            Assert.Contains("Melvebex zalviRia V4 process report", PdfText(process));
            Assert.Contains(name, PdfText(process));
            Assert.StartsWith("%PDF", File.ReadAllText(test));
            Assert.Contains("Melvebex zalviRia V4 test report", PdfText(test));
            Assert.Contains(name, PdfText(test));
            Assert.Contains("Program 1 finished after 300 s, PCB peak 231 C", PdfText(test));
        }

        [Fact]
        public void Report_button_and_the_ovens_test_result_write_the_report_into_the_user_folder()
        {
            // The report goes to a fixed name in the application folder; deleting it first proves
            // that this run wrote it.
            string file = settings.app_path + "Melvebex zalviRia V4 process report.pdf";
            File.Delete(file);
            // No dialog is given, so the timer can only close windows; 0 means the handler
            // finished without leaving any modal window open.
            Assert.Equal(0, Modal(() => Click("button1_Click")));
            Assert.StartsWith("%PDF", File.ReadAllText(file));
            Assert.Equal("Melvebex zalviRia V4 process report", PdfTitle(file));
            // The test report is written to the same path, replacing the process report, as its
            // new title shows.
            Assert.Equal(0, Modal(() => Call("workup_test_result", "@3 T Program 1 finished")));
            Assert.Equal("Melvebex zalviRia V4 test report", PdfTitle(file));
        }

        // ---- Rules the jobs rest on ----

        [Fact]
        public void Opening_sdg_skips_unreadable_lines_fills_skipped_seconds_and_continues_after_a_zero_stamp()
        {
            string file = Path.Combine(dir, "gaps.sdg");
            // Lines in order: kept; empty and skipped; kept; header and skipped; seconds 2 and 3
            // missing; a zero stamp; too short and skipped.
            File.WriteAllLines(file, new[] { "0,20,21,22", "", "1,25,26,27", "sec,PCB,TOP,BOT", "4,40,41,42", "0,50,51,52", "7,1" });
            Assert.Equal(0, Modal(() => Click("open_button_Click"), Field<OpenFileDialog>("openFileDialog1"), file));
            // Seconds 2 and 3 take the values of the line at 4 (40 and 42), not those of second 1;
            // the line stamped 0 continues at X 5.
            Assert.Equal(new[] { 0, 1, 2, 3, 4, 5 }, control_lines.PCB_line.Select(p => p.X));
            Assert.Equal(new[] { 20, 25, 40, 40, 40, 50 }, control_lines.PCB_line.Select(p => p.Y));
            Assert.Equal(new[] { 0, 1, 2, 3, 4, 5 }, control_lines.bot_line.Select(p => p.X));
            Assert.Equal(new[] { 22, 27, 42, 42, 42, 52 }, control_lines.bot_line.Select(p => p.Y));
            Assert.Equal(5, Dg2.time);
        }

        [Fact]
        public void Saving_sdg_without_a_pcb_line_writes_minus_one_for_it()
        {
            // PCB is filled and then cleared, leaving the top and bottom lines with two points and
            // the PCB line empty.
            Fill(new[] { new[] { 0, 0, 30, 20 }, new[] { 1, 0, 32, 21 } });
            control_lines.PCB_line.Clear();
            var save = Field<SaveFileDialog>("saveFileDialog_process");
            Assert.Equal(0, Modal(() => Click("saveas_button_Click"), save, Path.Combine(dir, "nopcb.sdg")));
            Assert.Equal(new[] { "0,-1,30,20", "1,-1,32,21" }, File.ReadAllLines(Path.Combine(dir, "nopcb.sdg")));
        }

        [Fact]
        public void Diagram_maps_seconds_to_pixels_and_back_on_the_documented_grid()
        {
            // A fixed 646×350 box makes the pixel numbers independent of the form's layout.
            using (var box = new PictureBox { Width = 646, Height = 350 })
            {
                var dg = new diagram2(box, null, 600); // 11 columns of 54 px, rows of 50 px
                int x, y;
                // 150 s maps to pixel 172 and back, with start_draw still 0 from the constructor.
                dg.translate_ctrlpt_real_to_px(150, 0, out x, out y);
                Assert.Equal(172, x);
                dg.translate_ctrlpt_px_to_real(172, 200, out x, out y);
                Assert.Equal(150, x);
                // The static scroll start is added to the time read from a pixel: 150 + 30 = 180;
                // the next test's constructor resets it.
                control_lines.start_draw = 30;
                dg.translate_ctrlpt_px_to_real(172, 200, out x, out y);
                Assert.Equal(180, x);

                // The panel covers x 38 to 645 and y 25 to 323 inclusive; each false case is one
                // pixel outside an edge.
                Assert.True(dg.is_onthe_panel2(38, 323) && dg.is_onthe_panel2(645, 25));
                Assert.False(dg.is_onthe_panel2(37, 200));
                Assert.False(dg.is_onthe_panel2(646, 200));
                Assert.False(dg.is_onthe_panel2(100, 324));
                Assert.False(dg.is_onthe_panel2(100, 24));

                // With a box one pixel high, the conversion gives values that sum to zero.
                box.Height = 1;
                dg.translate_ctrlpt_px_to_real(172, 0, out x, out y);
                Assert.Equal(0, x + y);
            }
        }

        [Fact]
        public void Time_texts_convert_with_seconds_carried_into_minutes()
        {
            string shown;
            // 125 s is 2·60 + 5; 3725 s gives "62:05", so minutes are not wrapped into hours.
            Assert.Equal("02:05", Dg2.sec_to_time(125));
            Assert.Equal("62:05", Dg2.sec_to_time(3725));
            // Seconds over 59 carry into minutes both in the result and in the text written back,
            // and blank minutes count as zero.
            Assert.Equal(195, Dg2.time_to_sec("02:75", out shown));
            Assert.Equal("03:15", shown);
            Assert.Equal(30, Dg2.time_to_sec("  :30", out shown));
            Assert.Equal("00:30", shown);
        }
    }
}
