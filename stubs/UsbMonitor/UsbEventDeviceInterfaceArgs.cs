/*
 * Stand-in for UsbMonitor's event data (a device library; not rebuilt): what happened to which
 * device interface.
 */
using System;

namespace UsbMonitor
{
    public class UsbEventDeviceInterfaceArgs : EventArgs
    {
        public UsbEventDeviceInterfaceArgs(UsbDeviceChangeEvent action, string name)
        {
            Action = action;
            Name = name;
        }

        public UsbDeviceChangeEvent Action { get; }

        /// <summary>The device interface's name, e.g. USB#VID_xxxx&amp;PID_xxxx#serial#{class}.</summary>
        public string Name { get; }
    }
}
