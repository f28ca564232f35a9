// Stand-in: the simulated oven behind the USB HID stand-in (placeholder, being written).
using System;
namespace UsbLibrary
{
    internal class Oven
    {
        private readonly Action<string> send;
        public Oven(Action<string> send) { this.send = send; }
        public void Receive(string frame) { }
    }
}
