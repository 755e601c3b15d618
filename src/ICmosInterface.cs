using System;
namespace Intel.SSR.Services.CMOS
{
    /// <remarks>
    /// Important! 
    /// Methods in this interface do not operate at the offsets in bytes specified by computer users.
    /// Rather, they use offset as a physical address in the CMOS memory map. For example, 
    /// in order to read the memory location(s) shown in the 'Boot Configuration" tab in EBS, 
    /// use offset = 0xF8.
    /// </remarks>
	public interface ICmosInterface
	{
        /// <summary>
        /// Open and Close do nothing in CmosIO; no other member depends on them being called.
        /// </summary>
        void Open();
        void Close();

        /// <summary>
        /// Offsets are physical CMOS addresses 0x00-0xFF, not user-facing byte numbers. Multi-byte
        /// values are little-endian, starting at offset.
        /// </summary>
        Byte ReadCmosByte(Byte offset);
        UInt16 ReadCmosWord(Byte offset);
        UInt32 ReadCmosDword(Byte offset);

        void WriteCmosByte(Byte offset, Byte data);
        void WriteCmosWord(Byte offset, UInt16 data);
        void WriteCmosDword(Byte offset, UInt32 data);
    }
}
