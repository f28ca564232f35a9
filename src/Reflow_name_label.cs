namespace garveRix
{
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Label for the reflow stage. Its caption comes from the "Editing_Solder_text" key, not a
    /// reflow-named key, so renaming the language entry breaks it.
    /// </summary>
    internal class Reflow_name_label : Label
    {
        private Form form;

        public Reflow_name_label(Form form)
        {
            this.form = form;
            this.Anchor = AnchorStyles.Left;
            this.AutoSize = true;
            this.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0xee);
            this.ForeColor = Color.White;
            // Changing one Y value means shifting the labels below it too, or the
            // column spacing breaks.
            this.Location = new Point(4, 79);
            this.Name = "Reflow_name_label";
            this.Size = new Size(46, 13);
            this.TabIndex = 3;
            this.Text = settings.lang["Editing_Solder_text"];
        }
    }
}
