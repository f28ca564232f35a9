/*
 * A 25-pixel square panel that acts as the minimize button, swapping between the down_off and
 * down_on images on hover. The form passed to the constructor is captured in the click lambda and
 * minimized on a left click.
 */
using System;
using System.Windows.Forms;
using garveRix.Properties;

namespace garveRix
{
    class Window_minimize_table: TableLayoutPanel
    {
        public Window_minimize_table(Form form)
        {
            BackgroundImage = Resources.down_off;
            BackgroundImageLayout = ImageLayout.Stretch;
            ColumnCount = 1;
            ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            Location = new System.Drawing.Point(63, 0);
            Margin = new Padding(0);
            Name = "Window_minimize_table";
            RowCount = 1;
            RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            Size = new System.Drawing.Size(25, 25);
            TabIndex = 0;	
            // The lambda captures the form so the click handler can reach it, since the MouseClick
            // signature has no parameter for it.
            MouseClick += (sender, e) => Window_minimize_table_click(sender, e, form);
            MouseEnter+= Window_minimize_table_ON;
            MouseLeave+= Window_minimize_table_OFF;					
        }

        public void Window_minimize_table_OFF(object sender, EventArgs e)
        {
           BackgroundImage = Resources.down_off;  
        }

        public void Window_minimize_table_ON(object sender, EventArgs e)
        {
           BackgroundImage = Resources.down_on; 
        }

        public void Window_minimize_table_click(object sender, MouseEventArgs e, Form form)
		{
            // Only the left button minimizes the form, and any other button is ignored.
            if (e.Button == MouseButtons.Left)
            {
                form.WindowState = FormWindowState.Minimized;
            }
		}
    }
}
