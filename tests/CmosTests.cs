/*
 * Checks the CMOS interface against the simulated ports: bytes stay in their own bank, and words
 * and dwords are stored low byte first, with a word at the top index wrapping to index 0.
 */
using System;
using Intel.SSR.Services.CMOS;
using Intel.SSR.Services.HostInterface;
using Xunit;

public class CmosTests
{
    /// <summary>
    /// xUnit builds a new class instance for each test, so each test starts with fresh, all-zero
    /// simulated memory.
    /// </summary>
    private readonly ICmosInterface cmos = CmosInterfaceControl.GetInterface(new SimulatedHostInterface());

    /// <summary>
    /// 0x7F and 0x80 are the adjacent edges of the two banks.
    /// </summary>
    [Theory]
    [InlineData(0x10, 0x90)]
    [InlineData(0x7F, 0x80)]
    public void BytesKeepToTheirBank(Byte lower, Byte upper)
    {
        cmos.WriteCmosByte(lower, 0x11);
        cmos.WriteCmosByte(upper, 0x22);

        Assert.Equal(0x11, cmos.ReadCmosByte(lower));
        Assert.Equal(0x22, cmos.ReadCmosByte(upper));
    }

    [Fact]
    public void WordsAreLittleEndianAcrossBanksAndWrapAtTheTop()
    {
        cmos.WriteCmosWord(0x7F, 0x1234);
        Assert.Equal(0x1234, cmos.ReadCmosWord(0x7F));
        Assert.Equal(0x34, cmos.ReadCmosByte(0x7F));
        Assert.Equal(0x12, cmos.ReadCmosByte(0x80));

        // 0xFF is the last index, so the high byte lands at 0x00.
        cmos.WriteCmosWord(0xFF, 0xABCD);
        Assert.Equal(0xCD, cmos.ReadCmosByte(0xFF));
        Assert.Equal(0xAB, cmos.ReadCmosByte(0x00));
        Assert.Equal(0xABCD, cmos.ReadCmosWord(0xFF));
    }

    [Fact]
    public void DwordsAreLaidOutLowByteFirst()
    {
        cmos.WriteCmosByte(0xF8, 0x78);
        cmos.WriteCmosByte(0xF9, 0x56);
        cmos.WriteCmosByte(0xFA, 0x34);
        cmos.WriteCmosByte(0xFB, 0x12);
        Assert.Equal(0x12345678u, cmos.ReadCmosDword(0xF8));

        // This time the dword goes in whole and its bytes are read back singly.
        cmos.WriteCmosDword(0x40, 0x12345678);
        Assert.Equal(0x78, cmos.ReadCmosByte(0x40));
        Assert.Equal(0x56, cmos.ReadCmosByte(0x41));
        Assert.Equal(0x34, cmos.ReadCmosByte(0x42));
        Assert.Equal(0x12, cmos.ReadCmosByte(0x43));
    }
}
