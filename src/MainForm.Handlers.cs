/*
 * Implements the main window's reports, event log, email alerts, tray behaviour and settings
 * handlers. Device data comes from tree nodes whose Tag holds a Device. Comparison reports rank
 * those devices into a DataTable that is bound to the shared report viewer. Events are matched
 * against the email groups, mailed, then saved to the data log. Timers drive the cycle: status
 * checks mark devices unknown after two missed polls and redraw open reports, maintenance trims
 * history and rechecks the licence, and a one-shot timer loads events when that tab opens. The
 * collector runs as a separate process that is started and killed by name, and the streamerRunning
 * flag drives the pause/resume labels.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Reflection;
using System.Diagnostics;
using Microsoft.Win32;
using System.Net.Mail;
using System.Net;
using System.IO;
using Microsoft.Reporting.WinForms;
using System.Data;
using System.Text;
using System.ComponentModel;


namespace Rensaren
{
    public partial class MainForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Builds the running-programs report for devices that are up, ranked by program count with
        /// the highest first. Every column is a string, so the report shows the device's formatted
        /// attribute text rather than the raw numbers.
        /// </summary>
        private void showRunningServicesReport()
        {
            // Table structured to feed Report
            DataTable table = new DataTable();
            table.Columns.Add("Number",
                System.Type.GetType("System.String"));
            table.Columns.Add("Device", System.Type.GetType("System.String"));
            table.Columns.Add("Programs", System.Type.GetType("System.String"));
            table.Columns.Add("Memory", System.Type.GetType("System.String"));
            table.Columns.Add("CPU", System.Type.GetType("System.String"));
            table.Columns.Add("Color", System.Type.GetType("System.String"));

            // deviceData is kept sorted in descending order of NodeData.value by insertion, and
            // other[] carries the row's display strings.
            List<NodeData> deviceData = new List<NodeData>();
            foreach (TreeNode node in getDevices(false))
            {
                if (node.Tag != null)
                {
                    Device device = (Device)node.Tag;
                    if (device.isUp())
                    {
                        NodeData nd = new NodeData((double)device.getAtt(Device.Attribute.NumPrograms));
                        nd.other = new string[5];
                        nd.other[0] = device.getAttStr(Device.Attribute.Name);
                        nd.other[1] = device.getAttStr(Device.Attribute.NumPrograms);
                        nd.other[2] = device.getAttStr(Device.Attribute.MemoryPerc);
                        nd.other[3] = device.getAttStr(Device.Attribute.CPUPerc);
                        // A row is flagged with alertColor when memory or CPU is at or above 90
                        // percent. For example, 92% memory with 40% CPU gives alertColor.
                        nd.other[4] = ((double)device.getAtt(Device.Attribute.MemoryPerc) >= 90 || (double)device.getAtt(Device.Attribute.CPUPerc) >= 90) ? alertColor : nonAlertColor;

                        // j is the first position whose value is smaller than the new one. For
                        // example, with values [5, 3], a new 4 stops at j = 1, which gives [5, 4,
                        // 3]. Equal values do not break, so a tie goes after the devices already
                        // added.
                        int j = 0;
                        foreach (NodeData d in deviceData)
                        {
                            if (nd.value > d.value)
                                break;
                            j++;
                        }

                        deviceData.Insert(j, nd);
                    }
                }
            }

            {
                // Rank numbers start at 1 and follow the sorted order.
                int i = 1;
                foreach (NodeData d in deviceData)
                {
                    table.Rows.Add(new object[] { i.ToString(), d.other[0], d.other[1], d.other[2], d.other[3], d.other[4] });
                    i++;
                }

                // Create Report DataSource
                ReportDataSource reportDataSource = new ReportDataSource("RunningServices_runningServicesTable",
                    table);

                // Sources are cleared first so the rows of the previously shown report are not
                // bound alongside the new ones.
                reportsReport.LocalReport.DataSources.Clear();
                reportsReport.LocalReport.DataSources.Add(reportDataSource);

                // refresh the report
                reportsReport.RefreshReport();
                reportsReport.Enabled = true;
            }
        }

        /// <summary>
        /// Builds the uptime report for devices that are up, ranked by Uptime with the longest
        /// first, using the same insertion ranking as the running-programs report. Every row uses
        /// nonAlertColor.
        /// </summary>
        private void showUptimeReport()
        {
            // Table structured to feed Report
            DataTable table = new DataTable();
            table.Columns.Add("Number",
                System.Type.GetType("System.String"));
            table.Columns.Add("Device", System.Type.GetType("System.String"));
            table.Columns.Add("Start", System.Type.GetType("System.String"));
            table.Columns.Add("Uptime", System.Type.GetType("System.String"));
            table.Columns.Add("Color", System.Type.GetType("System.String"));

            List<NodeData> deviceData = new List<NodeData>();
            foreach (TreeNode node in getDevices(false))
            {
                if (node.Tag != null)
                {
                    Device device = (Device)node.Tag;
                    if (device.isUp())
                    {
                        // The ranking uses the numeric Uptime attribute, while the table shows its
                        // string form.
                        NodeData nd = new NodeData((double)device.getAtt(Device.Attribute.Uptime));
                        nd.other = new string[4];
                        nd.other[0] = device.getAttStr(Device.Attribute.Name);
                        nd.other[1] = device.getAttStr(Device.Attribute.LastRestart);
                        nd.other[2] = device.getAttStr(Device.Attribute.Uptime);
                        nd.other[3] = nonAlertColor;

                        int j = 0;
                        foreach (NodeData d in deviceData)
                        {
                            if (nd.value > d.value)
                                break;
                            j++;
                        }

                        deviceData.Insert(j, nd);
                    }
                }
            }

            {
                int i = 1;
                foreach (NodeData d in deviceData)
                {
                    table.Rows.Add(new object[] { i.ToString(), d.other[0], d.other[1], d.other[2], d.other[3] });
                    i++;
                }

                // Create Report DataSource
                ReportDataSource reportDataSource = new ReportDataSource("Uptime_UptimeTable",
                    table);

                reportsReport.LocalReport.DataSources.Clear();
                reportsReport.LocalReport.DataSources.Add(reportDataSource);

                // refresh the report
                reportsReport.RefreshReport();
                reportsReport.Enabled = true;
            }
        }

        private void aboutRensarenToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            AboutDialog about = new AboutDialog();
            about.ShowDialog();
        }

        /// <summary>
        /// The administration tab is chosen by the node's index among its siblings, so the tree's
        /// node order must match the tab order.
        /// </summary>
        private void administrationTreeView_AfterSelect(object sender, TreeViewEventArgs e)
        {
            administrationTabControl.SelectedIndex = e.Node.Index;
        }

        private void reportsTreeView_AfterSelect(object sender, TreeViewEventArgs e)
        {
            showComparitiveReport(e.Node);
        }

        /// <summary>
        /// Loads an embedded report named after the node text, prefixed with the namespace and
        /// followed by ".rdlc", then fills it with data. For example, the node "CPU" loads the CPU
        /// definition and calls showCpuReport. Reset comes first so the viewer drops the previous
        /// definition. Text that matches no branch loads the definition but binds no data.
        /// </summary>
        private void showComparitiveReport(TreeNode node)
        {
            string report = "Rensaren.";
            report += node.Text;
            report += ".rdlc";
            reportsReport.Reset();
            reportsReport.LocalReport.ReportEmbeddedResource = report;

            if (node.Text.Equals("Availability"))
            {
                showAvailabilityReport();
            }
            else if (node.Text.Equals("Bandwidth"))
            {
                showBandwidthReport();
            }
            else if (node.Text.Equals("CPU"))
            {
                showCpuReport();
            }
            else if (node.Text.Equals("Diskspace"))
            {
                showDiskspaceReport();
            }
            else if (node.Text.Equals("Memory"))
            {
                showMemoryReport();
            }
            else if (node.Text.Equals("Response Time"))
            {
                showResponseTimeReport();
            }
            else if (node.Text.Equals("Running Services"))
            {
                showRunningServicesReport();
            }
            else if (node.Text.Equals("Uptime"))
            {
                showUptimeReport();
            }
        }

        private void doSplash()
        {
            Splash splash = new Splash(SPLASH_DURATION);
            splash.ShowDialog();
        }

        /// <summary>
        /// Clicking empty panel space clears the device selection. The loop always deselects item 0
        /// because each deselection removes that item from SelectedItems.
        /// </summary>
        private void deviceSetupSplitContainer_Panel1_Click(object sender, System.EventArgs e)
        {
            while (devicesListView.SelectedItems.Count > 0)
            {
                devicesListView.SelectedItems[0].Selected = false;
            }
        }

        private void splash_Tick(object sender, System.EventArgs e)
        {
            splashThread.Abort();
        }

        /// <summary>
        /// Treats a device as a problem when its last update is older than two polling intervals.
        /// Each such device is marked Unknown and given the Unknown tree image. The network report
        /// is redrawn if that device is selected, and so is any selected comparison report.
        /// </summary>
        private void updateStatus(ArrayList treeNodeCollection)
        {
            for (int i = 0; i < treeNodeCollection.Count; i++)
            {
                TreeNode node = (TreeNode)treeNodeCollection[i];
                Device device = (Device)node.Tag;

                if (device != null)
                {
                    //calculate last poll times
                    DateTime lastUpdated = (DateTime)device.getAtt(Device.Attribute.LastUpdated);
                    // Two polling intervals in ticks: a 300 s interval gives 600 s.
                    long pollPeriodTicks = getPollingIntervalSec() * 2 * TimeSpan.TicksPerSecond;

                    // consider more than two missed polling intervals a problem
                    if (lastUpdated.Ticks + pollPeriodTicks < DateTime.Now.Ticks)
                    {
                        node.ImageIndex = (int)Device.Status.Unknown;
                        node.SelectedImageIndex = (int)Device.Status.Unknown;

                        if (node.Tag != null)
                        {
                            device.setAtt(Device.Attribute.Status, Device.Status.Unknown);
                        }

                        //update reports
                        if (networkTreeControl.SelectedNode != null
                            && networkTreeControl.SelectedNode.Tag != null
                            && networkTreeControl.SelectedNode.Name.Equals(device.getAttStr(Device.Attribute.ID)))
                            showNetworkReport(networkTreeControl.SelectedNode);

                        if (reportsTreeView.SelectedNode != null)
                            showComparitiveReport(reportsTreeView.SelectedNode);
                    }
                }
            }
        }

        private void exitToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            exitApplication();
        }

        /// <summary>
        /// Shows elapsed time since rensarenStart as h:mm:ss, with hours not wrapped at 24. For
        /// example, 3725 s gives 62 minutes and 1 hour, with 2 minutes and 5 seconds left over, so
        /// it shows "1:02:05".
        /// </summary>
        private void uptime_Tick(object sender, System.EventArgs e)
        {
            long diffSec = (DateTime.Now.Ticks - rensarenStart.Ticks) / TimeSpan.TicksPerSecond;
            long diffMin = (long)Math.Floor(diffSec / 60f);
            long diffHour = (long)Math.Floor(diffMin / 60f);
            long diffMinAndBelow = diffMin % 60;
            long diffSecAndBelow = diffSec % 60;

            uptime.Text = "Rensaren Uptime: " + diffHour + ":" +
                (diffMinAndBelow < 10 ? "0" : "") + diffMinAndBelow + ":" +
                (diffSecAndBelow < 10 ? "0" : "") + diffSecAndBelow;
        }

        private int getPollingIntervalSec()
        {
            return pollIntervalSec;
        }

        /// <summary>
        /// Stores the interval and mirrors it into the combo box as whole minutes, so 3600 shows as
        /// "60 minutes" and not "1 Hour".
        /// </summary>
        private void setPollingIntervalSec(int pollIntervalSec)
        {
            this.pollIntervalSec = pollIntervalSec;
            string pollIntervalText = "" + (pollIntervalSec / 60) + " minutes";
            pollingIntervalComboBox.Text = pollIntervalText;
        }

        /// <summary>
        /// Minimizing hides the window to the tray and sets the tray item to offer showing it
        /// again.
        /// </summary>
        private void MainForm_Resize(object sender, System.EventArgs e)
        {
            if (FormWindowState.Minimized == this.WindowState)
            {
                this.hideShowTrayMenuItem.Text = "Show Rensaren";
                Hide();
            }
        }

        /// <summary>
        /// Kills every process whose name starts with the collector's name before launching a new
        /// hidden instance, so only one copy runs. The flag is set after Process.Start returns, and
        /// an exception from a failed start leaves it unchanged.
        /// </summary>
        private void startStreamer()
        {
            // Kill streamers still running
            Process[] runningProcs = Process.GetProcesses();
            foreach (Process aProc in runningProcs)
            {
                if (aProc.ProcessName.StartsWith("rensaren_streamer"))
                    aProc.Kill();
            }

            ProcessStartInfo procInfo = new ProcessStartInfo();
            procInfo.CreateNoWindow = true;
            procInfo.UseShellExecute = false;
            procInfo.FileName = "rensaren_streamer.exe";
            procInfo.WindowStyle = ProcessWindowStyle.Hidden;
            procInfo.Arguments = "-r";
            Process.Start(procInfo);

            streamerRunning = true;
        }

        /// <summary>
        /// Errors while listing or killing processes are logged, not raised. The flag is cleared in
        /// every case, so the next toggle always tries a start.
        /// </summary>
        private void stopStreamer()
        {
            // Kill streamers still running
            try
            {
                Process[] runningProcs = Process.GetProcesses();
                foreach (Process aProc in runningProcs)
                {
                    if (aProc.ProcessName.StartsWith("rensaren_streamer"))
                        aProc.Kill();
                }
            }
            catch (Exception e)
            {
                eventLog.WriteEntry("Error stopping streamer: " + e.Message);
            }

            streamerRunning = false;
        }

        /// <summary>
        /// Configuration is saved only once initialization has completed. After that the listener
        /// is stopped and the collector processes are killed before the message loop ends.
        /// </summary>
        private void exitApplication()
        {
            if (isInitialized)
                saveConfiguration();

            if (listener != null)
                listener.Stop();

            stopStreamer();
            Application.Exit();
        }

        private void pauseResumeTrayMenu_Click(object sender, EventArgs e)
        {
            pauseResumeMenuItem_Click(sender, e);
        }

        private void homepageTrayMenu_Click(object sender, EventArgs e)
        {
            Process.Start("http://www.zalsafen.com");
        }

        private void exitTrayMenu_Click(object sender, EventArgs e)
        {
            exitApplication();
        }

        /// <summary>
        /// Toggles the collector from streamerRunning and keeps the main menu and tray labels in
        /// step: while it runs they offer "Pause", and while it is stopped they offer "Resume".
        /// </summary>
        private void pauseResumeMenuItem_Click(object sender, EventArgs e)
        {
            if (streamerRunning)
            {
                pauseResumeMenuItem.Text = "Resume Rensaren";
                pauseResumeTrayMenuItem.Text = "Resume Rensaren";
                stopStreamer();
            }
            else
            {
                pauseResumeMenuItem.Text = "Pause Rensaren";
                pauseResumeTrayMenuItem.Text = "Pause Rensaren";
                startStreamer();
            }
        }

        /// <summary>
        /// Finds the device row whose first column equals id and returns its fifth column as the
        /// alert group. Unknown ids fall back to "default", so they only reach email groups named
        /// "default".
        /// </summary>
        private string lookupGroup(string id)
        {
            for (int i = 0; i < devicesListView.Items.Count; i++)
            {
                ListViewItem item = devicesListView.Items[i];
                if (item.SubItems[0].Text.Equals(id)) return devicesListView.Items[i].SubItems[4].Text;
            }

            return "default";
        }

        private void tray_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            hideShowTrayMenuItem_Click(sender, e);
        }

        /// <summary>
        /// Toggles visibility. On showing, the window state is reset to Normal because a minimized
        /// window would otherwise stay minimized after Show. The form is then brought to the front.
        /// </summary>
        private void hideShowTrayMenuItem_Click(object sender, EventArgs e)
        {
            // Mono raises Resize when a hidden window is shown, so its state is made Normal first.
            if (!this.Visible) WindowState = FormWindowState.Normal;
            while (!this.Visible && WindowState == FormWindowState.Minimized) Application.DoEvents();
            this.Visible = !this.Visible;

            if (this.Visible)
            {
                WindowState = FormWindowState.Normal;
                this.Show();
                Activate();
                hideShowTrayMenuItem.Text = "Hide Rensaren";
            }
            else
            {
                hideShowTrayMenuItem.Text = "Show Rensaren";
            }
        }

        /// <summary>
        /// The cutoff is now minus the retention days. For example, a 6-month setting keeps 186
        /// days, because getStoreDurationDays counts a month as 31 days. The licence is also
        /// rechecked each tick, and an invalid one can close the application.
        /// </summary>
        private void maintenance_Tick(object sender, System.EventArgs e)
        {
            //Remove history older than the specified days
            if (getStoreDurationDays() != -1) Device.clearHistory(DateTime.Now.Add(TimeSpan.FromDays(-getStoreDurationDays())), dataLogPath.Text);

            // Make certain registration is valid
            getRegistration();
        }

        /// <summary>
        /// Events are not loaded here directly. A timer is started, and its tick loads them once
        /// and then stops.
        /// </summary>
        private void mainTabControl_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (mainTabControl.SelectedTab.Equals(eventsTab))
            {
                showEventsTimer.Start();
            }
        }

        /// <summary>
        /// Sends an event to every email group that matches the device's alert group, has an
        /// enabled event category and covers a device with notifications on. It then saves the
        /// event with the names of the notified groups joined by ", ".
        /// </summary>
        private void createEvent(string deviceId, string deviceName, string image, string shortMessage, string longMessage)
        {
            DateTime time = DateTime.Now;

            string group = lookupGroup(deviceId);
            StringBuilder emailSentTo = new StringBuilder();

            // send emails if need be
            foreach (ListViewItem item in emailGroupListView.Items)
            {
                string email = item.SubItems[1].Text;
                string emailAddresses = item.SubItems[2].Text;
                string emailGroup = item.SubItems[3].Text;
                // Boolean.Parse accepts only "True" or "False" (any case). Any other text in these
                // columns throws out of this method before the event is saved.
                bool allStatus = Boolean.Parse(item.SubItems[4].Text);
                bool allConnectivity = Boolean.Parse(item.SubItems[5].Text);
                bool allRestart = Boolean.Parse(item.SubItems[6].Text);

                // do they care about this event
                bool isStatusEvent = allStatus &&
                    (image.Equals(Device.Status.Up.ToString("g")) || image.Equals(Device.Status.Down.ToString("g")));
                bool isConnectivityEvent = allConnectivity &&
                    (image.Equals(Device.Status.Reachable.ToString("g")) || image.Equals(Device.Status.Unreachable.ToString("g")));
                bool isRestartEvent = allRestart &&
                    (shortMessage.Equals("Device Restarted"));

                // if so, send it
                if (isNotificationEnabled(deviceId) && emailGroup.Equals(group) &&
                    (isStatusEvent || isConnectivityEvent || isRestartEvent))
                {
                    // The address column is a comma-separated list, and sendEmail trims each
                    // entry.
                    sendEmail(emailAddresses.Split(','), deviceName, longMessage, time);

                    // append to the list of recipients
                    if (emailSentTo.Length > 0) emailSentTo.Append(", ");
                    emailSentTo.Append(email);
                }
            }

            // The event is saved even when no group was notified, in which case the recipient text
            // is empty.
            Device.saveEvent(dataLogPath.Text, deviceId, deviceName, image, shortMessage, time, emailSentTo.ToString());
        }

        /// <summary>
        /// Returns without sending while SMTP is disabled. Any failure, such as a bad address, an
        /// unparsable port or a send error, is logged. A message box is shown only after
        /// initialization, so startup does not stop on a dialog.
        /// </summary>
        private void sendEmail(String[] emails, String device, String message, DateTime dateTime)
        {
            if (!enableSmtpCheckBox.Checked) return;
            try
            {
				MailMessage mail = new MailMessage();

                foreach (String email in emails)
                {
                    mail.To.Add(new MailAddress(email.Trim()));
                }

                mail.From = new MailAddress(smtpFrom.Text);
				mail.Subject = "Rensaren Alert";
                mail.Body = message + " at " + dateTime.ToString("HH:mm:ss") + ".\n\nMessage sent by ZalsaFen Rensaren.";
				SmtpClient smtp = new SmtpClient(smtpServer.Text.Trim(), Int32.Parse(smtpPort.Text.Trim()));
				smtp.Credentials = new NetworkCredential(smtpUsername.Text.Trim(), smtpPassword.Text.Trim());
				using (mail)
				using (smtp)
					smtp.Send(mail);
			}
			catch (Exception e)
			{
                if (isInitialized) MessageBox.Show(e.Message);
                eventLog.WriteEntry(e.Message);
			} 
		}
        
        /// <summary>
        /// Rebuilds the events report. The device, type and time filters are passed as report
        /// parameters, and events for each device are loaded into one table.
        /// </summary>
        private void showEvents()
        {
            eventsReport.LocalReport.DataSources.Clear();

            // Report Parameters
            ReportParameter[] reportParameters = new ReportParameter[4];
            reportParameters[0] = new ReportParameter("DeviceFilter", deviceFilter.Text);
            reportParameters[1] = new ReportParameter("EventTypeFilter", eventTypeFilter.Text);

            DateTime timeTo = toFilter.Value;
            DateTime timeFrom = fromFilter.Value;

            // A current range ends one day ahead of now. It starts one day back for "Day", one
            // month back for "Month", and otherwise seven days back.
            if (currentRangeButton.Checked)
            {
                timeTo = DateTime.Now.AddDays(1);

                if (timeRangeComboBox.Text.Equals("Day")) timeFrom = DateTime.Now.AddDays(-1);
                else if (timeRangeComboBox.Text.Equals("Month")) timeFrom = DateTime.Now.AddMonths(-1);
                else timeFrom = DateTime.Now.AddDays(-7);

                reportParameters[2] = new ReportParameter("ToFilter", timeTo.ToString());
                reportParameters[3] = new ReportParameter("FromFilter", timeFrom.ToString());
            }
            else
            {
                reportParameters[2] = new ReportParameter("ToFilter", toFilter.Value.ToString());
                reportParameters[3] = new ReportParameter("FromFilter", fromFilter.Value.ToString());
            }

            DataTable table = Device.createEventsDataTable();

            foreach (TreeNode node in getDevices(true))
            {
                Device.loadEvents(dataLogPath.Text, node.Name, node.Text, table, timeFrom, timeTo);
            }

            {
                // Create Report DataSource
                ReportDataSource reportDataSource = new ReportDataSource("Events_EventsTable",
                    table);

                eventsReport.LocalReport.DataSources.Add(reportDataSource);
                // The parameters are set after the data source is added, and the refresh that
                // follows renders with both.
                eventsReport.LocalReport.SetParameters(reportParameters);

                // refresh the report
                eventsReport.RefreshReport();
                eventsReport.Enabled = true;
            }
        }

        private void updatesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Process IEProcess = new Process();
            IEProcess.StartInfo.FileName = "http://www.zalsafen.com";
            IEProcess.Start();
        }

        private void supportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Process IEProcess = new Process();
            IEProcess.StartInfo.FileName = "http://www.zalsafen.com/support.html";
            IEProcess.Start();
        }

        private void registrationToolStripMenuItem_Click(object sender, EventArgs e)
        {
	   // A new dialog is shown only when none exists or the existing one reports IsAccessible as
	   // false. The registration is rechecked either way.
	   if (registrationDialog == null || !registrationDialog.IsAccessible) {
			registrationDialog = new RegistrationDialog();
			registrationDialog.ShowDialog();
		}
		getRegistration();
        }

        private void zalsaFenOnlineToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Process IEProcess = new Process();
            IEProcess.StartInfo.FileName = "http://www.zalsafen.com";
            IEProcess.Start();
        }

        private void refreshEvents_Click(object sender, EventArgs e)
        {
            showEvents();
        }

        private void networkViewReport_ReportRefresh(object sender, CancelEventArgs e)
        {
        }

        /// <summary>
        /// Applies one zoom setting to all three viewers. Any text other than "Whole Page" or "Page
        /// Width" is read as a percentage, so "75%" splits at '%' to give 75.
        /// </summary>
        private void setDefaultViewModes()
        {
            if (defaultViewComboBox.Text.Equals("Whole Page"))
            {
                networkViewReport.ZoomMode = Microsoft.Reporting.WinForms.ZoomMode.FullPage;
                reportsReport.ZoomMode = Microsoft.Reporting.WinForms.ZoomMode.FullPage;
                eventsReport.ZoomMode = Microsoft.Reporting.WinForms.ZoomMode.FullPage;
            }
            else if (defaultViewComboBox.Text.Equals("Page Width"))
            {
                networkViewReport.ZoomMode = Microsoft.Reporting.WinForms.ZoomMode.PageWidth;
                reportsReport.ZoomMode = Microsoft.Reporting.WinForms.ZoomMode.PageWidth;
                eventsReport.ZoomMode = Microsoft.Reporting.WinForms.ZoomMode.PageWidth;
            }
            else
            {
                networkViewReport.ZoomMode = Microsoft.Reporting.WinForms.ZoomMode.Percent;
                reportsReport.ZoomMode = Microsoft.Reporting.WinForms.ZoomMode.Percent;
                eventsReport.ZoomMode = Microsoft.Reporting.WinForms.ZoomMode.Percent;

                networkViewReport.ZoomPercent = Int32.Parse(defaultViewComboBox.Text.Split('%')[0]);
                reportsReport.ZoomPercent = networkViewReport.ZoomPercent;
                eventsReport.ZoomPercent = networkViewReport.ZoomPercent;
            }
        }

        private void defaultViewComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            setDefaultViewModes();
        }

        private void startOnStartupCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (setStartOnStartup(startOnStartupCheckBox.Checked)) saveConfigurationWithTimer();
        }

        /// <summary>
        /// Adds or removes the executable's path under the machine-wide Run key, which needs write
        /// access to HKLM. Errors are logged, and shown once initialization has completed. It
        /// returns false on an error, so the caller saves the configuration only on success.
        /// </summary>
        private bool setStartOnStartup(bool value)
        {
            RegistryKey _key = Registry.LocalMachine;

            try
            {
                _key = _key.OpenSubKey("SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Run\\", true);

                if (value && _key != null)
                {
                    string strExeFullPath = Assembly.GetExecutingAssembly().Location;
                    _key.SetValue("ZalsaFen Rensaren", strExeFullPath);
                }
                else if (_key != null)
                {
                    _key.DeleteValue("ZalsaFen Rensaren", false);
                }
                else if (value)
                {
                    throw new InvalidOperationException("The Run key could not be opened.");
                }
            }
            catch (Exception ex)
            {
                if (isInitialized) MessageBox.Show(ex.Message);
                eventLog.WriteEntry(ex.Message);
                return false;
            }
            finally
            {
                if (_key != null) _key.Close();
            }

            return true;
        }

        /// <summary>
        /// Only "Week" and "Month" are recognised, and any other text gives Day.
        /// </summary>
        private TimePeriod getTimePeriod()
        {
            if (timeRangeComboBox.Text.Equals("Week")) return TimePeriod.Week;
            if (timeRangeComboBox.Text.Equals("Month")) return TimePeriod.Month;
            return TimePeriod.Day;
        }

        private void smtpFrom_TextChanged(object sender, EventArgs e)
        {
            saveConfigurationWithTimer();
        }

        /// <summary>
        /// "1 Hour" is special-cased to 3600 s. Otherwise the first word is read as minutes, so "5
        /// minutes" gives 300 s, and text without a leading number throws.
        /// </summary>
        private void pollingIntervalComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (pollingIntervalComboBox.Text.Equals("1 Hour"))
            {
                setPollingIntervalSec(3600);
            }
            else
            {
                string[] data = pollingIntervalComboBox.Text.Split(' ');
                setPollingIntervalSec(Int32.Parse(data[0]) * 60);
            }

            saveConfigurationWithTimer();
        }

        /// <summary>
        /// The label is updated, the setting saved, and the selected report redrawn for the new
        /// period.
        /// </summary>
        private void timeRangeComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            timeRangeLabel.Text = timeRangeComboBox.Text;
            saveConfigurationWithTimer();
            updateSelectedReport();
        }

        private void storeDuration_SelectedIndexChanged(object sender, EventArgs e)
        {
            saveConfigurationWithTimer();
        }

        /// <summary>
        /// Only an empty folder is accepted as the data log path, and any file or subfolder rejects
        /// the choice.
        /// </summary>
        private void dataLogBrowse_Click(object sender, EventArgs e)
        {
            string result = dataLogBrowser.ShowDialog().ToString();
            if (result.Equals("OK"))
            {
                if (Directory.GetDirectories(dataLogBrowser.SelectedPath).Length > 0 ||
                    Directory.GetFiles(dataLogBrowser.SelectedPath).Length > 0)
                {
                    MessageBox.Show("Directory must be empty. Please choose another.");
                }
                else
                {
                    dataLogPath.Text = dataLogBrowser.SelectedPath;
                    saveConfigurationWithTimer();
                }
            }
        }

        private void showEventsTimer_Tick(object sender, EventArgs e)
        {
            showEvents();
            showEventsTimer.Stop();
        }

        /// <summary>
        /// Returns -1 for "Forever". Otherwise it takes the leading number as months of 31 days
        /// each, so "3 months" gives 93.
        /// </summary>
        private int getStoreDurationDays()
        {
            if (storeDuration.Text.Equals("Forever"))
            {
                return -1;
            }
            else
            {
                return Int32.Parse(storeDuration.Text.Split(' ')[0]) * 31;
            }
        }

        private void enableSmtpCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            smtpPanel.Enabled = enableSmtpCheckBox.Checked;
            saveConfigurationWithTimer();
        }

        private void updateStatusTimer_Tick(object sender, EventArgs e)
        {
            updateStatus(getDevices(true));
        }

        /// <summary>
        /// Both radio handlers derive the state from fixedRangeButton, so either change event
        /// leaves the fixed-range box in step.
        /// </summary>
        private void currentRangeButton_CheckedChanged(object sender, EventArgs e)
        {
            fixedRangeBox.Enabled = fixedRangeButton.Checked;
        }

        private void fixedRangeButton_CheckedChanged(object sender, EventArgs e)
        {
            fixedRangeBox.Enabled = fixedRangeButton.Checked;
        }

        private void rensarenHelpToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Process.Start("rensaren_help.chm");
        }

        /// <summary>
        /// Matches the device by its first column and treats notifications as on only when the
        /// seventh column reads "True". Unknown ids give false.
        /// </summary>
        private bool isNotificationEnabled(string id)
        {
            ListView.ListViewItemCollection items = devicesListView.Items;
            foreach (ListViewItem item in items)
            {
                if (item.SubItems[0].Text.Equals(id))
                {
                    return item.SubItems[6].Text.Equals(true.ToString());
                }
            }

            return false;
        }

        /// <summary>
        /// Reads the allowed device count and sets the window title. A count of zero or less shows
        /// the trial title. The TRIAL value gives a limit of 10 devices. Any other value opens the
        /// registration dialog and reads the count again, and if it is still zero or less the
        /// application exits and the method returns false.
        /// </summary>
        private bool getRegistration()
        {
	    allowedDevices = RegistrationDialog.getAllowedDevices();

            if (allowedDevices <= 0)
            {
                Text = "ZalsaFen Rensaren " + version + " [14-day trial]";

                if (allowedDevices == RegistrationDialog.TRIAL)
                {
                    allowedDevices = 10;
                }
                else
                {
                    if (registrationDialog == null || !registrationDialog.IsAccessible) { 
                        registrationDialog = new RegistrationDialog();
                        registrationDialog.ShowDialog();
                    }

                    if (RegistrationDialog.getAllowedDevices() <= 0)
                    {
                        exitApplication();
                        return false;
                    }
                    else Text = "ZalsaFen Rensaren " + version;
                }
            }
            else Text = "ZalsaFen Rensaren " + version;

            return true;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
