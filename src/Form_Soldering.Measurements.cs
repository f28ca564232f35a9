/*
 * Loads soldering temperature logs, shows them as three curves (PCB, top and bottom), and lets the
 * user measure, export and report on them, besides building the form's header. open_button_Click
 * parses an .sdg file into the real-value point lists of control_lines, converts every point to
 * pixels through dg2, and then sets up the scroll bar and draws into memGraphics2's bitmap. The
 * scroll, time-window and radio handlers change shared state in control_lines and dg2 and then
 * redraw through a fresh DrawObject2. The save handlers and PDF reports read the same lists and
 * that bitmap. The test report is asynchronous: get_test_report registers workup_test_result in
 * control.fuggvenyek[12] before sending the device command, and the reply is handed on to
 * create_test_report.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Windows.Forms.Layout;
using TestPdfFileWriter;
using UsbLibrary;

namespace garveRix
{
    public partial class Form_Soldering : Form
    {
        /// <summary>
        /// Builds the header bottom-up, because every table's constructor takes its already-built
        /// children: first the three window buttons, then the table that holds them, then the logo
        /// table, the four menu labels, the menu and head tables, and last Full_header_table, which
        /// is the only one added to tableLayoutPanel1.
        /// </summary>
        public void set_view()
        {
            window_close_table = new Window_close_table();
            window_minimize_table = new Window_minimize_table(this);
            window_maximize_table = new Window_maximize_table(this);
            window_control_table = new Window_control_table(window_minimize_table, window_maximize_table, window_close_table);

            this.Logo_table = new Logo_table(this, window_control_table);
            this.Head_label = new Head_label();
            this.Soldering_label = new Soldering_label(this);
            this.Importing_label = new Importing_label(this);
            this.Analysing_label = new Analysing_label(this);
            this.Settings_label = new Settings_label(this);
            this.Menu_table = new Menu_table(Soldering_label, Importing_label, Analysing_label, Settings_label);
            this.Head_table = new Head_table(this, Head_label, Menu_table);

            this.Full_header_table = new Full_header_table(Logo_table, Head_table);
            tableLayoutPanel1.Controls.Add(this.Full_header_table);
            // The Move_and_Resize instance is held only in this local; its constructor is given
            // the form itself.
            Move_and_Resize Move_Resize = new Move_and_Resize(this);
        }

        /// <summary>
        /// Reads the chosen file into PCB_line, top_line and bot_line as (seconds, temperature)
        /// points and rebuilds their pixel copies. All six lists are cleared before the length
        /// check, so choosing an empty file still wipes the previous curves.
        /// </summary>
        private void open_button_Click(object sender, EventArgs e)
        {
            openFileDialog1.Filter = "Sdg Files (.sdg)|*.sdg";
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                // Resets the shared process timer whenever a file is picked, even an empty one.
                process_timer = 0;
                FileInfo fileInfo = new FileInfo(openFileDialog1.FileName);
                control_lines.PCB_line.Clear();
                control_lines.top_line.Clear();
                control_lines.bot_line.Clear();
                control_lines.PCB_line_px.Clear();
                control_lines.top_line_px.Clear();
                control_lines.bot_line_px.Clear();
                if (fileInfo.Length > 0)
                {
                    control_lines.visible_set();
                    string path = openFileDialog1.FileName;
                    StreamReader sr = new StreamReader(path);
                    string line;
                    while ((line = sr.ReadLine()) != null)
                    {
                        // Each line must hold at least four comma-separated integers: time in
                        // seconds, then PCB, top and bottom temperature. A blank, short or
                        // non-numeric line is skipped.
                        string[] tomb = line.Split(',');
                        int number;
                        if (tomb.Length < 4 || !int.TryParse(tomb[0], out number) || !int.TryParse(tomb[1], out number)
                            || !int.TryParse(tomb[2], out number) || !int.TryParse(tomb[3], out number))
                        {
                            continue;
                        }
                        // The fields are parsed again here because the TryParse results above go
                        // into one discarded variable.
                        Point PCB_line_point = new Point(int.Parse(tomb[0]), int.Parse(tomb[1]));
                        Point top_line_point = new Point(int.Parse(tomb[0]), int.Parse(tomb[2]));
                        Point bot_line_point = new Point(int.Parse(tomb[0]), int.Parse(tomb[3]));
                        // Only a time field that is exactly "0" counts as a restart. When points
                        // already exist, it is placed one second after the last one. For example,
                        // if the last X is 120, the line "0,25,30,28" is stored at X 121.
                        if (tomb[0] == "0")
                        {
                            if (control_lines.PCB_line.Count != 0)
                            {
                                PCB_line_point.X = control_lines.PCB_line[control_lines.PCB_line.Count - 1].X + 1;
                                // Indexing the top and bottom lists with PCB_line.Count works
                                // because every branch adds to all three lists together, so they
                                // always have the same length.
                                top_line_point.X = control_lines.top_line[control_lines.PCB_line.Count - 1].X + 1;
                                bot_line_point.X = control_lines.bot_line[control_lines.PCB_line.Count - 1].X + 1;
                            }
                            control_lines.PCB_line.Add(PCB_line_point);
                            control_lines.top_line.Add(top_line_point);
                            control_lines.bot_line.Add(bot_line_point);
                        }
                        else
                        {
                            if (control_lines.PCB_line.Count != 0)
                            {
                                // Fills a time gap by repeating the current line's temperatures
                                // once per missing second. For example, if the last X is 10 and
                                // this line's X is 13, delta is 3 and the loop adds X 11, 12 and
                                // 13, each with the new temperatures.
                                int delta = PCB_line_point.X - control_lines.PCB_line[control_lines.PCB_line.Count - 1].X;
                                if (delta > 1)
                                {
                                    for (int i = 0; i < delta; i++)
                                    {
                                        PCB_line_point.X = control_lines.PCB_line[control_lines.PCB_line.Count - 1].X + 1;
                                        top_line_point.X = control_lines.top_line[control_lines.PCB_line.Count - 1].X + 1;
                                        bot_line_point.X = control_lines.bot_line[control_lines.PCB_line.Count - 1].X + 1;
                                        control_lines.PCB_line.Add(PCB_line_point);
                                        control_lines.top_line.Add(top_line_point);
                                        control_lines.bot_line.Add(bot_line_point);
                                    }
                                }
                                else
                                {
                                    // A delta of 1 or less, which includes repeated or backward
                                    // times, adds the point with its own time unchanged.
                                    control_lines.PCB_line.Add(PCB_line_point);
                                    control_lines.top_line.Add(top_line_point);
                                    control_lines.bot_line.Add(bot_line_point);
                                }

                            }
                            else
                            {
                                // The first point in the file keeps its own time, so a log need
                                // not start at zero.
                                control_lines.PCB_line.Add(PCB_line_point);
                                control_lines.top_line.Add(top_line_point);
                                control_lines.bot_line.Add(bot_line_point);
                            }
                        }
                    }
                    sr.Close();
                    // A file without a single readable line is taken as an empty one.
                    if (control_lines.top_line.Count == 0)
                    {
                        return;
                    }
                    int px_x;
                    int px_y;
                    // Converts each real point to chart pixels with dg2's current scaling. It uses
                    // one index for all three lists, which relies on their equal length.
                    for (int i = 0; i < control_lines.PCB_line.Count; i++)
                    {
                        dg2.translate_ctrlpt_real_to_px(control_lines.PCB_line[i].X, control_lines.PCB_line[i].Y, out px_x, out px_y);
                        Point PCB_line_px = new Point(px_x, px_y);
                        control_lines.PCB_line_px.Add(PCB_line_px);

                        dg2.translate_ctrlpt_real_to_px(control_lines.top_line[i].X, control_lines.top_line[i].Y, out px_x, out px_y);
                        Point top_line_px = new Point(px_x, px_y);
                        control_lines.top_line_px.Add(top_line_px);

                        dg2.translate_ctrlpt_real_to_px(control_lines.bot_line[i].X, control_lines.bot_line[i].Y, out px_x, out px_y);
                        Point bot_line_px = new Point(px_x, px_y);
                        control_lines.bot_line_px.Add(bot_line_px);
                    }

                    // The chart's time span becomes the last time stamp, so a log ending at X 540
                    // gives dg2.time 540. DrawObject2 is recreated with it before
                    // count_control_lines runs.
                    dg2.time = control_lines.top_line[control_lines.top_line.Count - 1].X;
                    drawObj2 = new DrawObject2(pb2, settings.colors, dg2.time);
                    count_control_lines();

                    // Index 0 is PCB, 1 is top and 2 is bottom; every curve is shown after a load.
                    control_lines.visible[0] = true;
                    control_lines.visible[1] = true;
                    control_lines.visible[2] = true;

                    // The scroll range is one step per loaded point. It is set again after the
                    // redraw and Refresh, so these values are the ones left in force.
                    hScrollBar1.Value = 0;
                    hScrollBar1.Maximum = control_lines.top_line.Count;

                    write_measured();
                    redraw();
                    this.Refresh();
                    hScrollBar1.Value = 0;
                    hScrollBar1.Maximum = control_lines.top_line.Count;

                }
            }

        }

        /// <summary>
        /// Toggles the PCB curve, but only once data is loaded; the top and bottom buttons below do
        /// the same for indexes 1 and 2.
        /// </summary>
        private void buttonPCB_Click(object sender, EventArgs e)
        {
            if (control_lines.PCB_line.Count > 0)
            {
                control_lines.visible[0] = !control_lines.visible[0];
                redraw();
            }
        }

        /// <summary>
        /// Finds the top_line segment whose time range holds the scroll value, and then shifts both
        /// measure markers left by that index. The last matching segment wins: with times 0,1,2,…
        /// and a value of 5, both i=4 and i=5 match, so start_draw becomes 5. If nothing matches,
        /// start_draw keeps its earlier value.
        /// </summary>
        private void hScrollBar1_Scroll(object sender, ScrollEventArgs e)
        {
            int value = hScrollBar1.Value;

            for (int i = 0; i < (control_lines.top_line.Count - 1); i++)
            {
                if ((control_lines.top_line[i].X <= value) && (control_lines.top_line[i + 1].X >= value))
                {
                    control_lines.start_draw = i;
                }

            }
            int px_x;
            int px_y;
            dg2.translate_ctrlpt_real_to_px(control_lines.real_measure1.X - control_lines.start_draw, 0, out px_x, out px_y);
            control_lines.px_measure1.X = px_x;
            control_lines.control_line1 = px_x;

            dg2.translate_ctrlpt_real_to_px(control_lines.real_measure2.X - control_lines.start_draw, 0, out px_x, out px_y);
            control_lines.px_measure2.X = px_x;
            control_lines.control_line2 = px_x;

            pb2.Refresh();

            pb2.Image = memGraphics2.memoryBitmap;

            pb2.Refresh();
            pb2.Image = memGraphics2.memoryBitmap;
            // The chart is redrawn only when the back buffer supports double buffering. Otherwise
            // pb2 shows the bitmap as it already is.
            if (memGraphics2.CanDoubleBuffer())
            {
                drawObj2 = new DrawObject2(pb2, settings.colors, dg2.time);
                // The process shown is fetched by actual_program_num minus one.
                drawObj2.Draw(memGraphics2.g, settings.colors, mes_time1.Text, mes_temp1.Text, mes_time2.Text, mes_temp2.Text, control.processes_get(control.actual_program_num - 1));
                pb2.Image = memGraphics2.memoryBitmap;
            }
        }

        /// <summary>
        /// On Enter, sets the chart's time window from the text. time_to_sec returns seconds, minus
        /// one here, and gives back a reformatted text that replaces the input. Both markers are
        /// converted again after dg2.time changes, so they are placed with the new time value.
        /// </summary>
        private void maskedTextBox_measure_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return) //Enter
            {
                pb2.Refresh();
                string input = maskedTextBox_measure.Text;
                string tomb = "";
                dg2.time = dg2.time_to_sec(input, out tomb) - 1;
                maskedTextBox_measure.Text = tomb;

                int px_x;
                int px_y;
                dg2.translate_ctrlpt_real_to_px(control_lines.real_measure1.X, control_lines.real_measure1.Y, out px_x, out px_y);
                control_lines.px_measure1 = new Point(px_x, px_y);

                dg2.translate_ctrlpt_real_to_px(control_lines.real_measure2.X, control_lines.real_measure2.Y, out px_x, out px_y);
                control_lines.px_measure2 = new Point(px_x, px_y);

                control_lines.control_line1 = control_lines.px_measure1.X;
                control_lines.control_line2 = control_lines.px_measure2.X;
                drawObj2 = new DrawObject2(pb2, settings.colors, dg2.time);
                drawObj2.Draw(memGraphics2.g, settings.colors, mes_time1.Text, mes_temp1.Text, mes_time2.Text, mes_temp2.Text, control.processes_get(control.actual_program_num - 1));
                pb2.Image = memGraphics2.memoryBitmap;
                pb2.Refresh();
            }
        }

        /// <summary>
        /// Exports the curves to an Excel file, but refuses while control.is_process is set.
        /// </summary>
        private void saveas_excel_button_Click(object sender, EventArgs e)
        {
            if (control.is_process == false)
            {
                saveFileDialog_excel.DefaultExt = "xlsx";
                if (saveFileDialog_excel.ShowDialog() == DialogResult.OK)
                {
                    string excel_name = saveFileDialog_excel.FileName;
                    excel_saving excel_save = new excel_saving();
                    List<int> x_axis = new List<int>();
                    List<int> pcb = new List<int>();
                    List<int> top = new List<int>();
                    List<int> bot = new List<int>();
                    x_axis.Clear();
                    for (int i = 0; i < control_lines.PCB_line.Count; i++)
                    {
                        x_axis.Add(control_lines.top_line[i].X);
                        pcb.Add(control_lines.PCB_line[i].Y);
                    }
                    // The list passed as the time axis is the one filled last, with top_line times
                    // taken over bot_line's count. This relies on all three lists having the same
                    // length.
                    x_axis.Clear();
                    for (int i = 0; i < control_lines.top_line.Count; i++)
                    {
                        x_axis.Add(control_lines.top_line[i].X);
                        top.Add(control_lines.top_line[i].Y);
                    }
                    x_axis.Clear();
                    for (int i = 0; i < control_lines.bot_line.Count; i++)
                    {
                        x_axis.Add(control_lines.top_line[i].X);
                        bot.Add(control_lines.bot_line[i].Y);
                    }
                    excel_save.excel_save_procedure(excel_name, x_axis, pcb, top, bot);
                    MessageBox.Show("Conversion is ready!");
                }
            }
            else
            {
                MessageBox.Show("Please stop the process before save into Excel file!");
            }
        }

        private void saveas_pic_button_Click(object sender, EventArgs e)
        {
            if (saveFileDialog_picture.ShowDialog() == DialogResult.OK)
            {
                // The dialog adds ".png" from its filter, and the bitmap is saved with
                // Image.Save's default format for a bare path.
                string savingfile_path = saveFileDialog_picture.FileName;
                // Saves whatever was last drawn into the back-buffer bitmap, not a fresh render.
                Image img = memGraphics2.memoryBitmap;
                img.Save(savingfile_path);
            }
        }

        /// <summary>
        /// Writes the same four-column "time,PCB,top,bottom" format that open_button_Click reads,
        /// taking the time from bot_line. Any exception, such as a write failure, is shown in a
        /// message box.
        /// </summary>
        private void saveas_button_Click(object sender, EventArgs e)
        {
            try
            {
                if (saveFileDialog_process.ShowDialog() == DialogResult.OK)
                {
                    string conversion_name = saveFileDialog_process.FileName;
                    StreamWriter conversion_sw = new StreamWriter(conversion_name);
                    // With no PCB data, the PCB column is written as -1. That parses as an
                    // integer, so reloading such a file gives a PCB curve at -1.
                    if (control_lines.PCB_line.Count == 0)
                    {
                        for (int i = 0; i < control_lines.top_line.Count; i++)
                        {
                            conversion_sw.WriteLine(control_lines.bot_line[i].X + ",-1," + control_lines.top_line[i].Y + "," + control_lines.bot_line[i].Y);
                        }
                    }
                    else
                    {
                        for (int i = 0; i < control_lines.top_line.Count; i++)
                        {
                            conversion_sw.WriteLine(control_lines.bot_line[i].X + "," + control_lines.PCB_line[i].Y + "," + control_lines.top_line[i].Y + "," + control_lines.bot_line[i].Y);
                        }
                    }
                    conversion_sw.Close();
                }
            }
            catch (Exception ede)
            {
                MessageBox.Show(ede.Message);
            }
        }

        private void buttonTOP_Click(object sender, EventArgs e)
        {
            if (control_lines.top_line.Count > 0)
            {
                control_lines.visible[1] = !control_lines.visible[1];
                redraw();
            }
        }

        private void buttonBOT_Click(object sender, EventArgs e)
        {
            if (control_lines.bot_line.Count > 0)
            {
                control_lines.visible[2] = !control_lines.visible[2];
                redraw();
            }
        }

        /// <summary>
        /// measure picks the curve the markers read from: 1 PCB, 2 top, 3 bottom. The chosen curve
        /// is forced visible before the values are written and the chart redrawn. Only this handler
        /// also calls set_language.
        /// </summary>
        private void radioButtonPCB_CheckedChanged(object sender, EventArgs e)
        {
            control_lines.measure = 1;
            control_lines.visible[0] = true;
            write_measured();
            set_language();
            redraw();
        }

        private void radioButtonTOP_CheckedChanged(object sender, EventArgs e)
        {
            control_lines.measure = 2;
            control_lines.visible[1] = true;
            write_measured();
            redraw();
        }

        private void radioButtonBOT_CheckedChanged(object sender, EventArgs e)
        {
            control_lines.measure = 3;
            control_lines.visible[2] = true;
            write_measured();
            redraw();
        }

        /// <summary>
        /// Sums the seconds in which the PCB temperature is strictly above the threshold. Each run
        /// starts at the X of its first point above the threshold and ends at the X of the next
        /// point, or at the last point's own X if the run reaches the end. For example, with X 0–5,
        /// Y 100,200,210,190,150,220 and threshold 180, the first run gives 4−1=3 and the second
        /// gives 5−5=0, so the total is 3.
        /// </summary>
        private void count_temp_button_Click(object sender, EventArgs e)
        {
            int counter = 0;
            for (int i = 0; i < (control_lines.PCB_line.Count);)
            {
                if (control_lines.PCB_line[i].Y > numericUpDown_temp.Value)
                {
                    int begin = control_lines.PCB_line[i].X;

                    while ((i < control_lines.PCB_line.Count) && control_lines.PCB_line[i].Y > numericUpDown_temp.Value)
                    {
                        i++;
                    }
                    int end = (i < control_lines.PCB_line.Count) ? control_lines.PCB_line[i].X : control_lines.PCB_line[i - 1].X;

                    counter += (end - begin);
                }
                else
                {
                    i++;
                }
            }
            count_temp_label.Text = dg2.sec_to_time(counter);
        }

        /// <summary>
        /// Runs the same threshold sum as count_temp_button_Click when Enter ('\r') is pressed in
        /// the box.
        /// </summary>
        private void numericUpDown_temp_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                int counter = 0;
                for (int i = 0; i < (control_lines.PCB_line.Count);)
                {
                    if (control_lines.PCB_line[i].Y > numericUpDown_temp.Value)
                    {
                        int begin = control_lines.PCB_line[i].X;
                        while ((i < control_lines.PCB_line.Count) && control_lines.PCB_line[i].Y > numericUpDown_temp.Value)
                        {
                            i++;
                        }
                        int end = (i < control_lines.PCB_line.Count) ? control_lines.PCB_line[i].X : control_lines.PCB_line[i - 1].X;
                        counter += (end - begin);
                    }
                    else
                    {
                        i++;
                    }
                }
                count_temp_label.Text = dg2.sec_to_time(counter);
            }
        }

/// <summary>
/// Appends the CRC of the command text, a space and CRLF, and then sends it over USB. The reply
/// handler in slot 12 is set before sending, so it is in place when the answer arrives.
/// </summary>
private void get_test_report()
        {
            string test_command = "#3gT 1 ";
            test_command = test_command + " " + control.crc_class.get_crc(test_command) + "\r\n";
            control.fuggvenyek[12] = workup_test_result;
            SerialHelper.serial_send(control.usb, test_command);
        }

        /// <summary>
        /// Slot 12 callback; it passes the device's reply text on to create_test_report.
        /// </summary>
        private void workup_test_result(String _uzenet_)
        {
            create_test_report(_uzenet_);
        }

        /// <summary>
        /// Builds the test PDF from the current chart bitmap and the device reply. It writes to a
        /// fixed name under settings.app_path, the same name the process report uses. Any failure
        /// is shown as a warning with its message and stack.
        /// </summary>
        private void create_test_report(String _uzenet_)
        {
            try
            {
                ArticleExample report = new ArticleExample();
                ReportData data = new ReportData(memGraphics2.memoryBitmap);
                report.Test_report(false, settings.app_path + "Melvebex zalviRia V4 process report.pdf", data, _uzenet_);
            }
            catch (Exception ex)
            {
                string[] message = ExceptionReport.GetMessageAndStack(ex);

                MessageBox.Show(this, "PDF Document creation falied\n" + message[0] + "\n" + message[1],
                              "PDFDocument Error",
                              MessageBoxButtons.OK,
                              MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Builds the process PDF from the current chart bitmap, under the same fixed file name and
        /// with the same error handling as the test report.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            try
            {
                ArticleExample report = new ArticleExample();
                ReportData data = new ReportData(memGraphics2.memoryBitmap);
                report.Process_report(false, settings.app_path + "Melvebex zalviRia V4 process report.pdf", data);
            }
            catch (Exception ex)
            {
                string[] message = ExceptionReport.GetMessageAndStack(ex);

                MessageBox.Show(this, "PDF Document creation falied\n" + message[0] + "\n" + message[1],
                              "PDFDocument Error",
                              MessageBoxButtons.OK,
                              MessageBoxIcon.Warning);
            }
        }

        private void button2_Click_1(object sender, EventArgs e)
        {
            get_test_report();
        }

        /// <summary>
        /// Registers the slot 13 handler before requesting the blank points, so the reply has a
        /// receiver.
        /// </summary>
        private void button3_Click(object sender, EventArgs e)
        {
            control.fuggvenyek[13] = receive_blank_points_forcompare;
            get_blank_points_forcompare();
        }


        /// <summary>
        /// Runs the same above-threshold time sum as count_temp_button_Click.
        /// </summary>
        private void button4_Click(object sender, EventArgs e)
        {
            int counter = 0;
            for (int i = 0; i < (control_lines.PCB_line.Count);)
            {
                if (control_lines.PCB_line[i].Y > numericUpDown_temp.Value)
                {
                    int begin = control_lines.PCB_line[i].X;
                    while ((i < control_lines.PCB_line.Count) && control_lines.PCB_line[i].Y > numericUpDown_temp.Value)
                    {
                        i++;
                    }
                    int end = (i < control_lines.PCB_line.Count) ? control_lines.PCB_line[i].X : control_lines.PCB_line[i - 1].X;
                    counter += (end - begin);
                }
                else
                {
                    i++;
                }
            }
            count_temp_label.Text = dg2.sec_to_time(counter);
        }

        /// <summary>
        /// Applies the time-window text as the Enter handler of maskedTextBox_measure does, but
        /// from a button.
        /// </summary>
        private void button5_Click(object sender, EventArgs e)
        {
            pb2.Refresh();
            string input = maskedTextBox_measure.Text;
            string tomb = "";
            dg2.time = dg2.time_to_sec(input, out tomb) - 1;
            maskedTextBox_measure.Text = tomb;

            int px_x;
            int px_y;
            dg2.translate_ctrlpt_real_to_px(control_lines.real_measure1.X, control_lines.real_measure1.Y, out px_x, out px_y);
            control_lines.px_measure1 = new Point(px_x, px_y);
            dg2.translate_ctrlpt_real_to_px(control_lines.real_measure2.X, control_lines.real_measure2.Y, out px_x, out px_y);
            control_lines.px_measure2 = new Point(px_x, px_y);

            control_lines.control_line1 = control_lines.px_measure1.X;
            control_lines.control_line2 = control_lines.px_measure2.X;

            drawObj2 = new DrawObject2(pb2, settings.colors, dg2.time);
            drawObj2.Draw(memGraphics2.g, settings.colors, mes_time1.Text, mes_temp1.Text, mes_time2.Text, mes_temp2.Text, control.processes_get(control.actual_program_num - 1));

            pb2.Image = memGraphics2.memoryBitmap;
            pb2.Refresh();
        }
       

        /// <summary>
        /// Sets a tooltip on hover: proc_btn1 to proc_btn9 show the process names at indexes 0 to
        /// 8, and proc_btn_DRY shows fixed text. Any other button name leaves its tooltip
        /// unchanged.
        /// </summary>
        private void button_proc_MouseEnter(object sender, EventArgs e)
        {
            // Cast the sender object to a button object.
            Button btn = sender as Button;

            // Make sure that the button is not null.
            if (btn != null)
            {
                switch (btn.Name)
                {
                    case "proc_btn1":
                        toolTip1.SetToolTip(this.proc_btn1, get_procnames(0));
                        break;
                    case "proc_btn2":
                        toolTip1.SetToolTip(this.proc_btn2, get_procnames(1));
                        break;
                    case "proc_btn3":
                        toolTip1.SetToolTip(this.proc_btn3, get_procnames(2));
                        break;
                    case "proc_btn4":
                        toolTip1.SetToolTip(this.proc_btn4, get_procnames(3));
                        break;
                    case "proc_btn5":
                        toolTip1.SetToolTip(this.proc_btn5, get_procnames(4));
                        break;
                    case "proc_btn6":
                        toolTip1.SetToolTip(this.proc_btn6, get_procnames(5));
                        break;
                    case "proc_btn7":
                        toolTip1.SetToolTip(this.proc_btn7, get_procnames(6));
                        break;
                    case "proc_btn8":
                        toolTip1.SetToolTip(this.proc_btn8, get_procnames(7));
                        break;
                    case "proc_btn9":
                        toolTip1.SetToolTip(this.proc_btn9, get_procnames(8));
                        break;
                    case "proc_btn_DRY":
                        toolTip1.SetToolTip(this.proc_btn_DRY, "DRY");
                        break;
                }
            }
        }

        /// <summary>
        /// Disposes the designer's component container only on an explicit dispose, then lets the
        /// base Form release the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

    }
}
