/*
 * Shows an oven question in a fixed, topmost dialog. Each button writes its answer into shared
 * static state on control and sends it back over the USB serial link with a checksum, then closes
 * the form.
 */
namespace garveRix
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Shows a question of the oven. With a choice it offers Yes and No, else only OK (which
    /// counts as yes). The answer goes to control.answer (1 yes, 2 no) and to the oven as
    /// "#3sQ question answer".
    /// </summary>
    public class Form_Question : Form
    {
        private Label label1;
        private Button button_yes;
        private Button button_no;

        public Form_Question(string text, bool choice)
        {
            this.InitializeComponent();
            this.label1.Text = text;
            // Without a choice, No is hidden and Yes becomes OK, so the only possible answer is 1.
            if (!choice)
            {
                this.button_yes.Text = "OK";
                this.button_no.Visible = false;
            }
        }

        private void answer(int answer)
        {
            control.answer = answer;
            control.is_open_question = false;
            // For question 7 answered No, this gives "#3sQ 7 2". The CRC covers only this text,
            // and is then appended after a space along with CR LF.
            string command = "#3sQ " + control.question + " " + answer;
            SerialHelper.serial_send(control.usb, command + " " + control.crc_class.get_crc(command) + "\r\n");
            this.Close();
        }

        private void button_yes_Click(object sender, EventArgs e)
        {
            this.answer(1);
        }

        private void button_no_Click(object sender, EventArgs e)
        {
            this.answer(2);
        }

        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.button_yes = new Button();
            this.button_no = new Button();
            base.SuspendLayout();
            this.label1.AutoSize = true;
            this.label1.Font = S.font_smaller;
            this.label1.Location = new Point(20, 20);
            this.label1.Name = "label1";
            this.button_yes.Location = new Point(20, 200);
            this.button_yes.Name = "button_yes";
            this.button_yes.Size = new Size(100, 30);
            this.button_yes.Text = "Yes";
            this.button_yes.Click += new EventHandler(this.button_yes_Click);
            this.button_no.Location = new Point(140, 200);
            this.button_no.Name = "button_no";
            this.button_no.Size = new Size(100, 30);
            this.button_no.Text = "No";
            this.button_no.Click += new EventHandler(this.button_no_Click);
            base.ClientSize = new Size(420, 250);
            base.Controls.Add(this.label1);
            base.Controls.Add(this.button_yes);
            base.Controls.Add(this.button_no);
            base.FormBorderStyle = FormBorderStyle.FixedDialog;
            base.Name = "Form_Question";
            base.StartPosition = FormStartPosition.CenterScreen;
            base.TopMost = true;
            this.Text = "garveRix";
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
