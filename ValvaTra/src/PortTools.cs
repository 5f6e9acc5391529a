using System.Collections.Generic;

namespace ValvaTra
{
    /// <summary>
    /// Finds one kind of serial port.
    /// </summary>
    public abstract class PortTools
    {
        public abstract List<ValvaTraPort> getSerialPorts();
    }
}
