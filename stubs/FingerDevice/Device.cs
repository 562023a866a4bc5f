/*
 * Stand-in for the fingerprint reader's driver (a device; not rebuilt): it lists the readers
 * connected to this machine, and none is, so the list is empty and the login reports that no
 * reader could be found.
 */
namespace FingerDevice
{
    public class Device
    {
        /// <summary>The connected readers' names, comma-separated; empty: none is connected.</summary>
        public string GetDeviceList()
        {
            return string.Empty;
        }

        /// <summary>Releases the reader; with none connected there is nothing to release.</summary>
        public void Close()
        {
        }
    }
}
