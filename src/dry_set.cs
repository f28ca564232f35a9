/*
 * A small tool window edits the drying program, kept in process slot 9 and in file program10.prc.
 * The constructor loads that file, falling back to a 105-degree, 18000-second default when it
 * cannot be opened, and registers the result in slot 9. It then fills the time picker from the
 * program and the temperature from control.dry_temp. Save rebuilds a "DRY" process from the
 * inputs, but only within the advanced_settings limits; it then writes the file and replaces slot
 * 9. The arrow button sends slot 9 to the device over the given USB port.
 */
namespace garveRix
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.IO.Ports;
    using System.Windows.Forms;
    using UsbLibrary;

    public class dry_set : Form
    {
        private UsbHidPort usb;
        private IContainer components = null;
        private DateTimePicker dateTimePicker1;
        private Label label1;
        private Button button1;
        private NumericUpDown numericUpDown1;
        private Button button2;

        public dry_set(UsbHidPort usb)
        {
            this.InitializeComponent();
            this.usb = usb;
            string file = settings.app_path + @"User\process_programs\program10.prc";
            string error = "";
            MY_Process proc = new MY_Process();
            proc.self_num = 9;
            if (!proc.check_open(file, ref error))
            {
                proc.preheat1_temp = 105;
                proc.preheat1_time = 1;
                proc.preheat2_temp = 105;
                proc.preheat2_time = 1;
                proc.preheat3_temp = 105;
                proc.preheat3_time = 1;
                proc.solder_time = 18000;
                proc.solder_temp = 105;
                proc.is_preheat1 = false;
                proc.is_preheat2 = false;
                proc.is_preheat3 = false;
                proc.is_temp_corr = false;
                proc.follow_temp = 0;
                proc.set_follow = true;
            }
            control.processes_set(9, proc);
            int solder_time = proc.solder_time;
            this.dateTimePicker1.Format = DateTimePickerFormat.Time;
            this.dateTimePicker1.ShowUpDown = true;
            // Only the time of day is shown; for example, 18000 s becomes 5:00:00.
            DateTime time = new DateTime(2000, 1, 1, (solder_time / 60) / 60, (solder_time / 60) % 60, solder_time % 60);
            this.dateTimePicker1.Value = time;
            // The temperature comes from control.dry_temp, not from the loaded program.
            this.numericUpDown1.Value = control.dry_temp;
        }

        private void button1_Click(object sender, EventArgs e)
        {
            int temperature = (int) this.numericUpDown1.Value;
            DateTime time = this.dateTimePicker1.Value;
            // The picker's seconds are ignored, so 1:30:45 becomes 5400 s.
            int seconds = ((time.Hour * 60) * 60) + (time.Minute * 60);
            // Out-of-range input does nothing and shows no message.
            if ((temperature <= advanced_settings.max_dry_temp) && ((temperature >= advanced_settings.min_dry_temp) && ((seconds <= advanced_settings.max_dry_time) && (seconds >= advanced_settings.min_dry_time))))
            {
                MY_Process proc = new MY_Process();
                // The program number is set to 10 while the slot index stays 9, matching the file
                // name program10.
                control.actual_program_num = 10;
                proc.program_name = "DRY";
                proc.start_temp = 80;
                proc.preheat1_temp = temperature;
                proc.preheat2_temp = temperature;
                proc.preheat3_temp = temperature;
                proc.preheat1_time = 1;
                proc.preheat2_time = 1;
                proc.preheat3_time = 1;
                proc.solder_temp = temperature;
                proc.solder_time = seconds;
                proc.set_bot_temp = 150;
                proc.follow_temp = 0;
                proc.set_follow = true;
                proc.is_preheat1 = false;
                proc.is_preheat2 = false;
                proc.is_preheat3 = false;
                string path = settings.app_path + @"User\process_programs\program10.prc";
                proc.save_ctrlpts(path);
                control.processes_set(9, proc);
            }
        }

        private void button2_Click(object sender, EventArgs e)
        {
            // ask_timer is cleared for the upload and set back only when it fails.
            settings.ask_timer = false;
            if (control.serial_access)
            {
                // success is reset first, so a failure flagged during sync can be seen afterwards.
                SerialHelper.success = true;
                control.processes_get(9).sync(this.usb);
                if (!SerialHelper.success)
                {
                    MessageBox.Show("Error in the communication!");
                    settings.ask_timer = true;
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The spinner is limited to 30–150, so the temperature check in button1_Click can only
        /// narrow that range.
        /// </summary>
        private void InitializeComponent()
        {
            this.dateTimePicker1 = new DateTimePicker();
            this.label1 = new Label();
            this.button1 = new Button();
            this.numericUpDown1 = new NumericUpDown();
            this.button2 = new Button();
            this.numericUpDown1.BeginInit();
            base.SuspendLayout();
            this.dateTimePicker1.Location = new Point(13, 13);
            this.dateTimePicker1.Name = "dateTimePicker1";
            this.dateTimePicker1.Size = new Size(89, 20);
            this.dateTimePicker1.TabIndex = 0;
            this.label1.AutoSize = true;
            this.label1.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0xee);
            this.label1.Location = new Point(100, 42);
            this.label1.Margin = new Padding(0);
            this.label1.Name = "label1";
            this.label1.Size = new Size(20, 13);
            this.label1.TabIndex = 2;
            this.label1.Text = "°C";
            this.button1.BackColor = Color.FromArgb(0, 0x9f, 0x2a);
            this.button1.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0xee);
            this.button1.ForeColor = Color.White;
            this.button1.Location = new Point(13, 66);
            this.button1.Name = "button1";
            this.button1.Size = new Size(89, 23);
            this.button1.TabIndex = 3;
            this.button1.Text = "Save";
            this.button1.UseVisualStyleBackColor = false;
            this.button1.Click += new EventHandler(this.button1_Click);
            this.numericUpDown1.Location = new Point(13, 38);
            this.numericUpDown1.Maximum = new decimal(new int[] { 150, 0, 0, 0 });
            this.numericUpDown1.Minimum = new decimal(new int[] { 30, 0, 0, 0 });
            this.numericUpDown1.Name = "numericUpDown1";
            this.numericUpDown1.Size = new Size(89, 20);
            this.numericUpDown1.TabIndex = 4;
            this.numericUpDown1.Value = new decimal(new int[] { 105, 0, 0, 0 });
            this.button2.BackgroundImage = garveRix.Properties.Resources.btn_arrow_up;
            this.button2.BackgroundImageLayout = ImageLayout.Stretch;
            this.button2.Location = new Point(40, 92);
            this.button2.Margin = new Padding(0);
            this.button2.Name = "button2";
            this.button2.Size = new Size(34, 34);
            this.button2.TabIndex = 5;
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new EventHandler(this.button2_Click);
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(0, 0x9f, 0x2a);
            base.ClientSize = new Size(124, 131);
            base.Controls.Add(this.button2);
            base.Controls.Add(this.numericUpDown1);
            base.Controls.Add(this.button1);
            base.Controls.Add(this.label1);
            base.Controls.Add(this.dateTimePicker1);
            base.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            base.Name = "dry_set";
            this.Text = "Dry set";
            this.numericUpDown1.EndInit();
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
