/*
 * A 25-pixel square panel that acts as the window's close button. It swaps its background between
 * the exit_off and exit_on images as the pointer enters and leaves. A left click saves the
 * settings and then ends the whole process.
 */
using System;
using System.Windows.Forms;
using garveRix.Properties;

namespace garveRix
{
    class Window_close_table: TableLayoutPanel
    {
        public Window_close_table()
        {
            BackgroundImage = Resources.exit_off;
            BackgroundImageLayout = ImageLayout.Stretch;
            ColumnCount = 1;
            ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            Dock = DockStyle.Fill;
            Location = new System.Drawing.Point(113, 0);
            Margin = new Padding(0);
            Name = "Window_close_table";
            RowCount = 1;
            RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            Size = new System.Drawing.Size(25, 25);
            TabIndex = 1;
            // Clicks are wired through MouseClick, so the handler gets the MouseEventArgs it needs
            // to check which button was pressed.
            MouseClick += Window_close_table_click;
            MouseEnter+= Window_close_table_ON;
            MouseLeave+= Window_close_table_OFF;
        }

        public void Window_close_table_OFF(object sender, EventArgs e)
        {
           BackgroundImage = Resources.exit_off; 
        }

        public void Window_close_table_ON(object sender, EventArgs e)
        {
           BackgroundImage = Resources.exit_on; 
        }

        public void Window_close_table_click(object sender, MouseEventArgs e)
		{
            // Right and middle clicks fall through and do nothing.
            if (e.Button == MouseButtons.Left)
            {
                // Saving has to come first, because Environment.Exit ends the process at once with
                // exit code 0.
                settings.save_settings();
                Environment.Exit(0);
                Application.Exit();
            }
		}
    }
}
