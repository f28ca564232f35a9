namespace garveRix
{
    /// <summary>
    /// The checksum that ends each frame to the oven: CRC-16/ARC (polynomial 0x8005 reflected,
    /// starting from the value given) over the text and one space, as four upper-case hex digits.
    /// </summary>
    public class ccrc
    {
        private ushort start;

        public ccrc(int start)
        {
            this.start = (ushort)start;
        }

        public string get_crc(string text)
        {
            ushort crc = start;
            foreach (char c in text + " ")
            {
                crc ^= (byte)c;
                for (int i = 0; i < 8; i++)
                    crc = (crc & 1) != 0 ? (ushort)((crc >> 1) ^ 0xA001) : (ushort)(crc >> 1);
            }
            return crc.ToString("X4");
        }
    }
}
