using System;
using System.Windows.Forms;
using UsbLibrary;

namespace garveRix
{
    static class Program
    {
        /// <summary>
        /// Loads the settings, the language, the explanations and the colours in this order, then
        /// the advanced settings and the ten programs (slot 9 is the drying program), and opens the
        /// soldering window.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            settings.read_settings();
            settings.read_language();
            settings.read_explanations();
            settings.read_colors();
            advanced_settings.read_advanced_settings();
            for (int i = 0; i < 10; i++)
            {
                control.process_open(i);
            }
            control.usb = new UsbHidPort();
            Application.Run(new Form_Soldering());
        }
    }
}
