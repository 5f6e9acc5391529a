/*
 * Sits between the UI and the serial device. Received text is appended to a reply buffer and
 * forwarded to every registered listener. Queued scripts run in order on one background thread,
 * which sends each command line, waits for the device's '>' prompt and reports failures to the
 * script's own listener. A port is opened through switchSerialPorts, and startThread has to be
 * called before any queued script runs.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Text;
using System.Threading;
using ValvaTra;

namespace Cyreza.EcuSim.UI.Forms
{
    /// <summary>
    /// Talks to the device: holds the open port, hands what it receives to the registered
    /// listeners, and runs queued scripts one after another on a worker thread.
    /// </summary>
    public class ECUsimCommander : SerialPortListener
    {
        /// <summary>
        /// How long a command's reply may take to reach the prompt.
        /// </summary>
        public int ReplyTimeoutMs = 2000;

        /// <summary>
        /// Read and replaced without a lock, so write and CloseCurrentSerialPort copy it into a
        /// local first and then use only that copy.
        /// </summary>
        public ValvaTraPort currentSerialPort;
        /// <summary>
        /// Optional callbacks, raised on the calling thread after a port has been opened or closed.
        /// </summary>
        public Action<ValvaTraPort> PortOpenedInstance;
        public Action<ValvaTraPort> PortClosedInstance;

        private readonly List<SerialPortListener> listeners = new List<SerialPortListener>();
        private readonly List<ScriptStatusListener> scriptStatusListeners = new List<ScriptStatusListener>();
        /// <summary>
        /// Unbounded, so executeScript never waits. After shutdown has called CompleteAdding, any
        /// further Add throws.
        /// </summary>
        private readonly BlockingCollection<Script> scripts = new BlockingCollection<Script>();
        /// <summary>
        /// Filled by the port's reading thread and read by the script worker; both sides lock it.
        /// </summary>
        private readonly StringBuilder reply = new StringBuilder();
        /// <summary>
        /// Set when received data contains '&gt;', the prompt that ends a reply. It resets
        /// automatically, so one Set releases one wait.
        /// </summary>
        private readonly AutoResetEvent promptReceived = new AutoResetEvent(false);

        /// <summary>
        /// The device's command words.
        /// </summary>
        public static List<string> getKeywordList()
        {
            return new List<string> { "SR", "SI", "SP", "SOMM", "SOMMT", "SF", "SOMT" };
        }

        public void registerListener(SerialPortListener listener)
        {
            lock (listeners) listeners.Add(listener);
        }

        public void registerScriptStatusListener(ScriptStatusListener listener)
        {
            lock (scriptStatusListeners) scriptStatusListeners.Add(listener);
        }

        public void startThread()
        {
            new Thread(RunScripts) { IsBackground = true, Name = "ECUsimCommander" }.Start();
        }

        public void executeScript(Script script)
        {
            scripts.Add(script);
        }

        /// <summary>
        /// Closes the current port, then opens the new one; true once it is open.
        /// </summary>
        public bool switchSerialPorts(ValvaTraPort port)
        {
            CloseCurrentSerialPort();
            port.registerListener(this);
            // The listener is registered before Open, so data read as soon as the reader starts
            // isn't lost. If Open fails, the old port is already closed and currentSerialPort
            // stays null.
            if (!port.Open(BaudRates.StandardBaudRates[1])) return false;
            currentSerialPort = port;
            PortOpenedInstance?.Invoke(port);
            return true;
        }

        public void CloseCurrentSerialPort()
        {
            ValvaTraPort port = currentSerialPort;
            // The field is cleared before Close, so a write running at the same time finds no port
            // instead of one that is closing.
            if (port == null) return;
            currentSerialPort = null;
            port.Close();
            PortClosedInstance?.Invoke(port);
        }

        /// <summary>
        /// Sends text as it is; throws when no port is open.
        /// </summary>
        public void write(string text)
        {
            ValvaTraPort port = currentSerialPort;
            if (port == null) throw new InvalidOperationException("No serial port is open.");
            port.Write(text);
        }

        public void shutdown()
        {
            scripts.CompleteAdding();
            CloseCurrentSerialPort();
        }

        public void DataReceivedTS(string data)
        {
            lock (reply)
            {
                reply.Append(data);
                // The check is made inside the lock after the append. The worker therefore never
                // sees the prompt before the text that came with it is in the buffer.
                if (data.Contains(">")) promptReceived.Set();
            }
            SerialPortListener[] receivers;
            // Listeners are copied under the lock and called outside it, so registering from
            // another thread doesn't change the list while it is being iterated.
            lock (listeners) receivers = listeners.ToArray();
            foreach (SerialPortListener listener in receivers) listener.DataReceivedTS(data);
        }

        private void RunScripts()
        {
            // Blocks until a script arrives. The loop ends once shutdown has called CompleteAdding
            // and the queue is empty.
            foreach (Script script in scripts.GetConsumingEnumerable())
            {
                if (script.Announce)
                {
                    ScriptStatusListener[] receivers;
                    lock (scriptStatusListeners) receivers = scriptStatusListeners.ToArray();
                    foreach (ScriptStatusListener listener in receivers) listener.NewScriptIsBeingRunTS();
                }
                RunScript(script);
            }
        }

        private void RunScript(Script script)
        {
            // Lines are split on '\n' only; CommandOf's Trim removes any trailing '\r'.
            string[] lines = script.Text.Split('\n');
            for (int i = 0; i < lines.Length; i++)
            {
                string command = Script.CommandOf(lines[i]);
                if (command == "") continue;

                string error = null;
                // Buffer and event are cleared before sending, so leftovers from the previous
                // command, such as a late prompt, don't count as this command's reply.
                lock (reply) reply.Clear();
                promptReceived.Reset();
                try
                {
                    write(command + "\r");
                    // With ReplyTimeoutMs at 2000, a device that stays silent for 2 s gives "No
                    // reply from the device." for this line, and the script goes on with the next
                    // line.
                    if (!promptReceived.WaitOne(ReplyTimeoutMs))
                    {
                        error = "No reply from the device.";
                    }
                    else
                    {
                        string answer;
                        lock (reply) answer = reply.ToString();
                        // A '?' anywhere in the reply marks the command as failed. For example, a
                        // reply of "SX?\r\n>" gives the message "SX?".
                        if (answer.Contains("?")) error = answer.Replace(">", "").Trim();
                    }
                }
                catch (Exception e)
                {
                    // When no port is open, write throws here, so every remaining command line
                    // reports that same message.
                    error = e.Message;
                }
                // i + 1 makes the number count from 1. Scripts without a listener, such as those
                // from the button UI, drop their errors here.
                if (error != null && script.Listener != null) script.Listener.ErrorTS(command, error, i + 1);
            }
        }
    }
}
