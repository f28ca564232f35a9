/*
 * Builds the top label of the column, captioned with the second preheat text from settings.lang in
 * white, bold, left-anchored type.
 */
namespace garveRix
{
    using System.Drawing;
    using System.Windows.Forms;

    internal class Preheat2_name_label : Label
    {
        private Form form;

        public Preheat2_name_label(Form form)
        {
            this.form = form;
            this.Anchor = AnchorStyles.Left;
            this.AutoSize = true;
            this.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0xee);
            this.ForeColor = Color.White;
            // The Y positions 41, 60, 79, 98, 117, 136, 155 and 176 stack the eight
            // labels about 19 px apart.
            this.Location = new Point(4, 41);
            this.Name = "Preheat2_name_label";
            this.Size = new Size(58, 13);
            // TabIndex 1, the lowest of these labels, matches its top row; indexes rise by one per
            // row.
            this.TabIndex = 1;
            this.Text = settings.lang["Editing_Preheat2_text"];
        }
    }
}
