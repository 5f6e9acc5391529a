/*
 * Asks Windows to send a window device-change messages for USB device interfaces. It fills a
 * DEV_BROADCAST_DEVICEINTERFACE filter, copies it into unmanaged memory and passes it to
 * RegisterDeviceNotification.
 */
using System;
using System.Runtime.InteropServices;

namespace Cyreza.EcuSim
{
    /// <summary>
    /// Registers a window for USB arrival and removal (WM_DEVICECHANGE) on Windows; where there is
    /// no user32, as under Mono on Linux, nothing is registered.
    /// </summary>
    public static class UsbNotification
    {
        private const int DBT_DEVTYP_DEVICEINTERFACE = 5;
        private static readonly Guid GUID_DEVINTERFACE_USB_DEVICE = new Guid("A5DCBF10-6530-11D2-901F-00C04FB951ED");

        /// <summary>
        /// Sequential layout keeps the fields in declaration order, so StructureToPtr writes them
        /// in the order the native structure expects.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        private struct DEV_BROADCAST_DEVICEINTERFACE
        {
            public int dbcc_size;
            public int dbcc_devicetype;
            public int dbcc_reserved;
            public Guid dbcc_classguid;
            public short dbcc_name;
        }

        [DllImport("user32.dll", SetLastError = true)]
        private static extern IntPtr RegisterDeviceNotification(IntPtr recipient, IntPtr notificationFilter, int flags);

        public static void RegisterUsbDeviceNotification(IntPtr windowHandle)
        {
            if (!UnmanagedCode.hasUser32) return;
            DEV_BROADCAST_DEVICEINTERFACE filter = new DEV_BROADCAST_DEVICEINTERFACE();
            // The size tells the API how many bytes the filter holds, and it also sizes the
            // unmanaged buffer allocated below.
            filter.dbcc_size = Marshal.SizeOf(filter);
            filter.dbcc_devicetype = DBT_DEVTYP_DEVICEINTERFACE;
            filter.dbcc_classguid = GUID_DEVINTERFACE_USB_DEVICE;
            IntPtr buffer = Marshal.AllocHGlobal(filter.dbcc_size);
            try
            {
                Marshal.StructureToPtr(filter, buffer, false);
                // Flags 0 marks windowHandle as a window handle rather than a service handle.
                RegisterDeviceNotification(windowHandle, buffer, 0);
            }
            finally
            {
                // Freed in finally, so the unmanaged buffer is released even when marshaling or
                // the call throws.
                Marshal.FreeHGlobal(buffer);
            }
        }
    }
}
