/*
 * Attaches to a WPF window and, in the official offline build only, watches USB insertions and
 * removals for the fingerprint device. Window Loaded creates a UsbMonitorManager and turns its
 * UsbDeviceInterface events into a throttled Rx stream. For each event it pulls the hexadecimal
 * VID and PID from the device name and converts them to decimal strings. It then initializes
 * FingerHelper.Figure on insertion if no device identity is known yet and compares the IDs with
 * it. Window Closed or detaching disposes both the subscription and the manager.
 */
using System;
using System.Linq;
using System.Reactive.Concurrency;
using System.Reactive.Linq;
using System.Reactive.Threading.Tasks;
using System.Windows;
using System.Windows.Interactivity;
using System.Windows.Threading;
using UsbMonitor;

namespace Client.Modules.Components.LocalHelper
{
    public class USBMonitorBehavior : Behavior<Window>
    {
        protected override void OnAttached()
        {
            base.OnAttached();

            // Handlers are attached only for an offline build whose OffType is Officical; in any
            // other configuration the window never gets a USB monitor.
            if (Client.Service.StaticService.CacheService.Current.IsOffVersion)
            {
                if (Client.Service.StaticService.CacheService.Current.OffType == Service.StaticService.OffType.Officical)
                {
                    this.AssociatedObject.Loaded += AssociatedObject_Loaded;
                    this.AssociatedObject.Closed += AssociatedObject_Closed;
                }
            }
            // 将本类附加到父窗体即可
        }

        protected override void OnDetaching()
        {
            // Removing handlers that were never added is harmless, so detaching works whichever
            // branch OnAttached took.
            this.AssociatedObject.Loaded -= AssociatedObject_Loaded;
            this.AssociatedObject.Closed -= AssociatedObject_Closed;
            this.ReleaseUSBMonitor();
            base.OnDetaching();
        }

        private void AssociatedObject_Closed(object sender, EventArgs e)
        {
            // Closing unsubscribes and releases in the same way as OnDetaching, so a closed window
            // leaves no live monitor even if the behavior is never detached.
            this.AssociatedObject.Loaded -= AssociatedObject_Loaded;
            this.AssociatedObject.Closed -= AssociatedObject_Closed;
            this.ReleaseUSBMonitor();
        }

        private void ReleaseUSBMonitor()
        {
            // The subscription is disposed before the manager that feeds it, and both are nulled
            // so a second call does nothing.
            MonitorUSB?.Dispose();
            MonitorUSB = null;
            (UsbManager as IDisposable)?.Dispose();
            UsbManager = null;
        }

        #region Prop

        private IDisposable MonitorUSB { get; set; }

        /// <summary>
        /// Held as object and disposed only if it implements IDisposable.
        /// </summary>
        private object UsbManager { get; set; }

        #endregion Prop



        // 订阅窗体加载事件
        private void AssociatedObject_Loaded(object sender, RoutedEventArgs e)
        {
            // InitUSBMonitor releases any earlier manager and subscription first, so a repeated
            // Loaded does not leave two monitors running.
            this.InitUSBMonitor();
        }

        // 监听USB设备插拔变化的事件

        #region

        private void InitUSBMonitor()
        {
            // 尝试自动检测USB指纹仪连接

            this.ReleaseUSBMonitor();
            UsbMonitor.UsbMonitorManager usb = new UsbMonitor.UsbMonitorManager(this.AssociatedObject, true);
            UsbManager = usb;
            // Only insert and remove events pass, and Throttle forwards an event only after 0.2
            // seconds of quiet, so only the last event of a burst is handled: an insertion
            // followed by a removal within 0.2 s is seen only as the removal.
            MonitorUSB = Observable
                .FromEventPattern<UsbEventDeviceInterfaceArgs>(usb, "UsbDeviceInterface")
                .Where(a => (a.EventArgs.Action == UsbEventProgress.Inserted || a.EventArgs.Action == UsbEventProgress.Removed))
                .Select(a => a).Throttle(TimeSpan.FromSeconds(0.2)).Subscribe(async X =>
             {
                 Console.WriteLine(X.EventArgs.Action.ToString());
                 Console.WriteLine(X.EventArgs.Name.ToString());
                 var devicename = X.EventArgs.Name;

                 var matchStr = "USB#";
                 var ismatch = System.Text.RegularExpressions.Regex.IsMatch(
                   devicename, matchStr);
                 if (ismatch)
                 {
                     // The greedy capture runs to the last & after VID_, and the splits keep the
                     // text before the first & or #; for a name containing USB#VID_1234&PID_5678#x
                     // the VID is 1234, read as hexadecimal 4660.
                     matchStr = "(?<=\\#VID_)(.*)(?=\\&)";
                     var match_VID = System.Text.RegularExpressions.Regex.Match(devicename, matchStr);
                     var _VID = match_VID.Value.Split('&').First().Split('#').First();
                     if (string.IsNullOrEmpty(_VID))
                     {
                         return;
                     }
                     _VID = Convert.ToInt32(_VID, 16).ToString();

                     // The PID is read the same way up to the last #, so the example gives 5678,
                     // stored as decimal 22136.
                     matchStr = "(?<=\\&PID_)(.*)(?=\\#)";
                     var match_PID = System.Text.RegularExpressions.Regex.Match(devicename, matchStr);
                     var _PID = match_PID.Value.Split('#').First().Split('&').First();
                     if (string.IsNullOrEmpty(_PID))
                     {
                         return;
                     }
                     _PID = Convert.ToInt32(_PID, 16).ToString();

                     // When the fingerprint helper has no VID or PID yet, inserting any USB device
                     // awaits FingerHelper.Figure.Init before the comparison below.
                     if (FingerHelper.Figure.VID == null || FingerHelper.Figure.PID == null)
                     {
                         if (X.EventArgs.Action == UsbEventProgress.Inserted)
                         {
                             await FingerHelper.Figure.Init();
                         }
                     }

                     // Both sides are compared as strings, so the helper's VID and PID must be
                     // held in the same decimal text form produced above.
                     if (_VID == FingerHelper.Figure.VID && _PID == FingerHelper.Figure.PID)
                     {
                         if (X.EventArgs.Action == UsbEventProgress.Removed)
                         {
                             // When the matching device is removed, the helper's device is asked
                             // for its PID.
                             var devicePid = FingerHelper.Figure._Device.GetDevicePid();
                         }
                     }
                 }

             });
        }

        private void UsbMonitor_UsbDeviceInterface(object sender, UsbEventDeviceInterfaceArgs e)
        {
        }

        #endregion
    }
}
