using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Cyreza.EcuSim; 

namespace Cyreza.EcuSim.UI.Forms
{
    partial class MainWindow
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components;
        private TableLayoutPanel mainTableLayout;
        private ToolStrip toolStrip1;
        private ToolStripButton toolStripButtonNewProfile;
        private MenuStrip menuStrip1;
        private ToolStripMenuItem fileToolStripMenuItem;
        private ToolStripButton toolStripButtonOpenProfile;
        private ToolStripButton toolStripButtonSave;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripLabel toolStripLabelSerialPorts;
        private ToolStripComboBox toolStripComboBoxSerialPorts;
        private ToolStripButton toolStripButtonLoadCurrentProfile;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripButton toolStripButtonClosePort;
        private ToolStripButton toolStripButtonOpenPort;
        private ToolStripButton toolStripButtonSaveAs;
        private ToolStripButton toolStripButton1;
        private ToolStripMenuItem newToolStripMenuItem;
        private ToolStripMenuItem openToolStripMenuItem;
        private ToolStripMenuItem saveToolStripMenuItem;
        private ToolStripMenuItem saveAsToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripMenuItem exitToolStripMenuItem;
        private SplitContainer scriptAndConsoleSplitContainer;
        private FastColoredTextBoxNS.FastColoredTextBox scriptFastColoredTextBox;
        private TableLayoutPanel consoleLayoutTablePanel;
        private RichTextBox richTextBoxConsole;
        private TableLayoutPanel consoleInputTableLayout;
        private TextBox textBoxConsoleInput;
        private Button btnSend;
        private ToolStripMenuItem editToolStripMenuItem;
        private ToolStripMenuItem cutToolStripMenuItem;
        private ToolStripMenuItem copyToolStripMenuItem;
        private ToolStripMenuItem pasteToolStripMenuItem;
        private ToolStripMenuItem selectAllToolStripMenuItem;
        private ToolStripMenuItem toolStripMenuItem1;
        private ToolStripMenuItem helpToolStripMenuItem;
        private ToolStripMenuItem aboutToolStripMenuItem;
        private ContextMenuStrip editContextMenuStrip;
        private ToolStripMenuItem copyContextToolStripMenuItem;
        private ToolStripMenuItem cutContextToolStripMenuItem;
        private ToolStripMenuItem pasteContextToolStripMenuItem;
        private ToolStripMenuItem selectAllContextToolStripMenuItem;
        private ContextMenuStrip editReadOnlyContextStrip;
        private ToolStripMenuItem toolStripMenuItem2;
        private ToolStripMenuItem toolStripMenuItem3;
        private ToolStripMenuItem toolStripMenuItem4;
        private ToolStripMenuItem toolStripMenuItem5;
        private ToolStripMenuItem programmersManulToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator4;
        private StatusStrip statusStrip1;
        private ToolStripStatusLabel toolStripStatusConnectionStatus;
        private ToolStripStatusLabel toolStripStatusLabel1;
        private ToolStripStatusLabel toolStripMisc;
        private ToolStripMenuItem undoToolStripMenuItem;
        private ToolStripMenuItem redoToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator5;
        private ToolStripMenuItem undoToolStripMenuItem1;
        private ToolStripMenuItem redoToolStripMenuItem1;
        private ToolStripSeparator toolStripSeparator6;
        private ToolStripLabel toolStripLabelConnected;
        private ToolStripLabel toolStripLabelNotConnected;
        private ToolStripMenuItem examplesToolStripMenuItem;
        private ToolStripMenuItem eCUsimToolStripMenuItem;
        private ToolStripMenuItem resetToolStripMenuItem;
        private ToolStripMenuItem setProtocolToolStripMenuItem;
        private ToolStripMenuItem monitorToolStripMenuItem;
        private ToolStripMenuItem onToolStripMenuItem;
        private ToolStripMenuItem offToolStripMenuItem;
        private ToolStripMenuItem timestampsToolStripMenuItem;
        private ToolStripMenuItem onToolStripMenuItem1;
        private ToolStripMenuItem offToolStripMenuItem1;
        private ToolStripMenuItem faultToolStripMenuItem;
        private ToolStripMenuItem onToolStripMenuItem2;
        private ToolStripMenuItem offToolStripMenuItem2;
        private ToolStripMenuItem noneToolStripMenuItem;
        private ToolStripMenuItem j1850PWMToolStripMenuItem;
        private ToolStripMenuItem j1850VPWToolStripMenuItem;
        private ToolStripMenuItem iSO91412ToolStripMenuItem;
        private ToolStripMenuItem iSO1423041ToolStripMenuItem;
        private ToolStripMenuItem iSO1576542ToolStripMenuItem;
        private ToolStripMenuItem iSO91412NoInitToolStripMenuItem;
        private ToolStripMenuItem iSO142304NoInitToolStripMenuItem;
        private ToolStripMenuItem iSO1423045baudInitToolStripMenuItem;
        private ToolStripMenuItem iSO142304FastInitToolStripMenuItem;
        private ToolStripMenuItem iSO15765411500ToolStripMenuItem;
        private ToolStripMenuItem iSO15765429500ToolStripMenuItem;
        private ToolStripMenuItem iSO15765411250ToolStripMenuItem;
        private ToolStripMenuItem iSO15765429250ToolStripMenuItem;
        private ToolStripMenuItem informationToolStripMenuItem;
        private ToolStripMenuItem superSecretMenuToolStripMenuItem;
        private ToolStripMenuItem utilitiesToolStripMenuItem;
        private ToolStripMenuItem testToolStripMenuItem;
        private ToolStripMenuItem secretExamplesToolStripMenuItem;
        private ToolStripButton toolStripButton2;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(MainWindow));
            this.mainTableLayout = new System.Windows.Forms.TableLayoutPanel();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripButtonNewProfile = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonOpenProfile = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonSave = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonSaveAs = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonLoadCurrentProfile = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonOpenPort = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonClosePort = new System.Windows.Forms.ToolStripButton();
            this.toolStripLabelConnected = new System.Windows.Forms.ToolStripLabel();
            this.toolStripLabelNotConnected = new System.Windows.Forms.ToolStripLabel();
            this.toolStripLabelSerialPorts = new System.Windows.Forms.ToolStripLabel();
            this.toolStripComboBoxSerialPorts = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton2 = new System.Windows.Forms.ToolStripButton();
            this.scriptAndConsoleSplitContainer = new System.Windows.Forms.SplitContainer();
            this.scriptFastColoredTextBox = new FastColoredTextBoxNS.FastColoredTextBox();
            this.editContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.undoToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.redoToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.cutContextToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.copyContextToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pasteContextToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.selectAllContextToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.consoleLayoutTablePanel = new System.Windows.Forms.TableLayoutPanel();
            this.richTextBoxConsole = new System.Windows.Forms.RichTextBox();
            this.editReadOnlyContextStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem5 = new System.Windows.Forms.ToolStripMenuItem();
            this.consoleInputTableLayout = new System.Windows.Forms.TableLayoutPanel();
            this.textBoxConsoleInput = new System.Windows.Forms.TextBox();
            this.btnSend = new System.Windows.Forms.Button();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.newToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.examplesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveAsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.editToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.undoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.redoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.cutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.copyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pasteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.selectAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.superSecretMenuToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.utilitiesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.testToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.secretExamplesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.eCUsimToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.resetToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.informationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.setProtocolToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.noneToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.j1850PWMToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.j1850VPWToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.iSO91412ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.iSO1423041ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.iSO1576542ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.iSO91412NoInitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.iSO142304NoInitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.iSO1423045baudInitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.iSO142304FastInitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.iSO15765411500ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.iSO15765429500ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.iSO15765411250ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.iSO15765429250ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.monitorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.onToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.offToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.timestampsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.onToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.offToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.faultToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.onToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.offToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.programmersManulToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusConnectionStatus = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripMisc = new System.Windows.Forms.ToolStripStatusLabel();
            this.mainTableLayout.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.scriptAndConsoleSplitContainer)).BeginInit();
            this.scriptAndConsoleSplitContainer.Panel1.SuspendLayout();
            this.scriptAndConsoleSplitContainer.Panel2.SuspendLayout();
            this.scriptAndConsoleSplitContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.scriptFastColoredTextBox)).BeginInit();
            this.editContextMenuStrip.SuspendLayout();
            this.consoleLayoutTablePanel.SuspendLayout();
            this.editReadOnlyContextStrip.SuspendLayout();
            this.consoleInputTableLayout.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // mainTableLayout
            // 
            this.mainTableLayout.AutoSize = true;
            this.mainTableLayout.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.mainTableLayout.ColumnCount = 1;
            this.mainTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.mainTableLayout.Controls.Add(this.toolStrip1, 0, 1);
            this.mainTableLayout.Controls.Add(this.scriptAndConsoleSplitContainer, 0, 2);
            this.mainTableLayout.Controls.Add(this.menuStrip1, 0, 0);
            this.mainTableLayout.Controls.Add(this.statusStrip1, 0, 3);
            this.mainTableLayout.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mainTableLayout.GrowStyle = System.Windows.Forms.TableLayoutPanelGrowStyle.FixedSize;
            this.mainTableLayout.Location = new System.Drawing.Point(0, 0);
            this.mainTableLayout.Margin = new System.Windows.Forms.Padding(3, 30, 3, 3);
            this.mainTableLayout.Name = "mainTableLayout";
            this.mainTableLayout.RowCount = 4;
            this.mainTableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.mainTableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.mainTableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.mainTableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.mainTableLayout.Size = new System.Drawing.Size(1258, 820);
            this.mainTableLayout.TabIndex = 3;
            // 
            // toolStrip1
            // 
            this.toolStrip1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonNewProfile,
            this.toolStripButtonOpenProfile,
            this.toolStripButtonSave,
            this.toolStripButtonSaveAs,
            this.toolStripSeparator1,
            this.toolStripButtonLoadCurrentProfile,
            this.toolStripSeparator2,
            this.toolStripButtonOpenPort,
            this.toolStripButtonClosePort,
            this.toolStripLabelConnected,
            this.toolStripLabelNotConnected,
            this.toolStripLabelSerialPorts,
            this.toolStripComboBoxSerialPorts,
            this.toolStripButton1,
            this.toolStripButton2});
            this.toolStrip1.Location = new System.Drawing.Point(0, 22);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(1258, 25);
            this.toolStrip1.TabIndex = 4;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolStripButtonNewProfile
            // 
            this.toolStripButtonNewProfile.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonNewProfile.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonNewProfile.Image")));
            this.toolStripButtonNewProfile.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonNewProfile.Name = "toolStripButtonNewProfile";
            this.toolStripButtonNewProfile.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonNewProfile.Text = "toolStripButton1";
            this.toolStripButtonNewProfile.ToolTipText = "Create a new script";
            this.toolStripButtonNewProfile.Click += new System.EventHandler(this.toolStripNewProfile_Click);
            // 
            // toolStripButtonOpenProfile
            // 
            this.toolStripButtonOpenProfile.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonOpenProfile.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonOpenProfile.Image")));
            this.toolStripButtonOpenProfile.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonOpenProfile.Name = "toolStripButtonOpenProfile";
            this.toolStripButtonOpenProfile.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonOpenProfile.Text = "toolStripButton3";
            this.toolStripButtonOpenProfile.ToolTipText = "Open a script";
            this.toolStripButtonOpenProfile.Click += new System.EventHandler(this.toolStripButtonOpenProfile_Click);
            // 
            // toolStripButtonSave
            // 
            this.toolStripButtonSave.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonSave.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonSave.Image")));
            this.toolStripButtonSave.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonSave.Name = "toolStripButtonSave";
            this.toolStripButtonSave.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonSave.Text = "toolStripButton4";
            this.toolStripButtonSave.ToolTipText = "Save script";
            this.toolStripButtonSave.Click += new System.EventHandler(this.toolStripButtonSaveProfile_Click);
            // 
            // toolStripButtonSaveAs
            // 
            this.toolStripButtonSaveAs.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonSaveAs.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonSaveAs.Image")));
            this.toolStripButtonSaveAs.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonSaveAs.Name = "toolStripButtonSaveAs";
            this.toolStripButtonSaveAs.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonSaveAs.Text = "toolStripButtonSaveAs";
            this.toolStripButtonSaveAs.ToolTipText = "Save script as";
            this.toolStripButtonSaveAs.Click += new System.EventHandler(this.toolStripButtonSaveAs_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripButtonLoadCurrentProfile
            // 
            this.toolStripButtonLoadCurrentProfile.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonLoadCurrentProfile.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonLoadCurrentProfile.Image")));
            this.toolStripButtonLoadCurrentProfile.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonLoadCurrentProfile.Name = "toolStripButtonLoadCurrentProfile";
            this.toolStripButtonLoadCurrentProfile.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonLoadCurrentProfile.Text = "toolStripButton5";
            this.toolStripButtonLoadCurrentProfile.ToolTipText = "Send script to ECUsim";
            this.toolStripButtonLoadCurrentProfile.Click += new System.EventHandler(this.toolStripButtonLoadCurrentProfile_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Margin = new System.Windows.Forms.Padding(0, 0, 20, 0);
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripButtonOpenPort
            // 
            this.toolStripButtonOpenPort.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonOpenPort.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonOpenPort.Image")));
            this.toolStripButtonOpenPort.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonOpenPort.Name = "toolStripButtonOpenPort";
            this.toolStripButtonOpenPort.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonOpenPort.Text = "toolStripButton6";
            this.toolStripButtonOpenPort.ToolTipText = "Open port";
            this.toolStripButtonOpenPort.Click += new System.EventHandler(this.toolStripButtonOpenPort_Click);
            // 
            // toolStripButtonClosePort
            // 
            this.toolStripButtonClosePort.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonClosePort.Enabled = false;
            this.toolStripButtonClosePort.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonClosePort.Image")));
            this.toolStripButtonClosePort.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonClosePort.Name = "toolStripButtonClosePort";
            this.toolStripButtonClosePort.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonClosePort.Text = "toolStripButton7";
            this.toolStripButtonClosePort.ToolTipText = "Close port";
            this.toolStripButtonClosePort.Click += new System.EventHandler(this.toolStripButtonClosePort_Click);
            // 
            // toolStripLabelConnected
            // 
            this.toolStripLabelConnected.Image = global::Cyreza.EcuSim.Properties.Resources.status;
            this.toolStripLabelConnected.Name = "toolStripLabelConnected";
            this.toolStripLabelConnected.Size = new System.Drawing.Size(16, 22);
            this.toolStripLabelConnected.ToolTipText = "Status: Connected";
            this.toolStripLabelConnected.Visible = false;
            // 
            // toolStripLabelNotConnected
            // 
            this.toolStripLabelNotConnected.Image = global::Cyreza.EcuSim.Properties.Resources.status_offline;
            this.toolStripLabelNotConnected.Name = "toolStripLabelNotConnected";
            this.toolStripLabelNotConnected.Size = new System.Drawing.Size(16, 22);
            this.toolStripLabelNotConnected.ToolTipText = "Status: Not Connected";
            this.toolStripLabelNotConnected.Visible = false;
            // 
            // toolStripLabelSerialPorts
            // 
            this.toolStripLabelSerialPorts.Name = "toolStripLabelSerialPorts";
            this.toolStripLabelSerialPorts.Size = new System.Drawing.Size(45, 22);
            this.toolStripLabelSerialPorts.Text = "Device:";
            this.toolStripLabelSerialPorts.Click += new System.EventHandler(this.toolStripLabel1_Click);
            // 
            // toolStripComboBoxSerialPorts
            // 
            this.toolStripComboBoxSerialPorts.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.toolStripComboBoxSerialPorts.Margin = new System.Windows.Forms.Padding(1, 0, 15, 0);
            this.toolStripComboBoxSerialPorts.Name = "toolStripComboBoxSerialPorts";
            this.toolStripComboBoxSerialPorts.Size = new System.Drawing.Size(200, 25);
            this.toolStripComboBoxSerialPorts.SelectedIndexChanged += new System.EventHandler(this.toolStripComboBoxSerialPorts_itemSelected);
            this.toolStripComboBoxSerialPorts.Click += new System.EventHandler(this.toolStripComboBoxSerialPorts_Click);
            // 
            // toolStripButton1
            // 
            this.toolStripButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton1.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton1.Image")));
            this.toolStripButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton1.Text = "toolStripButton1";
            this.toolStripButton1.ToolTipText = "Refresh device list";
            this.toolStripButton1.Click += new System.EventHandler(this.toolStripButtonRefreshDeviceList);
            // 
            // toolStripButton2
            // 
            this.toolStripButton2.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripButton2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton2.Image = global::Cyreza.EcuSim.Properties.Resources.eraser;
            this.toolStripButton2.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton2.Name = "toolStripButton2";
            this.toolStripButton2.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton2.Text = "toolStripButtonClearConsole";
            this.toolStripButton2.Visible = false;
            // 
            // scriptAndConsoleSplitContainer
            // 
            this.scriptAndConsoleSplitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.scriptAndConsoleSplitContainer.Location = new System.Drawing.Point(3, 50);
            this.scriptAndConsoleSplitContainer.Name = "scriptAndConsoleSplitContainer";
            // 
            // scriptAndConsoleSplitContainer.Panel1
            // 
            this.scriptAndConsoleSplitContainer.Panel1.Controls.Add(this.scriptFastColoredTextBox);
            // 
            // scriptAndConsoleSplitContainer.Panel2
            // 
            this.scriptAndConsoleSplitContainer.Panel2.Controls.Add(this.consoleLayoutTablePanel);
            this.scriptAndConsoleSplitContainer.Size = new System.Drawing.Size(1252, 747);
            this.scriptAndConsoleSplitContainer.SplitterDistance = 580;
            this.scriptAndConsoleSplitContainer.TabIndex = 0;
            // 
            // scriptFastColoredTextBox
            // 
            this.scriptFastColoredTextBox.AutoCompleteBracketsList = new char[] {
        '(',
        ')',
        '{',
        '}',
        '[',
        ']',
        '\"',
        '\"',
        '\'',
        '\''};
            this.scriptFastColoredTextBox.AutoScrollMinSize = new System.Drawing.Size(19, 14);
            this.scriptFastColoredTextBox.BackBrush = null;
            this.scriptFastColoredTextBox.CharHeight = 14;
            this.scriptFastColoredTextBox.CharWidth = 8;
            this.scriptFastColoredTextBox.ContextMenuStrip = this.editContextMenuStrip;
            this.scriptFastColoredTextBox.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.scriptFastColoredTextBox.DisabledColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(180)))), ((int)(((byte)(180)))), ((int)(((byte)(180)))));
            this.scriptFastColoredTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.scriptFastColoredTextBox.IsReplaceMode = false;
            this.scriptFastColoredTextBox.LeftPadding = 17;
            this.scriptFastColoredTextBox.Location = new System.Drawing.Point(0, 0);
            this.scriptFastColoredTextBox.Name = "scriptFastColoredTextBox";
            this.scriptFastColoredTextBox.Paddings = new System.Windows.Forms.Padding(0);
            this.scriptFastColoredTextBox.SelectionColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(255)))));
            this.scriptFastColoredTextBox.ServiceColors = null;
            this.scriptFastColoredTextBox.Size = new System.Drawing.Size(580, 747);
            this.scriptFastColoredTextBox.TabIndex = 0;
            this.scriptFastColoredTextBox.Zoom = 100;
            this.scriptFastColoredTextBox.ToolTipNeeded += new System.EventHandler<FastColoredTextBoxNS.ToolTipNeededEventArgs>(this.fctb_ToolTipNeeded);
            this.scriptFastColoredTextBox.TextChanged += new System.EventHandler<FastColoredTextBoxNS.TextChangedEventArgs>(this.fastColoredTextBox1_TextChanged);
            this.scriptFastColoredTextBox.Load += new System.EventHandler(this.fastColoredTextBox1_Load);
            this.scriptFastColoredTextBox.Enter += new System.EventHandler(this.fastColoredTextBox1_Enter);
            this.scriptFastColoredTextBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.fastColoredTextBox1_KeyUp);
            // 
            // editContextMenuStrip
            // 
            this.editContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.undoToolStripMenuItem1,
            this.redoToolStripMenuItem1,
            this.toolStripSeparator6,
            this.cutContextToolStripMenuItem,
            this.copyContextToolStripMenuItem,
            this.pasteContextToolStripMenuItem,
            this.selectAllContextToolStripMenuItem});
            this.editContextMenuStrip.Name = "contextMenuStrip1";
            this.editContextMenuStrip.Size = new System.Drawing.Size(123, 142);
            this.editContextMenuStrip.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip1_Opening);
            // 
            // undoToolStripMenuItem1
            // 
            this.undoToolStripMenuItem1.Name = "undoToolStripMenuItem1";
            this.undoToolStripMenuItem1.Size = new System.Drawing.Size(122, 22);
            this.undoToolStripMenuItem1.Text = "Undo";
            this.undoToolStripMenuItem1.Click += new System.EventHandler(this.undoToolStripMenuItem1_Click);
            // 
            // redoToolStripMenuItem1
            // 
            this.redoToolStripMenuItem1.Name = "redoToolStripMenuItem1";
            this.redoToolStripMenuItem1.Size = new System.Drawing.Size(122, 22);
            this.redoToolStripMenuItem1.Text = "Redo";
            this.redoToolStripMenuItem1.Click += new System.EventHandler(this.redoToolStripMenuItem1_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(119, 6);
            // 
            // cutContextToolStripMenuItem
            // 
            this.cutContextToolStripMenuItem.Name = "cutContextToolStripMenuItem";
            this.cutContextToolStripMenuItem.Size = new System.Drawing.Size(122, 22);
            this.cutContextToolStripMenuItem.Text = "Cut";
            this.cutContextToolStripMenuItem.Click += new System.EventHandler(this.cutContextToolStripMenuItem_Click);
            // 
            // copyContextToolStripMenuItem
            // 
            this.copyContextToolStripMenuItem.Name = "copyContextToolStripMenuItem";
            this.copyContextToolStripMenuItem.Size = new System.Drawing.Size(122, 22);
            this.copyContextToolStripMenuItem.Text = "Copy";
            this.copyContextToolStripMenuItem.Click += new System.EventHandler(this.copyContextToolStripMenuItem_Click);
            // 
            // pasteContextToolStripMenuItem
            // 
            this.pasteContextToolStripMenuItem.Name = "pasteContextToolStripMenuItem";
            this.pasteContextToolStripMenuItem.Size = new System.Drawing.Size(122, 22);
            this.pasteContextToolStripMenuItem.Text = "Paste";
            this.pasteContextToolStripMenuItem.Click += new System.EventHandler(this.pasteContextToolStripMenuItem_Click);
            // 
            // selectAllContextToolStripMenuItem
            // 
            this.selectAllContextToolStripMenuItem.Name = "selectAllContextToolStripMenuItem";
            this.selectAllContextToolStripMenuItem.Size = new System.Drawing.Size(122, 22);
            this.selectAllContextToolStripMenuItem.Text = "Select All";
            this.selectAllContextToolStripMenuItem.Click += new System.EventHandler(this.selectAllContextToolStripMenuItem_Click);
            // 
            // consoleLayoutTablePanel
            // 
            this.consoleLayoutTablePanel.AutoScroll = true;
            this.consoleLayoutTablePanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.consoleLayoutTablePanel.ColumnCount = 1;
            this.consoleLayoutTablePanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.consoleLayoutTablePanel.Controls.Add(this.richTextBoxConsole, 0, 0);
            this.consoleLayoutTablePanel.Controls.Add(this.consoleInputTableLayout, 0, 1);
            this.consoleLayoutTablePanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.consoleLayoutTablePanel.Location = new System.Drawing.Point(0, 0);
            this.consoleLayoutTablePanel.Name = "consoleLayoutTablePanel";
            this.consoleLayoutTablePanel.RowCount = 2;
            this.consoleLayoutTablePanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.consoleLayoutTablePanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.consoleLayoutTablePanel.Size = new System.Drawing.Size(668, 747);
            this.consoleLayoutTablePanel.TabIndex = 0;
            // 
            // richTextBoxConsole
            // 
            this.richTextBoxConsole.ContextMenuStrip = this.editReadOnlyContextStrip;
            this.richTextBoxConsole.Dock = System.Windows.Forms.DockStyle.Fill;
            this.richTextBoxConsole.Font = new System.Drawing.Font("Courier New", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.richTextBoxConsole.Location = new System.Drawing.Point(3, 3);
            this.richTextBoxConsole.Name = "richTextBoxConsole";
            this.richTextBoxConsole.ReadOnly = true;
            this.richTextBoxConsole.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.ForcedVertical;
            this.richTextBoxConsole.Size = new System.Drawing.Size(662, 706);
            this.richTextBoxConsole.TabIndex = 0;
            this.richTextBoxConsole.Text = "";
            this.richTextBoxConsole.TextChanged += new System.EventHandler(this.richTextBoxConsole_TextChanged);
            this.richTextBoxConsole.Enter += new System.EventHandler(this.richTextBoxConsole_Enter);
            // 
            // editReadOnlyContextStrip
            // 
            this.editReadOnlyContextStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem3,
            this.toolStripMenuItem2,
            this.toolStripMenuItem4,
            this.toolStripMenuItem5});
            this.editReadOnlyContextStrip.Name = "contextMenuStrip1";
            this.editReadOnlyContextStrip.Size = new System.Drawing.Size(123, 92);
            this.editReadOnlyContextStrip.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip1_Opening_1);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Enabled = false;
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(122, 22);
            this.toolStripMenuItem3.Text = "Cut";
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(122, 22);
            this.toolStripMenuItem2.Text = "Copy";
            this.toolStripMenuItem2.Click += new System.EventHandler(this.copyContextToolStripMenuItem_Click);
            // 
            // toolStripMenuItem4
            // 
            this.toolStripMenuItem4.Enabled = false;
            this.toolStripMenuItem4.Name = "toolStripMenuItem4";
            this.toolStripMenuItem4.Size = new System.Drawing.Size(122, 22);
            this.toolStripMenuItem4.Text = "Paste";
            // 
            // toolStripMenuItem5
            // 
            this.toolStripMenuItem5.Name = "toolStripMenuItem5";
            this.toolStripMenuItem5.Size = new System.Drawing.Size(122, 22);
            this.toolStripMenuItem5.Text = "Select All";
            this.toolStripMenuItem5.Click += new System.EventHandler(this.selectAllContextToolStripMenuItem_Click);
            // 
            // consoleInputTableLayout
            // 
            this.consoleInputTableLayout.ColumnCount = 2;
            this.consoleInputTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.consoleInputTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 130F));
            this.consoleInputTableLayout.Controls.Add(this.textBoxConsoleInput, 0, 0);
            this.consoleInputTableLayout.Controls.Add(this.btnSend, 1, 0);
            this.consoleInputTableLayout.Dock = System.Windows.Forms.DockStyle.Fill;
            this.consoleInputTableLayout.Location = new System.Drawing.Point(3, 715);
            this.consoleInputTableLayout.Name = "consoleInputTableLayout";
            this.consoleInputTableLayout.RowCount = 1;
            this.consoleInputTableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.consoleInputTableLayout.Size = new System.Drawing.Size(662, 29);
            this.consoleInputTableLayout.TabIndex = 0;
            // 
            // textBoxConsoleInput
            // 
            this.textBoxConsoleInput.ContextMenuStrip = this.editContextMenuStrip;
            this.textBoxConsoleInput.Dock = System.Windows.Forms.DockStyle.Top;
            this.textBoxConsoleInput.Font = new System.Drawing.Font("Courier New", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxConsoleInput.Location = new System.Drawing.Point(3, 3);
            this.textBoxConsoleInput.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.textBoxConsoleInput.Name = "textBoxConsoleInput";
            this.textBoxConsoleInput.Size = new System.Drawing.Size(526, 22);
            this.textBoxConsoleInput.TabIndex = 1;
            this.textBoxConsoleInput.TextChanged += new System.EventHandler(this.textBoxConsoleInput_TextChanged);
            this.textBoxConsoleInput.Enter += new System.EventHandler(this.textBoxConsoleInput_Enter);
            this.textBoxConsoleInput.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBoxConsoleInput_KeyDown);
            this.textBoxConsoleInput.KeyUp += new System.Windows.Forms.KeyEventHandler(this.textBoxConsoleInput_KeyUp);
            // 
            // btnSend
            // 
            this.btnSend.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnSend.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnSend.Location = new System.Drawing.Point(535, 3);
            this.btnSend.Name = "btnSend";
            this.btnSend.Size = new System.Drawing.Size(124, 23);
            this.btnSend.TabIndex = 2;
            this.btnSend.Text = "Send";
            this.btnSend.UseVisualStyleBackColor = true;
            this.btnSend.Click += new System.EventHandler(this.buttonSend_Click);
            // 
            // menuStrip1
            // 
            this.menuStrip1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.editToolStripMenuItem,
            this.superSecretMenuToolStripMenuItem,
            this.eCUsimToolStripMenuItem,
            this.toolStripMenuItem1});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(1258, 22);
            this.menuStrip1.TabIndex = 5;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.newToolStripMenuItem,
            this.openToolStripMenuItem,
            this.examplesToolStripMenuItem,
            this.saveToolStripMenuItem,
            this.saveAsToolStripMenuItem,
            this.toolStripSeparator3,
            this.exitToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Size = new System.Drawing.Size(37, 18);
            this.fileToolStripMenuItem.Text = "File";
            this.fileToolStripMenuItem.Click += new System.EventHandler(this.fileToolStripMenuItem_Click);
            // 
            // newToolStripMenuItem
            // 
            this.newToolStripMenuItem.Name = "newToolStripMenuItem";
            this.newToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.N | System.Windows.Forms.Keys.Control)));
            this.newToolStripMenuItem.Size = new System.Drawing.Size(146, 22);
            this.newToolStripMenuItem.Text = "New";
            this.newToolStripMenuItem.Click += new System.EventHandler(this.newToolStripMenuItem_Click);
            // 
            // openToolStripMenuItem
            // 
            this.openToolStripMenuItem.Name = "openToolStripMenuItem";
            this.openToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.O | System.Windows.Forms.Keys.Control)));
            this.openToolStripMenuItem.Size = new System.Drawing.Size(146, 22);
            this.openToolStripMenuItem.Text = "Open";
            this.openToolStripMenuItem.Click += new System.EventHandler(this.openToolStripMenuItem_Click);
            // 
            // examplesToolStripMenuItem
            // 
            this.examplesToolStripMenuItem.Name = "examplesToolStripMenuItem";
            this.examplesToolStripMenuItem.Size = new System.Drawing.Size(146, 22);
            this.examplesToolStripMenuItem.Text = "Examples";
            // 
            // saveToolStripMenuItem
            // 
            this.saveToolStripMenuItem.Name = "saveToolStripMenuItem";
            this.saveToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.S | System.Windows.Forms.Keys.Control)));
            this.saveToolStripMenuItem.Size = new System.Drawing.Size(146, 22);
            this.saveToolStripMenuItem.Text = "Save";
            this.saveToolStripMenuItem.Click += new System.EventHandler(this.saveToolStripMenuItem_Click);
            // 
            // saveAsToolStripMenuItem
            // 
            this.saveAsToolStripMenuItem.Name = "saveAsToolStripMenuItem";
            this.saveAsToolStripMenuItem.Size = new System.Drawing.Size(146, 22);
            this.saveAsToolStripMenuItem.Text = "Save As...";
            this.saveAsToolStripMenuItem.Click += new System.EventHandler(this.saveAsToolStripMenuItem_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(143, 6);
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.F4 | System.Windows.Forms.Keys.Alt)));
            this.exitToolStripMenuItem.Size = new System.Drawing.Size(146, 22);
            this.exitToolStripMenuItem.Text = "Exit";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // editToolStripMenuItem
            // 
            this.editToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.undoToolStripMenuItem,
            this.redoToolStripMenuItem,
            this.toolStripSeparator5,
            this.cutToolStripMenuItem,
            this.copyToolStripMenuItem,
            this.pasteToolStripMenuItem,
            this.selectAllToolStripMenuItem});
            this.editToolStripMenuItem.Name = "editToolStripMenuItem";
            this.editToolStripMenuItem.Size = new System.Drawing.Size(39, 18);
            this.editToolStripMenuItem.Text = "Edit";
            // 
            // undoToolStripMenuItem
            // 
            this.undoToolStripMenuItem.Name = "undoToolStripMenuItem";
            this.undoToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Z | System.Windows.Forms.Keys.Control)));
            this.undoToolStripMenuItem.Size = new System.Drawing.Size(164, 22);
            this.undoToolStripMenuItem.Text = "Undo";
            this.undoToolStripMenuItem.Click += new System.EventHandler(this.undoToolStripMenuItem_Click);
            // 
            // redoToolStripMenuItem
            // 
            this.redoToolStripMenuItem.Name = "redoToolStripMenuItem";
            this.redoToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Y | System.Windows.Forms.Keys.Control)));
            this.redoToolStripMenuItem.Size = new System.Drawing.Size(164, 22);
            this.redoToolStripMenuItem.Text = "Redo";
            this.redoToolStripMenuItem.Click += new System.EventHandler(this.redoToolStripMenuItem_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(161, 6);
            // 
            // cutToolStripMenuItem
            // 
            this.cutToolStripMenuItem.Name = "cutToolStripMenuItem";
            this.cutToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.X | System.Windows.Forms.Keys.Control)));
            this.cutToolStripMenuItem.Size = new System.Drawing.Size(164, 22);
            this.cutToolStripMenuItem.Text = "Cut";
            this.cutToolStripMenuItem.Click += new System.EventHandler(this.cutToolStripMenuItem_Click);
            // 
            // copyToolStripMenuItem
            // 
            this.copyToolStripMenuItem.Name = "copyToolStripMenuItem";
            this.copyToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.C | System.Windows.Forms.Keys.Control)));
            this.copyToolStripMenuItem.Size = new System.Drawing.Size(164, 22);
            this.copyToolStripMenuItem.Text = "Copy";
            this.copyToolStripMenuItem.Click += new System.EventHandler(this.copyToolStripMenuItem_Click);
            // 
            // pasteToolStripMenuItem
            // 
            this.pasteToolStripMenuItem.Name = "pasteToolStripMenuItem";
            this.pasteToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.V | System.Windows.Forms.Keys.Control)));
            this.pasteToolStripMenuItem.Size = new System.Drawing.Size(164, 22);
            this.pasteToolStripMenuItem.Text = "Paste";
            this.pasteToolStripMenuItem.Click += new System.EventHandler(this.pasteToolStripMenuItem_Click);
            // 
            // selectAllToolStripMenuItem
            // 
            this.selectAllToolStripMenuItem.Name = "selectAllToolStripMenuItem";
            this.selectAllToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.A | System.Windows.Forms.Keys.Control)));
            this.selectAllToolStripMenuItem.Size = new System.Drawing.Size(164, 22);
            this.selectAllToolStripMenuItem.Text = "Select All";
            this.selectAllToolStripMenuItem.Click += new System.EventHandler(this.selectAllToolStripMenuItem_Click);
            // 
            // superSecretMenuToolStripMenuItem
            // 
            this.superSecretMenuToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.utilitiesToolStripMenuItem,
            this.secretExamplesToolStripMenuItem});
            this.superSecretMenuToolStripMenuItem.Name = "superSecretMenuToolStripMenuItem";
            this.superSecretMenuToolStripMenuItem.Size = new System.Drawing.Size(89, 18);
            this.superSecretMenuToolStripMenuItem.Text = "Beta Features";
            this.superSecretMenuToolStripMenuItem.Visible = false;
            // 
            // utilitiesToolStripMenuItem
            // 
            this.utilitiesToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.testToolStripMenuItem});
            this.utilitiesToolStripMenuItem.Name = "utilitiesToolStripMenuItem";
            this.utilitiesToolStripMenuItem.Size = new System.Drawing.Size(123, 22);
            this.utilitiesToolStripMenuItem.Text = "Utilities";
            // 
            // testToolStripMenuItem
            // 
            this.testToolStripMenuItem.Name = "testToolStripMenuItem";
            this.testToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.testToolStripMenuItem.Text = "Button UI";
            this.testToolStripMenuItem.Click += new System.EventHandler(this.pushBriansButtonsToolStripMenuItem_Click);
            // 
            // secretExamplesToolStripMenuItem
            // 
            this.secretExamplesToolStripMenuItem.Name = "secretExamplesToolStripMenuItem";
            this.secretExamplesToolStripMenuItem.Size = new System.Drawing.Size(123, 22);
            this.secretExamplesToolStripMenuItem.Text = "Examples";
            this.secretExamplesToolStripMenuItem.Click += new System.EventHandler(this.secretExamplesToolStripMenuItem_Click);
            // 
            // eCUsimToolStripMenuItem
            // 
            this.eCUsimToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.resetToolStripMenuItem,
            this.informationToolStripMenuItem,
            this.setProtocolToolStripMenuItem,
            this.monitorToolStripMenuItem,
            this.timestampsToolStripMenuItem,
            this.faultToolStripMenuItem});
            this.eCUsimToolStripMenuItem.Enabled = false;
            this.eCUsimToolStripMenuItem.Name = "eCUsimToolStripMenuItem";
            this.eCUsimToolStripMenuItem.Size = new System.Drawing.Size(60, 18);
            this.eCUsimToolStripMenuItem.Text = "ECUsim";
            // 
            // resetToolStripMenuItem
            // 
            this.resetToolStripMenuItem.Name = "resetToolStripMenuItem";
            this.resetToolStripMenuItem.Size = new System.Drawing.Size(139, 22);
            this.resetToolStripMenuItem.Tag = "SR";
            this.resetToolStripMenuItem.Text = "Reset";
            this.resetToolStripMenuItem.Click += new System.EventHandler(this.executeTagOnMenuItemClick);
            // 
            // informationToolStripMenuItem
            // 
            this.informationToolStripMenuItem.Name = "informationToolStripMenuItem";
            this.informationToolStripMenuItem.Size = new System.Drawing.Size(139, 22);
            this.informationToolStripMenuItem.Tag = "SI";
            this.informationToolStripMenuItem.Text = "Information";
            this.informationToolStripMenuItem.Click += new System.EventHandler(this.executeTagOnMenuItemClick);
            // 
            // setProtocolToolStripMenuItem
            // 
            this.setProtocolToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.noneToolStripMenuItem,
            this.j1850PWMToolStripMenuItem,
            this.j1850VPWToolStripMenuItem,
            this.iSO91412ToolStripMenuItem,
            this.iSO1423041ToolStripMenuItem,
            this.iSO1576542ToolStripMenuItem,
            this.iSO91412NoInitToolStripMenuItem,
            this.iSO142304NoInitToolStripMenuItem,
            this.iSO1423045baudInitToolStripMenuItem,
            this.iSO142304FastInitToolStripMenuItem,
            this.iSO15765411500ToolStripMenuItem,
            this.iSO15765429500ToolStripMenuItem,
            this.iSO15765411250ToolStripMenuItem,
            this.iSO15765429250ToolStripMenuItem});
            this.setProtocolToolStripMenuItem.Name = "setProtocolToolStripMenuItem";
            this.setProtocolToolStripMenuItem.Size = new System.Drawing.Size(139, 22);
            this.setProtocolToolStripMenuItem.Text = "Set Protocol";
            // 
            // noneToolStripMenuItem
            // 
            this.noneToolStripMenuItem.Name = "noneToolStripMenuItem";
            this.noneToolStripMenuItem.Size = new System.Drawing.Size(220, 22);
            this.noneToolStripMenuItem.Tag = "SP 0";
            this.noneToolStripMenuItem.Text = "None";
            this.noneToolStripMenuItem.Click += new System.EventHandler(this.executeTagOnMenuItemClick);
            // 
            // j1850PWMToolStripMenuItem
            // 
            this.j1850PWMToolStripMenuItem.Name = "j1850PWMToolStripMenuItem";
            this.j1850PWMToolStripMenuItem.Size = new System.Drawing.Size(220, 22);
            this.j1850PWMToolStripMenuItem.Tag = "SP 1";
            this.j1850PWMToolStripMenuItem.Text = "J1850 PWM";
            this.j1850PWMToolStripMenuItem.Click += new System.EventHandler(this.executeTagOnMenuItemClick);
            // 
            // j1850VPWToolStripMenuItem
            // 
            this.j1850VPWToolStripMenuItem.Name = "j1850VPWToolStripMenuItem";
            this.j1850VPWToolStripMenuItem.Size = new System.Drawing.Size(220, 22);
            this.j1850VPWToolStripMenuItem.Tag = "SP 2";
            this.j1850VPWToolStripMenuItem.Text = "J1850 VPW";
            this.j1850VPWToolStripMenuItem.Click += new System.EventHandler(this.executeTagOnMenuItemClick);
            // 
            // iSO91412ToolStripMenuItem
            // 
            this.iSO91412ToolStripMenuItem.Name = "iSO91412ToolStripMenuItem";
            this.iSO91412ToolStripMenuItem.Size = new System.Drawing.Size(220, 22);
            this.iSO91412ToolStripMenuItem.Tag = "SP 3";
            this.iSO91412ToolStripMenuItem.Text = "ISO 9141-2 ";
            this.iSO91412ToolStripMenuItem.Click += new System.EventHandler(this.executeTagOnMenuItemClick);
            // 
            // iSO1423041ToolStripMenuItem
            // 
            this.iSO1423041ToolStripMenuItem.Name = "iSO1423041ToolStripMenuItem";
            this.iSO1423041ToolStripMenuItem.Size = new System.Drawing.Size(220, 22);
            this.iSO1423041ToolStripMenuItem.Tag = "SP 4";
            this.iSO1423041ToolStripMenuItem.Text = "ISO 14230-4 (H/W switch)";
            this.iSO1423041ToolStripMenuItem.Click += new System.EventHandler(this.executeTagOnMenuItemClick);
            // 
            // iSO1576542ToolStripMenuItem
            // 
            this.iSO1576542ToolStripMenuItem.Name = "iSO1576542ToolStripMenuItem";
            this.iSO1576542ToolStripMenuItem.Size = new System.Drawing.Size(220, 22);
            this.iSO1576542ToolStripMenuItem.Tag = "SP 5";
            this.iSO1576542ToolStripMenuItem.Text = "ISO 15765-4 (H/W switches)";
            this.iSO1576542ToolStripMenuItem.Click += new System.EventHandler(this.executeTagOnMenuItemClick);
            // 
            // iSO91412NoInitToolStripMenuItem
            // 
            this.iSO91412NoInitToolStripMenuItem.Name = "iSO91412NoInitToolStripMenuItem";
            this.iSO91412NoInitToolStripMenuItem.Size = new System.Drawing.Size(220, 22);
            this.iSO91412NoInitToolStripMenuItem.Tag = "SP 21";
            this.iSO91412NoInitToolStripMenuItem.Text = "ISO 9141-2 no init ";
            this.iSO91412NoInitToolStripMenuItem.Click += new System.EventHandler(this.executeTagOnMenuItemClick);
            // 
            // iSO142304NoInitToolStripMenuItem
            // 
            this.iSO142304NoInitToolStripMenuItem.Name = "iSO142304NoInitToolStripMenuItem";
            this.iSO142304NoInitToolStripMenuItem.Size = new System.Drawing.Size(220, 22);
            this.iSO142304NoInitToolStripMenuItem.Tag = "SP 23";
            this.iSO142304NoInitToolStripMenuItem.Text = "ISO 14230-4 no init ";
            this.iSO142304NoInitToolStripMenuItem.Click += new System.EventHandler(this.executeTagOnMenuItemClick);
            // 
            // iSO1423045baudInitToolStripMenuItem
            // 
            this.iSO1423045baudInitToolStripMenuItem.Name = "iSO1423045baudInitToolStripMenuItem";
            this.iSO1423045baudInitToolStripMenuItem.Size = new System.Drawing.Size(220, 22);
            this.iSO1423045baudInitToolStripMenuItem.Tag = "SP 24";
            this.iSO1423045baudInitToolStripMenuItem.Text = "ISO 14230-4 5-baud init ";
            this.iSO1423045baudInitToolStripMenuItem.Click += new System.EventHandler(this.executeTagOnMenuItemClick);
            // 
            // iSO142304FastInitToolStripMenuItem
            // 
            this.iSO142304FastInitToolStripMenuItem.Name = "iSO142304FastInitToolStripMenuItem";
            this.iSO142304FastInitToolStripMenuItem.Size = new System.Drawing.Size(220, 22);
            this.iSO142304FastInitToolStripMenuItem.Tag = "SP 25";
            this.iSO142304FastInitToolStripMenuItem.Text = "ISO 14230-4 fast init ";
            this.iSO142304FastInitToolStripMenuItem.Click += new System.EventHandler(this.executeTagOnMenuItemClick);
            // 
            // iSO15765411500ToolStripMenuItem
            // 
            this.iSO15765411500ToolStripMenuItem.Name = "iSO15765411500ToolStripMenuItem";
            this.iSO15765411500ToolStripMenuItem.Size = new System.Drawing.Size(220, 22);
            this.iSO15765411500ToolStripMenuItem.Tag = "SP 33";
            this.iSO15765411500ToolStripMenuItem.Text = "ISO 15765-4 11/500  ";
            this.iSO15765411500ToolStripMenuItem.Click += new System.EventHandler(this.executeTagOnMenuItemClick);
            // 
            // iSO15765429500ToolStripMenuItem
            // 
            this.iSO15765429500ToolStripMenuItem.Name = "iSO15765429500ToolStripMenuItem";
            this.iSO15765429500ToolStripMenuItem.Size = new System.Drawing.Size(220, 22);
            this.iSO15765429500ToolStripMenuItem.Tag = "SP 34";
            this.iSO15765429500ToolStripMenuItem.Text = "ISO 15765-4 29/500 ";
            this.iSO15765429500ToolStripMenuItem.Click += new System.EventHandler(this.executeTagOnMenuItemClick);
            // 
            // iSO15765411250ToolStripMenuItem
            // 
            this.iSO15765411250ToolStripMenuItem.Name = "iSO15765411250ToolStripMenuItem";
            this.iSO15765411250ToolStripMenuItem.Size = new System.Drawing.Size(220, 22);
            this.iSO15765411250ToolStripMenuItem.Tag = "SP 35";
            this.iSO15765411250ToolStripMenuItem.Text = "ISO 15765-4 11/250";
            this.iSO15765411250ToolStripMenuItem.Click += new System.EventHandler(this.executeTagOnMenuItemClick);
            // 
            // iSO15765429250ToolStripMenuItem
            // 
            this.iSO15765429250ToolStripMenuItem.Name = "iSO15765429250ToolStripMenuItem";
            this.iSO15765429250ToolStripMenuItem.Size = new System.Drawing.Size(220, 22);
            this.iSO15765429250ToolStripMenuItem.Tag = "SP 36";
            this.iSO15765429250ToolStripMenuItem.Text = "ISO 15765-4 29/250 ";
            this.iSO15765429250ToolStripMenuItem.Click += new System.EventHandler(this.executeTagOnMenuItemClick);
            // 
            // monitorToolStripMenuItem
            // 
            this.monitorToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.onToolStripMenuItem,
            this.offToolStripMenuItem});
            this.monitorToolStripMenuItem.Name = "monitorToolStripMenuItem";
            this.monitorToolStripMenuItem.Size = new System.Drawing.Size(139, 22);
            this.monitorToolStripMenuItem.Text = "Monitor";
            // 
            // onToolStripMenuItem
            // 
            this.onToolStripMenuItem.Name = "onToolStripMenuItem";
            this.onToolStripMenuItem.Size = new System.Drawing.Size(91, 22);
            this.onToolStripMenuItem.Tag = "SOMM on";
            this.onToolStripMenuItem.Text = "On";
            this.onToolStripMenuItem.Click += new System.EventHandler(this.executeTagOnMenuItemClick);
            // 
            // offToolStripMenuItem
            // 
            this.offToolStripMenuItem.Name = "offToolStripMenuItem";
            this.offToolStripMenuItem.Size = new System.Drawing.Size(91, 22);
            this.offToolStripMenuItem.Tag = "SOMM off";
            this.offToolStripMenuItem.Text = "Off";
            this.offToolStripMenuItem.Click += new System.EventHandler(this.executeTagOnMenuItemClick);
            // 
            // timestampsToolStripMenuItem
            // 
            this.timestampsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.onToolStripMenuItem1,
            this.offToolStripMenuItem1});
            this.timestampsToolStripMenuItem.Name = "timestampsToolStripMenuItem";
            this.timestampsToolStripMenuItem.Size = new System.Drawing.Size(139, 22);
            this.timestampsToolStripMenuItem.Text = "Timestamps";
            // 
            // onToolStripMenuItem1
            // 
            this.onToolStripMenuItem1.Name = "onToolStripMenuItem1";
            this.onToolStripMenuItem1.Size = new System.Drawing.Size(91, 22);
            this.onToolStripMenuItem1.Tag = "SOMMT on";
            this.onToolStripMenuItem1.Text = "On";
            this.onToolStripMenuItem1.Click += new System.EventHandler(this.executeTagOnMenuItemClick);
            // 
            // offToolStripMenuItem1
            // 
            this.offToolStripMenuItem1.Name = "offToolStripMenuItem1";
            this.offToolStripMenuItem1.Size = new System.Drawing.Size(91, 22);
            this.offToolStripMenuItem1.Tag = "SOMMT off";
            this.offToolStripMenuItem1.Text = "Off";
            this.offToolStripMenuItem1.Click += new System.EventHandler(this.executeTagOnMenuItemClick);
            // 
            // faultToolStripMenuItem
            // 
            this.faultToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.onToolStripMenuItem2,
            this.offToolStripMenuItem2});
            this.faultToolStripMenuItem.Name = "faultToolStripMenuItem";
            this.faultToolStripMenuItem.Size = new System.Drawing.Size(139, 22);
            this.faultToolStripMenuItem.Text = "Fault";
            // 
            // onToolStripMenuItem2
            // 
            this.onToolStripMenuItem2.Name = "onToolStripMenuItem2";
            this.onToolStripMenuItem2.Size = new System.Drawing.Size(91, 22);
            this.onToolStripMenuItem2.Tag = "SF on";
            this.onToolStripMenuItem2.Text = "On";
            this.onToolStripMenuItem2.Click += new System.EventHandler(this.executeTagOnMenuItemClick);
            // 
            // offToolStripMenuItem2
            // 
            this.offToolStripMenuItem2.Name = "offToolStripMenuItem2";
            this.offToolStripMenuItem2.Size = new System.Drawing.Size(91, 22);
            this.offToolStripMenuItem2.Tag = "SF off";
            this.offToolStripMenuItem2.Text = "Off";
            this.offToolStripMenuItem2.Click += new System.EventHandler(this.executeTagOnMenuItemClick);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.programmersManulToolStripMenuItem,
            this.helpToolStripMenuItem,
            this.toolStripSeparator4,
            this.aboutToolStripMenuItem});
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(44, 18);
            this.toolStripMenuItem1.Text = "Help";
            this.toolStripMenuItem1.Click += new System.EventHandler(this.toolStripMenuItem1_Click);
            // 
            // programmersManulToolStripMenuItem
            // 
            this.programmersManulToolStripMenuItem.Name = "programmersManulToolStripMenuItem";
            this.programmersManulToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F1;
            this.programmersManulToolStripMenuItem.Size = new System.Drawing.Size(210, 22);
            this.programmersManulToolStripMenuItem.Text = "Programming Manual";
            this.programmersManulToolStripMenuItem.Click += new System.EventHandler(this.programmersManulToolStripMenuItem_Click);
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Size = new System.Drawing.Size(210, 22);
            this.helpToolStripMenuItem.Text = "Support Forum";
            this.helpToolStripMenuItem.Click += new System.EventHandler(this.helpToolStripMenuItem_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(207, 6);
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Size = new System.Drawing.Size(210, 22);
            this.aboutToolStripMenuItem.Text = "About";
            this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusConnectionStatus,
            this.toolStripStatusLabel1,
            this.toolStripMisc});
            this.statusStrip1.Location = new System.Drawing.Point(0, 800);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(1258, 20);
            this.statusStrip1.TabIndex = 6;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // toolStripStatusConnectionStatus
            // 
            this.toolStripStatusConnectionStatus.AutoSize = false;
            this.toolStripStatusConnectionStatus.Name = "toolStripStatusConnectionStatus";
            this.toolStripStatusConnectionStatus.Size = new System.Drawing.Size(400, 15);
            this.toolStripStatusConnectionStatus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(643, 15);
            this.toolStripStatusLabel1.Spring = true;
            // 
            // toolStripMisc
            // 
            this.toolStripMisc.AutoSize = false;
            this.toolStripMisc.Name = "toolStripMisc";
            this.toolStripMisc.Size = new System.Drawing.Size(200, 15);
            this.toolStripMisc.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // MainWindow
            // 
            this.AcceptButton = this.btnSend;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1258, 820);
            this.Controls.Add(this.mainTableLayout);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "MainWindow";
            this.Text = "ECUsim Commander";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainWindow_FormClosing);
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.Shown += new System.EventHandler(this.MainWindow_Shown);
            this.mainTableLayout.ResumeLayout(false);
            this.mainTableLayout.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.scriptAndConsoleSplitContainer.Panel1.ResumeLayout(false);
            this.scriptAndConsoleSplitContainer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.scriptAndConsoleSplitContainer)).EndInit();
            this.scriptAndConsoleSplitContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.scriptFastColoredTextBox)).EndInit();
            this.editContextMenuStrip.ResumeLayout(false);
            this.consoleLayoutTablePanel.ResumeLayout(false);
            this.editReadOnlyContextStrip.ResumeLayout(false);
            this.consoleInputTableLayout.ResumeLayout(false);
            this.consoleInputTableLayout.PerformLayout();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
