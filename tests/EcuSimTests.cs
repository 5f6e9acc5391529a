using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Cyreza.EcuSim;
using Cyreza.EcuSim.UI.Forms;
using FastColoredTextBoxNS;
using Xunit;

namespace Tests
{
    /// <summary>
    /// What the program does, on a MainWindow as Program runs it, against the device stand-in.
    /// </summary>
    public class EcuSimTests : IDisposable
    {
        private const string DeviceInformation = "ECUsim 2000 device stand-in, serial TEST0001";
        /// <summary>
        /// Set by OpenWindow and read through F. Dispose closes the window if a test fails before
        /// its own close.
        /// </summary>
        private MainWindow window;

        /// <summary>
        /// Fetches the window's member with the given field name, so tests reach its private
        /// designer controls. The helpers below all go through it.
        /// </summary>
        private T F<T>(string name)
        {
            return Gui.Field<T>(window, name);
        }

        private void Click(string item)
        {
            Gui.Run(() => F<ToolStripItem>(item).PerformClick());
        }

        /// <summary>
        /// Clicks an item that opens a dialog.
        /// </summary>
        private void Begin(string item)
        {
            Gui.Begin(() => F<ToolStripItem>(item).PerformClick());
        }

        private string Text(string control)
        {
            return Gui.Run(() => F<Control>(control).Text);
        }

        private FastColoredTextBox Editor
        {
            get { return F<FastColoredTextBox>("scriptFastColoredTextBox"); }
        }

        private void SetScript(string text)
        {
            Gui.Run(() => Editor.Text = text);
        }

        /// <summary>
        /// Counts non-overlapping literal occurrences of part; escaping makes characters such as
        /// '.' or '?' match themselves. For example, Count("SI\r\n&gt;OK\r\n&gt;", "&gt;") is 2,
        /// and Count of "&gt;OK" in the same text is 1.
        /// </summary>
        private static int Count(string text, string part)
        {
            return Regex.Matches(text, Regex.Escape(part)).Count;
        }

        private void OpenWindow()
        {
            string device = Device.Port;
            window = Gui.Run(() => { MainWindow w = new MainWindow(); w.Show(); return w; });
            // The window is ready once the console holds exactly the device information and a
            // prompt. That needs the device to be found, its port opened and its first reply
            // shown.
            Gui.WaitUntil(() => F<RichTextBox>("richTextBoxConsole").Text == DeviceInformation + "\r\n>");
        }

        public void Dispose()
        {
            // xUnit calls Dispose after each test. A test that failed midway leaves its window
            // open, and this closes it.
            if (window != null && !window.IsDisposed) CloseWindow();
        }

        private void CloseWindow()
        {
            // Close goes through Gui.Begin because an unsaved script makes it show a save prompt
            // and block. The wait ends when the window is gone or that box is up, and "No"
            // discards the changes so the close completes.
            Gui.Begin(window.Close);
            Gui.WaitUntil(() => window.IsDisposed || Gui.MessageBoxOpen());
            if (!Gui.Run(() => window.IsDisposed)) Gui.Answer("No");
        }

        private Color ColorAt(int index)
        {
            // Selecting the one character at index and reading SelectionColor gives its colour.
            // This leaves that character selected in the editor.
            return Gui.Run(() => { Editor.Select(index, 1); return ((RichTextBox)Editor).SelectionColor; });
        }

        [Fact]
        public void StartListsTheDeviceConnectsAndShowsItsInformation()
        {
            OpenWindow();

            Assert.Equal("ECUSim 2000 (" + Device.Port + ")", Gui.Run(() => F<ToolStripComboBox>("toolStripComboBoxSerialPorts").SelectedItem.ToString()));
            Assert.Equal("Connected", Gui.Run(() => F<ToolStripItem>("toolStripStatusConnectionStatus").Text));
            Assert.Equal("ECUsim Commander", Gui.Run(() => window.Text));
            CloseWindow();
        }

