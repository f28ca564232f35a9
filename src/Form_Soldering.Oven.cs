using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using GDIDB;
using UsbLibrary;

namespace garveRix
{
    /// <summary>
    ///  Form for soldering measurements ==============================================================================
    /// </summary>
    public partial class Form_Soldering : Form
    {
        /// <summary>
        /// Shared by every instance of the form, so measured points stay after the form is closed
        /// and reopened.
        /// </summary>
        public static List<Point> temp_TOP = new List<Point>();
        public static List<Point> temp_BOT = new List<Point>();
        public static List<Point> temp_PCB = new List<Point>();
        /// <summary>
        /// Signature for setting a control property by name from another thread.
        /// </summary>
        private delegate void SetControlPropertyThreadSafeDelegate(Control control, string propertyName, object propertyValue);

        #region View
        Full_header_table Full_header_table;
        Logo_table Logo_table;
        Head_label Head_label;
        Menu_table Menu_table;
        Soldering_label Soldering_label;
        Importing_label Importing_label;
        Analysing_label Analysing_label;
        Settings_label Settings_label;
        Window_control_table window_control_table;
        Window_close_table window_close_table;
        Window_minimize_table window_minimize_table;
        Window_maximize_table window_maximize_table;
        Head_table Head_table;
        #endregion

        UsbHidPort usb;
        diagram2 dg2;
        DrawObject2 drawObj2;
        DBGraphics memGraphics2 = new DBGraphics();
        Form_Question frm111;
        int process_timer = 0;
        /// <summary>
        /// Seconds left of the reflow hold as the oven reports them; "0" while unknown.
        /// </summary>
        string hold_time_timer = "0";
        bool is_dry = false;
        bool is_synced = false;
        StreamWriter soldering_save;
        string soldering_save_path;
        int mouse_x;

        /// <summary>
        /// The soldering window: the shared header, the live plot and the oven's state. It
        /// registers itself in slot 0 of control.is_window_open and connects to the oven through
        /// control.usb.
        /// </summary>
        public Form_Soldering()
        {
            usb = control.usb;
            InitializeComponent();
            set_view();
            // The plot takes its size before the buffer and the cursors are set up.
            PerformLayout();
            control.is_window_open[(int)S.WINDOW.SOLDERING] = this;
            memGraphics2.CreateDoubleBuffer(pb2.CreateGraphics(), pb2.Width, pb2.Height);
            dg2 = new diagram2(pb2, memGraphics2.g, 360);
            count_control_lines();
            drawObj2 = new DrawObject2(pb2, settings.colors, dg2.time);
            usb.OnSpecifiedDeviceArrived += usb_OnSpecifiedDeviceArrived;
            usb.OnSpecifiedDeviceRemoved += usb_OnSpecifiedDeviceRemoved;
            usb.OnDataRecieved += usb_OnDataRecieved;
            usb.CheckDevicePresent();
            connect_timer.Start();
            ask_timer.Start();
        }

        private void usb_OnSpecifiedDeviceArrived(object sender, EventArgs e)
        {
            control.is_start_timer = true;
        }

        private void usb_OnSpecifiedDeviceRemoved(object sender, EventArgs e)
        {
            control.serial_access = false;
            control.is_start_timer = true;
        }

