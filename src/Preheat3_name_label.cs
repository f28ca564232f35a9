/*
 * Builds the column's second label, showing the third preheat text from settings.lang under the
 * second preheat label.
 */
namespace garveRix
{
    using System.Drawing;
    using System.Windows.Forms;

    internal class Preheat3_name_label : Label
    {
        private Form form;

        public Preheat3_name_label(Form form)
        {
            this.form = form;
            this.Anchor = AnchorStyles.Left;
            this.AutoSize = true;
            this.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0xee);
            this.ForeColor = Color.White;
            this.Location = new Point(4, 60);
            this.Name = "Preheat3_name_label";
            // The 58 px width matches the second preheat label and is only a starting size under
            // AutoSize.
            this.Size = new Size(58, 13);
            this.TabIndex = 2;
            this.Text = settings.lang["Editing_Preheat3_text"];
        }
    }
}