        [Fact]
        public void FileSaveAsSaveOpenAndNewKeepTheTitleAndAskBeforeLosingChanges()
        {
            string dir = Path.Combine(Path.GetTempPath(), "scripts-" + Guid.NewGuid());
            string file = Path.Combine(dir, "script.txt");
            Directory.CreateDirectory(dir);
            OpenWindow();

            SetScript("SR");
            // Yes, then Cancel in Save As, keeps the text and the window.
            foreach (Action ask in new Action[] { F<ToolStripItem>("newToolStripMenuItem").PerformClick, window.Close })
            {
                bool done = false;
                // Gui.Begin does not wait, so done marks when New or Close has returned; the
                // answers below are given while it is still blocked in its dialogs.
                Gui.Begin(() => { ask(); done = true; });
                Gui.Answer("Yes");
                Gui.ChooseFile("", "Cancel");
                Gui.WaitUntil(() => done);
                Assert.Equal("SR False", Gui.Run(() => Editor.Text + " " + window.IsDisposed));
            }
            Begin("saveAsToolStripMenuItem");
            Gui.ChooseFile(file, "Save");
            // Save As writes the file and puts its full path in brackets in the title. The
            // settings keep the folder, not the file, as the last path.
            Gui.WaitUntil(() => File.Exists(file) && window.Text == "ECUsim Commander [" + file + "]");
            Assert.Equal(dir, Cyreza.EcuSim.Properties.Settings.Default.LastPath);

            Gui.Run(() => Editor.AppendText("\nSI"));
            // Any edit after a save appends "*" to the title.
            Assert.Equal("ECUsim Commander [" + file + "]*", Gui.Run(() => window.Text));
            // Save writes to the file named in the title without a dialog and drops the "*". The
            // editor's "\n" reaches the file unchanged.
            Click("toolStripButtonSave");
            Assert.Equal("SR\nSI", File.ReadAllText(file));
            Assert.Equal("ECUsim Commander [" + file + "]", Gui.Run(() => window.Text));

            SetScript("changed");
            Begin("newToolStripMenuItem");
            // Gui.Answer returns the box's caption and text joined by ": ", here the caption "Save
            // Changes?" and the question. Cancel leaves the editor as it was.
            Assert.Equal("Save Changes?: You have unsaved changes, would you like to save?", Gui.Answer("Cancel"));
            Assert.Equal("changed", Text("scriptFastColoredTextBox"));
            Begin("newToolStripMenuItem");
            Gui.Answer("No");
            // "No" discards the changes: New empties the editor, and the title drops the file
            // name.
            Gui.WaitUntil(() => Editor.Text == "" && window.Text == "ECUsim Commander");

            Begin("openToolStripMenuItem");
            Gui.ChooseFile(file, "Open");
            Gui.WaitUntil(() => Editor.Text == "SR\nSI" && window.Text == "ECUsim Commander [" + file + "]");
            CloseWindow();
        }

        [Fact]
        public void ExamplesLoadUnmodifiedAfterAskingAboutChanges()
        {
            OpenWindow();
            ToolStripMenuItem examples = F<ToolStripMenuItem>("examplesToolStripMenuItem");
            // The expected text is the example script embedded in the program, read from its
            // resource.
            string expected = new StreamReader(typeof(MainWindow).Assembly.GetManifestResourceStream("Cyreza.EcuSim.Resources.ExampleScripts.Basic_Mode.txt")).ReadToEnd();

            SetScript("unsaved");
            Gui.Begin(() => examples.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "Basic Mode").PerformClick());
            // The example loads only after the unsaved-changes question, and "No" drops "unsaved".
            Gui.Answer("No");

            Gui.WaitUntil(() => Editor.Text == expected);
            Assert.Equal(new[] { "Basic Mode", "Monitor Mode" }, Gui.Run(() => examples.DropDownItems.Cast<ToolStripItem>().Select(i => i.Text).ToArray()));
            // The loaded example counts as unmodified, so Close shows no save prompt and the
            // window is disposed by the time Gui.Run returns.
            Gui.Run(() => window.Close());
            Assert.True(window.IsDisposed);
        }

