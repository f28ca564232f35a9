namespace garveRix
{
    partial class Form_Importing
    {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private System.Windows.Forms.GroupBox groupBox_advanced;
        private System.Windows.Forms.Label label_name;
        private System.Windows.Forms.TextBox textBox_name;
        private System.Windows.Forms.Label label_temp_unit;
        private System.Windows.Forms.Label label_time_unit;
        private System.Windows.Forms.CheckBox checkBox_preheat1;
        private System.Windows.Forms.CheckBox checkBox_preheat2;
        private System.Windows.Forms.CheckBox checkBox_preheat3;
        private System.Windows.Forms.NumericUpDown numericUpDown_preheat1_temp;
        private System.Windows.Forms.NumericUpDown numericUpDown_preheat1_time;
        private System.Windows.Forms.NumericUpDown numericUpDown_preheat2_temp;
        private System.Windows.Forms.NumericUpDown numericUpDown_preheat2_time;
        private System.Windows.Forms.NumericUpDown numericUpDown_preheat3_temp;
        private System.Windows.Forms.NumericUpDown numericUpDown_preheat3_time;
        private System.Windows.Forms.NumericUpDown numericUpDown_reflow_temp;
        private System.Windows.Forms.NumericUpDown numericUpDown_reflow_time;
        private System.Windows.Forms.NumericUpDown numericUpDown_dooropen;
        private System.Windows.Forms.CheckBox checkBox_hood;
        private System.Windows.Forms.RadioButton radioButton_set_bottom;
        private System.Windows.Forms.NumericUpDown numericUpDown_set_bottom;
        private System.Windows.Forms.RadioButton radioButton_follow_bottom;
        private System.Windows.Forms.NumericUpDown numericUpDown_follow_bottom;
        private System.Windows.Forms.CheckBox checkBox_tempcorr;
        private System.Windows.Forms.NumericUpDown numericUpDown_tempcorr_value;
        private System.Windows.Forms.Label label_tempcorr_at;
        private System.Windows.Forms.NumericUpDown numericUpDown_tempcorr_at;
        private System.Windows.Forms.CheckBox checkBox_heatup;
        private System.Windows.Forms.Button button_open;
        private System.Windows.Forms.Button button_save;
        private System.Windows.Forms.Button button_saveas;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;

        /// <summary>
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Windows Form-Designer generierter Code

        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.groupBox_advanced = new System.Windows.Forms.GroupBox();
            this.label_name = new System.Windows.Forms.Label();
            this.textBox_name = new System.Windows.Forms.TextBox();
            this.label_temp_unit = new System.Windows.Forms.Label();
            this.label_time_unit = new System.Windows.Forms.Label();
            this.checkBox_preheat1 = new System.Windows.Forms.CheckBox();
            this.checkBox_preheat2 = new System.Windows.Forms.CheckBox();
            this.checkBox_preheat3 = new System.Windows.Forms.CheckBox();
            this.numericUpDown_preheat1_temp = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_preheat1_time = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_preheat2_temp = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_preheat2_time = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_preheat3_temp = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_preheat3_time = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_reflow_temp = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_reflow_time = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_dooropen = new System.Windows.Forms.NumericUpDown();
            this.checkBox_hood = new System.Windows.Forms.CheckBox();
            this.radioButton_set_bottom = new System.Windows.Forms.RadioButton();
            this.numericUpDown_set_bottom = new System.Windows.Forms.NumericUpDown();
            this.radioButton_follow_bottom = new System.Windows.Forms.RadioButton();
            this.numericUpDown_follow_bottom = new System.Windows.Forms.NumericUpDown();
            this.checkBox_tempcorr = new System.Windows.Forms.CheckBox();
            this.numericUpDown_tempcorr_value = new System.Windows.Forms.NumericUpDown();
            this.label_tempcorr_at = new System.Windows.Forms.Label();
            this.numericUpDown_tempcorr_at = new System.Windows.Forms.NumericUpDown();
            this.checkBox_heatup = new System.Windows.Forms.CheckBox();
            this.button_open = new System.Windows.Forms.Button();
            this.button_save = new System.Windows.Forms.Button();
            this.button_saveas = new System.Windows.Forms.Button();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.groupBox_advanced.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.BackColor = System.Drawing.Color.White;
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 0, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(4, 4);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 138F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(1272, 712);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // tableLayoutPanel2: the fields; column 0 holds the name labels added by set_view.
            // The name labels are white, so the fields sit on the header's dark colour.
            // 
            this.tableLayoutPanel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(71)))), ((int)(((byte)(65)))), ((int)(((byte)(69)))));
            this.tableLayoutPanel2.ForeColor = System.Drawing.Color.White;
            this.tableLayoutPanel2.ColumnCount = 5;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 220F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 130F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 130F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 130F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Controls.Add(this.label_name, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.textBox_name, 1, 0);
            this.tableLayoutPanel2.SetColumnSpan(this.textBox_name, 3);
            this.tableLayoutPanel2.Controls.Add(this.label_temp_unit, 2, 1);
            this.tableLayoutPanel2.Controls.Add(this.label_time_unit, 3, 1);
            this.tableLayoutPanel2.Controls.Add(this.checkBox_preheat1, 1, 2);
            this.tableLayoutPanel2.Controls.Add(this.numericUpDown_preheat1_temp, 2, 2);
            this.tableLayoutPanel2.Controls.Add(this.numericUpDown_preheat1_time, 3, 2);
            this.tableLayoutPanel2.Controls.Add(this.checkBox_preheat2, 1, 3);
            this.tableLayoutPanel2.Controls.Add(this.numericUpDown_preheat2_temp, 2, 3);
            this.tableLayoutPanel2.Controls.Add(this.numericUpDown_preheat2_time, 3, 3);
            this.tableLayoutPanel2.Controls.Add(this.checkBox_preheat3, 1, 4);
            this.tableLayoutPanel2.Controls.Add(this.numericUpDown_preheat3_temp, 2, 4);
            this.tableLayoutPanel2.Controls.Add(this.numericUpDown_preheat3_time, 3, 4);
            this.tableLayoutPanel2.Controls.Add(this.numericUpDown_reflow_temp, 2, 5);
            this.tableLayoutPanel2.Controls.Add(this.numericUpDown_reflow_time, 3, 5);
            this.tableLayoutPanel2.Controls.Add(this.numericUpDown_dooropen, 2, 6);
            this.tableLayoutPanel2.Controls.Add(this.checkBox_hood, 1, 7);
            this.tableLayoutPanel2.Controls.Add(this.groupBox_advanced, 0, 8);
            this.tableLayoutPanel2.SetColumnSpan(this.groupBox_advanced, 5);
            this.tableLayoutPanel2.Controls.Add(this.button_open, 1, 9);
            this.tableLayoutPanel2.Controls.Add(this.button_save, 2, 9);
            this.tableLayoutPanel2.Controls.Add(this.button_saveas, 3, 9);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.Padding = new System.Windows.Forms.Padding(20, 10, 20, 0);
            this.tableLayoutPanel2.RowCount = 11;
            for (int i = 0; i < 8; i++)
            {
                this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            }
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 130F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 44F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.TabIndex = 1;
            // 
            // groupBox_advanced
            // 
            this.groupBox_advanced.Controls.Add(this.tableLayoutPanel3);
            this.groupBox_advanced.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox_advanced.ForeColor = System.Drawing.Color.White;
            this.groupBox_advanced.Name = "groupBox_advanced";
            this.groupBox_advanced.TabIndex = 20;
            this.groupBox_advanced.TabStop = false;
            // 
            // tableLayoutPanel3: bottom heat, temperature correction and heat-up condition.
            // 
            this.tableLayoutPanel3.ColumnCount = 6;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 214F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 210F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 130F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 210F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 130F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.Controls.Add(this.radioButton_set_bottom, 1, 0);
            this.tableLayoutPanel3.Controls.Add(this.numericUpDown_set_bottom, 2, 0);
            this.tableLayoutPanel3.Controls.Add(this.radioButton_follow_bottom, 3, 0);
            this.tableLayoutPanel3.Controls.Add(this.numericUpDown_follow_bottom, 4, 0);
            this.tableLayoutPanel3.Controls.Add(this.checkBox_tempcorr, 1, 1);
            this.tableLayoutPanel3.Controls.Add(this.numericUpDown_tempcorr_value, 2, 1);
            this.tableLayoutPanel3.Controls.Add(this.label_tempcorr_at, 3, 1);
            this.tableLayoutPanel3.Controls.Add(this.numericUpDown_tempcorr_at, 4, 1);
            this.tableLayoutPanel3.Controls.Add(this.checkBox_heatup, 1, 2);
            this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 4;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.TabIndex = 0;
            // 
            // labels
            // 
            this.label_name.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label_name.AutoSize = true;
            this.label_name.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.label_name.Name = "label_name";
            this.label_temp_unit.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label_temp_unit.AutoSize = true;
            this.label_temp_unit.Name = "label_temp_unit";
            this.label_temp_unit.Text = "°C";
            this.label_time_unit.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label_time_unit.AutoSize = true;
            this.label_time_unit.Name = "label_time_unit";
            this.label_time_unit.Text = "s";
            this.label_tempcorr_at.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label_tempcorr_at.AutoSize = true;
            this.label_tempcorr_at.Name = "label_tempcorr_at";
            // 
            // textBox_name
            // 
            this.textBox_name.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.textBox_name.Name = "textBox_name";
            this.textBox_name.TabIndex = 0;
            // 
            // check boxes and radio buttons
            // 
            System.Windows.Forms.ButtonBase[] toggles = new System.Windows.Forms.ButtonBase[] {
                this.checkBox_preheat1, this.checkBox_preheat2, this.checkBox_preheat3, this.checkBox_hood,
                this.radioButton_set_bottom, this.radioButton_follow_bottom, this.checkBox_tempcorr, this.checkBox_heatup };
            foreach (System.Windows.Forms.ButtonBase toggle in toggles)
            {
                toggle.Anchor = System.Windows.Forms.AnchorStyles.Left;
                toggle.AutoSize = true;
            }
            this.checkBox_preheat1.Name = "checkBox_preheat1";
            this.checkBox_preheat2.Name = "checkBox_preheat2";
            this.checkBox_preheat3.Name = "checkBox_preheat3";
            this.checkBox_hood.Name = "checkBox_hood";
            this.radioButton_set_bottom.Name = "radioButton_set_bottom";
            this.radioButton_follow_bottom.Name = "radioButton_follow_bottom";
            this.checkBox_tempcorr.Name = "checkBox_tempcorr";
            this.checkBox_heatup.Name = "checkBox_heatup";
            // 
            // numeric fields: the bounds are wide on purpose, the range check on saving decides
            // what is allowed (it reports every field that is out of range).
            // 
            System.Windows.Forms.NumericUpDown[] numbers = new System.Windows.Forms.NumericUpDown[] {
                this.numericUpDown_preheat1_temp, this.numericUpDown_preheat1_time,
                this.numericUpDown_preheat2_temp, this.numericUpDown_preheat2_time,
                this.numericUpDown_preheat3_temp, this.numericUpDown_preheat3_time,
                this.numericUpDown_reflow_temp, this.numericUpDown_reflow_time, this.numericUpDown_dooropen,
                this.numericUpDown_set_bottom, this.numericUpDown_follow_bottom,
                this.numericUpDown_tempcorr_value, this.numericUpDown_tempcorr_at };
            foreach (System.Windows.Forms.NumericUpDown number in numbers)
            {
                number.Anchor = System.Windows.Forms.AnchorStyles.Left;
                number.Minimum = new decimal(-1000);
                number.Maximum = new decimal(100000);
                number.Size = new System.Drawing.Size(110, 20);
            }
            // 
            // buttons
            // 
            this.button_open.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.button_open.ForeColor = System.Drawing.Color.Black;
            this.button_open.BackColor = System.Drawing.Color.White;
            this.button_open.Name = "button_open";
            this.button_open.Size = new System.Drawing.Size(110, 30);
            this.button_open.Click += new System.EventHandler(this.button_open_Click);
            this.button_save.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.button_save.ForeColor = System.Drawing.Color.Black;
            this.button_save.BackColor = System.Drawing.Color.White;
            this.button_save.Name = "button_save";
            this.button_save.Size = new System.Drawing.Size(110, 30);
            this.button_save.Click += new System.EventHandler(this.button_save_Click);
            this.button_saveas.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.button_saveas.ForeColor = System.Drawing.Color.Black;
            this.button_saveas.BackColor = System.Drawing.Color.White;
            this.button_saveas.Name = "button_saveas";
            this.button_saveas.Size = new System.Drawing.Size(110, 30);
            this.button_saveas.Click += new System.EventHandler(this.button_saveas_Click);
            // 
            // openFileDialog1, saveFileDialog1
            // 
            this.openFileDialog1.Filter = "Process files (.prc)|*.prc";
            this.saveFileDialog1.Filter = "Process files (.prc)|*.prc";
            this.saveFileDialog1.DefaultExt = "prc";
            // 
            // Form_Importing
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(71)))), ((int)(((byte)(65)))), ((int)(((byte)(69)))));
            this.ClientSize = new System.Drawing.Size(1280, 720);
            this.Controls.Add(this.tableLayoutPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MinimumSize = new System.Drawing.Size(1280, 720);
            this.Name = "Form_Importing";
            this.Padding = new System.Windows.Forms.Padding(4);
            this.Text = "garveRix V4";
            this.VisibleChanged += new System.EventHandler(this.Form_Importing_VisibleChanged);
            this.Resize += new System.EventHandler(this.Form_Importing_Resize);
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            this.groupBox_advanced.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
