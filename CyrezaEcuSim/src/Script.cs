namespace Cyreza.EcuSim
{
    /// <summary>
    /// Text to send to the device line by line. Errors go to the script's own listener, if it has
    /// one; announce makes the commander tell its registered listeners that a new script runs.
    /// </summary>
    public class Script
    {
        public Script(string text, ScriptStatusListener listener, bool announce)
        {
            Text = text;
            Listener = listener;
            Announce = announce;
        }

        public string Text { get; }
        public ScriptStatusListener Listener { get; }
        public bool Announce { get; }

        /// <summary>
        /// A script line without its // comment and surrounding blanks: "" when nothing is to be sent.
        /// </summary>
        public static string CommandOf(string line)
        {
            int comment = line.IndexOf("//");
            return (comment >= 0 ? line.Substring(0, comment) : line).Trim();
        }
    }
}
