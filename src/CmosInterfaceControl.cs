/*
 * Returns a new CmosIO bound to the given host interface on every call.
 */
using Intel.SSR.Services.HostInterface;

namespace Intel.SSR.Services.CMOS
{
    public class CmosInterfaceControl
    {
        static public ICmosInterface GetInterface(IHostInterface hostInterface)
        {
            return new CmosIO(hostInterface);
        }
    }
}