        /// <summary>
        /// Reports arrive on the device's thread. Their characters (after the report number) are
        /// gathered in read_puffer on the UI thread, and each message that ends in "\r\n" is handed
        /// on.
        /// </summary>
        private void usb_OnDataRecieved(object sender, DataRecievedEventArgs args)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new DataRecievedEventHandler(usb_OnDataRecieved), sender, args);
                return;
            }
            for (int i = 1; i < args.data.Length && args.data[i] != 0; i++)
            {
                SerialHelper.read_puffer += (char)args.data[i];
            }
            int end;
            while ((end = SerialHelper.read_puffer.IndexOf("\r\n")) >= 0)
            {
                string message = SerialHelper.read_puffer.Substring(0, end);
                SerialHelper.read_puffer = SerialHelper.read_puffer.Substring(end + 2);
                feldolgoz(message);
            }
        }

        /// <summary>
        /// A reply reads "@3 &lt;letter&gt; ...". The letter picks the handler; B replies go to
        /// slot 10 for "0" and to slot 13 for "1".
        /// </summary>
        void feldolgoz(string uzenet)
        {
            if (uzenet.Length < 4)
            {
                return;
            }
            settings.feldolgoz handler = null;
            switch (uzenet[3])
            {
                case 'A': handler = control.fuggvenyek[5]; break;
                case 'W': handler = control.fuggvenyek[11]; break;
                case 'Y': handler = control.fuggvenyek[3]; break;
                case 'S': handler = workup_status; break;
                case 'M': handler = workup_temps; break;
                case 'B': handler = control.fuggvenyek[uzenet.Length > 5 && uzenet[5] == '1' ? 13 : 10]; break;
                case 'T': handler = control.fuggvenyek[12]; break;
                case 'K': handler = control.fuggvenyek[14]; break;
                case 'F': handler = control.aftersave_get; break;
                case 'D': handler = control.fuggvenyek[15]; break;
                case 'J':
                case 'P':
                case 'C': handler = control.fuggvenyek[6]; break;
                case 'R': handler = control.aftersave_ask; break;
            }
            try
            {
                if (handler != null)
                {
                    handler(uzenet);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Looks for the oven while none is there, and starts the handshake once a second until it
        /// is answered.
        /// </summary>
        private void connect_timer_Tick(object sender, EventArgs e)
        {
            if (usb.SpecifiedDevice == null)
            {
                usb.CheckDevicePresent();
            }
            else if (control.is_start_timer)
            {
                SerialHelper.Serial_Connection(usb, "");
            }
        }

        private void ask_timer_Tick(object sender, EventArgs e)
        {
            if (control.serial_access && settings.ask_timer)
            {
                SerialHelper.serial_send(usb, "#3gS " + control.crc_class.get_crc("#3gS") + "\r\n");
                SerialHelper.serial_send(usb, "#3gM " + control.crc_class.get_crc("#3gM") + "\r\n");
            }
        }

        /// <summary>
        /// The temperature reply "@3 M PCB TOP BOT hold" carries hex values, the temperatures in
        /// tenths of a degree. [0] PCB, [1] TOP and [2] BOT come back in whole degrees. While a
        /// process runs they are added to the three lines at process_timer.
        /// </summary>
        int[] workup_tempdata(string _uzenet_)
        {
            int[] temps = new int[30];
            string[] egyed = _uzenet_.Split(' ');
            for (int i = 0; i < 3; i++)
            {
                temps[i] = Convert.ToInt32(egyed[2 + i], 16) / 10;
            }
            hold_time_timer = Convert.ToInt32(egyed[5], 16).ToString();
            if (control.is_process)
            {
                control_lines.PCB_line.Add(new Point(process_timer, temps[0]));
                control_lines.top_line.Add(new Point(process_timer, temps[1]));
                control_lines.bot_line.Add(new Point(process_timer, temps[2]));
                drawObj2.new_temp(pb2);
            }
            return temps;
        }

        private void get_blank_points()
        {
            SerialHelper.serial_send(control.usb, "#3gB 0 " + control.crc_class.get_crc("#3gB 0") + "\r\n");
        }

        private void get_blank_points_forcompare()
        {
            SerialHelper.serial_send(control.usb, "#3gB 1 " + control.crc_class.get_crc("#3gB 1") + "\r\n");
        }

        /// <summary>
        /// Reads the points of "@3 B n t,PCB,TOP,BOT ..." into the three lists.
        /// </summary>
        static void read_blank_points(string _uzenet_, List<Point> pcb, List<Point> top, List<Point> bot)
        {
            pcb.Clear();
            top.Clear();
            bot.Clear();
            string[] egyed = _uzenet_.Split(' ');
            for (int i = 3; i < egyed.Length; i++)
            {
                string[] tomb = egyed[i].Split(',');
                if (tomb.Length < 4)
                {
                    continue;
                }
                int time = int.Parse(tomb[0]);
                pcb.Add(new Point(time, int.Parse(tomb[1])));
                top.Add(new Point(time, int.Parse(tomb[2])));
                bot.Add(new Point(time, int.Parse(tomb[3])));
            }
        }

        /// <summary>
        /// The points the oven recorded for the run replace the plotted lines, so the plot joins a
        /// run in progress.
        /// </summary>
        private void receive_blank_points(string _uzenet_)
        {
            read_blank_points(_uzenet_, control_lines.PCB_line, control_lines.top_line, control_lines.bot_line);
            if (control_lines.top_line.Count > 0 && control_lines.top_line[control_lines.top_line.Count - 1].X > dg2.time)
            {
                dg2.time = control_lines.top_line[control_lines.top_line.Count - 1].X + 60;
            }
            control_lines.visible_set();
            hScrollBar1.Maximum = control_lines.top_line.Count;
            redraw();
        }

        private void receive_blank_points_forcompare(string _uzenet_)
        {
            read_blank_points(_uzenet_, temp_PCB, temp_TOP, temp_BOT);
        }

        /// <summary>
        /// "@3 W n part": part n of the oven's UID.
        /// </summary>
        public static void workup_UID(string _uzenet_)
        {
            string[] egyed = _uzenet_.Split(' ');
            switch (egyed[2])
            {
                case "1": control.idPart1 = egyed[3]; break;
                case "2": control.idPart2 = egyed[3]; break;
                case "3": control.idPart3 = egyed[3]; break;
            }
        }

        /// <summary>
        /// The oven has reset its read pointer: the nine profiles are read and compared with the
        /// PC's. Form_Compare shows itself only when one differs.
        /// </summary>
        public static void reset_read_ptr(string _uzenet_)
        {
            new Form_Compare();
        }

        void redraw()
        {
            pb2.Image = memGraphics2.memoryBitmap;
            if (drawObj2.time != dg2.time)
            {
                drawObj2 = new DrawObject2(pb2, settings.colors, dg2.time);
            }
            pb2.Refresh();
        }

        /// <summary>
        /// Each repaint of the plot draws the diagram into the buffer and shows it.
        /// </summary>
        private void pb2_Paint(object sender, PaintEventArgs e)
        {
            if (memGraphics2.CanDoubleBuffer())
            {
                drawObj2.Draw(memGraphics2.g, settings.colors, mes_time1.Text, mes_temp1.Text, mes_time2.Text, mes_temp2.Text, control.processes_get(control.actual_program_num - 1));
                e.Graphics.DrawImage(memGraphics2.memoryBitmap, 0, 0);
            }
        }

        /// <summary>
        /// The plot's buffer follows the size of the picture box.
        /// </summary>
        private void pb2_SizeChanged(object sender, EventArgs e)
        {
            if (dg2 != null && memGraphics2.CreateDoubleBuffer(pb2.CreateGraphics(), pb2.Width, pb2.Height))
            {
                redraw();
            }
        }

        /// <summary>
        /// Shows the time and temperature at both cursors on the chosen line.
        /// </summary>
        void write_measured()
        {
            measured();
            mes_time1.Text = dg2.sec_to_time(control_lines.real_measure1.X);
            mes_temp1.Text = control_lines.real_measure1.Y + "°C";
            mes_time2.Text = dg2.sec_to_time(control_lines.real_measure2.X);
            mes_temp2.Text = control_lines.real_measure2.Y + "°C";
            redraw();
        }

        /// <summary>
        /// Shows program program_index (zero based) in the program panel.
        /// </summary>
        void write_form(int program_index)
        {
            MY_Process proc = control.processes_get(program_index);
            if (proc == null)
            {
                return;
            }
            tableLayoutPanel11.Visible = true;
            program_name_label.Text = proc.program_name;
            Preheat1_value.Text = proc.is_preheat1 ? proc.preheat1_temp + " °C, " + proc.preheat1_time + " s" : "X";
            Preheat2_value.Text = proc.is_preheat2 ? proc.preheat2_temp + " °C, " + proc.preheat2_time + " s" : "X";
            Preheat3_value.Text = proc.is_preheat3 ? proc.preheat3_temp + " °C, " + proc.preheat3_time + " s" : "X";
            Solder_value.Text = proc.solder_temp + " °C, " + proc.solder_time + " s";
            DoorOpen_value.Text = proc.dooropen_temp + " °C";
            Bottom_heat_value.Text = proc.set_follow ? settings.lang["Bottom_heat_temp_label_FollowTemp"] + " " + proc.follow_temp + " °C" : settings.lang["FormSoldering_Bottom_heat_temp_label_SetBotTemp"] + " " + proc.set_bot_temp + " °C";
            Temp_corr_value.Text = proc.is_temp_corr ? proc.temp_corr_value + " at " + proc.temp_corr_at : "No";
            redraw();
        }

        /// <summary>
        /// Keeps the normal bounds, so a restore from maximized has them.
        /// </summary>
        void write_settings()
        {
            if (WindowState == FormWindowState.Normal)
            {
                settings.width = Width;
                settings.height = Height;
                settings.Location = Location;
            }
        }

        void set_language()
        {
            Soldering_label.Text = settings.lang["Form1_Soldering_label"];
            Importing_label.Text = settings.lang["Form1_Importing_label"];
            Analysing_label.Text = settings.lang["Form1_Analysing_label"];
            Settings_label.Text = settings.lang["Form1_Settings_label"];
            Preheat1_label.Text = settings.lang["FormSoldering_Preheat1_label"];
            Preheat2_label.Text = settings.lang["FormSoldering_Preheat2_label"];
            Preheat3_label.Text = settings.lang["FormSoldering_Preheat3_label"];
            Solder_label.Text = settings.lang["FormSoldering_Solder_label"];
            DoorOpen_label.Text = settings.lang["FormSoldering_DoorOpen_label"];
            Bottom_heat_label.Text = settings.lang["FormSoldering_Bottom_heat_label"];
            Temp_corr_label.Text = settings.lang["FormSoldering_Temp_corr_label"];
            label_temperature.Text = settings.lang["FormSoldering_Temperature_label"];
            label_measure.Text = settings.lang["FormSoldering_Measure_label"];
            toolTip1.SetToolTip(button_start, settings.lang["FormSoldering_Tooltip_start"]);
            toolTip1.SetToolTip(button2, settings.lang["FormSoldering_Tooltip_stop"]);
            toolTip1.SetToolTip(button3, settings.lang["FormSoldering_Tooltip_dooropen"]);
            toolTip1.SetToolTip(open_button, settings.lang["FormSoldering_Tooltip_open_button"]);
            toolTip1.SetToolTip(saveas_button, settings.lang["FormSoldering_Tooltip_saveas_button"]);
            toolTip1.SetToolTip(saveas_pic_button, settings.lang["FormSoldering_Tooltip_saveas_pic_button"]);
            toolTip1.SetToolTip(saveas_excel_button, settings.lang["FormSoldering_Tooltip_saveas_excel_button"]);
            write_form(control.actual_program_num - 1);
        }

        /// <summary>
        /// The colour profile paints the plot.
        /// </summary>
        void set_colors()
        {
            redraw();
        }

        Button[] program_buttons()
        {
            return new Button[] { proc_btn1, proc_btn2, proc_btn3, proc_btn4, proc_btn5, proc_btn6, proc_btn7, proc_btn8, proc_btn9, proc_btn_DRY };
        }

        void enable_program_buttons()
        {
            foreach (Button b in program_buttons())
            {
                b.Enabled = true;
                b.BackColor = SystemColors.Control;
            }
        }

        void enable_buttons()
        {
            control.is_button_enable = true;
            enable_program_buttons();
            program_buttons()[control.actual_program_num - 1].Enabled = false;
            program_buttons()[control.actual_program_num - 1].BackColor = Color.FromArgb(255, 255, 0);
            button_start.Enabled = true;
            open_button.Enabled = true;
        }

        void disable_buttons()
        {
            control.is_button_enable = false;
            foreach (Button b in program_buttons())
            {
                b.Enabled = false;
            }
            button_start.Enabled = false;
            open_button.Enabled = false;
        }

        string get_procnames(int program_index)
        {
            MY_Process proc = control.processes_get(program_index);
            return proc == null ? "" : proc.program_name;
        }

        /// <summary>
        /// Buttons 1 to 9 select their program; DRY selects program 10 and opens the drying
        /// dialog.
        /// </summary>
        private void proc_btn_Click(object sender, EventArgs e)
        {
            control.actual_program_num = Array.IndexOf(program_buttons(), sender) + 1;
            enable_buttons();
            write_form(control.actual_program_num - 1);
            if (sender == proc_btn_DRY)
            {
                new dry_set(usb).ShowDialog();
                write_form(9);
            }
        }

        /// <summary>
        /// Sends the selected program and starts it.
        /// </summary>
        private void button_start_Click(object sender, EventArgs e)
        {
            if (control.serial_access)
            {
                control.processes_get(control.actual_program_num - 1).sync_start_proc(usb);
            }
            else
            {
                MessageBox.Show("No USB connection!");
            }
        }
    }
}
