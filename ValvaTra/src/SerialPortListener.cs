namespace ValvaTra
{
    /// <summary>
    /// Gets what a port receives, on the port's reading thread.
    /// </summary>
    public interface SerialPortListener
    {
        void DataReceivedTS(string data);
    }
}
