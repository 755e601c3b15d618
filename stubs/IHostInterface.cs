// Stand-in for the host's port-access interface, which the library's caller hands in; it is not
// part of this library. Only the members that the library calls are here.
using System;

namespace Intel.SSR.Services.HostInterface
{
    public interface IHostInterface
    {
        void HTIOwriteByte(UInt32 port, Byte data);
        Byte HTIOreadByte(UInt32 port);
    }
}
