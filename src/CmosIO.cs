/*
 * Reads and writes the 256-byte CMOS map by port I/O through an IHostInterface. Each byte access
 * first picks an index/data port pair from the offset. It then writes the offset to the index port
 * and reads or writes the data port. Word and dword accesses are built from single-byte accesses,
 * with the lowest byte at the given offset. Open and Close do nothing.
 */
using System;
using Intel.SSR.Services.HostInterface;

namespace Intel.SSR.Services.CMOS
{
	public class CmosIO :ICmosInterface
	{
        private IHostInterface hostInterface;

        //This addresses are defined in Baybrigde port 0x70.
        private UInt32 indexPort;
        private UInt32 dataPort;

        public CmosIO()
        {
        }
        public CmosIO(IHostInterface hostInterface)
            : this()
        {
             this.hostInterface = hostInterface;
        }
		#region ICmosInterface Members

        public void Open()
        {
        }

        public void Close()
        {
        }

        ///<remarks>
        ///Read two cmos memory map 0x00 - 0xFF.
        ///Put index = 0x70, data=0x71 for offset range 0-0x7F, 
        ///index 0x72, data=0x73 for offset range 0x80-0xFF.
        ///</remarks>
        private void AssignIndexDataPort(Byte offset)
        {
            if (offset >= 0x00 && offset <= 0x7F)
            {
                // Offset 0x10, for example, is written to port 0x70 and its value is then moved
                // through port 0x71.
                indexPort = 0x70;
                dataPort = 0x71;
            }
            else if (offset >= 0x80 && offset <= 0xFF)
            {
                // The offset is written to port 0x72 unchanged, so offset 0xF8 is sent as 0xF8.
                indexPort = 0x72;
                dataPort = 0x73;
            }
            else
                throw new Exception(string.Format("CMOS register must be in the range [0..0xFF], not {0}", offset));
        }

        public Byte ReadCmosByte(Byte offset)
        {
            AssignIndexDataPort(offset);

            // The index write must come first, because the data port acts on the register that the
            // index port last selected.
            hostInterface.HTIOwriteByte(indexPort, offset);                    
            return hostInterface.HTIOreadByte(dataPort);
        }

        public UInt16 ReadCmosWord(Byte offset)
        {
            Byte lowByte = ReadCmosByte(offset);
            // The Byte cast wraps, so offset 0xFF takes its high byte from 0x00; a word at 0x7F
            // spans both port pairs.
            Byte hiByte = ReadCmosByte((Byte)(offset + 1));
            return (UInt16)((hiByte << 8) | lowByte);
        }

        public UInt32 ReadCmosDword(Byte offset)
        {
            // Starts at the highest byte and shifts left by 8 each step, so bytes 0x78, 0x56,
            // 0x34, 0x12 at offset..offset+3 yield 0x12345678.
            UInt32 value = ReadCmosByte((Byte)(offset + 3));
            value = (value << 8) | ReadCmosByte((Byte)(offset + 2));
            value = (value << 8) | ReadCmosByte((Byte)(offset + 1));
            value = (value << 8) | ReadCmosByte(offset);

            return value;
        }

        public void WriteCmosByte(Byte offset, Byte data)
        {
            AssignIndexDataPort(offset);

            hostInterface.HTIOwriteByte(indexPort, offset);
            hostInterface.HTIOwriteByte(dataPort, data);
        }

        public void WriteCmosWord(Byte offset, UInt16 data)
        {            
            WriteCmosByte(offset, (Byte)(data & 0xFF));
            WriteCmosByte((Byte)(offset + 1), (Byte)((data >> 8) & 0xFF));
        }

        public void WriteCmosDword(Byte offset, UInt32 data)
        {
            WriteCmosByte(offset, (Byte)(data & 0xFF));
            WriteCmosByte((Byte)(offset + 1), (Byte)((data >> 8) & 0xFF));
            WriteCmosByte((Byte)(offset + 2), (Byte)((data >> 16) & 0xFF));
            WriteCmosByte((Byte)(offset + 3), (Byte)((data >> 24) & 0xFF));
        }
		
		#endregion
	}
}
