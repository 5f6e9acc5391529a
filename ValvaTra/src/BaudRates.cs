/*
 * Holds one shared, modifiable list of eight baud rates in ascending order.
 */
using System.Collections.Generic;

namespace ValvaTra
{
    public static class BaudRates
    {
        public static List<int> StandardBaudRates = new List<int> { 9600, 115200, 460800, 921600, 1000000, 1200000, 1400000, 2000000 };
    }
}
