namespace Cyreza.EcuSim
{
    /// <summary>
    /// Told how a script runs; called from the commander's worker thread.
    /// </summary>
    public interface ScriptStatusListener
    {
        /// <summary>
        /// A line of the script failed; lineNumber counts from 1.
        /// </summary>
        void ErrorTS(string command, string message, int lineNumber);

        void NewScriptIsBeingRunTS();
    }
}
