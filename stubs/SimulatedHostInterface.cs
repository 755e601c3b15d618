// Stand-in for a PC's I/O ports with the CMOS/RTC chip behind them, a device these machines can't
// reach: 256 bytes of CMOS memory, all zero at start. Port 0x70 selects an index in the lower bank
// (0x00-0x7F), read and written through 0x71; port 0x72 selects one in the upper bank (0x80-0xFF),
// read and written through 0x73.
using System;

namespace Intel.SSR.Services.HostInterface
{
    public class SimulatedHostInterface : IHostInterface
    {
        private readonly Byte[] memory = new Byte[256];
        private Byte lowerIndex;
        private Byte upperIndex;

        public void HTIOwriteByte(UInt32 port, Byte data)
        {
            switch (port)
            {
                case 0x70: lowerIndex = (Byte)(data & 0x7F); break;
                case 0x72: upperIndex = (Byte)(data & 0x7F); break;
                default: memory[Address(port)] = data; break;
            }
        }

        public Byte HTIOreadByte(UInt32 port)
        {
            return memory[Address(port)];
        }

        private int Address(UInt32 port)
        {
            if (port == 0x71)
                return lowerIndex;
            if (port == 0x73)
                return 0x80 + upperIndex;
            throw new InvalidOperationException(string.Format("No CMOS data port at 0x{0:X}", port));
        }
    }
}
