/*
 * Stand-in for UsbMonitor's watcher (a device library; not rebuilt). The real one tells a window
 * of USB devices plugged in and removed. On this machine no device is plugged in or removed, so
 * this stand-in raises no event by itself: UsbDeviceInterface stays silent.
 */
using System;
using System.Windows;

namespace UsbMonitor
{
    public class UsbMonitorManager
    {
        /// <summary>Watches for the window (start: from now on).</summary>
        public UsbMonitorManager(Window window, bool start)
        {
            Window = window;
        }

        public Window Window { get; }

        /// <summary>A device interface came or went.</summary>
        public event EventHandler<UsbEventDeviceInterfaceArgs> UsbDeviceInterface;
    }
}