        [Fact]
        public void EditorHighlightsKeywordsAndCommentsAndCompletesKeywords()
        {
            OpenWindow();

            SetScript("SP 33 // protocol\nSIX 1");
            // Index 0 is the keyword SP, index 3 the first digit of 33 and index 6 the first "/"
            // of the comment. "SP 33 // protocol" is 17 characters with "\n" at 17, so index 18 is
            // the S of SIX, which stays black: SI is not coloured inside a longer word.
            Assert.Equal(Color.Blue.ToArgb(), ColorAt(0).ToArgb());
            Assert.Equal(Color.Black.ToArgb(), ColorAt(3).ToArgb());
            Assert.Equal(Color.Green.ToArgb(), ColorAt(6).ToArgb());
            Assert.Equal(Color.Black.ToArgb(), ColorAt(18).ToArgb());

            SetScript("SO");
            // Puts the caret after "SO", the prefix the completion works from.
            Gui.Run(() => Editor.Select(2, 0));
            // Calls the editor's KeyUp handler directly with Ctrl+K, which opens the completion
            // menu for the word before the caret.
            Gui.Call(window, "fastColoredTextBox1_KeyUp", Editor, new KeyEventArgs(Keys.K | Keys.Control));
            ToolStripDropDown completions = Gui.Field<ToolStripDropDown>(F<AutocompleteMenu>("autoCompleteMenu"), "dropDown");
            // Only keywords starting with SO are offered, in this order. Clicking the third
            // replaces the prefix with SOMT rather than appending to it.
            Assert.Equal(new[] { "SOMM", "SOMMT", "SOMT" }, Gui.Run(() => completions.Items.Cast<ToolStripItem>().Select(i => i.Text).ToArray()));
            Gui.Run(() => completions.Items[2].PerformClick());
            Assert.Equal("SOMT", Text("scriptFastColoredTextBox"));
            CloseWindow();
        }

        [Fact]
        public void DeviceListRefreshesAndThePortClosesAndOpens()
        {
            OpenWindow();
            ToolStripComboBox ports = F<ToolStripComboBox>("toolStripComboBoxSerialPorts");
            // Joins the status text and whether the ECUsim menu is enabled into one string, such
            // as "Connected True", so a single wait covers both.
            Func<string> state = () => Gui.Run(() => F<ToolStripItem>("toolStripStatusConnectionStatus").Text + " " + F<ToolStripItem>("eCUsimToolStripMenuItem").Enabled);

            Click("toolStripButtonClosePort");
            Assert.Equal("Not Connected False", state());
            Click("toolStripButtonOpenPort");
            Gui.WaitUntil(() => state() == "Connected True");
            // The reopened port hands each reply over once.
            Gui.Run(() => { F<TextBox>("textBoxConsoleInput").Text = "SI"; F<Button>("btnSend").PerformClick(); });
            // Two copies are expected, one from opening the window and one for this SI. The wait
            // accepts two or more, so a reply shown twice fails the equality below instead of
            // timing out.
            Gui.WaitUntil(() => Count(Text("richTextBoxConsole"), DeviceInformation) >= 2 && Text("richTextBoxConsole").EndsWith(DeviceInformation + "\r\n>"));
            Assert.Equal(2, Count(Text("richTextBoxConsole"), DeviceInformation));

            // toolStripButton1 refreshes the device list, and the device stays selected.
            Click("toolStripButton1");
            Assert.Equal("Device List Refreshed.", Gui.Run(() => F<ToolStripItem>("toolStripMisc").Text));
            Assert.Equal("ECUSim 2000 (" + Device.Port + ")", Gui.Run(() => ports.SelectedItem.ToString()));
            CloseWindow();
        }

