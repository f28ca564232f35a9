/*
 * A 25-pixel square panel that acts as the maximize button, with the same hover image swap between
 * full_off and full_on. The form it controls is handed to the constructor and captured in the
 * click lambda. Each click builds a new Move_and_Resize for that form and passes the click's
 * sender and event args on to its full_screen method.
 */
using System;
using System.Windows.Forms;
using garveRix.Properties;

namespace garveRix
{
    class Window_maximize_table: TableLayoutPanel
    {
        public Window_maximize_table(Form form)
        {
            BackgroundImage = Resources.full_off;
            BackgroundImageLayout = ImageLayout.Stretch;
            ColumnCount = 1;
            ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            Dock = DockStyle.Fill;
            Location = new System.Drawing.Point(88, 0);
            Margin = new Padding(0);
            Name = "Window_maximize_table";
            RowCount = 1;          
            RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            Size = new System.Drawing.Size(25, 25);
            TabIndex = 2;
            // The lambda captures the form because the MouseClick handler signature has no place
            // for it.
            MouseClick += (sender, e) => Window_maximize_table_click(sender, e, form);
		    MouseEnter+= Window_maximize_table_ON;
		    MouseLeave+= Window_maximize_table_OFF;	
        }

        public void Window_maximize_table_OFF(object sender, EventArgs e)
        {
           BackgroundImage = Resources.full_off;  
        }

        public void Window_maximize_table_ON(object sender, EventArgs e)
        {
           BackgroundImage = Resources.full_on;  
        }

        public void Window_maximize_table_click(object sender, MouseEventArgs e, Form form)
		{
            // A new Move_and_Resize is made on every click, so this class keeps no state between
            // clicks. Unlike the close and minimize buttons, this method does no button check of
            // its own.
            Move_and_Resize move_and_resize = new Move_and_Resize(form);
			move_and_resize.full_screen(sender, e);
		}		
    }
}
