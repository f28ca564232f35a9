namespace garveRix
{
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Label for the heat-up condition. It is the last row: Y 176, 21 px below the
    /// previous one, where the other rows are 19 px apart.
    /// </summary>
    internal class TrampUp_name_label : Label
    {
        private Form form;

        public TrampUp_name_label(Form form)
        {
            this.form = form;
            this.Anchor = AnchorStyles.Left;
            this.AutoSize = true;
            this.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0xee);
            this.ForeColor = Color.White;
            this.Location = new Point(4, 176);
            this.Name = "TrampUp_name_label";
            this.Size = new Size(101, 13);
            this.TabIndex = 8;
            // The class name and the language key ("HeatUp_condition") differ. The key alone
            // decides the caption shown.
            this.Text = settings.lang["Editing_HeatUp_condition_text"];
        }
    }
}