        [Fact]
        public void SendScriptMarksOnlyTheRefusedLinesWithTheRepliesAsTooltips()
        {
            OpenWindow();
            Func<string> marks = () => Gui.Run(() => string.Join(",", Editor.Bookmarks.Select(b => b.LineIndex + ":" + b.Name)));

            SetScript("SR\nXX 1\nSI");
            Click("toolStripButtonLoadCurrentProfile");
            Gui.WaitUntil(() => marks() == "1:?" && Count(F<RichTextBox>("richTextBoxConsole").Text, DeviceInformation) == 2);
            Assert.Equal(Color.Red.ToArgb(), ColorAt(3).ToArgb());
            Assert.NotEqual(Color.Red.ToArgb(), ColorAt(8).ToArgb());
            ToolTipNeededEventArgs tip = new ToolTipNeededEventArgs(new Place(1, 1));
            Gui.Call(window, "fctb_ToolTipNeeded", Editor, tip);
            Assert.Equal("Error: ?", tip.ToolTipTitle + ": " + tip.ToolTipText);

            SetScript("XX\nSR\nSI");
            Click("toolStripButtonLoadCurrentProfile");
            Gui.WaitUntil(() => marks() == "0:?" && Count(F<RichTextBox>("richTextBoxConsole").Text, DeviceInformation) == 3);
            Assert.NotEqual(Color.Red.ToArgb(), ColorAt(4).ToArgb());

            Click("toolStripButtonClosePort");
            // With the port closed, sending shows a box with an empty caption, so Answer's result
            // starts with ": ".
            Begin("toolStripButtonLoadCurrentProfile");
            Assert.Equal(": You need to select a serial port first.", Gui.Answer("OK"));
            CloseWindow();
        }

        [Fact]
        public void ConsoleSendsCommandsFollowsRepliesAndWalksTheHistory()
        {
            OpenWindow();
            RichTextBox console = F<RichTextBox>("richTextBoxConsole");
            TextBox input = F<TextBox>("textBoxConsoleInput");
            Action<Keys> key = k => Gui.Call(window, "textBoxConsoleInput_KeyUp", input, new KeyEventArgs(k));

            foreach (string command in new[] { "SI", "SP 33" })
            {
                Gui.Run(() => { input.Text = command; F<Button>("btnSend").PerformClick(); });
            }
            // The console gets the information for SI, then OK for SP 33, each followed by a
            // prompt.
            Gui.WaitUntil(() => console.Text.EndsWith(DeviceInformation + "\r\n>OK\r\n>"));
            // The console's caret follows the replies to the end of its text.
            Assert.Equal(console.TextLength, Gui.Run(() => console.SelectionStart));

            var seen = new List<string>();
            foreach (Keys k in new[] { Keys.Up, Keys.Up, Keys.Up, Keys.Down, Keys.Down, Keys.Down })
            {
                key(k);
                seen.Add(Gui.Run(() => input.Text));
            }
            // Up walks from the newest command back, and one more Up past the oldest empties the
            // field. Down walks forward again, and past the newest it empties the field too.
            Assert.Equal(new[] { "SP 33", "SI", "", "SI", "SP 33", "" }, seen);
            CloseWindow();
        }

        [Fact]
        public void EveryEcuSimMenuItemSendsItsTag()
        {
            OpenWindow();
            RichTextBox console = F<RichTextBox>("richTextBoxConsole");
            Func<ToolStripMenuItem, IEnumerable<ToolStripMenuItem>> all = null;
            // Collects the ECUsim menu item and every menu item under it at any depth. Items
            // without a Tag are left out below.
            all = item => new[] { item }.Concat(item.DropDownItems.OfType<ToolStripMenuItem>().SelectMany(all));
            ToolStripMenuItem[] items = all(F<ToolStripMenuItem>("eCUsimToolStripMenuItem")).Where(i => i.Tag != null).ToArray();
            // Prompts already in the console from connecting are counted first, so only the new
            // ones are compared.
            int before = Gui.Run(() => Count(console.Text, ">"));

            foreach (ToolStripMenuItem item in items) Gui.Run(() => item.PerformClick());

            // Each tagged item sends one command and draws one prompt.
            Gui.WaitUntil(() => Count(console.Text, ">") == before + items.Length);
            // All replies but one are OK. The other is the device information, which makes two
            // copies together with the one from connecting.
            Assert.Equal(items.Length - 1, Count(console.Text, ">OK"));
            Assert.Equal(2, Count(console.Text, DeviceInformation));
            CloseWindow();
        }

