using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;

namespace ValvaTra
{
    /// <summary>
    /// The USB serial (FTDI) devices. On Linux they are the links in /dev/serial/by-id, named
    /// usb-&lt;maker&gt;_&lt;product&gt;_&lt;serial&gt;-if00-port0; each port is shown with its product name.
    /// </summary>
    public class FTDITools : PortTools
    {
        private const string DevicesById = "/dev/serial/by-id";

        [DllImport("libc", SetLastError = true)]
        private static extern IntPtr readlink(string path, byte[] buffer, IntPtr size);

        public override List<ValvaTraPort> getSerialPorts()
        {
            List<ValvaTraPort> ports = new List<ValvaTraPort>();
            if (!Directory.Exists(DevicesById)) return ports;

            foreach (string link in Directory.GetFileSystemEntries(DevicesById, "usb-*"))
            {
                // usb-FTDI_FT232R_USB_UART_A50285BI-if00-port0 gives "FT232R USB UART"
                string name = Path.GetFileName(link).Substring(4);
                int interfaceStart = name.LastIndexOf("-if");
                string[] parts = (interfaceStart > 0 ? name.Substring(0, interfaceStart) : name).Split('_');
                string product = parts.Length > 2 ? string.Join(" ", parts, 1, parts.Length - 2) : name;

                ports.Add(new ValvaTraPort(ResolveLink(link), product));
            }
            return ports;
        }

        /// <summary>
        /// The device the link points at, such as /dev/ttyUSB0; the link itself where it can't be read.
        /// </summary>
        private static string ResolveLink(string link)
        {
            try
            {
                byte[] buffer = new byte[512];
                int length = (int)readlink(link, buffer, (IntPtr)buffer.Length);
                if (length > 0) return Path.GetFullPath(Path.Combine(DevicesById, Encoding.UTF8.GetString(buffer, 0, length)));
            }
            catch (Exception)
            {
            }
            return link;
        }
    }
}
