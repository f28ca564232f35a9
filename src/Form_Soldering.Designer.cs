namespace garveRix
{
    partial class Form_Soldering
    {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel20;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel21;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel12;
        private System.Windows.Forms.Label zona_state;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.PictureBox pb2;
        private System.Windows.Forms.HScrollBar hScrollBar1;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.Label mes_time1;
        private System.Windows.Forms.Label mes_temp1;
        private System.Windows.Forms.Label mes_time2;
        private System.Windows.Forms.Label mes_temp2;
        private System.Windows.Forms.RadioButton radioButtonPCB;
        private System.Windows.Forms.RadioButton radioButtonTOP;
        private System.Windows.Forms.RadioButton radioButtonBOT;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel3;
        private System.Windows.Forms.Button buttonPCB;
        private System.Windows.Forms.Button buttonTOP;
        private System.Windows.Forms.Button buttonBOT;
        private System.Windows.Forms.Label label_measure;
        private System.Windows.Forms.MaskedTextBox maskedTextBox_measure;
        private System.Windows.Forms.Button button5;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel2;
        private System.Windows.Forms.Label label_temperature;
        private System.Windows.Forms.NumericUpDown numericUpDown_temp;
        private System.Windows.Forms.Button count_temp_button;
        private System.Windows.Forms.Button button4;
        private System.Windows.Forms.Label count_temp_label;
        private System.Windows.Forms.Button open_button;
        private System.Windows.Forms.Button saveas_button;
        private System.Windows.Forms.Button saveas_pic_button;
        private System.Windows.Forms.Button saveas_excel_button;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button button6;
        private System.Windows.Forms.Button button15;
        private System.Windows.Forms.Button button7;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel5;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel4;
        private System.Windows.Forms.Label PCB_temp_label;
        private System.Windows.Forms.Label TOP_temp_label;
        private System.Windows.Forms.Label BOT_temp_label;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel5;
        private System.Windows.Forms.Button proc_btn1;
        private System.Windows.Forms.Button proc_btn2;
        private System.Windows.Forms.Button proc_btn3;
        private System.Windows.Forms.Button proc_btn4;
        private System.Windows.Forms.Button proc_btn5;
        private System.Windows.Forms.Button proc_btn6;
        private System.Windows.Forms.Button proc_btn7;
        private System.Windows.Forms.Button proc_btn8;
        private System.Windows.Forms.Button proc_btn9;
        private System.Windows.Forms.Button proc_btn_DRY;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel6;
        private System.Windows.Forms.Button button_start;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.Label program_name_label;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel11;
        private System.Windows.Forms.Label Preheat1_label;
        private System.Windows.Forms.Label Preheat1_value;
        private System.Windows.Forms.Label Preheat2_label;
        private System.Windows.Forms.Label Preheat2_value;
        private System.Windows.Forms.Label Preheat3_label;
        private System.Windows.Forms.Label Preheat3_value;
        private System.Windows.Forms.Label Solder_label;
        private System.Windows.Forms.Label Solder_value;
        private System.Windows.Forms.Label DoorOpen_label;
        private System.Windows.Forms.Label DoorOpen_value;
        private System.Windows.Forms.Label Bottom_heat_label;
        private System.Windows.Forms.Label Bottom_heat_value;
        private System.Windows.Forms.Label Temp_corr_label;
        private System.Windows.Forms.Label Temp_corr_value;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.SaveFileDialog saveFileDialog_process;
        private System.Windows.Forms.SaveFileDialog saveFileDialog_picture;
        private System.Windows.Forms.SaveFileDialog saveFileDialog_excel;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Timer connect_timer;
        private System.Windows.Forms.Timer ask_timer;

        #region Vom Windows Form-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel20 = new System.Windows.Forms.TableLayoutPanel();
            this.label23 = new System.Windows.Forms.Label();
            this.tableLayoutPanel21 = new System.Windows.Forms.TableLayoutPanel();
            this.label24 = new System.Windows.Forms.Label();
            this.tableLayoutPanel12 = new System.Windows.Forms.TableLayoutPanel();
            this.zona_state = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.pb2 = new System.Windows.Forms.PictureBox();
            this.hScrollBar1 = new System.Windows.Forms.HScrollBar();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.mes_time1 = new System.Windows.Forms.Label();
            this.mes_temp1 = new System.Windows.Forms.Label();
            this.mes_time2 = new System.Windows.Forms.Label();
            this.mes_temp2 = new System.Windows.Forms.Label();
            this.radioButtonPCB = new System.Windows.Forms.RadioButton();
            this.radioButtonTOP = new System.Windows.Forms.RadioButton();
            this.radioButtonBOT = new System.Windows.Forms.RadioButton();
            this.flowLayoutPanel3 = new System.Windows.Forms.FlowLayoutPanel();
            this.buttonPCB = new System.Windows.Forms.Button();
            this.buttonTOP = new System.Windows.Forms.Button();
            this.buttonBOT = new System.Windows.Forms.Button();
            this.label_measure = new System.Windows.Forms.Label();
            this.maskedTextBox_measure = new System.Windows.Forms.MaskedTextBox();
            this.button5 = new System.Windows.Forms.Button();
            this.flowLayoutPanel2 = new System.Windows.Forms.FlowLayoutPanel();
            this.label_temperature = new System.Windows.Forms.Label();
            this.numericUpDown_temp = new System.Windows.Forms.NumericUpDown();
            this.count_temp_button = new System.Windows.Forms.Button();
            this.button4 = new System.Windows.Forms.Button();
            this.count_temp_label = new System.Windows.Forms.Label();
            this.open_button = new System.Windows.Forms.Button();
            this.saveas_button = new System.Windows.Forms.Button();
            this.saveas_pic_button = new System.Windows.Forms.Button();
            this.saveas_excel_button = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.button6 = new System.Windows.Forms.Button();
            this.button15 = new System.Windows.Forms.Button();
            this.button7 = new System.Windows.Forms.Button();
            this.tableLayoutPanel5 = new System.Windows.Forms.TableLayoutPanel();
            this.flowLayoutPanel4 = new System.Windows.Forms.FlowLayoutPanel();
            this.PCB_temp_label = new System.Windows.Forms.Label();
            this.TOP_temp_label = new System.Windows.Forms.Label();
            this.BOT_temp_label = new System.Windows.Forms.Label();
            this.flowLayoutPanel5 = new System.Windows.Forms.FlowLayoutPanel();
            this.proc_btn1 = new System.Windows.Forms.Button();
            this.proc_btn2 = new System.Windows.Forms.Button();
            this.proc_btn3 = new System.Windows.Forms.Button();
            this.proc_btn4 = new System.Windows.Forms.Button();
            this.proc_btn5 = new System.Windows.Forms.Button();
            this.proc_btn6 = new System.Windows.Forms.Button();
            this.proc_btn7 = new System.Windows.Forms.Button();
            this.proc_btn8 = new System.Windows.Forms.Button();
            this.proc_btn9 = new System.Windows.Forms.Button();
            this.proc_btn_DRY = new System.Windows.Forms.Button();
            this.flowLayoutPanel6 = new System.Windows.Forms.FlowLayoutPanel();
            this.button_start = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.button3 = new System.Windows.Forms.Button();
            this.program_name_label = new System.Windows.Forms.Label();
            this.tableLayoutPanel11 = new System.Windows.Forms.TableLayoutPanel();
            this.Preheat1_label = new System.Windows.Forms.Label();
            this.Preheat1_value = new System.Windows.Forms.Label();
            this.Preheat2_label = new System.Windows.Forms.Label();
            this.Preheat2_value = new System.Windows.Forms.Label();
            this.Preheat3_label = new System.Windows.Forms.Label();
            this.Preheat3_value = new System.Windows.Forms.Label();
            this.Solder_label = new System.Windows.Forms.Label();
            this.Solder_value = new System.Windows.Forms.Label();
            this.DoorOpen_label = new System.Windows.Forms.Label();
            this.DoorOpen_value = new System.Windows.Forms.Label();
            this.Bottom_heat_label = new System.Windows.Forms.Label();
            this.Bottom_heat_value = new System.Windows.Forms.Label();
            this.Temp_corr_label = new System.Windows.Forms.Label();
            this.Temp_corr_value = new System.Windows.Forms.Label();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.saveFileDialog_process = new System.Windows.Forms.SaveFileDialog();
            this.saveFileDialog_picture = new System.Windows.Forms.SaveFileDialog();
            this.saveFileDialog_excel = new System.Windows.Forms.SaveFileDialog();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.connect_timer = new System.Windows.Forms.Timer(this.components);
            this.ask_timer = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 138F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel1.BackColor = System.Drawing.Color.White;
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 2;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 76F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 24F));
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.ColumnCount = 1;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.RowCount = 5;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel3.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            // 
            // tableLayoutPanel4
            // 
            this.tableLayoutPanel4.ColumnCount = 3;
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel4.RowCount = 1;
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel4.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            // 
            // tableLayoutPanel20
            // 
            this.tableLayoutPanel20.ColumnCount = 1;
            this.tableLayoutPanel20.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel20.RowCount = 1;
            this.tableLayoutPanel20.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel20.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel20.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel20.BackColor = System.Drawing.Color.Red;
            this.tableLayoutPanel20.Name = "tableLayoutPanel20";
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Text = "NotConnected";
            this.label23.ForeColor = System.Drawing.Color.White;
            this.label23.Font = S.font_smaller;
            this.label23.Name = "label23";
            // 
            // tableLayoutPanel21
            // 
            this.tableLayoutPanel21.ColumnCount = 1;
            this.tableLayoutPanel21.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel21.RowCount = 1;
            this.tableLayoutPanel21.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel21.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel21.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel21.BackColor = System.Drawing.Color.Red;
            this.tableLayoutPanel21.Name = "tableLayoutPanel21";
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Text = "NotConnected";
            this.label24.ForeColor = System.Drawing.Color.White;
            this.label24.Font = S.font_smaller;
            this.label24.Name = "label24";
            // 
            // tableLayoutPanel12
            // 
            this.tableLayoutPanel12.ColumnCount = 2;
            this.tableLayoutPanel12.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 70F));
            this.tableLayoutPanel12.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 30F));
            this.tableLayoutPanel12.RowCount = 1;
            this.tableLayoutPanel12.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel12.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel12.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel12.Name = "tableLayoutPanel12";
            // 
            // zona_state
            // 
            this.zona_state.AutoSize = true;
            this.zona_state.Text = "";
            this.zona_state.Font = S.font_smaller;
            this.zona_state.Name = "zona_state";
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Text = "";
            this.label22.Font = S.font_smaller;
            this.label22.Name = "label22";
            // 
            // pb2
            // 
            this.pb2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pb2.Margin = new System.Windows.Forms.Padding(0);
            this.pb2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pb2_MouseDown);
            this.pb2.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pb2_MouseMove);
            this.pb2.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pb2_MouseUp);
            this.pb2.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.pb2_MouseDoubleClick);
            this.pb2.SizeChanged += new System.EventHandler(this.pb2_SizeChanged);
            this.pb2.Paint += new System.Windows.Forms.PaintEventHandler(this.pb2_Paint);
            this.pb2.Name = "pb2";
            // 
            // hScrollBar1
            // 
            this.hScrollBar1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.hScrollBar1.Maximum = 0;
            this.hScrollBar1.Scroll += new System.Windows.Forms.ScrollEventHandler(this.hScrollBar1_Scroll);
            this.hScrollBar1.Name = "hScrollBar1";
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.AutoSize = true;
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            // 
            // mes_time1
            // 
            this.mes_time1.AutoSize = true;
            this.mes_time1.Text = "00:00";
            this.mes_time1.Name = "mes_time1";
            // 
            // mes_temp1
            // 
            this.mes_temp1.AutoSize = true;
            this.mes_temp1.Text = "0";
            this.mes_temp1.Name = "mes_temp1";
            // 
            // mes_time2
            // 
            this.mes_time2.AutoSize = true;
            this.mes_time2.Text = "00:00";
            this.mes_time2.Name = "mes_time2";
            // 
            // mes_temp2
            // 
            this.mes_temp2.AutoSize = true;
            this.mes_temp2.Text = "0";
            this.mes_temp2.Name = "mes_temp2";
            // 
            // radioButtonPCB
            // 
            this.radioButtonPCB.AutoSize = true;
            this.radioButtonPCB.Text = "PCB";
            this.radioButtonPCB.Checked = true;
            this.radioButtonPCB.CheckedChanged += new System.EventHandler(this.radioButtonPCB_CheckedChanged);
            this.radioButtonPCB.Name = "radioButtonPCB";
            // 
            // radioButtonTOP
            // 
            this.radioButtonTOP.AutoSize = true;
            this.radioButtonTOP.Text = "TOP";
            this.radioButtonTOP.CheckedChanged += new System.EventHandler(this.radioButtonTOP_CheckedChanged);
            this.radioButtonTOP.Name = "radioButtonTOP";
            // 
            // radioButtonBOT
            // 
            this.radioButtonBOT.AutoSize = true;
            this.radioButtonBOT.Text = "BOT";
            this.radioButtonBOT.CheckedChanged += new System.EventHandler(this.radioButtonBOT_CheckedChanged);
            this.radioButtonBOT.Name = "radioButtonBOT";
            // 
            // flowLayoutPanel3
            // 
            this.flowLayoutPanel3.AutoSize = true;
            this.flowLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel3.Dock = System.Windows.Forms.DockStyle.None;
            this.flowLayoutPanel3.Name = "flowLayoutPanel3";
            // 
            // buttonPCB
            // 
            this.buttonPCB.AutoSize = true;
            this.buttonPCB.Text = "PCB";
            this.buttonPCB.UseVisualStyleBackColor = true;
            this.buttonPCB.ForeColor = System.Drawing.Color.Red;
            this.buttonPCB.Click += new System.EventHandler(this.buttonPCB_Click);
            this.buttonPCB.Name = "buttonPCB";
            // 
            // buttonTOP
            // 
            this.buttonTOP.AutoSize = true;
            this.buttonTOP.Text = "TOP";
            this.buttonTOP.UseVisualStyleBackColor = true;
            this.buttonTOP.ForeColor = System.Drawing.Color.Blue;
            this.buttonTOP.Click += new System.EventHandler(this.buttonTOP_Click);
            this.buttonTOP.Name = "buttonTOP";
            // 
            // buttonBOT
            // 
            this.buttonBOT.AutoSize = true;
            this.buttonBOT.Text = "BOT";
            this.buttonBOT.UseVisualStyleBackColor = true;
            this.buttonBOT.ForeColor = System.Drawing.Color.FromArgb(224, 112, 0);
            this.buttonBOT.Click += new System.EventHandler(this.buttonBOT_Click);
            this.buttonBOT.Name = "buttonBOT";
            // 
            // label_measure
            // 
            this.label_measure.AutoSize = true;
            this.label_measure.Text = "";
            this.label_measure.Name = "label_measure";
            // 
            // maskedTextBox_measure
            // 
            this.maskedTextBox_measure.Mask = "00:00";
            this.maskedTextBox_measure.Text = "0600";
            this.maskedTextBox_measure.Width = 50;
            this.maskedTextBox_measure.KeyDown += new System.Windows.Forms.KeyEventHandler(this.maskedTextBox_measure_KeyDown);
            this.maskedTextBox_measure.Name = "maskedTextBox_measure";
            // 
            // button5
            // 
            this.button5.AutoSize = true;
            this.button5.Text = "Zoom";
            this.button5.UseVisualStyleBackColor = true;
            this.button5.Click += new System.EventHandler(this.button5_Click);
            this.button5.Name = "button5";
            // 
            // flowLayoutPanel2
            // 
            this.flowLayoutPanel2.AutoSize = true;
            this.flowLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel2.Name = "flowLayoutPanel2";
            // 
            // label_temperature
            // 
            this.label_temperature.AutoSize = true;
            this.label_temperature.Text = "";
            this.label_temperature.Name = "label_temperature";
            // 
            // numericUpDown_temp
            // 
            this.numericUpDown_temp.Maximum = new decimal(new int[] { 300, 0, 0, 0 });
            this.numericUpDown_temp.Value = new decimal(new int[] { 217, 0, 0, 0 });
            this.numericUpDown_temp.Width = 60;
            this.numericUpDown_temp.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.numericUpDown_temp_KeyPress);
            this.numericUpDown_temp.Name = "numericUpDown_temp";
            // 
            // count_temp_button
            // 
            this.count_temp_button.AutoSize = true;
            this.count_temp_button.Text = ">";
            this.count_temp_button.UseVisualStyleBackColor = true;
            this.count_temp_button.Click += new System.EventHandler(this.count_temp_button_Click);
            this.count_temp_button.Name = "count_temp_button";
            // 
            // button4
            // 
            this.button4.AutoSize = true;
            this.button4.Text = "Count";
            this.button4.UseVisualStyleBackColor = true;
            this.button4.Click += new System.EventHandler(this.button4_Click);
            this.button4.Name = "button4";
            // 
            // count_temp_label
            // 
            this.count_temp_label.AutoSize = true;
            this.count_temp_label.Text = "00:00";
            this.count_temp_label.Name = "count_temp_label";
            // 
            // open_button
            // 
            this.open_button.AutoSize = true;
            this.open_button.Text = "Open";
            this.open_button.UseVisualStyleBackColor = true;
            this.open_button.Click += new System.EventHandler(this.open_button_Click);
            this.open_button.Name = "open_button";
            // 
            // saveas_button
            // 
            this.saveas_button.AutoSize = true;
            this.saveas_button.Text = "Save as";
            this.saveas_button.UseVisualStyleBackColor = true;
            this.saveas_button.Click += new System.EventHandler(this.saveas_button_Click);
            this.saveas_button.Name = "saveas_button";
            // 
            // saveas_pic_button
            // 
            this.saveas_pic_button.AutoSize = true;
            this.saveas_pic_button.Text = "PNG";
            this.saveas_pic_button.UseVisualStyleBackColor = true;
            this.saveas_pic_button.Click += new System.EventHandler(this.saveas_pic_button_Click);
            this.saveas_pic_button.Name = "saveas_pic_button";
            // 
            // saveas_excel_button
            // 
            this.saveas_excel_button.AutoSize = true;
            this.saveas_excel_button.Text = "Excel";
            this.saveas_excel_button.UseVisualStyleBackColor = true;
            this.saveas_excel_button.Click += new System.EventHandler(this.saveas_excel_button_Click);
            this.saveas_excel_button.Name = "saveas_excel_button";
            // 
            // button1
            // 
            this.button1.AutoSize = true;
            this.button1.Text = "Report";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            this.button1.Name = "button1";
            // 
            // button6
            // 
            this.button6.AutoSize = true;
            this.button6.Text = "Test report";
            this.button6.UseVisualStyleBackColor = true;
            this.button6.Click += new System.EventHandler(this.button2_Click_1);
            this.button6.Name = "button6";
            // 
            // button15
            // 
            this.button15.AutoSize = true;
            this.button15.Text = "Oven points";
            this.button15.UseVisualStyleBackColor = true;
            this.button15.Click += new System.EventHandler(this.button15_Click);
            this.button15.Name = "button15";
            // 
            // button7
            // 
            this.button7.AutoSize = true;
            this.button7.Text = "Compare points";
            this.button7.UseVisualStyleBackColor = true;
            this.button7.Click += new System.EventHandler(this.button3_Click);
            this.button7.Name = "button7";
            // 
            // tableLayoutPanel5
            // 
            this.tableLayoutPanel5.ColumnCount = 1;
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel5.RowCount = 5;
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel5.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel5.Name = "tableLayoutPanel5";
            // 
            // flowLayoutPanel4
            // 
            this.flowLayoutPanel4.AutoSize = true;
            this.flowLayoutPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel4.Name = "flowLayoutPanel4";
            // 
            // PCB_temp_label
            // 
            this.PCB_temp_label.AutoSize = true;
            this.PCB_temp_label.Text = "NC";
            this.PCB_temp_label.Font = S.font_small;
            this.PCB_temp_label.ForeColor = System.Drawing.Color.Red;
            this.PCB_temp_label.Name = "PCB_temp_label";
            // 
            // TOP_temp_label
            // 
            this.TOP_temp_label.AutoSize = true;
            this.TOP_temp_label.Text = "NC";
            this.TOP_temp_label.Font = S.font_small;
            this.TOP_temp_label.ForeColor = System.Drawing.Color.Blue;
            this.TOP_temp_label.Name = "TOP_temp_label";
            // 
            // BOT_temp_label
            // 
            this.BOT_temp_label.AutoSize = true;
            this.BOT_temp_label.Text = "NC";
            this.BOT_temp_label.Font = S.font_small;
            this.BOT_temp_label.ForeColor = System.Drawing.Color.FromArgb(224, 112, 0);
            this.BOT_temp_label.Name = "BOT_temp_label";
            // 
            // flowLayoutPanel5
            // 
            this.flowLayoutPanel5.AutoSize = true;
            this.flowLayoutPanel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel5.Name = "flowLayoutPanel5";
            // 
            // proc_btn1
            // 
            this.proc_btn1.Size = new System.Drawing.Size(40, 30);
            this.proc_btn1.Text = "1";
            this.proc_btn1.UseVisualStyleBackColor = true;
            this.proc_btn1.Click += new System.EventHandler(this.proc_btn_Click);
            this.proc_btn1.MouseEnter += new System.EventHandler(this.button_proc_MouseEnter);
            this.proc_btn1.Name = "proc_btn1";
            // 
            // proc_btn2
            // 
            this.proc_btn2.Size = new System.Drawing.Size(40, 30);
            this.proc_btn2.Text = "2";
            this.proc_btn2.UseVisualStyleBackColor = true;
            this.proc_btn2.Click += new System.EventHandler(this.proc_btn_Click);
            this.proc_btn2.MouseEnter += new System.EventHandler(this.button_proc_MouseEnter);
            this.proc_btn2.Name = "proc_btn2";
            // 
            // proc_btn3
            // 
            this.proc_btn3.Size = new System.Drawing.Size(40, 30);
            this.proc_btn3.Text = "3";
            this.proc_btn3.UseVisualStyleBackColor = true;
            this.proc_btn3.Click += new System.EventHandler(this.proc_btn_Click);
            this.proc_btn3.MouseEnter += new System.EventHandler(this.button_proc_MouseEnter);
            this.proc_btn3.Name = "proc_btn3";
            // 
            // proc_btn4
            // 
            this.proc_btn4.Size = new System.Drawing.Size(40, 30);
            this.proc_btn4.Text = "4";
            this.proc_btn4.UseVisualStyleBackColor = true;
            this.proc_btn4.Click += new System.EventHandler(this.proc_btn_Click);
            this.proc_btn4.MouseEnter += new System.EventHandler(this.button_proc_MouseEnter);
            this.proc_btn4.Name = "proc_btn4";
            // 
            // proc_btn5
            // 
            this.proc_btn5.Size = new System.Drawing.Size(40, 30);
            this.proc_btn5.Text = "5";
            this.proc_btn5.UseVisualStyleBackColor = true;
            this.proc_btn5.Click += new System.EventHandler(this.proc_btn_Click);
            this.proc_btn5.MouseEnter += new System.EventHandler(this.button_proc_MouseEnter);
            this.proc_btn5.Name = "proc_btn5";
            // 
            // proc_btn6
            // 
            this.proc_btn6.Size = new System.Drawing.Size(40, 30);
            this.proc_btn6.Text = "6";
            this.proc_btn6.UseVisualStyleBackColor = true;
            this.proc_btn6.Click += new System.EventHandler(this.proc_btn_Click);
            this.proc_btn6.MouseEnter += new System.EventHandler(this.button_proc_MouseEnter);
            this.proc_btn6.Name = "proc_btn6";
            // 
            // proc_btn7
            // 
            this.proc_btn7.Size = new System.Drawing.Size(40, 30);
            this.proc_btn7.Text = "7";
            this.proc_btn7.UseVisualStyleBackColor = true;
            this.proc_btn7.Click += new System.EventHandler(this.proc_btn_Click);
            this.proc_btn7.MouseEnter += new System.EventHandler(this.button_proc_MouseEnter);
            this.proc_btn7.Name = "proc_btn7";
            // 
            // proc_btn8
            // 
            this.proc_btn8.Size = new System.Drawing.Size(40, 30);
            this.proc_btn8.Text = "8";
            this.proc_btn8.UseVisualStyleBackColor = true;
            this.proc_btn8.Click += new System.EventHandler(this.proc_btn_Click);
            this.proc_btn8.MouseEnter += new System.EventHandler(this.button_proc_MouseEnter);
            this.proc_btn8.Name = "proc_btn8";
            // 
            // proc_btn9
            // 
            this.proc_btn9.Size = new System.Drawing.Size(40, 30);
            this.proc_btn9.Text = "9";
            this.proc_btn9.UseVisualStyleBackColor = true;
            this.proc_btn9.Click += new System.EventHandler(this.proc_btn_Click);
            this.proc_btn9.MouseEnter += new System.EventHandler(this.button_proc_MouseEnter);
            this.proc_btn9.Name = "proc_btn9";
            // 
            // proc_btn_DRY
            // 
            this.proc_btn_DRY.Size = new System.Drawing.Size(50, 30);
            this.proc_btn_DRY.Text = "DRY";
            this.proc_btn_DRY.UseVisualStyleBackColor = true;
            this.proc_btn_DRY.Click += new System.EventHandler(this.proc_btn_Click);
            this.proc_btn_DRY.MouseEnter += new System.EventHandler(this.button_proc_MouseEnter);
            this.proc_btn_DRY.Name = "proc_btn_DRY";
            // 
            // flowLayoutPanel6
            // 
            this.flowLayoutPanel6.AutoSize = true;
            this.flowLayoutPanel6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel6.Name = "flowLayoutPanel6";
            // 
            // button_start
            // 
            this.button_start.AutoSize = true;
            this.button_start.Text = "Start";
            this.button_start.UseVisualStyleBackColor = true;
            this.button_start.Click += new System.EventHandler(this.button_start_Click);
            this.button_start.Name = "button_start";
            // 
            // button2
            // 
            this.button2.AutoSize = true;
            this.button2.Text = "Stop";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            this.button2.Name = "button2";
            // 
            // button3
            // 
            this.button3.AutoSize = true;
            this.button3.Text = "Door open";
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Click += new System.EventHandler(this.button3_Click_1);
            this.button3.Name = "button3";
            // 
            // program_name_label
            // 
            this.program_name_label.AutoSize = true;
            this.program_name_label.Text = "";
            this.program_name_label.Font = S.font_smaller;
            this.program_name_label.Name = "program_name_label";
            // 
            // tableLayoutPanel11
            // 
            this.tableLayoutPanel11.ColumnCount = 2;
            this.tableLayoutPanel11.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel11.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel11.RowCount = 8;
            this.tableLayoutPanel11.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel11.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel11.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel11.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel11.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel11.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel11.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel11.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel11.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel11.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel11.Name = "tableLayoutPanel11";
            // 
            // Preheat1_label
            // 
            this.Preheat1_label.AutoSize = true;
            this.Preheat1_label.Text = "";
            this.Preheat1_label.Name = "Preheat1_label";
            // 
            // Preheat1_value
            // 
            this.Preheat1_value.AutoSize = true;
            this.Preheat1_value.Text = "";
            this.Preheat1_value.Name = "Preheat1_value";
            // 
            // Preheat2_label
            // 
            this.Preheat2_label.AutoSize = true;
            this.Preheat2_label.Text = "";
            this.Preheat2_label.Name = "Preheat2_label";
            // 
            // Preheat2_value
            // 
            this.Preheat2_value.AutoSize = true;
            this.Preheat2_value.Text = "";
            this.Preheat2_value.Name = "Preheat2_value";
            // 
            // Preheat3_label
            // 
            this.Preheat3_label.AutoSize = true;
            this.Preheat3_label.Text = "";
            this.Preheat3_label.Name = "Preheat3_label";
            // 
            // Preheat3_value
            // 
            this.Preheat3_value.AutoSize = true;
            this.Preheat3_value.Text = "";
            this.Preheat3_value.Name = "Preheat3_value";
            // 
            // Solder_label
            // 
            this.Solder_label.AutoSize = true;
            this.Solder_label.Text = "";
            this.Solder_label.Name = "Solder_label";
            // 
            // Solder_value
            // 
            this.Solder_value.AutoSize = true;
            this.Solder_value.Text = "";
            this.Solder_value.Name = "Solder_value";
            // 
            // DoorOpen_label
            // 
            this.DoorOpen_label.AutoSize = true;
            this.DoorOpen_label.Text = "";
            this.DoorOpen_label.Name = "DoorOpen_label";
            // 
            // DoorOpen_value
            // 
            this.DoorOpen_value.AutoSize = true;
            this.DoorOpen_value.Text = "";
            this.DoorOpen_value.Name = "DoorOpen_value";
            // 
            // Bottom_heat_label
            // 
            this.Bottom_heat_label.AutoSize = true;
            this.Bottom_heat_label.Text = "";
            this.Bottom_heat_label.Name = "Bottom_heat_label";
            // 
            // Bottom_heat_value
            // 
            this.Bottom_heat_value.AutoSize = true;
            this.Bottom_heat_value.Text = "";
            this.Bottom_heat_value.Name = "Bottom_heat_value";
            // 
            // Temp_corr_label
            // 
            this.Temp_corr_label.AutoSize = true;
            this.Temp_corr_label.Text = "";
            this.Temp_corr_label.Name = "Temp_corr_label";
            // 
            // Temp_corr_value
            // 
            this.Temp_corr_value.AutoSize = true;
            this.Temp_corr_value.Text = "";
            this.Temp_corr_value.Name = "Temp_corr_value";
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.tableLayoutPanel3, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.tableLayoutPanel4, 0, 0);
            this.tableLayoutPanel20.Controls.Add(this.label23, 0, 0);
            this.tableLayoutPanel21.Controls.Add(this.label24, 0, 0);
            this.tableLayoutPanel12.Controls.Add(this.zona_state, 0, 0);
            this.tableLayoutPanel12.Controls.Add(this.label22, 1, 0);
            this.tableLayoutPanel4.Controls.Add(this.tableLayoutPanel20, 0, 0);
            this.tableLayoutPanel4.Controls.Add(this.tableLayoutPanel21, 1, 0);
            this.tableLayoutPanel4.Controls.Add(this.tableLayoutPanel12, 2, 0);
            this.tableLayoutPanel3.Controls.Add(this.pb2, 0, 1);
            this.tableLayoutPanel3.Controls.Add(this.hScrollBar1, 0, 2);
            this.tableLayoutPanel3.Controls.Add(this.flowLayoutPanel1, 0, 3);
            this.flowLayoutPanel3.Controls.Add(this.radioButtonPCB);
            this.flowLayoutPanel3.Controls.Add(this.radioButtonTOP);
            this.flowLayoutPanel3.Controls.Add(this.radioButtonBOT);
            this.flowLayoutPanel1.Controls.Add(this.flowLayoutPanel3);
            this.flowLayoutPanel1.Controls.Add(this.mes_time1);
            this.flowLayoutPanel1.Controls.Add(this.mes_temp1);
            this.flowLayoutPanel1.Controls.Add(this.mes_time2);
            this.flowLayoutPanel1.Controls.Add(this.mes_temp2);
            this.flowLayoutPanel1.Controls.Add(this.buttonPCB);
            this.flowLayoutPanel1.Controls.Add(this.buttonTOP);
            this.flowLayoutPanel1.Controls.Add(this.buttonBOT);
            this.flowLayoutPanel1.Controls.Add(this.label_measure);
            this.flowLayoutPanel1.Controls.Add(this.maskedTextBox_measure);
            this.flowLayoutPanel1.Controls.Add(this.button5);
            this.tableLayoutPanel3.Controls.Add(this.flowLayoutPanel2, 0, 4);
            this.flowLayoutPanel2.Controls.Add(this.label_temperature);
            this.flowLayoutPanel2.Controls.Add(this.numericUpDown_temp);
            this.flowLayoutPanel2.Controls.Add(this.count_temp_button);
            this.flowLayoutPanel2.Controls.Add(this.button4);
            this.flowLayoutPanel2.Controls.Add(this.count_temp_label);
            this.flowLayoutPanel2.Controls.Add(this.open_button);
            this.flowLayoutPanel2.Controls.Add(this.saveas_button);
            this.flowLayoutPanel2.Controls.Add(this.saveas_pic_button);
            this.flowLayoutPanel2.Controls.Add(this.saveas_excel_button);
            this.flowLayoutPanel2.Controls.Add(this.button1);
            this.flowLayoutPanel2.Controls.Add(this.button6);
            this.flowLayoutPanel2.Controls.Add(this.button15);
            this.flowLayoutPanel2.Controls.Add(this.button7);
            this.tableLayoutPanel2.Controls.Add(this.tableLayoutPanel5, 1, 0);
            this.flowLayoutPanel4.Controls.Add(this.PCB_temp_label);
            this.flowLayoutPanel4.Controls.Add(this.TOP_temp_label);
            this.flowLayoutPanel4.Controls.Add(this.BOT_temp_label);
            this.tableLayoutPanel5.Controls.Add(this.flowLayoutPanel4, 0, 0);
            this.flowLayoutPanel5.Controls.Add(this.proc_btn1);
            this.flowLayoutPanel5.Controls.Add(this.proc_btn2);
            this.flowLayoutPanel5.Controls.Add(this.proc_btn3);
            this.flowLayoutPanel5.Controls.Add(this.proc_btn4);
            this.flowLayoutPanel5.Controls.Add(this.proc_btn5);
            this.flowLayoutPanel5.Controls.Add(this.proc_btn6);
            this.flowLayoutPanel5.Controls.Add(this.proc_btn7);
            this.flowLayoutPanel5.Controls.Add(this.proc_btn8);
            this.flowLayoutPanel5.Controls.Add(this.proc_btn9);
            this.flowLayoutPanel5.Controls.Add(this.proc_btn_DRY);
            this.tableLayoutPanel5.Controls.Add(this.flowLayoutPanel5, 0, 1);
            this.flowLayoutPanel6.Controls.Add(this.button_start);
            this.flowLayoutPanel6.Controls.Add(this.button2);
            this.flowLayoutPanel6.Controls.Add(this.button3);
            this.tableLayoutPanel5.Controls.Add(this.flowLayoutPanel6, 0, 2);
            this.tableLayoutPanel5.Controls.Add(this.program_name_label, 0, 3);
            this.tableLayoutPanel5.Controls.Add(this.tableLayoutPanel11, 0, 4);
            this.tableLayoutPanel11.Controls.Add(this.Preheat1_label, 0, 0);
            this.tableLayoutPanel11.Controls.Add(this.Preheat1_value, 1, 0);
            this.tableLayoutPanel11.Controls.Add(this.Preheat2_label, 0, 1);
            this.tableLayoutPanel11.Controls.Add(this.Preheat2_value, 1, 1);
            this.tableLayoutPanel11.Controls.Add(this.Preheat3_label, 0, 2);
            this.tableLayoutPanel11.Controls.Add(this.Preheat3_value, 1, 2);
            this.tableLayoutPanel11.Controls.Add(this.Solder_label, 0, 3);
            this.tableLayoutPanel11.Controls.Add(this.Solder_value, 1, 3);
            this.tableLayoutPanel11.Controls.Add(this.DoorOpen_label, 0, 4);
            this.tableLayoutPanel11.Controls.Add(this.DoorOpen_value, 1, 4);
            this.tableLayoutPanel11.Controls.Add(this.Bottom_heat_label, 0, 5);
            this.tableLayoutPanel11.Controls.Add(this.Bottom_heat_value, 1, 5);
            this.tableLayoutPanel11.Controls.Add(this.Temp_corr_label, 0, 6);
            this.tableLayoutPanel11.Controls.Add(this.Temp_corr_value, 1, 6);
            // 
            // saveFileDialog_process
            // 
            this.saveFileDialog_process.Filter = "Sdg Files (.sdg)|*.sdg";
            // 
            // saveFileDialog_picture
            // 
            this.saveFileDialog_picture.Filter = "Png Files (.png)|*.png";
            // 
            // saveFileDialog_excel
            // 
            this.saveFileDialog_excel.Filter = "Excel Files (.xlsx)|*.xlsx";
            // 
            // connect_timer
            // 
            this.connect_timer.Interval = 1000;
            this.connect_timer.Tick += new System.EventHandler(this.connect_timer_Tick);
            // 
            // ask_timer
            // 
            this.ask_timer.Interval = 1000;
            this.ask_timer.Tick += new System.EventHandler(this.ask_timer_Tick);
            // 
            // Form_Soldering
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(71)))), ((int)(((byte)(65)))), ((int)(((byte)(69)))));
            this.ClientSize = new System.Drawing.Size(1280, 720);
            this.Controls.Add(this.tableLayoutPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MinimumSize = new System.Drawing.Size(1280, 720);
            this.Name = "Form_Soldering";
            this.Padding = new System.Windows.Forms.Padding(4);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "garveRix";
            this.Resize += new System.EventHandler(this.Form_Soldering_Resize);
            this.VisibleChanged += new System.EventHandler(this.Form_Soldering_VisibleChanged);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
