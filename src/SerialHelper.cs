/*
 * Sends text messages to the oven through a USB HID port and handles the connection handshake and
 * reply bookkeeping. serial_send passes a message to send_usb only while control.serial_access is
 * set, or for the one handshake literal; send_usb cuts the text into fixed-size HID reports.
 * Serial_Connection places connection_feldolgoz in slot 5 and sends the handshake; a matching
 * reply turns access on and sends follow-up requests. valaszt_var and nem_var_valaszt each take
 * one reply from sor_uzenet, may clear the shared success flag, and valaszt_var sends queued
 * uzenet tasks one by one.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO.Ports;
using UsbLibrary;
using System.Windows.Forms;

namespace garveRix
{
    class SerialHelper
    {
        public static string receive_data = "";
        public static string serial_data = "";
        public static bool input_data_error = false;
        /// <summary>
        /// Read by valaszt_var when the task queue is empty, to choose between resuming polling and
        /// showing an error.
        /// </summary>
        public static bool success = false;
        public static bool timeout = false;

        #region USB
        public static Queue<settings.feldolgoz> sor_feldolgoz = new Queue<garveRix.settings.feldolgoz>();
        /// <summary>
        /// Replies waiting to be consumed; each call to valaszt_var or nem_var_valaszt takes
        /// exactly one.
        /// </summary>
        public static Queue<string> sor_uzenet = new Queue<string>();
        /// <summary>
        /// Requests waiting to be sent one at a time, each after valaszt_var receives the reply it
        /// waits for.
        /// </summary>
        public static Queue<uzenet> sor_feladatok = new Queue<uzenet>();

        public static string read_puffer = "";
        #endregion

        /// <summary>
        /// Each report is InputReportLength bytes long: byte 0 holds an index, and each later byte
        /// carries one character. Whole reports go first, indexed 0, 1, 2 and so on, then one
        /// zero-padded report for the leftover characters, whose index byte is always 1. Example:
        /// with 64-byte reports, 12 characters give only the padded report, and 130 give reports 0
        /// and 1 plus a padded one with 4 characters. A report length of 1 makes the division
        /// throw.
        /// </summary>
        public static void send_usb(UsbHidPort usb, string text)
        {
            try
            {
                char[] chars = text.ToCharArray();
                int valodikuldes_length = ((HIDDevice)usb.SpecifiedDevice).InputReportLength - 1;
                byte[] report = new byte[valodikuldes_length + 1]; //sizeof(HIDP_CAPS)


                int sends_count = chars.Length / valodikuldes_length;
                int report_index = 0;
                int char_index = 0;
                while (report_index < sends_count)
                {
                    report[0] = (byte)report_index;

                    for (int i = 1; i <= valodikuldes_length & char_index < chars.Length; i++)
                    {
                        // Convert.ToByte throws for a character above 255. The catch below then
                        // ends the send, so later reports are not sent, and passes the error on.
                        report[i] = Convert.ToByte(chars[char_index]);

                        char_index++;
                    }
                    // A missing device skips this report with a message, and the loop still moves
                    // on to the next one.
                    if (usb.SpecifiedDevice != null)
                    {


                        usb.SpecifiedDevice.SendData(report);
                    }
                    
                    else
                    {
                        MessageBox.Show("Sorry but your device is not present. Plug it in!! ");

                    }
                    report_index++;
                }
                // A length that is an exact multiple of the payload size sends no extra report.
                if ((chars.Length % valodikuldes_length) != 0)
                {
                    // The last report is zero-padded, with nothing left of the report before it.
                    Array.Clear(report, 0, report.Length);
                    report[0] = 1;
                    for (int i = 1; i <= valodikuldes_length & char_index < chars.Length; i++)
                    {
                        report[i] = Convert.ToByte(chars[char_index]);

                        char_index++;
                    }

                    if (usb.SpecifiedDevice != null)
                    {
                        usb.SpecifiedDevice.SendData(report);
                        string mystr = "";
                        for (int i = 0; i < report.Length; i++)
                        {
                            mystr = mystr + report[i] + " ";
                        }
                    }
                }

            }
            catch (Exception er)
            {
                // serial_send reports the failure and gives up serial access.
                throw;
            }
        }

        /// <summary>
        /// Sends the data to the oven
        /// </summary>
        /// <param name="message">The message to send (string)</param>
        public static void serial_send(UsbHidPort usb, string message)
        {
            // Only the handshake goes out before serial_access is set.
            if ((control.serial_access) || (message == "#ZGA 8256\r\n"))            // Are we able to send data
            {

                // Any exception from send_usb turns off serial access, so every later message
                // except the handshake is dropped until access is set again.
                try
                {
                    send_usb(usb, message);
                }
                catch (Exception exc)
                {
                    control.serial_access = false;
                    MessageBox.Show(exc.Message);
                }

            }

        }


        /// <summary>
        /// Checks the handshake reply by characters 0, 1, 3 and 5 only. A reply shorter than six
        /// characters throws, and the catch turns that into lost access and a new exception.
        /// </summary>
        public static void connection_feldolgoz(string _uzenet_)
        {
            try
            {
                if ((_uzenet_[0].ToString() == "@") && (_uzenet_[1].ToString() == "3") && (_uzenet_[3].ToString() == "A") && (_uzenet_[5].ToString() == "J"))
                {
                    // Access is set before the follow-up requests, because serial_send would drop
                    // them otherwise.
                    control.serial_access = true;
                    control.is_start_timer = false;

                    // Three requests are sent back to back without waiting for replies. Each
                    // checksum covers the text including its trailing space, and slot 11 is set to
                    // Form_Soldering.workup_UID before each send.
                    string uzenet = "#3gW 1 ";
                    uzenet = uzenet + " " + control.crc_class.get_crc(uzenet) + "\r\n";
                    control.fuggvenyek[11] = new garveRix.settings.feldolgoz(garveRix.Form_Soldering.workup_UID);

                    SerialHelper.serial_send(control.usb, uzenet);
                    uzenet = "#3gW 2 ";
                    uzenet = uzenet + " " + control.crc_class.get_crc(uzenet) + "\r\n";
                    control.fuggvenyek[11] = new garveRix.settings.feldolgoz(garveRix.Form_Soldering.workup_UID);

                    SerialHelper.serial_send(control.usb, uzenet);
                    uzenet = "#3gW 3 ";
                    uzenet = uzenet + " " + control.crc_class.get_crc(uzenet) + "\r\n";
                    control.fuggvenyek[11] = new garveRix.settings.feldolgoz(garveRix.Form_Soldering.workup_UID);

                    SerialHelper.serial_send(control.usb, uzenet);

                    // Only when the most recently opened form is a Form_Soldering is "#3sY" sent,
                    // with Form_Soldering.reset_read_ptr placed in slot 3.
                    if (Application.OpenForms.Cast<Form>().Last() is Form_Soldering)
                    {
                        uzenet = "#3sY";
                        uzenet = uzenet + " " + control.crc_class.get_crc(uzenet) + "\r\n";
                        control.fuggvenyek[3] = new garveRix.settings.feldolgoz(garveRix.Form_Soldering.reset_read_ptr);
                        SerialHelper.serial_send(control.usb, uzenet);
                    }
                }
                else
                {
                    // Any other reply ends the process after the message.
                    control.serial_access = false;
                    control.is_start_timer = false;
                    MessageBox.Show("This is not the latest version of the pilot or the firmware!");
                    Environment.Exit(0);
                    Application.Exit();
                }
            }
            catch (Exception e)
            {
                control.serial_access = false;
                throw new Exception("This is not the latest Pilot or Firmware!");
                
            }
        }


        /// <summary>
        /// Consumes one queued reply and sends nothing. A reply containing '-' clears success, any
        /// other reply leaves it as it was, and an empty queue also clears it through the caught
        /// exception.
        /// </summary>
        public static void nem_var_valaszt(string _uzenet_)
        {
            try
            {
                string ret_uzenet = sor_uzenet.Dequeue();
                if (ret_uzenet.Contains('-'))
                {
                    success = false;
                }
                else
                {
                    success = success;
                }
            }
            catch (Exception e)
            {
                success = false;

            }
        }


        /// <summary>
        /// Consumes one queued reply. A reply equal to the first literal clears success. A reply
        /// equal to the second sends the next queued task; when none is left, it resumes polling if
        /// success still holds and otherwise shows an error. Any other reply changes nothing, and
        /// an empty queue clears success.
        /// </summary>
        public static void valaszt_var()
        {
            try
            {
                string ret_uzenet = sor_uzenet.Dequeue();
                if (ret_uzenet == "@3- 47F9")
                {
                    success = false;
                }
                if (ret_uzenet == "@3 + 6910")
                {
                    success = success;
                    if (sor_feladatok.Count == 0)
                    {
                        
                        if (success)
                        {
                            settings.ask_timer = true;
                        }
                        else
                        {
                            MessageBox.Show("Error in the communication");
                        }
                    }
                    else
                    {
                        uzenet next_task = sor_feladatok.Dequeue();
                        SerialHelper.serial_send(next_task.usb, next_task.kerdes);
                    }
                }
            }
            catch (Exception e)
            {
                success = false;

            }
        }

        public static string tempdata;
        public static settings.feldolgoz ezt_kell_csinálni;

        /// <summary>
        /// Empties both queues so no earlier replies or handlers carry over, places
        /// connection_feldolgoz in slot 5, and sends the handshake whose reply it checks.
        /// </summary>
        public static void Serial_Connection(UsbHidPort usb, string s)
        {
            try
            {
                sor_feldolgoz.Clear();
                sor_uzenet.Clear();
                control.fuggvenyek[5] = new garveRix.settings.feldolgoz(connection_feldolgoz);

                string message = "#ZGA";
                message = message + " " + control.crc_class.get_crc(message) + "\r\n";
                SerialHelper.serial_send(usb, message);

            }
            catch (Exception e)
            {
                control.serial_access = false;
            }

        }
    }

    /// <summary>
    /// One pending request: the port to use and the text to send. valaszt_var dequeues these from
    /// sor_feladatok and sends them in order.
    /// </summary>
    internal class uzenet
    {
        public UsbHidPort usb=null;
        public string kerdes = "";

    }
}
