/*
 * The fingerprint reader of this machine (Figure), as the login uses it: whether a reader is
 * connected, the reader's status told to the login view, and releasing the reader.
 */
using Client.Common.Base;
using FingerDevice;

namespace Client.Modules.Components.LocalHelper
{
    public class FingerHelper
    {
        public static FingerHelper Figure { get; } = new FingerHelper();

        /// <summary>The reader's driver.</summary>
        public Device _Device { get; } = new Device();

        /// <summary>Whether a reader is connected, and the connected readers.</summary>
        public (bool, string) IsConnectDevice()
        {
            var devices = _Device.GetDeviceList();
            return (!string.IsNullOrEmpty(devices), devices);
        }

        /// <summary>Tells the login view the reader's new status.</summary>
        public void ChangeStatus(FingerStatus status)
        {
            MessageBase.NotifyObject(MessageConst.UpdateFingerStatus, status);
        }

        public void DisposedDevice()
        {
            _Device.Close();
        }
    }
}