        [Fact]
        public void EditMenusActOnTheLastFocusedField()
        {
            OpenWindow();
            TextBox input = F<TextBox>("textBoxConsoleInput");
            Gui.Run(() => { input.Text = "SP 33"; input.Focus(); });

            // Select all and cut act on the console input because it had focus last.
            Click("selectAllToolStripMenuItem");
            Click("cutToolStripMenuItem");
            Assert.Equal("", Text("textBoxConsoleInput"));
            Click("undoToolStripMenuItem");
            Assert.Equal("SP 33", Text("textBoxConsoleInput"));
            Click("redoToolStripMenuItem");
            Assert.Equal("", Text("textBoxConsoleInput"));

            Gui.Run(() => Editor.Focus());
            // The context menu's paste puts the "SP 33" cut from the input into the editor, so the
            // clipboard carries over between fields.
            Click("pasteContextToolStripMenuItem");
            Assert.Equal("SP 33", Text("scriptFastColoredTextBox"));
            Click("selectAllContextToolStripMenuItem");
            Click("cutContextToolStripMenuItem");
            Click("undoToolStripMenuItem1");
            Assert.Equal("SP 33", Text("scriptFastColoredTextBox"));
            CloseWindow();
        }

        [Fact]
        public void HelpShowsAboutCentredAndOpensTheForum()
        {
            string bin = Path.Combine(Path.GetTempPath(), "bin-" + Guid.NewGuid()), opened = Path.Combine(bin, "opened");
            Directory.CreateDirectory(bin);
            File.WriteAllText(Path.Combine(bin, "xdg-open"), "#!/bin/sh\necho \"$1\" >> " + opened + "\n");
            Process.Start("chmod", "+x " + Path.Combine(bin, "xdg-open")).WaitForExit();
            string path = Environment.GetEnvironmentVariable("PATH");
            Environment.SetEnvironmentVariable("PATH", bin + ":" + path);
            OpenWindow();

            Click("aboutToolStripMenuItem");
            Form about = F<Form>("about");
            Assert.True(Gui.Run(() => about.Visible));
            // The about box is centred across the window. With a window at Left 100 and 800 wide
            // and an about box 400 wide, the box's Left is 100 + 200 = 300.
            Assert.Equal(window.Left + (window.Width - about.Width) / 2, Gui.Run(() => about.Left));
            Click("helpToolStripMenuItem");
            Click("programmersManulToolStripMenuItem");
            Gui.WaitUntil(() => File.Exists(opened) && File.ReadAllText(opened).StartsWith("https://forum.example/index.php?board=58.0\n"));

            // PATH is restored so that later tests use the system's xdg-open again.
            Environment.SetEnvironmentVariable("PATH", path);
            CloseWindow();
        }

        [Fact]
        public void CtrlShiftOnAboutSendsACrashReportAndClosesTheProgram()
        {
            using (ElasticsearchStub index = new ElasticsearchStub())
            {
                Cyreza.EcuSim.Properties.Settings.Default["CrashReportEndPoint"] = index.Url;
                typeof(MainWindow).Assembly.GetType("Cyreza.EcuSim.Program").GetMethod("RegisterCrashReporter", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null);
                OpenWindow();

                // Ctrl+Shift on About raises a test exception. The first box offers to send the
                // report, and the second shows the exception's text.
                Gui.ClickWithCtrlShift(F<ToolStripMenuItem>("aboutToolStripMenuItem"));
                Assert.StartsWith("Send Diagnostic Report: An error occured", Gui.Answer("Yes"));
                Assert.Contains("Test Exception Triggered", Gui.Answer("OK"));

                Gui.WaitUntil(() => window.IsDisposed);
                Assert.Contains("\"Message\":\"Test Exception Triggered\"", index.Documents("exceptions/crash").Single());
            }
        }

