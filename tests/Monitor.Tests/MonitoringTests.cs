/*
 * Runs the main window against real collector traffic and against documents pushed straight to its
 * TCP listener. It then checks the network tree, the history files under datalog, email alerts,
 * the status timer and history maintenance. Send imitates the collector with one <devices>
 * document per connection, Snmp builds a device entry, and Node looks up a device's tree node by
 * its id. Tests that need the rensaren_streamer collector copy it into the test folder and count
 * its processes to see it start and stop. WaitFor gives up after ten seconds without failing, so
 * the assertion after each wait is what reports the outcome.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net.Sockets;
using System.Text;
using System.Windows.Forms;
using Rensaren;
using Xunit;
using static Monitor.Tests.TestProgram;

namespace Monitor.Tests
{
    public class MonitoringTests
    {
        /// <summary>Sends one document to the program's listener, as the collector does.</summary>
        private static void Send(string devices)
        {
            // Each call opens a fresh connection, writes the whole document as UTF-8, and closes
            // the connection when the client is disposed.
            using (TcpClient client = new TcpClient("127.0.0.1", MainForm.STREAMER_PORT))
            {
                byte[] data = Encoding.UTF8.GetBytes("<devices>" + devices + "</devices>");
                client.GetStream().Write(data, 0, data.Length);
            }
        }

        private static string Snmp(string id, string status)
        {
            // The two OIDs are the standard MIB-2 system description and the description of
            // interface 1. The status-change test expects a device reported with this Linux
            // description to end up under the Linux group.
            return "<device><devi_id>" + id + "</devi_id><status>" + status + "</status><ping_ms>3</ping_ms>"
                + "<oid><type>1.3.6.1.2.1.1.1.0</type><value>Linux router</value></oid>"
                + "<oid><type>1.3.6.1.2.1.2.2.1.2.1</type><value>eth0</value></oid></device>";
        }

        private static TreeNode Node(MainForm form, string id)
        {
            TreeNode[] found = Get<TreeView>(form, "networkTreeControl").Nodes.Find(id, true);
            // Find searches every level by node key. This returns null when the device has no
            // node, for example before any document about it has arrived.
            return found.Length > 0 ? found[0] : null;
        }

        private static int StreamerCount()
        {
            int count = 0;
            foreach (Process process in Process.GetProcesses())
            {
                try
                {
                    // Reading the name of a process that has already exited throws
                    // InvalidOperationException, so such a process is skipped and not counted.
                    if (process.ProcessName.StartsWith("rensaren_streamer")) count++;
                }
                catch (InvalidOperationException)
                {
                    // it exited meanwhile
                }
            }
            return count;
        }

        private static void CopyStreamer(string folder)
        {
            // The program runs with the test folder as its current directory, so the collector
            // executable is copied there from the test output folder.
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "rensaren_streamer.exe"), Path.Combine(folder, "rensaren_streamer.exe"));
        }

        [Fact]
        public void CollectorDataShowsThisMachineInTheTreeAndKeepsItsHistory()
        {
            string folder = NewFolder();
            NewInstall();
            CopyStreamer(folder);
            MainForm form = Start();
            try
            {
                // Waits until the localhost node exists and sits under Windows. The node's key
                // stays localhost while its text shows the machine name.
                WaitFor(() => Node(form, "localhost") != null && Node(form, "localhost").Parent.Name == "Windows");
                TreeNode node = Node(form, "localhost");
                Assert.Equal("Windows", node.Parent.Name);
                Assert.Equal((int)Device.Status.Up, node.ImageIndex);
                Assert.Equal(Environment.MachineName, node.Text, StringComparer.OrdinalIgnoreCase);
                DateTime now = DateTime.Now;
                // Availability history is kept as one file per day, at
                // datalog/<id>/Availability/<year>/<month>/<day>.csv with an unpadded month and
                // day, for example 2026/1/2.csv.
                Assert.True(File.Exists(Path.Combine(folder, "datalog", "localhost", "Availability", now.Year.ToString(), now.Month.ToString(), now.Day + ".csv")));
            }
            finally
            {
                Exit(form);
            }
            // Exiting the program is expected to end the collector process too, which is checked
            // after the form is gone.
            WaitFor(() => StreamerCount() == 0);
            Assert.Equal(0, StreamerCount());
        }

        [Fact]
        public void PauseAndResumeStopAndStartTheCollector()
        {
            string folder = NewFolder();
            NewInstall();
            CopyStreamer(folder);
            MainForm form = Start();
            try
            {
                WaitFor(() => StreamerCount() == 1);
                Assert.Equal(1, StreamerCount());
                // The main-menu and tray-menu items are expected to stay in step. Pausing from one
                // stops the collector and relabels both, and resuming from the other starts it
                // again and restores both labels.
                Get<ToolStripMenuItem>(form, "pauseResumeMenuItem").PerformClick();
                WaitFor(() => StreamerCount() == 0);
                Assert.Equal(0, StreamerCount());
                Assert.Equal("Resume Rensaren", Get<ToolStripMenuItem>(form, "pauseResumeMenuItem").Text);
                Assert.Equal("Resume Rensaren", Get<ToolStripMenuItem>(form, "pauseResumeTrayMenuItem").Text);
                Get<ToolStripMenuItem>(form, "pauseResumeTrayMenuItem").PerformClick();
                WaitFor(() => StreamerCount() == 1);
                Assert.Equal(1, StreamerCount());
                Assert.Equal("Pause Rensaren", Get<ToolStripMenuItem>(form, "pauseResumeMenuItem").Text);
                Assert.Equal("Pause Rensaren", Get<ToolStripMenuItem>(form, "pauseResumeTrayMenuItem").Text);
            }
            finally
            {
                Exit(form);
            }
        }

        [Fact]
        public void AStatusChangeIsSavedAndMailedToTheMatchingGroup()
        {
            string folder = NewFolder();
            NewInstall();
            SmtpSink sink = new SmtpSink();
            MainForm form = Start();
            try
            {
                // Two groups are set up so the alert can be checked to reach only ops, the group
                // whose device group matches the device's group, office.
                string id = AddDevice(form, "router1", "office");
                TextBox name = Get<TextBox>(form, "emailGroupTextBox");
                TextBox list = Get<TextBox>(form, "distributionListTextBox");
                ComboBox deviceGroup = Get<ComboBox>(form, "emailDeviceGroupComboBox");
                name.Text = "ops"; list.Text = "ops@example.com"; deviceGroup.Text = "office";
                Click(form, "addEmailGroup_Click");
                name.Text = "others"; list.Text = "others@example.com"; deviceGroup.Text = "default";
                Click(form, "addEmailGroup_Click");
                Get<TextBox>(form, "smtpServer").Text = "127.0.0.1";
                Get<TextBox>(form, "smtpPort").Text = sink.Port.ToString();
                Get<TextBox>(form, "smtpFrom").Text = "monitor@example.com";
                Get<CheckBox>(form, "enableSmtpCheckBox").Checked = true;

                // The first report brings the device Up under Linux. Because only one event line
                // exists after the later Down, this first report is expected to write no event.
                Send(Snmp(id, "SNMP"));
                WaitFor(() => Node(form, id).Parent.Name == "Linux");
                Assert.Equal((int)Device.Status.Up, Node(form, id).ImageIndex);
                Send(Snmp(id, "DOWN"));
                WaitFor(() => Node(form, id).ImageIndex == (int)Device.Status.Down);

                // Events are kept per device, year and month. Each line starts with the status,
                // host and message and ends with the names of the notified groups.
                string events = Path.Combine(folder, "datalog", id, "events", DateTime.Now.Year.ToString(), DateTime.Now.Month + ".cvs");
                Assert.Single(File.ReadAllLines(events));
                Assert.StartsWith("Down,router1,Device Down,", File.ReadAllText(events));
                Assert.EndsWith(",ops", File.ReadAllLines(events)[0]);
                Assert.Single(sink.Messages);
                Assert.Contains("ops@example.com", sink.Messages[0]);
                Assert.Contains("router1 is Down", sink.Messages[0]);

                // With SMTP turned off, the return to Up still writes a second event line but
                // sends no further mail.
                Get<CheckBox>(form, "enableSmtpCheckBox").Checked = false;
                Send(Snmp(id, "SNMP"));
                WaitFor(() => Node(form, id).ImageIndex == (int)Device.Status.Up);
                Assert.Equal(2, File.ReadAllLines(events).Length);
                Assert.Single(sink.Messages);
            }
            finally
            {
                Exit(form);
            }
        }

        [Fact]
        public void AnAlertGivesTheTimeOnA24HourClock()
        {
            NewFolder();
            NewInstall();
            SmtpSink sink = new SmtpSink();
            MainForm form = Start();
            try
            {
                Get<TextBox>(form, "smtpServer").Text = "127.0.0.1";
                Get<TextBox>(form, "smtpPort").Text = sink.Port.ToString();
                Get<TextBox>(form, "smtpFrom").Text = "monitor@example.com";
                Get<CheckBox>(form, "enableSmtpCheckBox").Checked = true;
                // sendEmail is invoked directly with recipients, host, message and time. The
                // afternoon time 14:05 is expected to appear as 14:05:00, with no AM/PM form.
                Call(form, "sendEmail", new string[] { "ops@example.com" }, "router1", "router1 is Down", new DateTime(2026, 12, 18, 14, 5, 0));
                Assert.Contains("router1 is Down at 14:05:00.", sink.Messages[0]);
            }
            finally
            {
                Exit(form);
            }
        }

        [Fact]
        public void TheStatusTimerMarksALateDeviceUnknownAndRedrawsItsReport()
        {
            NewFolder();
            NewInstall();
            MainForm form = Start();
            try
            {
                string id = AddDevice(form, "router1", "office");
                Send(Snmp(id, "SNMP"));
                WaitFor(() => Node(form, id).ImageIndex == (int)Device.Status.Up);
                TreeNode node = Node(form, id);
                Get<TreeView>(form, "networkTreeControl").SelectedNode = node;
                ((Device)node.Tag).setAtt(Device.Attribute.LastUpdated, DateTime.Now.AddSeconds(-2 * 300 - 1));
                // LastUpdated was backdated by 601 seconds, one second beyond twice 300. One tick
                // of the status timer is therefore expected to mark the device Unknown and,
                // because its node is selected, redraw the network report with that status.
                Click(form, "updateStatusTimer_Tick");
                Assert.Equal((int)Device.Status.Unknown, node.ImageIndex);
                Assert.Contains("Status = Unknown", Get<Microsoft.Reporting.WinForms.ReportViewer>(form, "networkViewReport").PageText);
            }
            finally
            {
                Exit(form);
            }
        }

        [Fact]
        public void MaintenanceTrimsHistoryOlderThanTheStoreDuration()
        {
            string folder = NewFolder();
            NewInstall();
            // The old history sits under 2020 both as a day file inside a month folder and as a
            // month file. The kept file is a day file from two days ago.
            string cpu = Path.Combine(folder, "datalog", "dev1", "CPUPerc");
            string old = Path.Combine(cpu, "2020");
            Directory.CreateDirectory(Path.Combine(old, "1"));
            File.WriteAllText(Path.Combine(old, "1", "5.csv"), "1,1.00\r\n");
            File.WriteAllText(Path.Combine(old, "1.csv"), "1,1.00\r\n");
            DateTime recent = DateTime.Now.AddDays(-2);
            string kept = Path.Combine(cpu, recent.Year.ToString(), recent.Month.ToString(), recent.Day + ".csv");
            Directory.CreateDirectory(Path.GetDirectoryName(kept));
            File.WriteAllText(kept, recent.Ticks + ",1.00\r\n");
            MainForm form = Start();
            try
            {
                ComboBox storeDuration = Get<ComboBox>(form, "storeDuration");
                // Forever keeps everything. After switching to 1 months, the whole 2020 folder is
                // expected to be deleted while the recent file stays.
                storeDuration.SelectedItem = "Forever";
                Click(form, "maintenance_Tick");
                Assert.True(File.Exists(kept));
                Assert.True(File.Exists(Path.Combine(old, "1", "5.csv")));

                storeDuration.SelectedItem = "1 months";
                Click(form, "maintenance_Tick");
                Assert.False(Directory.Exists(old));
                Assert.True(File.Exists(kept));
            }
            finally
            {
                Exit(form);
            }
        }
    }
}
