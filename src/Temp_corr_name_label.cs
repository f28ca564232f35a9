namespace garveRix
{
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Label for temperature correction. Its text comes from the "FormSoldering_Temp_corr_label"
    /// key, which it shares with the soldering form.
    /// </summary>
    internal class Temp_corr_name_label : Label
    {
        private Form form;

        public Temp_corr_name_label(Form form)
        {
            this.form = form;
            this.Anchor = AnchorStyles.Left;
            this.AutoSize = true;
            this.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0xee);
            this.ForeColor = Color.White;
            // Y 155 is 19 px below the bottom-heat label at 136. Keep this step
            // when adding or removing rows.
            this.Location = new Point(4, 155);
            this.Name = "Temp_corr_name_label";
            this.Size = new Size(72, 13);
            this.TabIndex = 7;
            this.Text = settings.lang["FormSoldering_Temp_corr_label"];
        }
    }
}
