/*
 * Runs the main window of a script editor and command console for a serial-attached device.
 * Scripts are edited in a FastColoredTextBox with keyword, comment and error highlighting, then
 * sent to ecuSimCommander whole, as single console lines or as menu commands, and the device
 * output is appended to a read-only console. Unsaved changes are found by comparing an MD5 of the
 * editor text with the hash updateMD5 stored at the last load or save; New, example loading and
 * closing ask through promptShouldSaveOrNot before discarding text. The device list is rebuilt by
 * populateSerialPortList from every PortTools in portTools at start-up, from the refresh button
 * and on device-change messages in WndProc. Commander callbacks that touch controls first hop back
 * to the UI thread with Invoke or BeginInvoke, and script errors become editor bookmarks that are
 * painted red, shown as tooltips and removed before the next run.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.IO;
using System.Text;
using System.Timers;
using System.Windows.Forms;
using FastColoredTextBoxNS;
using System.Reflection;
using System.Linq;
using System.Threading;
using ValvaTra;
using Cyreza.EditTools;
using System.Text.RegularExpressions;
using System.ComponentModel;
using System.Security.Cryptography;

namespace Cyreza.EcuSim.UI.Forms
{
    public partial class MainWindow : Form, SerialPortListener, ScriptStatusListener
    {
        /// <summary>
        /// These are the standard Windows device-change message and its arrival and remove-complete
        /// event codes. WndProc acts only on this message, and only for those two events, by
        /// rebuilding the device list.
        /// </summary>
        private const int WM_DEVICECHANGE = 0x0219;
        private const int DBT_DEVICEARRIVAL = 0x8000;
        private const int DBT_DEVICEREMOVECOMPLETE = 0x8004;

        /// <summary>
        /// Refilled on every DataReceivedTS call and used only there, to decide whether the console
        /// is kept scrolled to its end after new text is appended.
        /// </summary>
        private SCROLLINFO scrollinfo;
        /// <summary>
        /// Created lazily by the first populateSerialPortList call and reused after that. Its
        /// handler stops it and clears the status-bar message, so "Device List Refreshed." is shown
        /// for about one 5-second interval.
        /// </summary>
        private System.Timers.Timer systemTimer;
        private string _lastPath = null;
        /// <summary>
        /// Created only by _activateBetaFeatures. LaunchButtonUI dereferences it, so beta features
        /// must be activated before the button window is launched.
        /// </summary>
        private ButtonUi _buttonUiForm;

        /// <summary>
        /// Uppercase hex MD5 of the editor text as it was at the last updateMD5 call.
        /// scriptNeedsSaving compares a fresh hash of the current text against it, so text that is
        /// edited and then typed back to the same content counts as unchanged.
        /// </summary>
        private string lastFileMD5;

        /// <summary>
        /// Index into history for Up/Down recall. buttonSend_Click sets it to history.Count, one
        /// past the last entry, so the first Up shows the newest command.
        /// </summary>
        private int historyPosition;
        /// <summary>
        /// Set by the Enter handlers of the script editor, the console input and the console
        /// output. Edit-menu and context-menu commands act on whichever of these was entered last,
        /// and they do nothing until one has been entered.
        /// </summary>
        private IEditableControl lastEditableControlWithFocus = null; 
        private IEditableControl fastColoredTextBoxEditableControl = null;
        private IEditableControl consoleInputEditableControl = null;
        private IEditableControl richTextBoxConsoleEditableControl = null;
        /// <summary>
        /// Created in MainForm_Load, once the editor exists. fastColoredTextBox1_KeyUp shows it on
        /// Ctrl+K.
        /// </summary>
        AutocompleteMenu autoCompleteMenu;
        /// <summary>
        /// Feeds both the autocomplete items and the keyword pattern in highlightSyntaxForRange.
        /// There the keywords are joined with | without escaping, so each entry is read as regex
        /// text.
        /// </summary>
        public List<string> keywords;

        public String[] keywordsAsArray = null;

        /// <summary>
        /// Once true it stays true. It lets populateSerialPortList list every port, not only ports
        /// whose text contains the filter substring, and exitToolStripMenuItem_Click checks it so
        /// beta setup does not run a second time.
        /// </summary>
        private bool betaFeaturesActivated = false;

        /// <summary>
        /// Owns the port connection and script execution. MainForm_Load registers this window as
        /// its data and script-status listener, and FormClosing shuts it down.
        /// </summary>
        private ECUsimCommander ecuSimCommander = new ECUsimCommander();
        /// <summary>
        /// The setting is read on first use, and again while empty, which means the Documents
        /// folder. The setter saves settings immediately.
        /// </summary>
        private string LastPath
        {
            get
            {
                if (string.IsNullOrEmpty(_lastPath))
                {
                    _lastPath = Properties.Settings.Default.LastPath;

                    if (_lastPath == "")
                    {
                        return System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);
                    }
                    else
                    {
                        return _lastPath;
                    }
                }
                else
                {
                    return _lastPath;
                }

            }
            set
            {
                _lastPath = value;
                // Settings are written out on every assignment, which means on each file open and
                // each Save As, not only when the window closes.
                Properties.Settings.Default.LastPath = _lastPath;
                Properties.Settings.Default.Save();
            }
        }
        private string _fileName = "";
        /// <summary>
        /// An empty name means the text has no file. In that case Save falls through to Save As,
        /// and the title shows no file and no asterisk.
        /// </summary>
        private String Filename
        {
            get
            {
                return _fileName;
            }
            set
            {
                _fileName = value;
                updateWindowTitle();
            }
        }

        /// <summary>
        /// Seeded in the constructor with one blank entry at index 0, so repeated Up presses stop
        /// on an empty line instead of running off the list.
        /// </summary>
        private Collection<string> history = new Collection<string>();
        /// <summary>
        /// populateSerialPortList queries these port enumerators. The list starts with one tool,
        /// and _activateBetaFeatures appends a second, whose ports then appear too.
        /// </summary>
        private List<PortTools> portTools = new List<PortTools>() { };
        /// <summary>
        /// The asterisk comes from scriptNeedsSaving, which hashes the whole text. This runs on
        /// every edit through fastColoredTextBox1_TextChanged and after each save.
        /// </summary>
        private void updateWindowTitle()
        {
            if (Filename != "")
            {
                this.Text = "ECUsim Commander [" + Filename + "]";
                if (scriptNeedsSaving())
                {
                    this.Text = this.Text + "*";
                }
            }
            else
            {
                this.Text = "ECUsim Commander";
            }
        }

        /// <summary>
        /// Created up front and shown modeless. aboutToolStripMenuItem_Click replaces it only once
        /// it has been closed and disposed, and FormClosing closes it.
        /// </summary>
        private AboutEcuSimCommander about = new AboutEcuSimCommander();

        // Styles for highlighting syntax
        TextStyle keywordStyle = new TextStyle(Brushes.Blue, null, FontStyle.Regular);
        TextStyle commentStyle = new TextStyle(Brushes.Green, null, FontStyle.Regular);
        /// <summary>
        /// Bold red for lines that carry an error bookmark. NewScriptIsBeingRunTS strips this style
        /// from the whole text before a new run.
        /// </summary>
        TextStyle errorStyle = new TextStyle(Brushes.Red, null, FontStyle.Bold);


        /// <summary>
        /// The keyword list is built before InitializeComponent, because the designer code wires
        /// TextChanged and the highlighter reads keywords. Listener registration, the commander
        /// thread and autocomplete wait for MainForm_Load.
        /// </summary>
        public MainWindow()
        {
            keywords = Cyreza.EcuSim.UI.Forms.ECUsimCommander.getKeywordList();

           
            keywordsAsArray = keywords.ToArray();
            
            InitializeComponent();
            // The designer hides both status icons, so this call is what shows the not-connected
            // icon at start-up.
            setUIForNotConnectedTS();
            
            portTools.Add(new FTDITools());
            // portTools must already hold its tool here. Nothing is selected yet, so currentItem
            // stays null and the commander is asked to close its current port; the first real port
            // is then selected.
            populateSerialPortList();
            populateExampleMenu();
            fastColoredTextBoxEditableControl = new FastTextBoxEditableControl(scriptFastColoredTextBox);
            consoleInputEditableControl = new TextBoxBaseEditableControl(textBoxConsoleInput);
    
            richTextBoxConsoleEditableControl = new TextBoxBaseEditableControl(richTextBoxConsole);
            
            history.Add("");
            scriptFastColoredTextBox.AddStyle(commentStyle);
            scriptFastColoredTextBox.AddStyle(errorStyle);
            scriptFastColoredTextBox.AddStyle(keywordStyle);
            

        }

        /// <summary>
        /// Collects embedded .txt resources under the example-script prefix, sorts them by resource
        /// name and adds one menu item for each. The label strips the prefix and extension and
        /// turns underscores into spaces, so a resource with the prefix plus Basic_Mode.txt is
        /// listed as "Basic Mode".
        /// </summary>
        private void populateExampleMenu()
        {
            string[] names = Assembly.GetExecutingAssembly().GetManifestResourceNames();
            List<String> sortable = new List<String>();
            foreach (string name in names)
            {
                if (name.StartsWith("Cyreza.EcuSim.Resources.ExampleScripts.") && name.EndsWith(".txt"))
                {
                    sortable.Add(name);
                }
            }
            sortable.Sort();
            foreach (String resourceName in sortable)
            {
                ToolStripMenuItem exampleMenuItem = new ToolStripMenuItem(resourceName.Replace("Cyreza.EcuSim.Resources.ExampleScripts.", "").Replace(".txt", "").Replace("_", " "));
                // C# gives the foreach variable a fresh copy on each iteration, so each lambda
                // keeps its own resourceName.
                exampleMenuItem.Click += (sender, e) => { loadResourceAsScript(resourceName, true); };
                examplesToolStripMenuItem.DropDown.Items.Add(exampleMenuItem);
            }
        }
        /// <summary>
        /// Works like populateExampleMenu but for the beta resource prefix and the beta Examples
        /// submenu. It runs once, from _activateBetaFeatures; a second call would add duplicate
        /// items.
        /// </summary>
        private void populateBetaExamplesMenu()
        {
            string[] names = Assembly.GetExecutingAssembly().GetManifestResourceNames();
            List<String> sortable = new List<String>();
            foreach (string name in names)
            {
                if (name.StartsWith("Cyreza.EcuSim.Resources.BetaExamples") && name.EndsWith(".txt"))
                {
                    sortable.Add(name);
                }
            }
            sortable.Sort();
            foreach (String resourceName in sortable)
            {
                ToolStripMenuItem exampleMenuItem = new ToolStripMenuItem(resourceName.Replace("Cyreza.EcuSim.Resources.BetaExamples.", "").Replace(".txt", "").Replace("_", " "));
                exampleMenuItem.Click += (sender, e) => { loadResourceAsScript(resourceName, true); };
                secretExamplesToolStripMenuItem.DropDown.Items.Add(exampleMenuItem);
            }
        }
        /// <summary>
        /// Replaces the editor text with an embedded resource and treats it as an untitled,
        /// unmodified script. Clearing Filename makes Save ask for a path, and updateMD5 makes the
        /// loaded text the clean baseline. Both menu builders pass true, so the prompt is shown
        /// when there are unsaved changes.
        /// </summary>
        private void loadResourceAsScript(string resourceName, bool promptToSaveIfNeeded=true)
        {

            // Yes saves first, No discards the current text, and Cancel leaves everything as it
            // is.
            if (promptToSaveIfNeeded && scriptNeedsSaving())
            {
                //prompt to save first
                DialogResult result = promptShouldSaveOrNot();
                if (result == DialogResult.Yes)
                {
                    toolStripButtonSaveProfile_Click(this, EventArgs.Empty);
                    // Save As was cancelled: keep the unsaved text.
                    if (scriptNeedsSaving()) return;
                }
                else if (result == DialogResult.Cancel)
                {
                    return;
                }
            }
            var assembly = Assembly.GetExecutingAssembly();
            // Names come from GetManifestResourceNames in the menu builders, so the stream exists
            // for every menu item.
            var stream = assembly.GetManifestResourceStream(resourceName);
            var file = new StreamReader(stream);
            var content = file.ReadToEnd();
            file.Close();
            // clearFastColoredTextBox also drops bookmarks and undo history, so old error marks
            // and undo steps do not carry over into the example.
            clearFastColoredTextBox();
            scriptFastColoredTextBox.Text = content;
            Filename = "";

            updateMD5();
        }
        
        /// <summary>
        /// Registers only for incoming data, which arrives through DataReceivedTS. Script status is
        /// registered separately in MainForm_Load.
        /// </summary>
        private void attachListener()
        {
            ecuSimCommander.registerListener(this);

        }

        /// <summary>
        /// Runs before the window is shown. It opens the first device, hooks up the commander and
        /// starts its thread, sets up autocomplete, records the starting text as saved, subscribes
        /// to device-change messages and restores the window bounds.
        /// </summary>
        private void MainForm_Load(object sender, EventArgs e)
        {
            // If the first list entry is a real port, this selects it and runs the selection
            // handler. The handler opens the port unless it is already the current one.
            connectToFirstItemIfPresent();
            attachListener();
            ecuSimCommander.registerScriptStatusListener(this);
            ecuSimCommander.startThread();
            // The Open Port and Close Port buttons do not update the UI themselves. These
            // delegates switch the toolbar, the status text and the device menu whenever the
            // commander opens or closes a port.
            ecuSimCommander.PortClosedInstance = (ValvaTra.ValvaTraPort x) => { setUIForNotConnectedTS(); };
            ecuSimCommander.PortOpenedInstance = (ValvaTra.ValvaTraPort x) => { setUIForConnectedTS(); };
            autoCompleteMenu = new AutocompleteMenu(scriptFastColoredTextBox);
            // A length of 1 lets the menu appear after a single typed character.
            autoCompleteMenu.MinFragmentLength = 1;
            autoCompleteMenu.Items.SetAutocompleteItems(keywords);
            // Makes the starting text the saved baseline, so an untouched editor is not flagged as
            // unsaved.
            updateMD5();
            // Registers the window handle for device notifications, which arrive in WndProc as
            // WM_DEVICECHANGE.
            UsbNotification.RegisterUsbDeviceNotification(this.Handle);
            // Bad stored bounds must not stop the window from loading, so any exception from
            // restoring them is ignored.
            try
            {
                RestoreWindowSizeAndPositionFromSettings();
            }
            catch (Exception)
            {
            
            }
            
        }

        /// <summary>
        /// The maximized state is applied together with the stored normal bounds. When not
        /// maximized, a stored Location of (0,0), which Point.IsEmpty reports as empty, leaves the
        /// designer's position and size in place.
        /// </summary>
        private void RestoreWindowSizeAndPositionFromSettings()
        {
            if (Properties.Settings.Default.Maximized)
            {
                this.WindowState = FormWindowState.Maximized;
                this.Location = Properties.Settings.Default.Location;
                this.Size = Properties.Settings.Default.Size;
            }
            else
            {
                if (!Properties.Settings.Default.Location.IsEmpty)
                {
                    this.Location = Properties.Settings.Default.Location;
                    this.Size = Properties.Settings.Default.Size;
                }
                
            }
        }

        private void toolStripLabel1_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// A string item is the "no devices" placeholder and is ignored, as is reselecting the port
        /// already in use. On a successful switch, a separate thread requests device information
        /// one second later, so the UI thread does not wait.
        /// </summary>
        private void toolStripComboBoxSerialPorts_itemSelected(object sender, EventArgs e)
        {
            if (toolStripComboBoxSerialPorts.SelectedItem.GetType() != typeof(string))
            {
                if (ecuSimCommander.currentSerialPort == null || !ecuSimCommander.currentSerialPort.Equals(toolStripComboBoxSerialPorts.SelectedItem))
                {
                    ValvaTraPort portSelected = (ValvaTraPort)toolStripComboBoxSerialPorts.SelectedItem;

                    if (ecuSimCommander.switchSerialPorts(portSelected))
                    {
                        setUIForConnectedTS();
                        Thread requestConnectedDeviceInfoAfterOneSecondThread = new Thread(requestConnectedDeviceInfoAfterOneSecond);
                        requestConnectedDeviceInfoAfterOneSecondThread.Start();
                    }
                    else
                    {
                        MessageBox.Show("Error opening Port: " + portSelected + ", usually this is caused by another program using the device.");
                    }

                }
            }

        }

        private void fileToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Yes saves and returns if the save did not complete, Cancel returns, and No discards. The
        /// file name and the editor, including its bookmarks and undo history, are then cleared.
        /// </summary>
        private void toolStripNewProfile_Click(object sender, EventArgs e)
        {
            if (scriptNeedsSaving())
            {
                DialogResult result = promptShouldSaveOrNot();

                if (result == DialogResult.Yes)
                {
                    toolStripButtonSaveProfile_Click(sender, e);
                    // Save As was cancelled: keep the unsaved text.
                    if (scriptNeedsSaving()) return;
                }
                else if (result == DialogResult.Cancel)
                {
                    return;
                }
            }
            Filename = "";
            clearFastColoredTextBox();
        }
        /// <summary>
        /// Hashes the UTF-8 bytes of the text and writes each byte as two uppercase hex digits,
        /// giving 32 characters; for example, byte 0x0A becomes "0A". The result is used here only
        /// for equality checks between two hashes.
        /// </summary>
        String generateMD5(String data)
        {
            using (var md5 = MD5.Create())
            {
                var result = md5.ComputeHash(Encoding.UTF8.GetBytes(data));
                var strBuilder = new StringBuilder();
                for (int i = 0; i < result.Length; i++)
                {
                    strBuilder.Append(result[i].ToString("X2"));
                }
                return strBuilder.ToString();
            }
        }
        /// <summary>
        /// Setting SelectedItem to the item already selected raises no SelectedIndexChanged, so the
        /// handler is called directly. The handler returns without action if that port is already
        /// current.
        /// </summary>
        public void connectToFirstItemIfPresent()
        {
            if (this.toolStripComboBoxSerialPorts.Items.Count > 0 && (this.toolStripComboBoxSerialPorts.Items[0] is ValvaTraPort))
            {
                this.toolStripComboBoxSerialPorts.SelectedItem = this.toolStripComboBoxSerialPorts.Items[0];
                toolStripComboBoxSerialPorts_itemSelected(new object(), new EventArgs());
            }
        }
        /// <summary>
        /// Runs on its own thread, so the one-second sleep does not block the UI. The request is
        /// sent like a console line, with no status listener and false as the last argument.
        /// </summary>
        public void requestConnectedDeviceInfoAfterOneSecond()
        {
            System.Threading.Thread.Sleep(1000);
            // request firmware info
            ecuSimCommander.executeScript(new Script("SI",null,false));
        }
        /// <summary>
        /// Rebuilds the device list from every PortTools. If a port with the same text as the
        /// previous selection is still present, it stays selected; otherwise the current port is
        /// closed. With no ports, a placeholder string fills the list and Open Port is disabled,
        /// and other methods tell that placeholder apart from real ports by its type.
        /// </summary>
        public void populateSerialPortList()
        {
            string currentItem = null;
            // Capture the current selection so we can update the list and attempt to keep the current selection if it
            // is still available.
            if (this.toolStripComboBoxSerialPorts.SelectedItem != null && (this.toolStripComboBoxSerialPorts.SelectedItem is ValvaTraPort))
            {
                // The previous selection is matched later by its display text, not by object
                // reference.
                currentItem = this.toolStripComboBoxSerialPorts.SelectedItem.ToString();
            }
            Collection<ValvaTra.ValvaTraPort> allSerialPorts = new Collection<ValvaTra.ValvaTraPort>();
            foreach (PortTools tool in portTools)
            {
                foreach (ValvaTra.ValvaTraPort serialPort in tool.getSerialPorts())
                {
                    allSerialPorts.Add(serialPort);
                }
            }

            this.toolStripComboBoxSerialPorts.Items.Clear();

            // find if the currently selected device is available.
            bool disconnectRequired = true;
            foreach (ValvaTra.ValvaTraPort serialPort in allSerialPorts)
            {
                // Without beta features, only ports whose text contains this substring are listed.
                if (serialPort.ToString().Contains("ECUSim") || betaFeaturesActivated)
                {
                    this.toolStripComboBoxSerialPorts.Items.Add(serialPort);
                    if (serialPort.ToString() == currentItem)
                    {
                        disconnectRequired = false;
                        this.toolStripComboBoxSerialPorts.SelectedItem = serialPort;
                    }
                }
            }
            // if the device is not available then disconenct it
            if (disconnectRequired)
            {
                // This also runs when the previous selection was the placeholder or empty, because
                // currentItem stays null in those cases.
                ecuSimCommander.CloseCurrentSerialPort();

            }
            if (this.toolStripComboBoxSerialPorts.Items.Count == 0)
            {
                // warn
                this.toolStripComboBoxSerialPorts.Items.Add("No ECUsim Devices Found");
                this.toolStripComboBoxSerialPorts.SelectedItem = this.toolStripComboBoxSerialPorts.Items[0];
                this.toolStripButtonOpenPort.Enabled = false;
            }
            else
            {

                // to make up for the fact that the combo box won't select the first item.
                // also select the first item, if the currentItem isn't found
                if (this.toolStripComboBoxSerialPorts.Items.Count > 0 && (this.toolStripComboBoxSerialPorts.Items[0] is ValvaTraPort) && !(this.toolStripComboBoxSerialPorts.SelectedItem is ValvaTraPort))
                {
                    // Selecting the first port raises SelectedIndexChanged, so the selection
                    // handler opens that port.
                    this.toolStripComboBoxSerialPorts.SelectedItem = this.toolStripComboBoxSerialPorts.Items[0];
                }
                // Open Port is enabled only while no port is open. Otherwise it keeps the state
                // set by setUIForConnectedTS.
                if (ecuSimCommander.currentSerialPort == null || !ecuSimCommander.currentSerialPort.IsOpen())
                {
                    this.toolStripButtonOpenPort.Enabled = true;
                }
            }
            this.toolStripMisc.Text = "Device List Refreshed.";


            if (systemTimer == null)
            {
                systemTimer = new System.Timers.Timer();
                systemTimer.Interval = 5000; // 5 second

                // attach the event handler
                systemTimer.Elapsed += (sender, e) => {
                    // The timer stops itself after one tick. Elapsed runs on a thread-pool thread,
                    // so the status label is cleared through Invoke.
                    systemTimer.Stop();

                    this.Invoke((MethodInvoker)
                        delegate {
                            this.toolStripMisc.Text = ""; // runs on UI thread
                        });
                };

            }

                // Each refresh starts the timer, and its handler then clears the status message
                // once.
                systemTimer.Start();
        }


        /// <summary>
        /// The commander may call this off the UI thread. The method re-enters itself through
        /// Invoke, which makes the caller wait until the text is appended, so chunks from one
        /// thread are shown in the order they arrive.
        /// </summary>
        public void DataReceivedTS(String data)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action(() => { DataReceivedTS(data); }));
                return;
            }
            bool userIsScrolling = true;
            // not sure why this is acting odd, but this first call seems to set the scroll pos bar properly rather then just at the bottom of the vertical. 
            // moosing with it seems to break the scrolling.
            
            // check for the go to bottom, but dont if the user is scrolling
                UnmanagedCode.MGetScrollPos(this.richTextBoxConsole, Orientation.Vertical);

            // userIsScrolling starts true and becomes false only when max differs from nPage +
            // nTrackPos and max is not 1. For example, max 500, nPage 100 and nTrackPos 400 keep
            // it true, so the console jumps to the bottom; nTrackPos 200 makes it false, so the
            // view stays where it is.
            scrollinfo = UnmanagedCode.MGetScrollInfo(this.richTextBoxConsole, Orientation.Vertical);
            // check if the tab a scroll bar needed(the window has a larger height then the current max position in pixels)
            if (scrollinfo.max != scrollinfo.nPage + scrollinfo.nTrackPos && scrollinfo.max != 1)
            {
                userIsScrolling= false;
            }

                // The text is appended before any scroll, so the scroll reaches the new end.
                this.richTextBoxConsole.AppendText(data);
            if(userIsScrolling){
                UnmanagedCode.MScrollToBottom(this.richTextBoxConsole);
            }
        }

        

        /// <summary>
        /// Only asks the commander to close the port. The UI is switched by the PortClosedInstance
        /// delegate set in MainForm_Load.
        /// </summary>
        private void toolStripButtonClosePort_Click(object sender, EventArgs e)
        {
            ecuSimCommander.CloseCurrentSerialPort();
        }
        /// <summary>
        /// BeginInvoke queues the update and returns at once, so a port callback on another thread
        /// does not wait for the UI thread. Disabling the device menu stops its commands from being
        /// sent while disconnected.
        /// </summary>
        private void setUIForNotConnectedTS()
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new Action(() => { setUIForNotConnectedTS(); }));
                return;
            }
            this.toolStripButtonClosePort.Enabled = false;
            this.toolStripButtonOpenPort.Enabled = true;
            this.toolStripLabelConnected.Visible = false;
            this.toolStripLabelNotConnected.Visible = true;
            this.toolStripStatusConnectionStatus.Text = "Not Connected";
            this.eCUsimToolStripMenuItem.Enabled = false;
        }

        /// <summary>
        /// Only a real port is switched to, and the placeholder string is skipped. The UI change
        /// comes from the PortOpenedInstance delegate.
        /// </summary>
        private void toolStripButtonOpenPort_Click(object sender, EventArgs e)
        {
            if (this.toolStripComboBoxSerialPorts.SelectedItem is ValvaTraPort)
            {
                ecuSimCommander.switchSerialPorts((ValvaTraPort)this.toolStripComboBoxSerialPorts.SelectedItem);
            }
        }
        /// <summary>
        /// The mirror of setUIForNotConnectedTS. It also enables the device command menu.
        /// </summary>
        private void setUIForConnectedTS()
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new Action(() => { setUIForConnectedTS(); }));
                return;
            }
            this.toolStripButtonClosePort.Enabled = true;
            this.toolStripButtonOpenPort.Enabled = false;
            this.toolStripLabelConnected.Visible = true;
            this.toolStripLabelNotConnected.Visible = false;
            this.toolStripStatusConnectionStatus.Text = "Connected";
            this.eCUsimToolStripMenuItem.Enabled = true;
        }

        private void richTextBoxConsole_TextChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// A Yes answer followed by a cancelled Save As keeps the window open. Only when closing
        /// goes ahead are the bounds and settings saved, the commander shut down, the About window
        /// closed and the status timer stopped.
        /// </summary>
        private void MainWindow_FormClosing(object sender, FormClosingEventArgs e)
        {
            
            if (scriptNeedsSaving())
            {
                DialogResult result = promptShouldSaveOrNot();
                if (result == DialogResult.Yes)
                {
                    saveToolStripMenuItem_Click(sender, e);
                    // Save As was cancelled: stay open with the unsaved text.
                    e.Cancel = scriptNeedsSaving();
                }
                else if (result == DialogResult.Cancel)
                {
                    e.Cancel = true;
                }
            }
            if (!e.Cancel)
            {
                SaveWindowLocationAndSizeToSettings();
                Properties.Settings.Default.Save();
                ecuSimCommander.shutdown();
                
                about.Close();

                if (systemTimer != null)
                {
                    systemTimer.Stop();
                }
            }
        }

        /// <summary>
        /// Callers read Yes as save first, No as discard and Cancel as abort.
        /// </summary>
        private DialogResult promptShouldSaveOrNot()
        {
            return MessageBox.Show(this, "You have unsaved changes, would you like to save?", "Save Changes?",
                MessageBoxButtons.YesNoCancel);
        }

        /// <summary>
        /// When the window is maximized or minimized, RestoreBounds holds its normal-state bounds,
        /// and those are what get stored. Maximized is true only in the maximized case, so a window
        /// closed while minimized reopens in its normal state.
        /// </summary>
        private void SaveWindowLocationAndSizeToSettings()
        {
            
            if (this.WindowState == FormWindowState.Maximized)
            {
                Properties.Settings.Default.Location = this.RestoreBounds.Location;
                Properties.Settings.Default.Size = this.RestoreBounds.Size;
                Properties.Settings.Default.Maximized = true;
            }
            else if (this.WindowState == FormWindowState.Normal)
            {
                Properties.Settings.Default.Location = this.Location;
                Properties.Settings.Default.Size = this.Size;
                Properties.Settings.Default.Maximized = false;
            }
            else
            {
                Properties.Settings.Default.Location = this.RestoreBounds.Location;
                Properties.Settings.Default.Size = this.RestoreBounds.Size;
                Properties.Settings.Default.Maximized = false;
            }

        }

        private void splitContainerTop_Panel2_Paint(object sender, PaintEventArgs e)
        {

        }

        /// <summary>
        /// Sends the console line as a one-line script with no status listener, adds it to history
        /// and points historyPosition past the end. The form's AcceptButton is this button, so
        /// pressing Enter in the console input sends the line too.
        /// </summary>
        private void buttonSend_Click(object sender, EventArgs e)
        {
            ecuSimCommander.executeScript(new Script(textBoxConsoleInput.Text, null, false));
            history.Add(textBoxConsoleInput.Text);
            historyPosition = history.Count;
            textBoxConsoleInput.Text = "";
        }


        private void textBoxConsoleInput_KeyDown(object sender, KeyEventArgs e)
        {
            
        }

        /// <summary>
        /// Puts the caret after recalled text so typing continues at its end. Empty text is left
        /// alone.
        /// </summary>
        private void moveCursorToEndOfConsoleTextBox()
        {
            if (textBoxConsoleInput.TextLength > 0)
            {
                textBoxConsoleInput.SelectionStart = textBoxConsoleInput.TextLength;
                textBoxConsoleInput.SelectionLength = 0;
            }
        }

        /// <summary>
        /// Show(true) opens the autocomplete list on demand, whatever has been typed.
        /// </summary>
        private void fastColoredTextBox1_KeyUp(object sender, KeyEventArgs e)
        {
            //Ctrl+K
            if (e.KeyData == (Keys.K | Keys.Control)) 
            {
                autoCompleteMenu.Show(true);
                e.Handled = true;
            }

        }
        
        /// <summary>
        /// Refreshes the title first, so the asterisk follows each edit, then restyles only the
        /// changed range. ErrorTS also calls this method to restyle a single bookmarked line.
        /// </summary>
        private void fastColoredTextBox1_TextChanged(object sender, TextChangedEventArgs e)
        {
            updateWindowTitle();
            // just check for null cus sometimes the first run at the init it's null value.
            if (keywords != null)
            {
                highlightSyntaxForRange(e.ChangedRange);

            }
        }

        /// <summary>
        /// Styles are cleared, then reapplied in the order keyword, comment, error. A keyword
        /// counts only as the first word on a line, followed by whitespace or the end of the line.
        /// With keyword SP, "  SP 1" is styled but "XSP 1" and "SP1" are not; "// note" turns
        /// green.
        /// </summary>
        private void highlightSyntaxForRange(Range range)
        {
            //clear style of changed range
            range.ClearStyle(commentStyle, keywordStyle, errorStyle);
            //keyword highlighting
            range.SetStyle(keywordStyle, @"^\s*(" + String.Join("|", keywords) + @")(\s+|$)", RegexOptions.Multiline);
            //comment highlighting
            range.SetStyle(commentStyle, @"//.*$", RegexOptions.Multiline);

            //change background color for error lines
            for(int iLine = range.Start.iLine; iLine <= range.End.iLine; iLine++)
            {
                // Every line in the range is checked against every bookmark, so the work grows
                // with lines times bookmarks.
                foreach(Bookmark bookmark in scriptFastColoredTextBox.Bookmarks)
                {
                    if(bookmark.LineIndex == iLine)
                    {
                        // Only the bookmarked line turns red, not the whole changed range.
                        Range errorLine = scriptFastColoredTextBox.GetRange(new Place(0, iLine), new Place(0, iLine));
                        // Expand widens the empty range at column 0 to cover the whole line.
                        errorLine.Expand();
                        errorLine.SetStyle(errorStyle);
                    }
                }
            }
        }

        private void fastColoredTextBox1_Load(object sender, EventArgs e)
        {

        }

        private void toolStripButtonRefreshDeviceList(object sender, EventArgs e)
        {
            populateSerialPortList();
        }

        /// <summary>
        /// Sends the whole editor text as one script with this window as its status listener, so
        /// errors come back through ErrorTS and a new run triggers NewScriptIsBeingRunTS.
        /// </summary>
        private void toolStripButtonLoadCurrentProfile_Click(object sender, EventArgs e)
        {
            if (ecuSimCommander.currentSerialPort == null) {
                MessageBox.Show("You need to select a serial port first.");
                return;

            }
            ecuSimCommander.executeScript(new Script(scriptFastColoredTextBox.Text, this, true));
        }

        /// <summary>
        /// OpenFile opens the chosen file read-only. LoadFile reads from that stream, and this
        /// method closes it afterwards.
        /// </summary>
        private void toolStripButtonOpenProfile_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog1 = new OpenFileDialog();
            openFileDialog1.Filter = "Text Files (*.txt)|*.txt|All Files (*.*)|*.*";
            openFileDialog1.InitialDirectory = this.LastPath;

            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                System.IO.Stream myStream = openFileDialog1.OpenFile();
                LoadFile(openFileDialog1.FileName, myStream);
                myStream.Close();
            }
        }

        /// <summary>
        /// Reads the stream in 65536-byte blocks and decodes them as UTF-8 into the editor. It then
        /// makes the loaded text the saved baseline and stores the file's folder as LastPath.
        /// </summary>
        private void LoadFile(string fileName, Stream file)
        {
            this.Filename = fileName;
            clearFastColoredTextBox();
            toolStripButtonSave.Enabled = true;
            toolStripButtonSaveAs.Enabled = true;
            int readLength = 0;
            byte[] data = new byte[65536];
            // One decoder for the whole file keeps a character split across two reads whole.
            Decoder decoder = Encoding.UTF8.GetDecoder();
            char[] chars = new char[Encoding.UTF8.GetMaxCharCount(data.Length)];
            do
            {
                // A read of 0 bytes marks the end of the stream, and that last GetChars call
                // flushes any leftover bytes. For a 70000-byte file, the reads return 65536, then
                // 4464, then 0, and the loop ends.
                readLength = file.Read(data, 0, data.Length);
                scriptFastColoredTextBox.AppendText(new string(chars, 0, decoder.GetChars(data, 0, readLength, chars, 0, readLength == 0)));
            } while (readLength > 0);

            updateMD5();
            LastPath = Path.GetDirectoryName(fileName);
        }

        /// <summary>
        /// With a file name, writes the text as UTF-8 without a byte-order mark and resets the hash
        /// baseline. Without one it defers to Save As, whose dialog can be cancelled and leave the
        /// text unsaved.
        /// </summary>
        private void toolStripButtonSaveProfile_Click(object sender, EventArgs e)
        {
            if (Filename != "")
            {
                System.IO.File.WriteAllBytes(Filename, Encoding.UTF8.GetBytes(scriptFastColoredTextBox.Text));
                updateMD5();
                updateWindowTitle();
            }
            else
            {
                toolStripButtonSaveAs_Click(sender, e);
            }

        }

        /// <summary>
        /// The order is: write the file, set Filename (which retitles the window), updateMD5 (which
        /// drops the asterisk), then store the folder. A cancelled dialog changes nothing, and
        /// callers detect that through scriptNeedsSaving.
        /// </summary>
        private void toolStripButtonSaveAs_Click(object sender, EventArgs e)
        {
            SaveFileDialog saveFileDialog1 = new SaveFileDialog();
            saveFileDialog1.DefaultExt = ".txt";
            saveFileDialog1.Filter = "Text Files (*.txt)|*.txt|All Files (*.*)|*.*";
            saveFileDialog1.InitialDirectory = this.LastPath;

            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                System.IO.File.WriteAllBytes(saveFileDialog1.FileName, Encoding.UTF8.GetBytes(scriptFastColoredTextBox.Text));
                this.Filename = saveFileDialog1.FileName;
                updateMD5();
                updateWindowTitle();
                LastPath = Path.GetDirectoryName(Filename);
            }
        }

        /// <summary>
        /// The File menu items forward to the toolbar handlers, so both routes share the same
        /// prompts and saves.
        /// </summary>
        private void newToolStripMenuItem_Click(object sender, EventArgs e)
        {
            toolStripNewProfile_Click(sender, e);
        }

        private void openToolStripMenuItem_Click(object sender, EventArgs e)
        {
            toolStripButtonOpenProfile_Click(sender, e);
        }

        private void saveToolStripMenuItem_Click(object sender, EventArgs e)
        {
            toolStripButtonSaveProfile_Click(sender, e);
        }

        private void saveAsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            toolStripButtonSaveAs_Click(sender, e);
        }

        /// <summary>
        /// Holding exactly Ctrl+Shift while choosing Exit turns on beta features instead of
        /// closing. Alt+F4 reaches this handler with Alt held, so it does not match and the window
        /// closes.
        /// </summary>
        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // look for ctrl + shift
            if (ModifierKeys == (Keys.Shift | Keys.Control))
            {
                if (!betaFeaturesActivated){
                    _activateBetaFeatures();
                }
            }else{
                 this.Close();   
            }
            
        }


        /// <summary>
        /// Call this after any change that should count as saved: loading a file or example,
        /// saving, and the initial text.
        /// </summary>
        private void updateMD5()
        {
            lastFileMD5 = generateMD5(scriptFastColoredTextBox.Text);
            updateWindowTitle();
        }

        /// <summary>
        /// Hashes the whole text on every call. Because updateWindowTitle calls it, this happens on
        /// every edit.
        /// </summary>
        private Boolean scriptNeedsSaving()
        {
            return lastFileMD5 != generateMD5(scriptFastColoredTextBox.Text);
        }

        private void toolStripMenuItem1_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// The context-menu Cut, Copy, Paste and Select All items call these handlers, so the menu,
        /// shortcut keys and right-click all act on the same control.
        /// </summary>
        private void cutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (lastEditableControlWithFocus != null)
                lastEditableControlWithFocus.cut();
        }

        private void copyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (lastEditableControlWithFocus != null)
                lastEditableControlWithFocus.copy();
        }

        private void pasteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (lastEditableControlWithFocus != null)
                lastEditableControlWithFocus.paste();
        }

        private void selectAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (lastEditableControlWithFocus != null)
                lastEditableControlWithFocus.selectAll();
        }

        private void fastColoredTextBox1_Enter(object sender, EventArgs e)
        {
            lastEditableControlWithFocus = fastColoredTextBoxEditableControl;
        }

        private void contextMenuStrip1_Opening(object sender, CancelEventArgs e)
        {

        }

        private void copyContextToolStripMenuItem_Click(object sender, EventArgs e)
        {
            copyToolStripMenuItem_Click(sender, e);
        }

        private void cutContextToolStripMenuItem_Click(object sender, EventArgs e)
        {
            cutToolStripMenuItem_Click(sender, e);
        }

        private void pasteContextToolStripMenuItem_Click(object sender, EventArgs e)
        {
            pasteToolStripMenuItem_Click(sender, e);
        }

        private void selectAllContextToolStripMenuItem_Click(object sender, EventArgs e)
        {
            selectAllToolStripMenuItem_Click(sender, e);
        }

        private void textBoxConsoleInput_Enter(object sender, EventArgs e)
        {
            lastEditableControlWithFocus = consoleInputEditableControl;
        }

        private void contextMenuStrip1_Opening_1(object sender, CancelEventArgs e)
        {

        }

        /// <summary>
        /// The console output is read-only. Its context menu has Cut and Paste disabled, and Copy
        /// and Select All reach it through this target.
        /// </summary>
        private void richTextBoxConsole_Enter(object sender, EventArgs e)
        {
            lastEditableControlWithFocus = richTextBoxConsoleEditableControl;
        }


        public void ErrorTS(string command, string message, int lineNumber)
        {
            int lineIndex = lineNumber - 1;

            if(this.InvokeRequired)
            {
                // BeginInvoke returns at once, so the caller goes on without waiting for the
                // bookmark to be added.
                this.BeginInvoke(new Action(() => { ErrorTS(command,message,lineNumber); }));
                return;
            }

            Bookmark newBookmark = new Bookmark(scriptFastColoredTextBox, message, lineIndex);
            newBookmark.Color = Color.Crimson;
            scriptFastColoredTextBox.Bookmarks.Add(newBookmark);

            // Then, redo the highlighting for that line
            Place start = new Place(0, lineIndex);
            Place end = new Place(0, lineIndex);
            Range errorLine = scriptFastColoredTextBox.GetRange(start, end);
            errorLine.Expand(); // expand to the whole line
            fastColoredTextBox1_TextChanged(new object(), new TextChangedEventArgs(errorLine));
        }

        /// <summary>
        /// When several bookmarks sit on the hovered line, the last one in the collection sets the
        /// tooltip.
        /// </summary>
        private void fctb_ToolTipNeeded(object sender, ToolTipNeededEventArgs e)
        {
            foreach(Bookmark bookmark in scriptFastColoredTextBox.Bookmarks)
            {
                if(bookmark.LineIndex == e.Place.iLine)
                {
                    e.ToolTipTitle = "Error";
                    e.ToolTipText = bookmark.Name;
                }
            }
        }

        /// <summary>
        /// Before a new run, this removes errorStyle from every line, clears all styles on
        /// bookmarked lines and empties the bookmarks. It then re-highlights those lines, so their
        /// keywords and comments return without the red. The ranges are collected before
        /// Bookmarks.Clear because the bookmarks are what identify them, and Invoke makes the
        /// caller wait until clearing is done.
        /// </summary>
        public void NewScriptIsBeingRunTS()
        {
            if(this.InvokeRequired)
            {
                this.Invoke(new Action(() => { NewScriptIsBeingRunTS(); }));
                return;
            }

            // Unhighlight any lines highlighted in red
            Range errorRange = new Range(scriptFastColoredTextBox, new Place(0,0), new Place(0,scriptFastColoredTextBox.LinesCount-1));
            errorRange.Expand();
            errorRange.ClearStyle(errorStyle);

            List<Range> rangesList = new List<Range>();

            foreach(Bookmark bookmark in scriptFastColoredTextBox.Bookmarks)
            {
                Place start = new Place(0, bookmark.LineIndex);
                Place end = new Place(0, bookmark.LineIndex);
                Range newRange = scriptFastColoredTextBox.GetRange(start, end);
                newRange.Expand();
                newRange.ClearStyle();

                rangesList.Add(newRange);

            }

            // Clear bookmark
            scriptFastColoredTextBox.Bookmarks.Clear();

            foreach(Range range in rangesList)
            {
                highlightSyntaxForRange(range);
            }

            
            
        }

        /// <summary>
        /// Holding Ctrl+Shift throws an exception with a fixed test message instead of opening the
        /// window. The window is centred over this one: with this window at (100,100) and 800x600
        /// and About at 400x300, About goes to (300,250).
        /// </summary>
        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
           

            if (ModifierKeys == (Keys.Shift | Keys.Control))
            {
                throw new Exception("Test Exception Triggered");
            }
            if (about == null || about.IsDisposed) { about = new AboutEcuSimCommander(); }
            about.StartPosition = FormStartPosition.Manual;
            about.Location = new System.Drawing.Point(this.Location.X + (this.Width - about.Width) / 2, this.Location.Y + (this.Height - about.Height) / 2);
            about.Show(this);
            about.Focus();
        }

        private void helpToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string forum = "https://forum.example/index.php?board=58.0";
            // Mono on Linux can't shell-execute an address; xdg-open opens it there.
            if (Environment.OSVersion.Platform == PlatformID.Unix) System.Diagnostics.Process.Start("xdg-open", forum);
            else System.Diagnostics.Process.Start(forum);
        }

        /// <summary>
        /// Opens the PDF from the program folder with its associated viewer. Any failure, such as a
        /// missing file or no viewer, is ignored.
        /// </summary>
        private void programmersManulToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                System.Diagnostics.Process.Start(AppDomain.CurrentDomain.BaseDirectory + @"\ecusim-programming-manual.pdf");
            }
            catch (Exception)
            {
            }
        }

        private void undoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (lastEditableControlWithFocus != null)
                lastEditableControlWithFocus.undo();
        }

        private void redoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (lastEditableControlWithFocus != null)
                lastEditableControlWithFocus.redo();
        }

        /// <summary>
        /// The context-menu Undo and Redo items use these copies, which act on the same control as
        /// the Edit menu.
        /// </summary>
        private void undoToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            if (lastEditableControlWithFocus != null)
                lastEditableControlWithFocus.undo();
        }

        private void redoToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            if (lastEditableControlWithFocus != null)
                lastEditableControlWithFocus.redo();
        }

        private void textBoxConsoleInput_TextChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Up steps back and stops at index 0, the blank seed entry. Down steps forward, and past
        /// the last entry it clears the input and parks at history.Count. With history ["", "A",
        /// "B"] at position 3: Up shows B, Up shows A, Down shows B, and Down clears the box.
        /// </summary>
        private void textBoxConsoleInput_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Up)
            {
                this.historyPosition--;
                if (this.historyPosition < 0)
                {
                    this.historyPosition = 0;
                }

                this.textBoxConsoleInput.Text = history[this.historyPosition];
                moveCursorToEndOfConsoleTextBox();
                if (this.historyPosition < 0)
                {
                    this.historyPosition = 0;
                }
            }
            else if (e.KeyCode == Keys.Down)
            {
                this.historyPosition++;
                if (this.historyPosition > history.Count - 1)
                {
                    this.historyPosition = history.Count;
                    this.textBoxConsoleInput.Text = "";
                }
                else
                {
                    this.textBoxConsoleInput.Text = history[this.historyPosition];
                    moveCursorToEndOfConsoleTextBox();
                }
            }
        }


        /// <summary>
        /// Sends the clicked item's Tag text as a one-line script. The device menu items each carry
        /// their command in Tag, and that menu is enabled only while connected.
        /// </summary>
        private void executeTagOnMenuItemClick(object sender, EventArgs e)
        {
            if (sender is ToolStripMenuItem)
            {
                ecuSimCommander.executeScript(new Script(((ToolStripMenuItem)sender).Tag.ToString(), null, false));
            }
        }

        /// <summary>
        /// Shows the beta menu and adds the second port tool. It rebuilds the device list with the
        /// name filter now off, fills the beta examples and creates the button window that
        /// LaunchButtonUI needs. MainWindow_Shown and the flag-checked Exit path run it at most
        /// once between them.
        /// </summary>
        private void _activateBetaFeatures()
        {
            betaFeaturesActivated = true;
            superSecretMenuToolStripMenuItem.Visible = true;
            portTools.Add(new ComPortTools());
            populateSerialPortList();
            populateBetaExamplesMenu();
            _buttonUiForm = new ButtonUi(ecuSimCommander,scriptFastColoredTextBox);
 
        }
 
         private void pushBriansButtonsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            LaunchButtonUI();   
        }
        /// <summary>
        /// Passes the current editor text to init each time, before the window is shown.
        /// </summary>
        private void LaunchButtonUI(){
             _buttonUiForm.init(scriptFastColoredTextBox.Text);
            _buttonUiForm.Show();   
        }

        private void secretExamplesToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Clearing bookmarks removes error marks and their tooltips. ClearUndo stops undo from
        /// bringing back the previous document.
        /// </summary>
        public void clearFastColoredTextBox()
        {
            scriptFastColoredTextBox.Clear();
            scriptFastColoredTextBox.Bookmarks.Clear();
            scriptFastColoredTextBox.ClearUndo();
        }

        private void toolStripComboBoxSerialPorts_Click(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// Base processing runs first. On device arrival or removal the list is rebuilt, which can
        /// close a port that is gone or select and open a newly listed one; other messages pass
        /// through untouched.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            base.WndProc(ref m);
            if (m.Msg == WM_DEVICECHANGE)
            {
                int eventType = (int)m.WParam;
                if (eventType == DBT_DEVICEARRIVAL || eventType == DBT_DEVICEREMOVECOMPLETE)
                {
                    // a device was plugged in or removed, refresh the list
                    populateSerialPortList();
                }
            }
        }

        /// <summary>
        /// Runs after MainForm_Load, once the window is visible. Beta mode comes first, so the port
        /// tools and button window exist. Next an optional command-line file is loaded and becomes
        /// the saved baseline; an empty or missing file name is skipped. The button UI is launched
        /// last.
        /// </summary>
        private void MainWindow_Shown(object sender, EventArgs e)
        {
            CommandLineOptions options = CommandLineOptions.getOptions();
            if (options.enableBetaFeatures)
            {
                _activateBetaFeatures();
            }
            if (options.filename != "" && File.Exists(options.filename))
            {
                Stream file = File.Open(options.filename, FileMode.Open, FileAccess.Read);
                LoadFile(options.filename, file);
                file.Close();
            }
            if (options.enableButtonUI)
            {
                LaunchButtonUI();
            }
        }
    }
}
