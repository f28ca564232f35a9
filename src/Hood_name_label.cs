namespace garveRix
{
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Label for the hood setting. Its text reuses the "Editing_Hood_checkbox" language entry, so a
    /// change to that entry's wording shows here as well.
    /// </summary>
    internal class Hood_name_label : Label
    {
        private Form form;

        public Hood_name_label(Form form)
        {
            this.form = form;
            this.Anchor = AnchorStyles.Left;
            this.AutoSize = true;
            this.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0xee);
            this.ForeColor = Color.White;
            this.Location = new Point(4, 98);
            this.Name = "Hood_name_label";
            // The width is 37 px. Because AutoSize is true, the size is recalculated from the
            // translated caption and this value is only a starting size.
            this.Size = new Size(37, 13);
            this.TabIndex = 4;
            this.Text = settings.lang["Editing_Hood_checkbox"];
        }
    }
}
