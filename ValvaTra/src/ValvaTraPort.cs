using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Threading;

namespace ValvaTra
{
    /// <summary>
    /// One serial port. Two ValvaTraPorts for the same port name are equal, so a selection
    /// survives a rebuilt device list. What the port receives is handed to its listeners from a
    /// reading thread of its own, since Mono never raises SerialPort.DataReceived.
    /// </summary>
    public class ValvaTraPort
    {
        private readonly List<SerialPortListener> listeners = new List<SerialPortListener>();
        private SerialPort serialPort;
        private Thread reader;

        public ValvaTraPort(string portName, string description = null)
        {
            PortName = portName;
            Description = description;
        }

        public string PortName { get; }
        public string Description { get; }

        /// <summary>
        /// A listener registered again, as when a closed port is reopened, still gets each reply once.
        /// </summary>
        public void registerListener(SerialPortListener listener)
        {
            lock (listeners) if (!listeners.Contains(listener)) listeners.Add(listener);
        }

        /// <summary>
        /// Returns false when the port can't be opened, for example while another program uses it.
        /// </summary>
        public bool Open(int baudRate)
        {
            try
            {
                SerialPort port = new SerialPort(PortName, baudRate);
                port.ReadTimeout = 100;
                port.Open();
                serialPort = port;
                reader = new Thread(() => Read(port)) { IsBackground = true, Name = "ValvaTraPort " + PortName };
                reader.Start();
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public void Close()
        {
            SerialPort port = serialPort;
            serialPort = null;
            if (port == null) return;
            // The reading thread stops first, so that it never reads from a file descriptor that
            // a port opened next has been given.
            if (reader != Thread.CurrentThread) reader.Join(500);
            port.Close();
        }

        public bool IsOpen()
        {
            SerialPort port = serialPort;
            return port != null && port.IsOpen;
        }

        /// <summary>
        /// Throws when the port is not open.
        /// </summary>
        public void Write(string text)
        {
            SerialPort port = serialPort;
            if (port == null) throw new InvalidOperationException("Port " + PortName + " is not open.");
            port.Write(text);
        }

        private void Read(SerialPort port)
        {
            byte[] buffer = new byte[4096];
            while (serialPort == port)
            {
                int count;
                try
                {
                    count = port.Read(buffer, 0, buffer.Length);
                }
                catch (TimeoutException)
                {
                    continue;
                }
                catch (Exception)
                {
                    // The device is gone or the port was closed.
                    if (serialPort == port) Close();
                    return;
                }
                if (serialPort != port) return;
                string data = port.Encoding.GetString(buffer, 0, count);
                SerialPortListener[] receivers;
                lock (listeners) receivers = listeners.ToArray();
                foreach (SerialPortListener listener in receivers) listener.DataReceivedTS(data);
            }
        }

        public override string ToString()
        {
            return Description == null ? PortName : Description + " (" + PortName + ")";
        }

        public override bool Equals(object obj)
        {
            return obj is ValvaTraPort && ((ValvaTraPort)obj).PortName == PortName;
        }

        public override int GetHashCode()
        {
            return PortName.GetHashCode();
        }
    }
}
