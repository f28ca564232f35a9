// Stand-in for the UsbLibrary USB HID component: the oven it talks to is a device that is not
// here, so SpecifiedDevice hands every frame to the simulated Oven and the oven's answers come
// back on their own thread as 65-byte reports, as the real device sends them. The oven is present
// unless the environment variable OVEN_ABSENT is set.
using System;
using System.Collections.Concurrent;
using System.ComponentModel;
using System.Text;
using System.Threading;

namespace UsbLibrary
{
    public class DataRecievedEventArgs : EventArgs
    {
        public byte[] data;

        public DataRecievedEventArgs(byte[] data)
        {
            this.data = data;
        }
    }

    public delegate void DataRecievedEventHandler(object sender, DataRecievedEventArgs args);

    public class HIDDevice
    {
        public int InputReportLength { get { return 65; } }
    }

    public class SpecifiedDevice : HIDDevice
    {
        private readonly UsbHidPort port;
        private readonly Oven oven;
        private readonly StringBuilder frame = new StringBuilder();
        private readonly BlockingCollection<string> frames = new BlockingCollection<string>();

        /// <summary>
        /// The oven takes the frames in order on a thread of its own.
        /// </summary>
        internal SpecifiedDevice(UsbHidPort port)
        {
            this.port = port;
            oven = new Oven(Send);
            Thread worker = new Thread(delegate () { foreach (string text in frames.GetConsumingEnumerable()) oven.Receive(text); });
            worker.IsBackground = true;
            worker.Start();
        }

        /// <summary>
        /// Takes one report: byte 0 is the report number, the rest ASCII. A frame ends in "\r\n"
        /// (what follows it in the same report is left over from an earlier report and dropped),
        /// or, for the lines sent without one, where the zero padding of its report begins.
        /// </summary>
        public void SendData(byte[] data)
        {
            lock (frame)
            {
                for (int i = 1; i < data.Length; i++)
                {
                    bool padding = data[i] == 0;
                    if (!padding)
                        frame.Append((char)data[i]);
                    bool line_end = frame.Length >= 2 && frame[frame.Length - 2] == '\r' && frame[frame.Length - 1] == '\n';
                    if (line_end || (padding && frame.Length > 0))
                    {
                        string text = frame.ToString(0, frame.Length - (line_end ? 2 : 0));
                        frame.Clear();
                        frames.Add(text);
                    }
                    if (line_end || padding)
                        break;
                }
            }
        }

        /// <summary>
        /// Sends text and "\r\n" back to the program, 64 characters a report.
        /// </summary>
        private void Send(string text)
        {
            byte[] bytes = Encoding.ASCII.GetBytes(text + "\r\n");
            lock (port)
            {
                for (int at = 0, number = 0; at < bytes.Length; at += InputReportLength - 1, number++)
                {
                    byte[] report = new byte[InputReportLength];
                    report[0] = (byte)number;
                    Array.Copy(bytes, at, report, 1, Math.Min(InputReportLength - 1, bytes.Length - at));
                    port.Receive(report);
                }
            }
        }
    }

    public class UsbHidPort : Component
    {
        public SpecifiedDevice SpecifiedDevice;

        public event EventHandler OnSpecifiedDeviceArrived;
        public event EventHandler OnSpecifiedDeviceRemoved;
        public event DataRecievedEventHandler OnDataRecieved;

        /// <summary>
        /// Looks for the oven; raises OnSpecifiedDeviceArrived when it is found and
        /// OnSpecifiedDeviceRemoved when it has gone.
        /// </summary>
        public void CheckDevicePresent()
        {
            bool present = Environment.GetEnvironmentVariable("OVEN_ABSENT") == null;
            if (present && SpecifiedDevice == null)
            {
                SpecifiedDevice = new SpecifiedDevice(this);
                if (OnSpecifiedDeviceArrived != null)
                    OnSpecifiedDeviceArrived(this, EventArgs.Empty);
            }
            else if (!present && SpecifiedDevice != null)
            {
                SpecifiedDevice = null;
                if (OnSpecifiedDeviceRemoved != null)
                    OnSpecifiedDeviceRemoved(this, EventArgs.Empty);
            }
        }

        internal void Receive(byte[] report)
        {
            if (OnDataRecieved != null)
                OnDataRecieved(this, new DataRecievedEventArgs(report));
        }
    }
}