        [Fact]
        public void CtrlShiftOnExitTurnsOnBetaFeatures()
        {
            string otherDevice = "/dev/serial/by-id/usb-FTDI_FT232R_USB_UART_TEST-if00-port0";
            // A link under /dev/serial/by-id adds a second device, yet without beta features the
            // list still holds only the ECUsim entry.
            Process.Start("ln", "-sf /dev/null " + otherDevice).WaitForExit();
            OpenWindow();
            ToolStripComboBox ports = F<ToolStripComboBox>("toolStripComboBoxSerialPorts");
            Assert.Equal(1, Gui.Run(() => ports.Items.Count));

            Gui.ClickWithCtrlShift(F<ToolStripMenuItem>("exitToolStripMenuItem"));
            // Ctrl+Shift on Exit turns on beta features instead of exiting: the hidden menu shows
            // and the window stays open.
            Gui.WaitUntil(() => F<ToolStripItem>("superSecretMenuToolStripMenuItem").Visible);

            Assert.False(window.IsDisposed);
            File.Delete(otherDevice);
            // With beta on, the list holds the system's port names plus two more entries, and the
            // ECUsim device stays selected.
            Assert.Equal(SerialPort.GetPortNames().Length + 2, Gui.Run(() => ports.Items.Count));
            Assert.Equal("ECUSim 2000 (" + Device.Port + ")", Gui.Run(() => ports.SelectedItem.ToString()));
            Gui.Run(() => F<ToolStripMenuItem>("secretExamplesToolStripMenuItem").DropDownItems[0].PerformClick());
            Assert.StartsWith("// Send one message", Text("scriptFastColoredTextBox"));

            Click("testToolStripMenuItem");
            ButtonUi buttons = F<ButtonUi>("_buttonUiForm");
            Assert.True(Gui.Run(() => buttons.Visible));
            Gui.Run(() => buttons.Close());
            // Closing the button UI hides it rather than disposing it.
            Assert.False(buttons.IsDisposed || Gui.Run(() => buttons.Visible));
            CloseWindow();
        }

        [Fact]
        public void CommandLineOpensAFileAndTheButtonUi()
        {
            string file = Path.Combine(Path.GetTempPath(), "cmd-" + Guid.NewGuid() + ".txt");
            File.WriteAllText(file, "SI");
            // A read-only file opens too.
            Process.Start("chattr", "+i " + file).WaitForExit();
            string exe = Path.Combine(Path.GetDirectoryName(typeof(MainWindow).Assembly.Location), "CyrezaEcuSim.exe");
            // Starts the built program as its own process with the file and --button-ui, so the
            // command line is parsed as in a real start.
            Process program = Repo.Start("mono", exe + " " + file + " --button-ui");
            try
            {
                foreach (string title in new[] { "ECUsim Commander [" + file + "]", "Button UI" })
                {
                    // xdotool search --sync waits for a window whose title matches exactly.
                    // timeout ends it after 20 seconds with a nonzero exit code, which fails the
                    // assertion.
                    Process search = Repo.Start("timeout", "20 xdotool search --sync --name \"^" + Regex.Escape(title) + "$\"");
                    search.WaitForExit();
                    Assert.Equal(0, search.ExitCode);
                }
            }
            finally
            {
                program.Kill();
                // The immutable flag is removed even when the checks fail; while it is set, the
                // file cannot be changed or deleted.
                Process.Start("chattr", "-i " + file).WaitForExit();
            }
        }

        [Fact]
        public void CommandLineOptionsParse()
        {
            CommandLineOptions none = CommandLineOptions.parse(new string[0]);
            CommandLineOptions beta = CommandLineOptions.parse(new[] { "--beta", "a.txt" });
            CommandLineOptions buttons = CommandLineOptions.parse(new[] { "--button-ui" });

            // A missing filename prints as empty whether it is null or "", since string
            // concatenation treats null as empty.
            Assert.Equal("|False|False", none.filename + "|" + none.enableBetaFeatures + "|" + none.enableButtonUI);
            Assert.Equal("a.txt|True|False", beta.filename + "|" + beta.enableBetaFeatures + "|" + beta.enableButtonUI);
            // --button-ui turns on beta features as well.
            Assert.Equal("|True|True", buttons.filename + "|" + buttons.enableBetaFeatures + "|" + buttons.enableButtonUI);
        }

