/*
 * Keeps a table from received bus messages to lists of replies. When the listener callback reports
 * a line starting with "Rx: " or ">Rx: ", it strips that prefix and looks the message up. It then
 * sends each stored reply through the commander as a "SOMT" command, pausing before each one.
 * Replies are added with addAutoReply and removed per message or all at once.
 */
using System;
using System.Collections.Generic;
using Cyreza.EcuSim.UI.Forms;

namespace Cyreza.EcuSim
{
    class BusAutoReply : ValvaTra.SerialPortListener
    {
        internal ECUsimCommander ecuSimCommander { get; set; }

        Dictionary<string, List<string>> autoReplies = new Dictionary<string, List<string>>();

        public int delayInMs = 10;

        public BusAutoReply()
        {
        }
        public void DataReceivedTS(string data)
        {
            // Lines without either prefix are ignored.
            if (data.StartsWith("Rx: ") || data.StartsWith(">Rx: "))
            {
                //command mode echo: Rx: ATE0
                //message mode echo: > or Rx: we just strip those
                var newVal = data.Replace(">Rx: ", "");
                newVal = newVal.Replace("Rx: ", "");
                newVal = newVal.Replace("\r", "");
                // Keys are matched exactly after this cleanup, so they must be registered without
                // the prefix, carriage return or surrounding spaces.
                newVal = newVal.Trim();

                if (autoReplies.ContainsKey(newVal))
                {
                    foreach(var toSend in autoReplies[newVal])
                    {
                        // The pause blocks the calling thread, so three replies at 10 ms take
                        // about 30 ms.
                        System.Threading.Thread.Sleep(delayInMs);
                        ecuSimCommander.write("SOMT " + toSend + "\r");
                    }
                }
            }
        }
        public void Clear()
        {
            autoReplies.Clear();
        }
        public void addAutoReply(string whenReceived, string bus_replyWithHeader, string bus_replyWithData)
        {
            List<string> repliesList = new List<string>();
            if (autoReplies.ContainsKey(whenReceived))
            {
                repliesList = autoReplies[whenReceived];
            }
            else
            {
                autoReplies[whenReceived] = repliesList; //the list is a reference type, so adding below updates the stored entry
            }

            // Duplicates are appended, so a repeated registration sends that reply twice.
            repliesList.Add(bus_replyWithHeader + ", " + bus_replyWithData);
        }
        public bool HasRepliesForMessage(string busMessage)
        {
            if (autoReplies.ContainsKey(busMessage))
            {
                return true;
            }
            return false;
        }
        public void ClearRepliesForMessage(string busMessage)
        {
            autoReplies.Remove(busMessage);
        }
    }
}
