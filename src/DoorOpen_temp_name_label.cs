namespace garveRix
{
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Label for the door-open temperature. At 99 px it is one of the widest captions, and
    /// translations may make it wider.
    /// </summary>
    internal class DoorOpen_temp_name_label : Label
    {
        private Form form;

        public DoorOpen_temp_name_label(Form form)
        {
            this.form = form;
            // With the Left anchor alone, a resized parent moves neither the left edge nor the
            // width. AutoSize still widens the label for long translations.
            this.Anchor = AnchorStyles.Left;
            this.AutoSize = true;
            this.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0xee);
            this.ForeColor = Color.White;
            this.Location = new Point(4, 117);
            this.Name = "DoorOpen_temp_name_label";
            this.Size = new Size(99, 13);
            this.TabIndex = 5;
            this.Text = settings.lang["Editing_DoorOpen_temp_text"];
        }
    }
}
