/*
 * These tests open the simulated device that Device starts once for the whole run, and check how
 * ValvaTraPort compares ports. The test class is itself the port's listener, and it collects
 * incoming text in received.
 */
using System.IO.Ports;
using System.Linq;
using System.Text;
using System.Threading;
using ValvaTra;
using Xunit;

namespace Tests
{
    public class ValvaTraTests : SerialPortListener
    {
        private readonly StringBuilder received = new StringBuilder();

        public void DataReceivedTS(string data)
        {
            // The lock is needed because data may arrive on another thread while the test reads
            // the buffer.
            lock (received) received.Append(data);
        }

        [Fact]
        public void DeviceIsFoundOpenedAnsweredAndClosed()
        {
            ValvaTraPort port = Device.Find();
            Assert.Contains("ECUSim", port.ToString());
            port.registerListener(this);

            Assert.True(port.Open(BaudRates.StandardBaudRates[1]));
            port.Write("SI\r");
            // This polls for up to 5 seconds (50 × 100 ms) for the ">" prompt.
            for (int i = 0; i < 50 && !received.ToString().Contains(">"); i++) Thread.Sleep(100);
            Assert.Equal("ECUsim 2000 device stand-in, serial TEST0001\r\n>", received.ToString());

            port.Close();
            Assert.False(port.IsOpen());
        }

        [Fact]
        public void PortsAreEqualByPortNameAndComPortsShowTheirNames()
        {
            // Ports are equal by port name alone; the description is ignored.
            Assert.Equal(new ValvaTraPort("/dev/ttyUSB0", "ECUSim 2000"), new ValvaTraPort("/dev/ttyUSB0"));
            Assert.NotEqual(new ValvaTraPort("/dev/ttyUSB0"), new ValvaTraPort("/dev/ttyUSB1"));

            Assert.Equal(SerialPort.GetPortNames().OrderBy(n => n), new ComPortTools().getSerialPorts().Select(p => p.ToString()).OrderBy(n => n));
        }
    }
}
