/*
 * Stand-in for UsbMonitor's kinds of change (a device library; not rebuilt). Callers name them in
 * two families: UsbDeviceChangeEvent.Arrival/RemoveComplete and UsbEventProgress.Inserted/Removed;
 * UsbEventProgress names the same values, so the value raised is the value compared.
 */
namespace UsbMonitor
{
    public enum UsbDeviceChangeEvent
    {
        Arrival,
        RemoveComplete,
    }

    public static class UsbEventProgress
    {
        public const UsbDeviceChangeEvent Inserted = UsbDeviceChangeEvent.Arrival;
        public const UsbDeviceChangeEvent Removed = UsbDeviceChangeEvent.RemoveComplete;
    }
}
