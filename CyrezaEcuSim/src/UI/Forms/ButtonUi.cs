using System;
using System.Windows.Forms;
using FastColoredTextBoxNS;

namespace Cyreza.EcuSim.UI.Forms
{
    /// <summary>
    /// One button for each command line of a script; a button sends its line to the device.
    /// Closing the window hides it, so that it can be shown again.
    /// </summary>
    public class ButtonUi : Form
    {
        private readonly ECUsimCommander ecuSimCommander;
        private readonly FlowLayoutPanel buttonPanel = new FlowLayoutPanel { Dock = DockStyle.Fill, AutoScroll = true };

        public ButtonUi(ECUsimCommander ecuSimCommander, FastColoredTextBox scriptEditor)
        {
            this.ecuSimCommander = ecuSimCommander;
            Text = "Button UI";
            Font = scriptEditor.Font;
            Width = 500;
            Height = 400;
            Controls.Add(buttonPanel);
        }

        public void init(string scriptText)
        {
            buttonPanel.Controls.Clear();
            foreach (string line in scriptText.Split('\n'))
            {
                string command = Script.CommandOf(line);
                if (command == "") continue;

                Button button = new Button { Text = command, AutoSize = true };
                button.Click += (sender, e) => { ecuSimCommander.executeScript(new Script(command, null, false)); };
                buttonPanel.Controls.Add(button);
            }
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            base.OnFormClosing(e);
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                Hide();
            }
        }
    }
}
