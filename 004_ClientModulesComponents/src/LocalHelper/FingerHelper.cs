/*
 * The fingerprint reader of this machine (Figure), as the login uses it: whether a reader is
 * connected, opening it (its vendor and product ids), the reader's status told to the login view
 * or to the caller that starts the reading, and releasing the reader.
 */
using Client.Common.Base;
using FingerDevice;
using System;
using System.Text.RegularExpressions;
using System.Threading.Tasks;

namespace Client.Modules.Components.LocalHelper
{
    public class FingerHelper
    {
        public static FingerHelper Figure { get; } = new FingerHelper();

        /// <summary>The reader's driver.</summary>
        public Device _Device { get; } = new Device();

        /// <summary>The open reader's vendor and product ids (decimal, as the USB watch compares them); null: none is open.</summary>
        public string VID { get; private set; }

        public string PID { get; private set; }

        /// <summary>The feature of the finger read last.</summary>
        public string Feature { get; set; }

        /// <summary>Opens the reader in use and reads its ids; false: there is none.</summary>
        public Task<bool> Init()
        {
            return Task.Run(() =>
            {
                var name = _Device.GetDeviceName(_Device.GetDeviceCode());
                var vid = Regex.Match(name ?? "", "VID_([0-9A-Fa-f]{4})");
                var pid = Regex.Match(name ?? "", "PID_([0-9A-Fa-f]{4})");
                VID = vid.Success ? Convert.ToInt32(vid.Groups[1].Value, 16).ToString() : null;
                PID = pid.Success ? Convert.ToInt32(pid.Groups[1].Value, 16).ToString() : null;
                return VID != null && PID != null;
            });
        }

        /// <summary>
        /// Opens the reader for reading and reports each step on the UI thread. When a USB device
        /// came (isDeviceArrival) and it is no reader, nothing is reported.
        /// </summary>
        public async Task StartFingerCollect(Action<FingerStatus> report, bool isDeviceArrival)
        {
            void Report(FingerStatus status) => this.RunWithUIDispatcher(() => report(status));
            if (!IsConnectDevice().Item1)
            {
                if (!isDeviceArrival)
                    Report(FingerStatus.InitError);
                return;
            }
            Report(FingerStatus.StartInit);
            Report(await Init() ? FingerStatus.InitSuscessed : FingerStatus.InitError);
        }

        /// <summary>Stops reading: the reader is released.</summary>
        public Task StopFingerCollect()
        {
            DisposedDevice();
            return Task.CompletedTask;
        }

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
