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

        /// <summary>The code of the reader in use; 0: none.</summary>
        public int GetDeviceCode()
        {
            return 0;
        }

        /// <summary>The device interface name of the reader of that code (USB#VID_xxxx&amp;PID_xxxx#...); empty: none.</summary>
        public string GetDeviceName(int code)
        {
            return string.Empty;
        }

        /// <summary>The product id of the reader in use; null: none.</summary>
        public string GetDevicePid()
        {
            return null;
        }

        /// <summary>Releases the reader; with none connected there is nothing to release.</summary>
        public void Close()
        {
        }
    }
}
