using System.Collections.Generic;
using System.IO.Ports;

namespace ValvaTra
{
    /// <summary>
    /// Every serial port the system names, each shown by its port name.
    /// </summary>
    public class ComPortTools : PortTools
    {
        public override List<ValvaTraPort> getSerialPorts()
        {
            List<ValvaTraPort> ports = new List<ValvaTraPort>();
            foreach (string portName in SerialPort.GetPortNames())
            {
                ports.Add(new ValvaTraPort(portName));
            }
            return ports;
        }
    }
}