        [Fact]
        public void WindowSizeAndPositionAreKept()
        {
            OpenWindow();
            Gui.Run(() => window.Bounds = new Rectangle(40, 30, 900, 700));
            CloseWindow();
            // Reload rereads the stored settings, so the second window gets what closing saved
            // rather than a value still in memory.
            Cyreza.EcuSim.Properties.Settings.Default.Reload();

            OpenWindow();
            Assert.Equal(new Rectangle(40, 30, 900, 700), Gui.Run(() => window.Bounds));
            CloseWindow();
        }
    }

    /// <summary>
    /// The rules the window rests on: running scripts, and the buttons of the button UI.
    /// </summary>
    public class ScriptTests : ScriptStatusListener, ValvaTra.SerialPortListener
    {
        /// <summary>
        /// Holds errors and new-script notices in arrival order. The listener methods may run on
        /// the commander's thread, so each access takes this lock, and received shares it.
        /// </summary>
        private readonly List<string> reports = new List<string>();
        private string received = "";

        public void ErrorTS(string command, string message, int lineNumber)
        {
            lock (reports) reports.Add(lineNumber + " " + command + ": " + message);
        }

        public void NewScriptIsBeingRunTS()
        {
            lock (reports) reports.Add("new script");
        }

        public void DataReceivedTS(string data)
        {
            lock (reports) received += data;
        }

        private void WaitFor(Func<bool> condition)
        {
            // Polls up to 100 times, 50 ms apart, for about five seconds. It then asserts once
            // more, with the reports and the received data in the failure message.
            for (int i = 0; i < 100 && !condition(); i++) System.Threading.Thread.Sleep(50);
            lock (reports) Assert.True(condition(), string.Join("; ", reports) + " / " + received);
        }

        [Fact]
        public void ScriptLinesAreStrippedNumberedAndTheirErrorsReported()
        {
            ECUsimCommander commander = new ECUsimCommander();
            commander.registerScriptStatusListener(this);
            commander.registerListener(this);
            commander.startThread();

            commander.executeScript(new Script("SR\n\nXX", this, false));
            WaitFor(() => reports.Count == 2);
            Assert.Equal(new[] { "1 SR: No serial port is open.", "3 XX: No serial port is open." }, reports);

            reports.Clear();
            Assert.True(commander.switchSerialPorts(Device.Find()));
            commander.executeScript(new Script("  SR  // reset\n\n// a comment\nXX 1 // wrong\nSI", this, true));
            commander.executeScript(new Script("XX", null, false));
            // Four prompts mean four replies: SR, XX 1 and SI from the first script, then XX from
            // the second, whose error goes unreported because it has no listener.
            WaitFor(() => received.Split('>').Length == 5);
            commander.shutdown();
            Assert.Equal(new[] { "new script", "4 XX 1: ?" }, reports);
        }

        [Fact]
        public void ButtonUiHasAButtonForEachCommandLineThatSendsIt()
        {
            ECUsimCommander commander = new ECUsimCommander();
            commander.registerListener(this);
            commander.startThread();
            Assert.True(commander.switchSerialPorts(Device.Find()));
            // ButtonUi is a form, so it is built on the UI thread.
            ButtonUi buttons = Gui.Run(() => new ButtonUi(commander, new FastColoredTextBox()));

            Gui.Run(() => buttons.init("SR // reset\n\n// a comment\nSP 33"));
            // The second init replaces the buttons of the first, leaving one button for each
            // command line of the new text, with comments and blank lines dropped.
            Gui.Run(() => { buttons.init("SI // information\n\nSP 33"); buttons.Show(); });
            Button[] all = Gui.Run(() => buttons.Controls[0].Controls.OfType<Button>().ToArray());

            Assert.Equal(new[] { "SI", "SP 33" }, all.Select(b => b.Text));
            Gui.Run(() => all[0].PerformClick());
            // The button sends its text, SI, and the whole received data is its one reply, so
            // nothing else was sent.
            WaitFor(() => received == "ECUsim 2000 device stand-in, serial TEST0001\r\n>");
            commander.shutdown();
            Gui.Run(() => buttons.Dispose());
        }
    }
}
