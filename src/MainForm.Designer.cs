namespace Rensaren
{
    partial class MainForm
    {
        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.mainMenu = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pauseResumeMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.rensarenHelpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.updatesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.supportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.zalsaFenOnlineToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.registrationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutRensarenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.uptime = new System.Windows.Forms.ToolStripStatusLabel();
            this.timeRangeLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.mainTabControl = new System.Windows.Forms.TabControl();
            this.networkTab = new System.Windows.Forms.TabPage();
            this.networkSplitContainer = new System.Windows.Forms.SplitContainer();
            this.networkTreeControl = new System.Windows.Forms.TreeView();
            this.treeImages = new System.Windows.Forms.ImageList(this.components);
            this.networkViewReport = new Microsoft.Reporting.WinForms.ReportViewer();
            this.reportsTab = new System.Windows.Forms.TabPage();
            this.reportsSplitContainer = new System.Windows.Forms.SplitContainer();
            this.reportsTreeView = new System.Windows.Forms.TreeView();
            this.reportsReport = new Microsoft.Reporting.WinForms.ReportViewer();
            this.eventsTab = new System.Windows.Forms.TabPage();
            this.eventsReport = new Microsoft.Reporting.WinForms.ReportViewer();
            this.eventsFilterPanel = new System.Windows.Forms.Panel();
            this.deviceFilterLabel = new System.Windows.Forms.Label();
            this.deviceFilter = new System.Windows.Forms.ComboBox();
            this.eventTypeFilterLabel = new System.Windows.Forms.Label();
            this.eventTypeFilter = new System.Windows.Forms.ComboBox();
            this.currentRangeButton = new System.Windows.Forms.RadioButton();
            this.fixedRangeButton = new System.Windows.Forms.RadioButton();
            this.fixedRangeBox = new System.Windows.Forms.GroupBox();
            this.fromFilter = new System.Windows.Forms.DateTimePicker();
            this.toFilter = new System.Windows.Forms.DateTimePicker();
            this.refreshEvents = new System.Windows.Forms.Button();
            this.administrationTab = new System.Windows.Forms.TabPage();
            this.administrationSplitContainer = new System.Windows.Forms.SplitContainer();
            this.administrationTreeView = new System.Windows.Forms.TreeView();
            this.administrationTabControl = new System.Windows.Forms.TabControl();
            this.devicesTab = new System.Windows.Forms.TabPage();
            this.deviceSetupSplitContainer = new System.Windows.Forms.SplitContainer();
            this.deviceNameLabel = new System.Windows.Forms.Label();
            this.deviceName = new System.Windows.Forms.TextBox();
            this.gatewayLabel = new System.Windows.Forms.Label();
            this.gateway = new System.Windows.Forms.TextBox();
            this.communityStringLabel = new System.Windows.Forms.Label();
            this.communityString = new System.Windows.Forms.ComboBox();
            this.groupLabel = new System.Windows.Forms.Label();
            this.group = new System.Windows.Forms.ComboBox();
            this.manageDevice = new System.Windows.Forms.CheckBox();
            this.enableNotification = new System.Windows.Forms.CheckBox();
            this.addDevice = new System.Windows.Forms.Button();
            this.removeDevice = new System.Windows.Forms.Button();
            this.cancelEditing = new System.Windows.Forms.Button();
            this.editingDeviceLabel = new System.Windows.Forms.Label();
            this.devicesListView = new System.Windows.Forms.ListView();
            this.emailGroupsTab = new System.Windows.Forms.TabPage();
            this.emailGroupLabel = new System.Windows.Forms.Label();
            this.emailGroupTextBox = new System.Windows.Forms.TextBox();
            this.distributionListLabel = new System.Windows.Forms.Label();
            this.distributionListTextBox = new System.Windows.Forms.TextBox();
            this.emailDeviceGroupLabel = new System.Windows.Forms.Label();
            this.emailDeviceGroupComboBox = new System.Windows.Forms.ComboBox();
            this.upDownCheckBox = new System.Windows.Forms.CheckBox();
            this.reachableUnreachableCheckBox = new System.Windows.Forms.CheckBox();
            this.restartsCheckBox = new System.Windows.Forms.CheckBox();
            this.addEmailGroup = new System.Windows.Forms.Button();
            this.removeEmailGroup = new System.Windows.Forms.Button();
            this.cancelEmailEditing = new System.Windows.Forms.Button();
            this.editingEmailGroupsLabel = new System.Windows.Forms.Label();
            this.emailGroupListView = new System.Windows.Forms.ListView();
            this.settingsTab = new System.Windows.Forms.TabPage();
            this.networkNameLabel = new System.Windows.Forms.Label();
            this.networkName = new System.Windows.Forms.TextBox();
            this.dataLogPathLabel = new System.Windows.Forms.Label();
            this.dataLogPath = new System.Windows.Forms.TextBox();
            this.dataLogBrowse = new System.Windows.Forms.Button();
            this.dataLogBrowser = new System.Windows.Forms.FolderBrowserDialog();
            this.storeDurationLabel = new System.Windows.Forms.Label();
            this.storeDuration = new System.Windows.Forms.ComboBox();
            this.pollingIntervalLabel = new System.Windows.Forms.Label();
            this.pollingIntervalComboBox = new System.Windows.Forms.ComboBox();
            this.defaultViewLabel = new System.Windows.Forms.Label();
            this.defaultViewComboBox = new System.Windows.Forms.ComboBox();
            this.timeRangeComboBoxLabel = new System.Windows.Forms.Label();
            this.timeRangeComboBox = new System.Windows.Forms.ComboBox();
            this.startOnStartupCheckBox = new System.Windows.Forms.CheckBox();
            this.smtpTab = new System.Windows.Forms.TabPage();
            this.enableSmtpCheckBox = new System.Windows.Forms.CheckBox();
            this.smtpPanel = new System.Windows.Forms.Panel();
            this.smtpServerLabel = new System.Windows.Forms.Label();
            this.smtpServer = new System.Windows.Forms.TextBox();
            this.smtpPortLabel = new System.Windows.Forms.Label();
            this.smtpPort = new System.Windows.Forms.TextBox();
            this.smtpUsernameLabel = new System.Windows.Forms.Label();
            this.smtpUsername = new System.Windows.Forms.TextBox();
            this.smtpPasswordLabel = new System.Windows.Forms.Label();
            this.smtpPassword = new System.Windows.Forms.TextBox();
            this.smtpFromLabel = new System.Windows.Forms.Label();
            this.smtpFrom = new System.Windows.Forms.TextBox();
            this.tray = new System.Windows.Forms.NotifyIcon(this.components);
            this.trayMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.hideShowTrayMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pauseResumeTrayMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.homepageTrayMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exitTrayMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveTimer = new System.Windows.Forms.Timer(this.components);
            this.showEventsTimer = new System.Windows.Forms.Timer(this.components);
            this.splashTimer = new System.Windows.Forms.Timer(this.components);
            this.uptimeTimer = new System.Windows.Forms.Timer(this.components);
            this.maintenanceTimer = new System.Windows.Forms.Timer(this.components);
            this.updateStatusTimer = new System.Windows.Forms.Timer(this.components);
            this.mainMenu.SuspendLayout();
            this.statusStrip.SuspendLayout();
            this.mainTabControl.SuspendLayout();
            this.SuspendLayout();
            //
            // mainMenu
            //
            this.mainMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.helpToolStripMenuItem});
            this.mainMenu.Name = "mainMenu";
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.pauseResumeMenuItem,
            this.exitToolStripMenuItem});
            this.fileToolStripMenuItem.Text = "&File";
            this.pauseResumeMenuItem.Text = "Pause Rensaren";
            this.pauseResumeMenuItem.Click += new System.EventHandler(this.pauseResumeMenuItem_Click);
            this.exitToolStripMenuItem.Text = "E&xit";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.rensarenHelpToolStripMenuItem,
            this.updatesToolStripMenuItem,
            this.supportToolStripMenuItem,
            this.zalsaFenOnlineToolStripMenuItem,
            this.registrationToolStripMenuItem,
            this.aboutRensarenToolStripMenuItem});
            this.helpToolStripMenuItem.Text = "&Help";
            this.rensarenHelpToolStripMenuItem.Text = "Help";
            this.rensarenHelpToolStripMenuItem.Click += new System.EventHandler(this.rensarenHelpToolStripMenuItem_Click);
            this.updatesToolStripMenuItem.Text = "Check for Updates";
            this.updatesToolStripMenuItem.Click += new System.EventHandler(this.updatesToolStripMenuItem_Click);
            this.supportToolStripMenuItem.Text = "Support";
            this.supportToolStripMenuItem.Click += new System.EventHandler(this.supportToolStripMenuItem_Click);
            this.zalsaFenOnlineToolStripMenuItem.Text = "Online";
            this.zalsaFenOnlineToolStripMenuItem.Click += new System.EventHandler(this.zalsaFenOnlineToolStripMenuItem_Click);
            this.registrationToolStripMenuItem.Text = "Registration";
            this.registrationToolStripMenuItem.Click += new System.EventHandler(this.registrationToolStripMenuItem_Click);
            this.aboutRensarenToolStripMenuItem.Text = "About";
            this.aboutRensarenToolStripMenuItem.Click += new System.EventHandler(this.aboutRensarenToolStripMenuItem_Click);
            //
            // statusStrip
            //
            this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.uptime,
            this.timeRangeLabel});
            this.statusStrip.Name = "statusStrip";
            this.uptime.Spring = true;
            this.uptime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.timeRangeLabel.Text = "Day";
            //
            // mainTabControl
            //
            this.mainTabControl.Controls.Add(this.networkTab);
            this.mainTabControl.Controls.Add(this.reportsTab);
            this.mainTabControl.Controls.Add(this.eventsTab);
            this.mainTabControl.Controls.Add(this.administrationTab);
            this.mainTabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mainTabControl.Name = "mainTabControl";
            this.mainTabControl.SelectedIndexChanged += new System.EventHandler(this.mainTabControl_SelectedIndexChanged);
            //
            // networkTab
            //
            this.networkTab.Controls.Add(this.networkSplitContainer);
            this.networkTab.Text = "Network";
            this.networkSplitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.networkSplitContainer.Panel1.Controls.Add(this.networkTreeControl);
            this.networkSplitContainer.Panel2.Controls.Add(this.networkViewReport);
            this.networkSplitContainer.Size = new System.Drawing.Size(892, 560);
            this.networkSplitContainer.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.networkTreeControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.networkTreeControl.ImageList = this.treeImages;
            this.networkTreeControl.Name = "networkTreeControl";
            this.networkTreeControl.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.networkTreeControl_AfterSelect);
            this.treeImages.ImageSize = new System.Drawing.Size(16, 16);
            this.networkViewReport.Dock = System.Windows.Forms.DockStyle.Fill;
            this.networkViewReport.LocalReport.ReportEmbeddedResource = "Rensaren.NetworkView.rdlc";
            this.networkViewReport.Name = "networkViewReport";
            this.networkViewReport.ReportRefresh += new System.ComponentModel.CancelEventHandler(this.networkViewReport_ReportRefresh);
            //
            // reportsTab
            //
            this.reportsTab.Controls.Add(this.reportsSplitContainer);
            this.reportsTab.Text = "Reports";
            this.reportsSplitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.reportsSplitContainer.Panel1.Controls.Add(this.reportsTreeView);
            this.reportsSplitContainer.Panel2.Controls.Add(this.reportsReport);
            this.reportsSplitContainer.Size = new System.Drawing.Size(892, 560);
            this.reportsSplitContainer.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.reportsTreeView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.reportsTreeView.HideSelection = false;
            this.reportsTreeView.Name = "reportsTreeView";
            this.reportsTreeView.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            new System.Windows.Forms.TreeNode("Availability"),
            new System.Windows.Forms.TreeNode("Bandwidth"),
            new System.Windows.Forms.TreeNode("CPU"),
            new System.Windows.Forms.TreeNode("Diskspace"),
            new System.Windows.Forms.TreeNode("Memory"),
            new System.Windows.Forms.TreeNode("Response Time"),
            new System.Windows.Forms.TreeNode("Running Services"),
            new System.Windows.Forms.TreeNode("Uptime")});
            this.reportsTreeView.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.reportsTreeView_AfterSelect);
            this.reportsReport.Dock = System.Windows.Forms.DockStyle.Fill;
            this.reportsReport.Name = "reportsReport";
            //
            // eventsTab
            //
            this.eventsTab.Controls.Add(this.eventsReport);
            this.eventsTab.Controls.Add(this.eventsFilterPanel);
            this.eventsTab.Text = "Events";
            this.eventsReport.Dock = System.Windows.Forms.DockStyle.Fill;
            this.eventsReport.LocalReport.ReportEmbeddedResource = "Rensaren.Events.rdlc";
            this.eventsReport.Name = "eventsReport";
            this.eventsFilterPanel.Controls.Add(this.deviceFilterLabel);
            this.eventsFilterPanel.Controls.Add(this.deviceFilter);
            this.eventsFilterPanel.Controls.Add(this.eventTypeFilterLabel);
            this.eventsFilterPanel.Controls.Add(this.eventTypeFilter);
            this.eventsFilterPanel.Controls.Add(this.currentRangeButton);
            this.eventsFilterPanel.Controls.Add(this.fixedRangeButton);
            this.eventsFilterPanel.Controls.Add(this.fixedRangeBox);
            this.eventsFilterPanel.Controls.Add(this.refreshEvents);
            this.eventsFilterPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.eventsFilterPanel.Height = 70;
            this.deviceFilterLabel.Location = new System.Drawing.Point(8, 10);
            this.deviceFilterLabel.Size = new System.Drawing.Size(50, 20);
            this.deviceFilterLabel.Text = "Device:";
            this.deviceFilter.Items.AddRange(new object[] { "All" });
            this.deviceFilter.Location = new System.Drawing.Point(60, 8);
            this.deviceFilter.Name = "deviceFilter";
            this.deviceFilter.Size = new System.Drawing.Size(140, 21);
            this.deviceFilter.Text = "All";
            this.eventTypeFilterLabel.Location = new System.Drawing.Point(8, 40);
            this.eventTypeFilterLabel.Size = new System.Drawing.Size(50, 20);
            this.eventTypeFilterLabel.Text = "Event:";
            this.eventTypeFilter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.eventTypeFilter.Items.AddRange(new object[] { "All", "Up", "Down", "Reachable", "Unreachable", "Unknown" });
            this.eventTypeFilter.Location = new System.Drawing.Point(60, 38);
            this.eventTypeFilter.Name = "eventTypeFilter";
            this.eventTypeFilter.SelectedIndex = 0;
            this.eventTypeFilter.Size = new System.Drawing.Size(140, 21);
            this.currentRangeButton.Checked = true;
            this.currentRangeButton.Location = new System.Drawing.Point(215, 8);
            this.currentRangeButton.Size = new System.Drawing.Size(120, 20);
            this.currentRangeButton.Text = "Current range";
            this.currentRangeButton.CheckedChanged += new System.EventHandler(this.currentRangeButton_CheckedChanged);
            this.fixedRangeButton.Location = new System.Drawing.Point(215, 38);
            this.fixedRangeButton.Size = new System.Drawing.Size(120, 20);
            this.fixedRangeButton.Text = "Fixed range";
            this.fixedRangeButton.CheckedChanged += new System.EventHandler(this.fixedRangeButton_CheckedChanged);
            this.fixedRangeBox.Controls.Add(this.fromFilter);
            this.fixedRangeBox.Controls.Add(this.toFilter);
            this.fixedRangeBox.Enabled = false;
            this.fixedRangeBox.Location = new System.Drawing.Point(340, 2);
            this.fixedRangeBox.Size = new System.Drawing.Size(320, 60);
            this.fixedRangeBox.Text = "From / To";
            this.fromFilter.Location = new System.Drawing.Point(8, 24);
            this.fromFilter.Size = new System.Drawing.Size(145, 20);
            this.toFilter.Location = new System.Drawing.Point(163, 24);
            this.toFilter.Size = new System.Drawing.Size(145, 20);
            this.refreshEvents.Location = new System.Drawing.Point(675, 20);
            this.refreshEvents.Size = new System.Drawing.Size(80, 25);
            this.refreshEvents.Text = "Refresh";
            this.refreshEvents.Click += new System.EventHandler(this.refreshEvents_Click);
            //
            // administrationTab
            //
            this.administrationTab.Controls.Add(this.administrationSplitContainer);
            this.administrationTab.Text = "Administration";
            this.administrationSplitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.administrationSplitContainer.Panel1.Controls.Add(this.administrationTreeView);
            this.administrationSplitContainer.Panel2.Controls.Add(this.administrationTabControl);
            this.administrationSplitContainer.Size = new System.Drawing.Size(892, 560);
            this.administrationSplitContainer.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.administrationTreeView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.administrationTreeView.Name = "administrationTreeView";
            this.administrationTreeView.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            new System.Windows.Forms.TreeNode("Devices"),
            new System.Windows.Forms.TreeNode("Email Groups"),
            new System.Windows.Forms.TreeNode("Settings"),
            new System.Windows.Forms.TreeNode("Email Server")});
            this.administrationTreeView.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.administrationTreeView_AfterSelect);
            this.administrationTabControl.Controls.Add(this.devicesTab);
            this.administrationTabControl.Controls.Add(this.emailGroupsTab);
            this.administrationTabControl.Controls.Add(this.settingsTab);
            this.administrationTabControl.Controls.Add(this.smtpTab);
            this.administrationTabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.administrationTabControl.Name = "administrationTabControl";
            //
            // devicesTab
            //
            this.devicesTab.Controls.Add(this.deviceSetupSplitContainer);
            this.devicesTab.Text = "Devices";
            this.deviceSetupSplitContainer.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.deviceSetupSplitContainer.Panel1.Controls.Add(this.deviceNameLabel);
            this.deviceSetupSplitContainer.Panel1.Controls.Add(this.deviceName);
            this.deviceSetupSplitContainer.Panel1.Controls.Add(this.gatewayLabel);
            this.deviceSetupSplitContainer.Panel1.Controls.Add(this.gateway);
            this.deviceSetupSplitContainer.Panel1.Controls.Add(this.communityStringLabel);
            this.deviceSetupSplitContainer.Panel1.Controls.Add(this.communityString);
            this.deviceSetupSplitContainer.Panel1.Controls.Add(this.groupLabel);
            this.deviceSetupSplitContainer.Panel1.Controls.Add(this.group);
            this.deviceSetupSplitContainer.Panel1.Controls.Add(this.manageDevice);
            this.deviceSetupSplitContainer.Panel1.Controls.Add(this.enableNotification);
            this.deviceSetupSplitContainer.Panel1.Controls.Add(this.addDevice);
            this.deviceSetupSplitContainer.Panel1.Controls.Add(this.removeDevice);
            this.deviceSetupSplitContainer.Panel1.Controls.Add(this.cancelEditing);
            this.deviceSetupSplitContainer.Panel1.Controls.Add(this.editingDeviceLabel);
            this.deviceSetupSplitContainer.Panel1.Click += new System.EventHandler(this.deviceSetupSplitContainer_Panel1_Click);
            this.deviceSetupSplitContainer.Panel2.Controls.Add(this.devicesListView);
            this.deviceSetupSplitContainer.Size = new System.Drawing.Size(640, 500);
            this.deviceSetupSplitContainer.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.deviceNameLabel.Location = new System.Drawing.Point(8, 10);
            this.deviceNameLabel.Size = new System.Drawing.Size(110, 20);
            this.deviceNameLabel.Text = "Host Name/IP:";
            this.deviceName.Location = new System.Drawing.Point(120, 8);
            this.deviceName.Name = "deviceName";
            this.deviceName.Size = new System.Drawing.Size(160, 20);
            this.gatewayLabel.Location = new System.Drawing.Point(8, 38);
            this.gatewayLabel.Size = new System.Drawing.Size(110, 20);
            this.gatewayLabel.Text = "Gateway:";
            this.gateway.Location = new System.Drawing.Point(120, 36);
            this.gateway.Name = "gateway";
            this.gateway.Size = new System.Drawing.Size(160, 20);
            this.communityStringLabel.Location = new System.Drawing.Point(8, 66);
            this.communityStringLabel.Size = new System.Drawing.Size(110, 20);
            this.communityStringLabel.Text = "Community:";
            this.communityString.Location = new System.Drawing.Point(120, 64);
            this.communityString.Name = "communityString";
            this.communityString.Size = new System.Drawing.Size(160, 21);
            this.groupLabel.Location = new System.Drawing.Point(8, 94);
            this.groupLabel.Size = new System.Drawing.Size(110, 20);
            this.groupLabel.Text = "Group:";
            this.group.Location = new System.Drawing.Point(120, 92);
            this.group.Name = "group";
            this.group.Size = new System.Drawing.Size(160, 21);
            this.manageDevice.Checked = true;
            this.manageDevice.Location = new System.Drawing.Point(300, 8);
            this.manageDevice.Size = new System.Drawing.Size(150, 20);
            this.manageDevice.Text = "Manage device";
            this.enableNotification.Checked = true;
            this.enableNotification.Location = new System.Drawing.Point(300, 36);
            this.enableNotification.Size = new System.Drawing.Size(150, 20);
            this.enableNotification.Text = "Enable notification";
            this.addDevice.Location = new System.Drawing.Point(8, 128);
            this.addDevice.Size = new System.Drawing.Size(100, 25);
            this.addDevice.Text = "Add Device";
            this.addDevice.Click += new System.EventHandler(this.addDevice_Click);
            this.removeDevice.Enabled = false;
            this.removeDevice.Location = new System.Drawing.Point(115, 128);
            this.removeDevice.Size = new System.Drawing.Size(100, 25);
            this.removeDevice.Text = "Remove Device";
            this.removeDevice.Click += new System.EventHandler(this.removeDevice_Click);
            this.cancelEditing.Location = new System.Drawing.Point(222, 128);
            this.cancelEditing.Size = new System.Drawing.Size(100, 25);
            this.cancelEditing.Text = "Cancel";
            this.cancelEditing.Visible = false;
            this.cancelEditing.Click += new System.EventHandler(this.cancelEditing_Click);
            this.editingDeviceLabel.Location = new System.Drawing.Point(300, 94);
            this.editingDeviceLabel.Size = new System.Drawing.Size(150, 20);
            this.editingDeviceLabel.Text = "Editing device";
            this.editingDeviceLabel.Visible = false;
            this.devicesListView.Columns.Add("ID", 0);
            this.devicesListView.Columns.Add("Host Name/IP", 120);
            this.devicesListView.Columns.Add("Gateway", 90);
            this.devicesListView.Columns.Add("Community", 80);
            this.devicesListView.Columns.Add("Group", 80);
            this.devicesListView.Columns.Add("Managed", 60);
            this.devicesListView.Columns.Add("Notification", 70);
            this.devicesListView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.devicesListView.FullRowSelect = true;
            this.devicesListView.HideSelection = false;
            this.devicesListView.Name = "devicesListView";
            this.devicesListView.View = System.Windows.Forms.View.Details;
            this.devicesListView.SelectedIndexChanged += new System.EventHandler(this.devicesListView_SelectedIndexChanged);
            //
            // emailGroupsTab
            //
            this.emailGroupsTab.Controls.Add(this.emailGroupListView);
            this.emailGroupsTab.Controls.Add(this.emailGroupLabel);
            this.emailGroupsTab.Controls.Add(this.emailGroupTextBox);
            this.emailGroupsTab.Controls.Add(this.distributionListLabel);
            this.emailGroupsTab.Controls.Add(this.distributionListTextBox);
            this.emailGroupsTab.Controls.Add(this.emailDeviceGroupLabel);
            this.emailGroupsTab.Controls.Add(this.emailDeviceGroupComboBox);
            this.emailGroupsTab.Controls.Add(this.upDownCheckBox);
            this.emailGroupsTab.Controls.Add(this.reachableUnreachableCheckBox);
            this.emailGroupsTab.Controls.Add(this.restartsCheckBox);
            this.emailGroupsTab.Controls.Add(this.addEmailGroup);
            this.emailGroupsTab.Controls.Add(this.removeEmailGroup);
            this.emailGroupsTab.Controls.Add(this.cancelEmailEditing);
            this.emailGroupsTab.Controls.Add(this.editingEmailGroupsLabel);
            this.emailGroupsTab.Text = "Email Groups";
            this.emailGroupLabel.Location = new System.Drawing.Point(8, 10);
            this.emailGroupLabel.Size = new System.Drawing.Size(110, 20);
            this.emailGroupLabel.Text = "Group name:";
            this.emailGroupTextBox.Location = new System.Drawing.Point(120, 8);
            this.emailGroupTextBox.Name = "emailGroupTextBox";
            this.emailGroupTextBox.Size = new System.Drawing.Size(160, 20);
            this.distributionListLabel.Location = new System.Drawing.Point(8, 38);
            this.distributionListLabel.Size = new System.Drawing.Size(110, 20);
            this.distributionListLabel.Text = "E-mail addresses:";
            this.distributionListTextBox.Location = new System.Drawing.Point(120, 36);
            this.distributionListTextBox.Name = "distributionListTextBox";
            this.distributionListTextBox.Size = new System.Drawing.Size(300, 20);
            this.emailDeviceGroupLabel.Location = new System.Drawing.Point(8, 66);
            this.emailDeviceGroupLabel.Size = new System.Drawing.Size(110, 20);
            this.emailDeviceGroupLabel.Text = "Device group:";
            this.emailDeviceGroupComboBox.Location = new System.Drawing.Point(120, 64);
            this.emailDeviceGroupComboBox.Name = "emailDeviceGroupComboBox";
            this.emailDeviceGroupComboBox.Size = new System.Drawing.Size(160, 21);
            this.upDownCheckBox.Checked = true;
            this.upDownCheckBox.Location = new System.Drawing.Point(440, 8);
            this.upDownCheckBox.Size = new System.Drawing.Size(180, 20);
            this.upDownCheckBox.Text = "Up / Down";
            this.reachableUnreachableCheckBox.Checked = true;
            this.reachableUnreachableCheckBox.Location = new System.Drawing.Point(440, 36);
            this.reachableUnreachableCheckBox.Size = new System.Drawing.Size(180, 20);
            this.reachableUnreachableCheckBox.Text = "Reachable / Unreachable";
            this.restartsCheckBox.Checked = true;
            this.restartsCheckBox.Location = new System.Drawing.Point(440, 64);
            this.restartsCheckBox.Size = new System.Drawing.Size(180, 20);
            this.restartsCheckBox.Text = "Restarts";
            this.addEmailGroup.Location = new System.Drawing.Point(8, 100);
            this.addEmailGroup.Size = new System.Drawing.Size(100, 25);
            this.addEmailGroup.Text = "Add Group";
            this.addEmailGroup.Click += new System.EventHandler(this.addEmailGroup_Click);
            this.removeEmailGroup.Enabled = false;
            this.removeEmailGroup.Location = new System.Drawing.Point(115, 100);
            this.removeEmailGroup.Size = new System.Drawing.Size(100, 25);
            this.removeEmailGroup.Text = "Remove Group";
            this.removeEmailGroup.Click += new System.EventHandler(this.removeEmailGroup_Click);
            this.cancelEmailEditing.Location = new System.Drawing.Point(222, 100);
            this.cancelEmailEditing.Size = new System.Drawing.Size(100, 25);
            this.cancelEmailEditing.Text = "Cancel";
            this.cancelEmailEditing.Visible = false;
            this.cancelEmailEditing.Click += new System.EventHandler(this.cancelEmailEditing_Click);
            this.editingEmailGroupsLabel.Location = new System.Drawing.Point(330, 104);
            this.editingEmailGroupsLabel.Size = new System.Drawing.Size(150, 20);
            this.editingEmailGroupsLabel.Text = "Editing group";
            this.editingEmailGroupsLabel.Visible = false;
            this.emailGroupListView.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom
                | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.emailGroupListView.Columns.Add("ID", 0);
            this.emailGroupListView.Columns.Add("Name", 100);
            this.emailGroupListView.Columns.Add("E-mail addresses", 160);
            this.emailGroupListView.Columns.Add("Device group", 90);
            this.emailGroupListView.Columns.Add("Up/Down", 60);
            this.emailGroupListView.Columns.Add("Reachable", 70);
            this.emailGroupListView.Columns.Add("Restarts", 60);
            this.emailGroupListView.FullRowSelect = true;
            this.emailGroupListView.HideSelection = false;
            this.emailGroupListView.Location = new System.Drawing.Point(8, 135);
            this.emailGroupListView.Name = "emailGroupListView";
            this.emailGroupListView.Size = new System.Drawing.Size(640, 300);
            this.emailGroupListView.View = System.Windows.Forms.View.Details;
            this.emailGroupListView.SelectedIndexChanged += new System.EventHandler(this.emailGroupList_SelectedIndexChanged);
            //
            // settingsTab
            //
            this.settingsTab.Controls.Add(this.networkNameLabel);
            this.settingsTab.Controls.Add(this.networkName);
            this.settingsTab.Controls.Add(this.dataLogPathLabel);
            this.settingsTab.Controls.Add(this.dataLogPath);
            this.settingsTab.Controls.Add(this.dataLogBrowse);
            this.settingsTab.Controls.Add(this.storeDurationLabel);
            this.settingsTab.Controls.Add(this.storeDuration);
            this.settingsTab.Controls.Add(this.pollingIntervalLabel);
            this.settingsTab.Controls.Add(this.pollingIntervalComboBox);
            this.settingsTab.Controls.Add(this.defaultViewLabel);
            this.settingsTab.Controls.Add(this.defaultViewComboBox);
            this.settingsTab.Controls.Add(this.timeRangeComboBoxLabel);
            this.settingsTab.Controls.Add(this.timeRangeComboBox);
            this.settingsTab.Controls.Add(this.startOnStartupCheckBox);
            this.settingsTab.Text = "Settings";
            this.networkNameLabel.Location = new System.Drawing.Point(8, 10);
            this.networkNameLabel.Size = new System.Drawing.Size(120, 20);
            this.networkNameLabel.Text = "Network name:";
            this.networkName.Location = new System.Drawing.Point(130, 8);
            this.networkName.Name = "networkName";
            this.networkName.Size = new System.Drawing.Size(200, 20);
            this.networkName.Text = "My Network";
            this.networkName.TextChanged += new System.EventHandler(this.networkName_TextChanged);
            this.dataLogPathLabel.Location = new System.Drawing.Point(8, 38);
            this.dataLogPathLabel.Size = new System.Drawing.Size(120, 20);
            this.dataLogPathLabel.Text = "Data log folder:";
            this.dataLogPath.Location = new System.Drawing.Point(130, 36);
            this.dataLogPath.Name = "dataLogPath";
            this.dataLogPath.ReadOnly = true;
            this.dataLogPath.Size = new System.Drawing.Size(300, 20);
            this.dataLogBrowse.Location = new System.Drawing.Point(440, 34);
            this.dataLogBrowse.Size = new System.Drawing.Size(80, 25);
            this.dataLogBrowse.Text = "Browse...";
            this.dataLogBrowse.Click += new System.EventHandler(this.dataLogBrowse_Click);
            this.storeDurationLabel.Location = new System.Drawing.Point(8, 66);
            this.storeDurationLabel.Size = new System.Drawing.Size(120, 20);
            this.storeDurationLabel.Text = "Keep history:";
            this.storeDuration.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.storeDuration.Items.AddRange(new object[] { "1 months", "3 months", "6 months", "12 months", "Forever" });
            this.storeDuration.Location = new System.Drawing.Point(130, 64);
            this.storeDuration.Name = "storeDuration";
            this.storeDuration.Size = new System.Drawing.Size(150, 21);
            this.storeDuration.Text = "12 months";
            this.storeDuration.SelectedIndexChanged += new System.EventHandler(this.storeDuration_SelectedIndexChanged);
            this.pollingIntervalLabel.Location = new System.Drawing.Point(8, 94);
            this.pollingIntervalLabel.Size = new System.Drawing.Size(120, 20);
            this.pollingIntervalLabel.Text = "Polling interval:";
            this.pollingIntervalComboBox.Items.AddRange(new object[] { "1 minutes", "5 minutes", "10 minutes", "15 minutes", "30 minutes", "1 Hour" });
            this.pollingIntervalComboBox.Location = new System.Drawing.Point(130, 92);
            this.pollingIntervalComboBox.Name = "pollingIntervalComboBox";
            this.pollingIntervalComboBox.Size = new System.Drawing.Size(150, 21);
            this.pollingIntervalComboBox.Text = "5 minutes";
            this.pollingIntervalComboBox.SelectedIndexChanged += new System.EventHandler(this.pollingIntervalComboBox_SelectedIndexChanged);
            this.defaultViewLabel.Location = new System.Drawing.Point(8, 122);
            this.defaultViewLabel.Size = new System.Drawing.Size(120, 20);
            this.defaultViewLabel.Text = "Default view:";
            this.defaultViewComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.defaultViewComboBox.Items.AddRange(new object[] { "Whole Page", "Page Width", "50%", "75%", "100%", "150%" });
            this.defaultViewComboBox.Location = new System.Drawing.Point(130, 120);
            this.defaultViewComboBox.Name = "defaultViewComboBox";
            this.defaultViewComboBox.Size = new System.Drawing.Size(150, 21);
            this.defaultViewComboBox.Text = "100%";
            this.defaultViewComboBox.SelectedIndexChanged += new System.EventHandler(this.defaultViewComboBox_SelectedIndexChanged);
            this.timeRangeComboBoxLabel.Location = new System.Drawing.Point(8, 150);
            this.timeRangeComboBoxLabel.Size = new System.Drawing.Size(120, 20);
            this.timeRangeComboBoxLabel.Text = "Time range:";
            this.timeRangeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.timeRangeComboBox.Items.AddRange(new object[] { "Day", "Week", "Month" });
            this.timeRangeComboBox.Location = new System.Drawing.Point(130, 148);
            this.timeRangeComboBox.Name = "timeRangeComboBox";
            this.timeRangeComboBox.Size = new System.Drawing.Size(150, 21);
            this.timeRangeComboBox.Text = "Day";
            this.timeRangeComboBox.SelectedIndexChanged += new System.EventHandler(this.timeRangeComboBox_SelectedIndexChanged);
            this.startOnStartupCheckBox.Location = new System.Drawing.Point(8, 180);
            this.startOnStartupCheckBox.Size = new System.Drawing.Size(250, 20);
            this.startOnStartupCheckBox.Text = "Start when the computer starts";
            this.startOnStartupCheckBox.CheckedChanged += new System.EventHandler(this.startOnStartupCheckBox_CheckedChanged);
            //
            // smtpTab
            //
            this.smtpTab.Controls.Add(this.enableSmtpCheckBox);
            this.smtpTab.Controls.Add(this.smtpPanel);
            this.smtpTab.Text = "Email Server";
            this.enableSmtpCheckBox.Location = new System.Drawing.Point(8, 8);
            this.enableSmtpCheckBox.Size = new System.Drawing.Size(200, 20);
            this.enableSmtpCheckBox.Text = "Send e-mail alerts";
            this.enableSmtpCheckBox.CheckedChanged += new System.EventHandler(this.enableSmtpCheckBox_CheckedChanged);
            this.smtpPanel.Controls.Add(this.smtpServerLabel);
            this.smtpPanel.Controls.Add(this.smtpServer);
            this.smtpPanel.Controls.Add(this.smtpPortLabel);
            this.smtpPanel.Controls.Add(this.smtpPort);
            this.smtpPanel.Controls.Add(this.smtpUsernameLabel);
            this.smtpPanel.Controls.Add(this.smtpUsername);
            this.smtpPanel.Controls.Add(this.smtpPasswordLabel);
            this.smtpPanel.Controls.Add(this.smtpPassword);
            this.smtpPanel.Controls.Add(this.smtpFromLabel);
            this.smtpPanel.Controls.Add(this.smtpFrom);
            this.smtpPanel.Enabled = false;
            this.smtpPanel.Location = new System.Drawing.Point(8, 34);
            this.smtpPanel.Size = new System.Drawing.Size(440, 150);
            this.smtpServerLabel.Location = new System.Drawing.Point(0, 6);
            this.smtpServerLabel.Size = new System.Drawing.Size(120, 20);
            this.smtpServerLabel.Text = "SMTP server:";
            this.smtpServer.Location = new System.Drawing.Point(122, 4);
            this.smtpServer.Name = "smtpServer";
            this.smtpServer.Size = new System.Drawing.Size(200, 20);
            this.smtpServer.TextChanged += new System.EventHandler(this.smtpServer_TextChanged);
            this.smtpPortLabel.Location = new System.Drawing.Point(0, 34);
            this.smtpPortLabel.Size = new System.Drawing.Size(120, 20);
            this.smtpPortLabel.Text = "Port:";
            this.smtpPort.Location = new System.Drawing.Point(122, 32);
            this.smtpPort.Name = "smtpPort";
            this.smtpPort.Size = new System.Drawing.Size(60, 20);
            this.smtpPort.Text = "25";
            this.smtpPort.TextChanged += new System.EventHandler(this.smtpPort_TextChanged);
            this.smtpUsernameLabel.Location = new System.Drawing.Point(0, 62);
            this.smtpUsernameLabel.Size = new System.Drawing.Size(120, 20);
            this.smtpUsernameLabel.Text = "User name:";
            this.smtpUsername.Location = new System.Drawing.Point(122, 60);
            this.smtpUsername.Name = "smtpUsername";
            this.smtpUsername.Size = new System.Drawing.Size(200, 20);
            this.smtpUsername.TextChanged += new System.EventHandler(this.smtpUsername_TextChanged);
            this.smtpPasswordLabel.Location = new System.Drawing.Point(0, 90);
            this.smtpPasswordLabel.Size = new System.Drawing.Size(120, 20);
            this.smtpPasswordLabel.Text = "Password:";
            this.smtpPassword.Location = new System.Drawing.Point(122, 88);
            this.smtpPassword.Name = "smtpPassword";
            this.smtpPassword.PasswordChar = '*';
            this.smtpPassword.Size = new System.Drawing.Size(200, 20);
            this.smtpPassword.TextChanged += new System.EventHandler(this.smtpPassword_TextChanged);
            this.smtpFromLabel.Location = new System.Drawing.Point(0, 118);
            this.smtpFromLabel.Size = new System.Drawing.Size(120, 20);
            this.smtpFromLabel.Text = "From address:";
            this.smtpFrom.Location = new System.Drawing.Point(122, 116);
            this.smtpFrom.Name = "smtpFrom";
            this.smtpFrom.Size = new System.Drawing.Size(200, 20);
            this.smtpFrom.TextChanged += new System.EventHandler(this.smtpFrom_TextChanged);
            //
            // tray
            //
            this.tray.ContextMenuStrip = this.trayMenu;
            this.tray.Text = "Rensaren";
            this.tray.Visible = true;
            this.tray.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.tray_MouseDoubleClick);
            this.trayMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.hideShowTrayMenuItem,
            this.pauseResumeTrayMenuItem,
            this.homepageTrayMenuItem,
            this.exitTrayMenuItem});
            this.hideShowTrayMenuItem.Text = "Hide Rensaren";
            this.hideShowTrayMenuItem.Click += new System.EventHandler(this.hideShowTrayMenuItem_Click);
            this.pauseResumeTrayMenuItem.Text = "Pause Rensaren";
            this.pauseResumeTrayMenuItem.Click += new System.EventHandler(this.pauseResumeTrayMenu_Click);
            this.homepageTrayMenuItem.Text = "Home Page";
            this.homepageTrayMenuItem.Click += new System.EventHandler(this.homepageTrayMenu_Click);
            this.exitTrayMenuItem.Text = "Exit";
            this.exitTrayMenuItem.Click += new System.EventHandler(this.exitTrayMenu_Click);
            //
            // timers
            //
            this.saveTimer.Interval = 2000;
            this.saveTimer.Tick += new System.EventHandler(this.saveTimer_Tick);
            this.showEventsTimer.Interval = 100;
            this.showEventsTimer.Tick += new System.EventHandler(this.showEventsTimer_Tick);
            this.splashTimer.Interval = SPLASH_DURATION;
            this.splashTimer.Tick += new System.EventHandler(this.splash_Tick);
            this.uptimeTimer.Interval = 1000;
            this.uptimeTimer.Tick += new System.EventHandler(this.uptime_Tick);
            this.maintenanceTimer.Interval = 3600000;
            this.maintenanceTimer.Tick += new System.EventHandler(this.maintenance_Tick);
            this.updateStatusTimer.Interval = 60000;
            this.updateStatusTimer.Tick += new System.EventHandler(this.updateStatusTimer_Tick);
            //
            // MainForm
            //
            this.ClientSize = new System.Drawing.Size(900, 640);
            this.Controls.Add(this.mainTabControl);
            this.Controls.Add(this.statusStrip);
            this.Controls.Add(this.mainMenu);
            this.MainMenuStrip = this.mainMenu;
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Resize += new System.EventHandler(this.MainForm_Resize);
            this.mainMenu.ResumeLayout(false);
            this.mainMenu.PerformLayout();
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            this.mainTabControl.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
            this.networkSplitContainer.SplitterDistance = 220;
            this.reportsSplitContainer.SplitterDistance = 220;
            this.administrationSplitContainer.SplitterDistance = 180;
            this.deviceSetupSplitContainer.SplitterDistance = 170;
        }

        private System.Windows.Forms.MenuStrip mainMenu;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem pauseResumeMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem rensarenHelpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem updatesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem supportToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem zalsaFenOnlineToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem registrationToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem aboutRensarenToolStripMenuItem;
        private System.Windows.Forms.StatusStrip statusStrip;
        private System.Windows.Forms.ToolStripStatusLabel uptime;
        private System.Windows.Forms.ToolStripStatusLabel timeRangeLabel;
        private System.Windows.Forms.TabControl mainTabControl;
        private System.Windows.Forms.TabPage networkTab;
        private System.Windows.Forms.SplitContainer networkSplitContainer;
        private System.Windows.Forms.TreeView networkTreeControl;
        private System.Windows.Forms.ImageList treeImages;
        private Microsoft.Reporting.WinForms.ReportViewer networkViewReport;
        private System.Windows.Forms.TabPage reportsTab;
        private System.Windows.Forms.SplitContainer reportsSplitContainer;
        private System.Windows.Forms.TreeView reportsTreeView;
        private Microsoft.Reporting.WinForms.ReportViewer reportsReport;
        private System.Windows.Forms.TabPage eventsTab;
        private Microsoft.Reporting.WinForms.ReportViewer eventsReport;
        private System.Windows.Forms.Panel eventsFilterPanel;
        private System.Windows.Forms.Label deviceFilterLabel;
        private System.Windows.Forms.ComboBox deviceFilter;
        private System.Windows.Forms.Label eventTypeFilterLabel;
        private System.Windows.Forms.ComboBox eventTypeFilter;
        private System.Windows.Forms.RadioButton currentRangeButton;
        private System.Windows.Forms.RadioButton fixedRangeButton;
        private System.Windows.Forms.GroupBox fixedRangeBox;
        private System.Windows.Forms.DateTimePicker fromFilter;
        private System.Windows.Forms.DateTimePicker toFilter;
        private System.Windows.Forms.Button refreshEvents;
        private System.Windows.Forms.TabPage administrationTab;
        private System.Windows.Forms.SplitContainer administrationSplitContainer;
        private System.Windows.Forms.TreeView administrationTreeView;
        private System.Windows.Forms.TabControl administrationTabControl;
        private System.Windows.Forms.TabPage devicesTab;
        private System.Windows.Forms.SplitContainer deviceSetupSplitContainer;
        private System.Windows.Forms.Label deviceNameLabel;
        private System.Windows.Forms.TextBox deviceName;
        private System.Windows.Forms.Label gatewayLabel;
        private System.Windows.Forms.TextBox gateway;
        private System.Windows.Forms.Label communityStringLabel;
        private System.Windows.Forms.ComboBox communityString;
        private System.Windows.Forms.Label groupLabel;
        private System.Windows.Forms.ComboBox group;
        private System.Windows.Forms.CheckBox manageDevice;
        private System.Windows.Forms.CheckBox enableNotification;
        private System.Windows.Forms.Button addDevice;
        private System.Windows.Forms.Button removeDevice;
        private System.Windows.Forms.Button cancelEditing;
        private System.Windows.Forms.Label editingDeviceLabel;
        private System.Windows.Forms.ListView devicesListView;
        private System.Windows.Forms.TabPage emailGroupsTab;
        private System.Windows.Forms.Label emailGroupLabel;
        private System.Windows.Forms.TextBox emailGroupTextBox;
        private System.Windows.Forms.Label distributionListLabel;
        private System.Windows.Forms.TextBox distributionListTextBox;
        private System.Windows.Forms.Label emailDeviceGroupLabel;
        private System.Windows.Forms.ComboBox emailDeviceGroupComboBox;
        private System.Windows.Forms.CheckBox upDownCheckBox;
        private System.Windows.Forms.CheckBox reachableUnreachableCheckBox;
        private System.Windows.Forms.CheckBox restartsCheckBox;
        private System.Windows.Forms.Button addEmailGroup;
        private System.Windows.Forms.Button removeEmailGroup;
        private System.Windows.Forms.Button cancelEmailEditing;
        private System.Windows.Forms.Label editingEmailGroupsLabel;
        private System.Windows.Forms.ListView emailGroupListView;
        private System.Windows.Forms.TabPage settingsTab;
        private System.Windows.Forms.Label networkNameLabel;
        private System.Windows.Forms.TextBox networkName;
        private System.Windows.Forms.Label dataLogPathLabel;
        private System.Windows.Forms.TextBox dataLogPath;
        private System.Windows.Forms.Button dataLogBrowse;
        private System.Windows.Forms.FolderBrowserDialog dataLogBrowser;
        private System.Windows.Forms.Label storeDurationLabel;
        private System.Windows.Forms.ComboBox storeDuration;
        private System.Windows.Forms.Label pollingIntervalLabel;
        private System.Windows.Forms.ComboBox pollingIntervalComboBox;
        private System.Windows.Forms.Label defaultViewLabel;
        private System.Windows.Forms.ComboBox defaultViewComboBox;
        private System.Windows.Forms.Label timeRangeComboBoxLabel;
        private System.Windows.Forms.ComboBox timeRangeComboBox;
        private System.Windows.Forms.CheckBox startOnStartupCheckBox;
        private System.Windows.Forms.TabPage smtpTab;
        private System.Windows.Forms.CheckBox enableSmtpCheckBox;
        private System.Windows.Forms.Panel smtpPanel;
        private System.Windows.Forms.Label smtpServerLabel;
        private System.Windows.Forms.TextBox smtpServer;
        private System.Windows.Forms.Label smtpPortLabel;
        private System.Windows.Forms.TextBox smtpPort;
        private System.Windows.Forms.Label smtpUsernameLabel;
        private System.Windows.Forms.TextBox smtpUsername;
        private System.Windows.Forms.Label smtpPasswordLabel;
        private System.Windows.Forms.TextBox smtpPassword;
        private System.Windows.Forms.Label smtpFromLabel;
        private System.Windows.Forms.TextBox smtpFrom;
        private System.Windows.Forms.NotifyIcon tray;
        private System.Windows.Forms.ContextMenuStrip trayMenu;
        private System.Windows.Forms.ToolStripMenuItem hideShowTrayMenuItem;
        private System.Windows.Forms.ToolStripMenuItem pauseResumeTrayMenuItem;
        private System.Windows.Forms.ToolStripMenuItem homepageTrayMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exitTrayMenuItem;
        private System.Windows.Forms.Timer saveTimer;
        private System.Windows.Forms.Timer showEventsTimer;
        private System.Windows.Forms.Timer splashTimer;
        private System.Windows.Forms.Timer uptimeTimer;
        private System.Windows.Forms.Timer maintenanceTimer;
        private System.Windows.Forms.Timer updateStatusTimer;
    }
}
