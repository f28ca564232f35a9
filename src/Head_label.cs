/*
 * The fixed white title text of the header, drawn in the shared large font. Its 30-pixel top
 * padding pushes the text down from the header's top edge.
 */
using System.Drawing;
using System.Windows.Forms;

namespace garveRix
{ 
    /// <summary>
    ///  Head-label in Header-Table
    /// </summary>
    class Head_label : Label
    {
        public Head_label()
        {
            this.AutoSize = true;
            this.ForeColor = Color.White;
            this.Location = new System.Drawing.Point(3, 0);
            this.Name = "Head_label";
            // Only the top is padded, so the text drops below the window buttons area without
            // shifting sideways.
            this.Padding = new System.Windows.Forms.Padding(0, 30, 0, 0);
            this.Size = new System.Drawing.Size(73, 43);
            this.TabIndex = 1;
            this.Text = "zalviRia-pilot V4";
            this.Font = S.font_large;
        }
    }
}
