/*
 * Builds a left-anchored label with bold white text. Its caption is looked up in settings.lang
 * under "Editing_Preheat1_text", so the wording follows the loaded language table rather than a
 * fixed literal.
 */
using System.Drawing;
using System.Windows.Forms;

namespace garveRix
{
    class Preheat1_name_label : Label
    {
        private Form form;
        public Preheat1_name_label(Form form)
        {
            this.Anchor = AnchorStyles.Left;
            // With AutoSize on, the text's width decides the label's size, not the 58 × 13 Size
            // set below.
            this.AutoSize = true;
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 238);
            this.ForeColor = System.Drawing.Color.White;
            this.Location = new System.Drawing.Point(4, 22);
            this.Name = "Preheat1_name_label";
            this.Size = new System.Drawing.Size(58, 13);
            this.TabIndex = 0;
            this.Text = settings.lang["Editing_Preheat1_text"];
        }
    }
}
