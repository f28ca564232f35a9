namespace garveRix
{
    partial class Form_Search
    {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel7;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private System.Windows.Forms.Label label_type;
        private System.Windows.Forms.Label label_colour;
        private System.Windows.Forms.Label label_size;
        private System.Windows.Forms.Label label_layers;
        private System.Windows.Forms.Label label_thickness;
        private System.Windows.Forms.Label label_copper_count;
        private System.Windows.Forms.Label label_select_profile;
        private System.Windows.Forms.ComboBox comboBox_type;
        private System.Windows.Forms.ComboBox comboBox_colour;
        private System.Windows.Forms.ComboBox comboBox_size;
        private System.Windows.Forms.ComboBox comboBox_layers;
        private System.Windows.Forms.ComboBox comboBox_thickness;
        private System.Windows.Forms.ComboBox comboBox_copper_count;
        private System.Windows.Forms.CheckBox checkBox_hood;
        private System.Windows.Forms.Button search_button;
        private System.Windows.Forms.ListView listView1;
        private System.Windows.Forms.ColumnHeader columnHeader_name;
        private System.Windows.Forms.ColumnHeader columnHeader_preheat1;
        private System.Windows.Forms.ColumnHeader columnHeader_preheat2;
        private System.Windows.Forms.ColumnHeader columnHeader_preheat3;
        private System.Windows.Forms.ColumnHeader columnHeader_hold;
        private System.Windows.Forms.ColumnHeader columnHeader_dooropen;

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

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel7 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.label_type = new System.Windows.Forms.Label();
            this.label_colour = new System.Windows.Forms.Label();
            this.label_size = new System.Windows.Forms.Label();
            this.label_layers = new System.Windows.Forms.Label();
            this.label_thickness = new System.Windows.Forms.Label();
            this.label_copper_count = new System.Windows.Forms.Label();
            this.label_select_profile = new System.Windows.Forms.Label();
            this.comboBox_type = new System.Windows.Forms.ComboBox();
            this.comboBox_colour = new System.Windows.Forms.ComboBox();
            this.comboBox_size = new System.Windows.Forms.ComboBox();
            this.comboBox_layers = new System.Windows.Forms.ComboBox();
            this.comboBox_thickness = new System.Windows.Forms.ComboBox();
            this.comboBox_copper_count = new System.Windows.Forms.ComboBox();
            this.checkBox_hood = new System.Windows.Forms.CheckBox();
            this.search_button = new System.Windows.Forms.Button();
            this.listView1 = new System.Windows.Forms.ListView();
            this.columnHeader_name = new System.Windows.Forms.ColumnHeader();
            this.columnHeader_preheat1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader_preheat2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader_preheat3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader_hold = new System.Windows.Forms.ColumnHeader();
            this.columnHeader_dooropen = new System.Windows.Forms.ColumnHeader();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel7.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.BackColor = System.Drawing.Color.White;
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel7, 0, 1);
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
            // tableLayoutPanel7
            // 
            this.tableLayoutPanel7.ColumnCount = 2;
            this.tableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 380F));
            this.tableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel7.Controls.Add(this.tableLayoutPanel2, 0, 0);
            this.tableLayoutPanel7.Controls.Add(this.tableLayoutPanel3, 1, 0);
            this.tableLayoutPanel7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel7.Location = new System.Drawing.Point(0, 138);
            this.tableLayoutPanel7.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel7.Name = "tableLayoutPanel7";
            this.tableLayoutPanel7.RowCount = 1;
            this.tableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel7.Size = new System.Drawing.Size(1272, 574);
            this.tableLayoutPanel7.TabIndex = 1;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 2;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.Controls.Add(this.label_type, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.comboBox_type, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.label_colour, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.comboBox_colour, 1, 1);
            this.tableLayoutPanel2.Controls.Add(this.label_size, 0, 2);
            this.tableLayoutPanel2.Controls.Add(this.comboBox_size, 1, 2);
            this.tableLayoutPanel2.Controls.Add(this.label_layers, 0, 3);
            this.tableLayoutPanel2.Controls.Add(this.comboBox_layers, 1, 3);
            this.tableLayoutPanel2.Controls.Add(this.label_thickness, 0, 4);
            this.tableLayoutPanel2.Controls.Add(this.comboBox_thickness, 1, 4);
            this.tableLayoutPanel2.Controls.Add(this.label_copper_count, 0, 5);
            this.tableLayoutPanel2.Controls.Add(this.comboBox_copper_count, 1, 5);
            this.tableLayoutPanel2.Controls.Add(this.checkBox_hood, 0, 6);
            this.tableLayoutPanel2.Controls.Add(this.search_button, 0, 7);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel2.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.Padding = new System.Windows.Forms.Padding(10);
            this.tableLayoutPanel2.RowCount = 9;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 36F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 36F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 36F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 36F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 36F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 36F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 36F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 44F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(380, 574);
            this.tableLayoutPanel2.TabIndex = 0;
            // 
            // label_type
            // 
            this.label_type.AutoSize = true;
            this.label_type.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            this.label_type.Name = "label_type";
            this.label_type.Padding = new System.Windows.Forms.Padding(0, 6, 0, 0);
            this.label_type.TabIndex = 0;
            // 
            // comboBox_type
            // 
            this.comboBox_type.Dock = System.Windows.Forms.DockStyle.Fill;
            this.comboBox_type.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_type.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.comboBox_type.Name = "comboBox_type";
            this.comboBox_type.TabIndex = 1;
            // 
            // label_colour
            // 
            this.label_colour.AutoSize = true;
            this.label_colour.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            this.label_colour.Name = "label_colour";
            this.label_colour.Padding = new System.Windows.Forms.Padding(0, 6, 0, 0);
            this.label_colour.TabIndex = 2;
            // 
            // comboBox_colour
            // 
            this.comboBox_colour.Dock = System.Windows.Forms.DockStyle.Fill;
            this.comboBox_colour.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_colour.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.comboBox_colour.Name = "comboBox_colour";
            this.comboBox_colour.TabIndex = 3;
            // 
            // label_size
            // 
            this.label_size.AutoSize = true;
            this.label_size.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            this.label_size.Name = "label_size";
            this.label_size.Padding = new System.Windows.Forms.Padding(0, 6, 0, 0);
            this.label_size.TabIndex = 4;
            // 
            // comboBox_size
            // 
            this.comboBox_size.Dock = System.Windows.Forms.DockStyle.Fill;
            this.comboBox_size.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_size.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.comboBox_size.Name = "comboBox_size";
            this.comboBox_size.TabIndex = 5;
            // 
            // label_layers
            // 
            this.label_layers.AutoSize = true;
            this.label_layers.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            this.label_layers.Name = "label_layers";
            this.label_layers.Padding = new System.Windows.Forms.Padding(0, 6, 0, 0);
            this.label_layers.TabIndex = 6;
            // 
            // comboBox_layers
            // 
            this.comboBox_layers.Dock = System.Windows.Forms.DockStyle.Fill;
            this.comboBox_layers.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_layers.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.comboBox_layers.Name = "comboBox_layers";
            this.comboBox_layers.TabIndex = 7;
            // 
            // label_thickness
            // 
            this.label_thickness.AutoSize = true;
            this.label_thickness.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            this.label_thickness.Name = "label_thickness";
            this.label_thickness.Padding = new System.Windows.Forms.Padding(0, 6, 0, 0);
            this.label_thickness.TabIndex = 8;
            // 
            // comboBox_thickness
            // 
            this.comboBox_thickness.Dock = System.Windows.Forms.DockStyle.Fill;
            this.comboBox_thickness.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_thickness.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.comboBox_thickness.Name = "comboBox_thickness";
            this.comboBox_thickness.TabIndex = 9;
            // 
            // label_copper_count
            // 
            this.label_copper_count.AutoSize = true;
            this.label_copper_count.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            this.label_copper_count.Name = "label_copper_count";
            this.label_copper_count.Padding = new System.Windows.Forms.Padding(0, 6, 0, 0);
            this.label_copper_count.TabIndex = 10;
            // 
            // comboBox_copper_count
            // 
            this.comboBox_copper_count.Dock = System.Windows.Forms.DockStyle.Fill;
            this.comboBox_copper_count.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_copper_count.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.comboBox_copper_count.Name = "comboBox_copper_count";
            this.comboBox_copper_count.TabIndex = 11;
            // 
            // checkBox_hood
            // 
            this.checkBox_hood.AutoSize = true;
            this.tableLayoutPanel2.SetColumnSpan(this.checkBox_hood, 2);
            this.checkBox_hood.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            this.checkBox_hood.Name = "checkBox_hood";
            this.checkBox_hood.TabIndex = 12;
            this.checkBox_hood.UseVisualStyleBackColor = true;
            // 
            // search_button
            // 
            this.tableLayoutPanel2.SetColumnSpan(this.search_button, 2);
            this.search_button.Dock = System.Windows.Forms.DockStyle.Fill;
            this.search_button.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            this.search_button.Name = "search_button";
            this.search_button.TabIndex = 13;
            this.search_button.UseVisualStyleBackColor = true;
            this.search_button.Click += new System.EventHandler(this.search_button_Click);
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.ColumnCount = 1;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.Controls.Add(this.label_select_profile, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.listView1, 0, 1);
            this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel3.Location = new System.Drawing.Point(380, 0);
            this.tableLayoutPanel3.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.Padding = new System.Windows.Forms.Padding(10);
            this.tableLayoutPanel3.RowCount = 2;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 36F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.Size = new System.Drawing.Size(892, 574);
            this.tableLayoutPanel3.TabIndex = 1;
            // 
            // label_select_profile
            // 
            this.label_select_profile.AutoSize = true;
            this.label_select_profile.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            this.label_select_profile.Name = "label_select_profile";
            this.label_select_profile.Padding = new System.Windows.Forms.Padding(0, 6, 0, 0);
            this.label_select_profile.TabIndex = 0;
            // 
            // listView1
            // 
            this.listView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader_name,
            this.columnHeader_preheat1,
            this.columnHeader_preheat2,
            this.columnHeader_preheat3,
            this.columnHeader_hold,
            this.columnHeader_dooropen});
            this.listView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listView1.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F);
            this.listView1.FullRowSelect = true;
            this.listView1.GridLines = true;
            this.listView1.HideSelection = false;
            this.listView1.MultiSelect = false;
            this.listView1.Name = "listView1";
            this.listView1.TabIndex = 1;
            this.listView1.UseCompatibleStateImageBehavior = false;
            this.listView1.View = System.Windows.Forms.View.Details;
            // 
            // column headers
            // 
            this.columnHeader_name.Width = 130;
            this.columnHeader_preheat1.Width = 140;
            this.columnHeader_preheat2.Width = 140;
            this.columnHeader_preheat3.Width = 140;
            this.columnHeader_hold.Width = 140;
            this.columnHeader_dooropen.Width = 140;
            // 
            // Form_Search
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(71)))), ((int)(((byte)(65)))), ((int)(((byte)(69)))));
            this.ClientSize = new System.Drawing.Size(1280, 720);
            this.Controls.Add(this.tableLayoutPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MinimumSize = new System.Drawing.Size(1280, 720);
            this.Name = "Form_Search";
            this.Padding = new System.Windows.Forms.Padding(4);
            this.Text = "garveRix V4";
            this.VisibleChanged += new System.EventHandler(this.Form_Search_VisibleChanged);
            this.Resize += new System.EventHandler(this.Form_Search_Resize);
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.tableLayoutPanel7.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
