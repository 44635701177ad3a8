// Stand-in for the Rockey4ND dongle driver (Rockey4NDControl), for a device that cannot be had.
// It always answers that no dongle is attached: every call fails and leaves the buffer empty.
namespace Rockey4NDControl
{
    public class Rockey4ND
    {
        /// <summary>The driver's error code for "no dongle found".</summary>
        private const ushort ErrNoRockey = 3;

        public void Rockey(ushort function, ref ushort retcode, ref uint handle, ref uint lp1,
            ref ushort p1, ref ushort p2, ref ushort p3, ref ushort p4, byte[] buffer)
        {
            retcode = ErrNoRockey;
            handle = 0;
        }
    }
}
