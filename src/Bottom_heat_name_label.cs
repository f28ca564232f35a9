/*
 * Builds a white, bold, left-anchored label captioned with the bottom-heat text from
 * settings.lang, sitting at Y 136 in a column of labels.
 */
namespace garveRix
{
    using System.Drawing;
    using System.Windows.Forms;

    internal class Bottom_heat_name_label : Label
    {
        private Form form;

        public Bottom_heat_name_label(Form form)
        {
            this.form = form;
            this.Anchor = AnchorStyles.Left;
            this.AutoSize = true;
            this.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0xee);
            this.ForeColor = Color.White;
            // Y 136 keeps the 19 px step below the label at 117.
            this.Location = new Point(4, 136);
            this.Name = "Bottom_heat_name_label";
            this.Size = new Size(75, 13);
            this.TabIndex = 6;
            this.Text = settings.lang["FormSoldering_Bottom_heat_label"];
        }
    }
}
