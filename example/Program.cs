/*
 * Writes a byte, word and dword to simulated CMOS, then reads each back and prints it.
 */
using System;
using Intel.SSR.Services.CMOS;
using Intel.SSR.Services.HostInterface;

ICmosInterface cmos = CmosInterfaceControl.GetInterface(new SimulatedHostInterface());
cmos.Open();
cmos.WriteCmosByte(0x10, 0xA5);
// Spans both banks: low byte at 0x7F, high byte at 0x80.
cmos.WriteCmosWord(0x7F, 0x1234);
cmos.WriteCmosDword(0xF8, 0xDEADBEEF);
Console.WriteLine("byte  at 0x10: 0x{0:X2}", cmos.ReadCmosByte(0x10));
Console.WriteLine("word  at 0x7F: 0x{0:X4}", cmos.ReadCmosWord(0x7F));
Console.WriteLine("dword at 0xF8: 0x{0:X8}", cmos.ReadCmosDword(0xF8));
cmos.Close();
