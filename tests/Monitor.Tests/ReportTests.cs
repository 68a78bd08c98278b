/*
 * Drives the main window's report viewers and checks their rendered page text. Helpers build
 * device XML in two forms: OS, memory and disk elements, or SNMP OID and value pairs. The devices
 * are fed to the form as one received document. History writes earlier CSV samples into the data
 * log folder, so rates and averages have a past point. Each test starts from a fresh folder and
 * install, selects a tab and tree node to render a report, then reads named sections of PageText,
 * closing the form in a finally block.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using Microsoft.Reporting.WinForms;
using Rensaren;
using Xunit;
using static Monitor.Tests.TestProgram;

namespace Monitor.Tests
{
    public class ReportTests
    {
        /// <summary>
        /// An OS-form device keyed localhost. Memory has 1000000000 free of 4000000000, giving the
        /// expected 75 % used. Disk has 250000000 free of 1000000000, giving 750000000 used.
        /// Netcard1 eth1 has no address or counters, so it yields the second, unavailable interface
        /// row.
        /// </summary>
        private const string localhost = "<device><OS><Version>Linux 6.1</Version><UpTimeMin>1500</UpTimeMin></OS>"
            + "<NetAvailability><ReplyRoundTrip>12</ReplyRoundTrip><GatewayAddress>10.0.0.1</GatewayAddress></NetAvailability>"
            + "<Memory><TotalMemory>4000000000</TotalMemory><FreePhysicalMemory>1000000000</FreePhysicalMemory></Memory>"
            + "<CPU><AvgLoad0>40</AvgLoad0></CPU>"
            + "<Network><DNSHostName0>host1</DNSHostName0><Netcard0>eth0</Netcard0><Subnet0-0>255.0.0.0</Subnet0-0>"
            + "<MACAddress0>00:11:22:33:44:55</MACAddress0><IPAddress0-0>10.0.0.5</IPAddress0-0><Netcard1>eth1</Netcard1></Network>"
            + "<InterfaceStatistics><NetInterface1>eth0</NetInterface1><BytesReceived1>7000000</BytesReceived1><BytesSent1>1000</BytesSent1></InterfaceStatistics>"
            + "<DiskSpace><Volume0><VLetter>C:</VLetter><TotalDiskSpace>1000000000</TotalDiskSpace><FreeDiskSpace>250000000</FreeDiskSpace></Volume0></DiskSpace></device>";

        private static void Receive(MainForm form, string devices)
        {
            XmlDocument document = new XmlDocument();
            // LoadXml needs a single root element, and callers may pass several devices
            // concatenated, as the ranking test does.
            document.LoadXml("<devices>" + devices + "</devices>");
            Call(form, "receiveDevices", document);
        }

        /// <summary>An SNMP-form device: ping, OS, uptime, memory, CPU, one disk, programs and eth0 counters.</summary>
        private static string Snmp(string id, string name, string status, int ping, int cpu, int memUsed, int diskUsed,
            int programs, long uptimeMin, long octets)
        {
            // A flat array of OID suffix and value pairs, read two at a time below, so its length
            // must stay even. Uptime goes in as uptimeMin times 6000, so 1000 minutes becomes
            // 6000000.
            string[] oids = { "1.5.0", name, "1.1.0", "Linux test", "1.3.0", "" + uptimeMin * 6000, "25.2.2.0", "1000",
                "25.5.1.1.2.1", "" + memUsed, "25.3.3.1.2.1", "" + cpu, "25.2.3.1.3.1", "/", "25.2.3.1.4.1", "4096",
                "25.2.3.1.5.1", "1000", "25.2.3.1.6.1", "" + diskUsed, "2.2.1.2.2", "eth0", "2.2.1.10.2", "" + octets, "2.2.1.16.2", "0" };
            string xml = "<device><devi_id>" + id + "</devi_id><status>" + status + "</status><ping_ms>" + ping + "</ping_ms>";
            for (int i = 0; i < oids.Length; i += 2)
                xml += "<oid><type>1.3.6.1.2.1." + oids[i] + "</type><value>" + oids[i + 1] + "</value></oid>";
            for (int i = 1; i <= programs; i++)
                xml += "<oid><type>1.3.6.1.2.1.25.4.2.1.2." + i + "</type><value>p" + i + "</value></oid>";
            return xml + "</device>";
        }

        /// <summary>Appends a history line as saveToHistory writes it; day files, or month files when monthly.</summary>
        private static void History(MainForm form, string id, string attribute, DateTime time, double value, bool monthly = false)
        {
            // Builds dataLogPath/id/attribute/year, and for day files adds the month below it. The
            // attribute may itself hold a directory separator, as IntTotalIn plus eth0 does, which
            // nests the interface folder.
            string folder = Path.Combine(Get<TextBox>(form, "dataLogPath").Text, id, attribute, "" + time.Year);
            if (!monthly) folder = Path.Combine(folder, "" + time.Month);
            Directory.CreateDirectory(folder);
            // Day files are named by day of month and monthly files by month number. Each line is
            // the time in ticks, a comma and the value with two decimals, appended so repeated
            // calls build a series.
            File.AppendAllText(Path.Combine(folder, (monthly ? time.Month : time.Day) + ".csv"), time.Ticks + "," + value.ToString("F2") + "\r\n");
        }

        private static string Section(ReportViewer viewer, string dataSet)
        {
            // If the bracketed data set name is absent, IndexOf gives -1 and Substring throws,
            // failing the test. Otherwise the section runs up to the next line starting with a
            // bracket, or to the end of the page.
            string text = viewer.PageText.Substring(viewer.PageText.IndexOf("[" + dataSet + "]"));
            int end = text.IndexOf("\r\n[");
            return end < 0 ? text : text.Substring(0, end);
        }

        /// <summary>Shows the window on that tab and selects the node, as a click does.</summary>
        private static void Select(MainForm form, string tab, string tree, Func<TreeView, TreeNode> node)
        {
            form.Show();
            Get<TabControl>(form, "mainTabControl").SelectedTab = Get<TabPage>(form, tab);
            TreeView view = Get<TreeView>(form, tree);
            // The callback receives the tree so callers can search it, by key with Nodes.Find or
            // by text among the top-level nodes.
            view.SelectedNode = node(view);
        }

        private static MainForm StartNew()
        {
            NewFolder();
            NewInstall();
            return Start();
        }

        [Fact]
        public void SelectingADeviceShowsItsParametersDisksInterfacesAndHistory()
        {
            MainForm form = StartNew();
            try
            {
                // Before any poll localhost has no data, so both tables show one placeholder row
                // of unavailable fields, zeros and a NaN rate.
                Select(form, "networkTab", "networkTreeControl", t => t.Nodes.Find("localhost", true)[0]);
                ReportViewer viewer = Get<ReportViewer>(form, "networkViewReport");
                Assert.Contains("unavailable | unavailable | 0 | unavailable | 0 | unavailable", Section(viewer, "DiskInfo_DiskInfoTable"));
                Assert.Contains("unavailable | unavailable | unavailable | unavailable | unavailable | NaN B/s", Section(viewer, "Interface_InterfaceTable"));

                // Seeds an inbound count of 1000000 twenty minutes back. With BytesReceived
                // 7000000 the expected rate is (7000000 − 1000000) / 1200 s = 5000 B/s, shown as
                // 4.9 KB/s and as 5000 in the bandwidth history.
                History(form, "localhost", "IntTotalIn" + Path.DirectorySeparatorChar + "eth0", DateTime.Now.AddMinutes(-20), 1000000);
                Receive(form, localhost);
                Select(form, "networkTab", "networkTreeControl", t => t.Nodes.Find("localhost", true)[0]);
                Assert.StartsWith("Report: Rensaren.NetworkView.rdlc", viewer.PageText);
                foreach (string parameter in new[] { "Name = host1", "Group = default", "Status = Up", "DateTimeFormat = HH:mm",
                    "CurCPU = 40 %", "MaxResponseTime = 12 ms", "CurMemory = 75 %", "BWFormatIn = 0,\" KB/s\"", "BWFormatOut = 0\" B/s\"" })
                    Assert.Contains(parameter + "\r\n", viewer.PageText);
                // 715 MB is 750000000 / 1048576 and 238 MB is 250000000 / 1048576. 0.9 GB is
                // 1000000000 / 1073741824, each cut to the digits shown.
                Assert.Contains("C: | 715 MB (75 %) | 750000000 | 238 MB | 250000000 | 0.9 GB", Section(viewer, "DiskInfo_DiskInfoTable"));
                Assert.Contains("eth0 | 10.0.0.5 | 255.0.0.0 | 10.0.0.1 | 00:11:22:33:44:55 | 4.9 KB/s", Section(viewer, "Interface_InterfaceTable"));
                Assert.Contains("\r\nunavailable | unavailable | unavailable | unavailable | unavailable | NaN", Section(viewer, "Interface_InterfaceTable"));
                // Each history table must hold a row for this one poll: bandwidth 5000, CPU 40,
                // memory 75 and response time 12.
                Assert.Contains(" | 5000 | eth0\r\n", Section(viewer, "History_BandwidthInTable"));
                Assert.Contains(" | 40\r\n", Section(viewer, "History_CPUTable"));
                Assert.Contains(" | 75\r\n", Section(viewer, "History_MemoryTable"));
                Assert.Contains(" | 12\r\n", Section(viewer, "History_ResponseTimeTable"));
            }
            finally
            {
                Exit(form);
            }
        }

        /// <summary>The device added last has the higher figures and a week of availability, so it ranks first.</summary>
        [Theory]
        [InlineData("Availability", "Black", "Red")]
        [InlineData("Bandwidth", "Black", "Black")]
        [InlineData("CPU", "Red", "Black")]
        [InlineData("Diskspace", "Red", "Black")]
        [InlineData("Memory", "Red", "Black")]
        [InlineData("Response Time", "Red", "Black")]
        [InlineData("Running Services", "Red", "Black")]
        [InlineData("Uptime", "Black", "Black")]
        public void EachComparativeReportRanksTheDevicesWithTheirColours(string report, string topColour, string lowColour)
        {
            MainForm form = StartNew();
            try
            {
                string low = AddDevice(form, "low", "servers"), top = AddDevice(form, "top", "servers");
                DateTime now = DateTime.Now;
                // 216 ten-minute samples of 100 cover the last 36 hours in day files. 144 samples
                // 70 minutes apart cover 10080 minutes, a week, in monthly files. low gets no
                // availability history.
                for (int i = 216; i > 0; i--) History(form, top, "Availability", now.AddMinutes(-10 * i), 100);
                for (int i = 144; i > 0; i--) History(form, top, "Availability", now.AddMinutes(-70 * i), 100, true);
                // An earlier total of 1000 on eth0. top's octets of 1001000 then give about
                // 1000000 / 1200 s, while low has no earlier point.
                History(form, top, "IntTotal" + Path.DirectorySeparatorChar + "eth0", now.AddMinutes(-20), 1000);
                // top gets the larger figure in every argument: ping 1500 to 5, CPU 95 to 20,
                // memUsed 920 to 500, diskUsed 950 to 500, three programs to one and uptime 100000
                // to 1000 minutes.
                Receive(form, Snmp(low, "low", "SNMP", 5, 20, 500, 500, 1, 1000, 500)
                    + Snmp(top, "top", "SNMP", 1500, 95, 920, 950, 3, 100000, 1001000));

                Select(form, "reportsTab", "reportsTreeView", t => t.Nodes.Cast<TreeNode>().Single(n => n.Text == report));

                string[] rows = Get<ReportViewer>(form, "reportsReport").PageText.Split(new[] { "\r\n" }, StringSplitOptions.None);
                Assert.Equal("Report: Rensaren." + report + ".rdlc", rows[0]);
                // Ranked rows are the lines beginning with a digit, the rank. Each must end with
                // its device's colour, so for CPU top is Red and low Black.
                string[] ranked = rows.Where(r => r.Length > 0 && char.IsDigit(r[0])).ToArray();
                Assert.Equal(2, ranked.Length);
                Assert.Matches("^1 \\| top \\| .* \\| " + topColour + "$", ranked[0]);
                Assert.Matches("^2 \\| low \\| .* \\| " + lowColour + "$", ranked[1]);
            }
            finally
            {
                Exit(form);
            }
        }

        [Fact]
        public void AnSnmpDeviceAddsItsProcessesMemoryAveragesItsProcessorsAndCountsDownTimeAsUnavailable()
        {
            MainForm form = StartNew();
            try
            {
                string id = AddDevice(form, "dev", "servers");
                Receive(form, "<device><devi_id>" + id + "</devi_id><status>DOWN</status><ping_ms>5</ping_ms></device>");
                // Adds a second memory entry of 200 and a second processor at 60. Memory 300 plus
                // 200 gives the expected 50 %, and CPU (20 + 60) / 2 gives 40 %.
                Receive(form, Snmp(id, "dev", "SNMP", 5, 20, 300, 500, 1, 1000, 500).Replace("</device>",
                    "<oid><type>1.3.6.1.2.1.25.5.1.1.2.2</type><value>200</value></oid><oid><type>1.3.6.1.2.1.25.3.3.1.2.2</type><value>60</value></oid></device>"));

                Select(form, "networkTab", "networkTreeControl", t => t.Nodes.Find(id, true)[0]);
                Assert.Contains("CurCPU = 40 %\r\n", Get<ReportViewer>(form, "networkViewReport").PageText);
                Assert.Contains("CurMemory = 50 %\r\n", Get<ReportViewer>(form, "networkViewReport").PageText);
                Select(form, "reportsTab", "reportsTreeView", t => t.Nodes.Cast<TreeNode>().Single(n => n.Text == "Availability"));
                Assert.Contains("| dev | 0.00 % / 0.00 % |", Get<ReportViewer>(form, "reportsReport").PageText);
            }
            finally
            {
                Exit(form);
            }
        }

        [Fact]
        public void TheEventsViewListsTheSavedEventsOfTheRangeAndRefreshReloadsThem()
        {
            MainForm form = StartNew();
            try
            {
                string id = AddDevice(form, "low", "servers");
                // An event saved 40 days ago lies outside today's fixed range and must not be
                // listed.
                Device.saveEvent(Get<TextBox>(form, "dataLogPath").Text, id, "low", "Down", "Device Down", DateTime.Now.AddDays(-40), "");
                Receive(form, Snmp(id, "low", "SNMP", 5, 20, 500, 500, 1, 1000, 500));
                // Going from SNMP to DOWN records today's Device Down event, the one row expected.
                Receive(form, Snmp(id, "low", "DOWN", 5, 20, 500, 500, 1, 1000, 500));
                Get<RadioButton>(form, "fixedRangeButton").Checked = true;
                Get<DateTimePicker>(form, "fromFilter").Value = DateTime.Today;
                Get<DateTimePicker>(form, "toFilter").Value = DateTime.Today.AddDays(1).AddSeconds(-1);
                Click(form, "refreshEvents_Click");

                ReportViewer viewer = Get<ReportViewer>(form, "eventsReport");
                // Skip(2) drops the section's first two nonempty lines, the bracketed name and the
                // line after it, leaving one line per event.
                Func<string[]> events = () => Section(viewer, "Events_EventsTable").Split(new[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries).Skip(2).ToArray();
                Assert.Contains("FromFilter = " + DateTime.Today + "\r\n", viewer.PageText);
                Assert.StartsWith("Down | low | Device Down | " + DateTime.Today.ToShortDateString(), Assert.Single(events()));

                // Coming back up records a Device Up event, but the list only changes after the
                // refresh click, and the newer event is then first.
                Receive(form, Snmp(id, "low", "SNMP", 5, 20, 500, 500, 1, 1000, 500));
                Assert.Single(events());
                Click(form, "refreshEvents_Click");
                Assert.Equal(2, events().Length);
                Assert.StartsWith("Up | low | Device Up | ", events()[0]);
            }
            finally
            {
                Exit(form);
            }
        }

        [Fact]
        public void ChangingTheTimeRangeOrTheDefaultViewRedrawsTheReportShown()
        {
            MainForm form = StartNew();
            try
            {
                Receive(form, localhost);
                Select(form, "networkTab", "networkTreeControl", t => t.Nodes.Find("localhost", true)[0]);
                Select(form, "reportsTab", "reportsTreeView", t => t.Nodes.Cast<TreeNode>().Single(n => n.Text == "CPU"));
                ReportViewer[] viewers = { Get<ReportViewer>(form, "networkViewReport"), Get<ReportViewer>(form, "reportsReport"), Get<ReportViewer>(form, "eventsReport") };
                Assert.Contains("1 | host1 | 40 % | ", viewers[1].PageText);

                // A week reads the hourly averages: the one poll averages 40 with the six empty ten-minute slots before it.
                Get<ComboBox>(form, "timeRangeComboBox").SelectedItem = "Week";
                Assert.Contains("DateTimeFormat = MM/dd\r\n", viewers[0].PageText);
                Assert.Contains("1 | host1 | 5.7 % | ", viewers[1].PageText);

                ComboBox view = Get<ComboBox>(form, "defaultViewComboBox");
                view.SelectedItem = "Page Width";
                // The default view applies to all three viewers, including the events viewer,
                // which is not selected here.
                Assert.All(viewers, v => Assert.Equal(ZoomMode.PageWidth, v.ZoomMode));
                view.SelectedItem = "50%";
                Assert.All(viewers, v => Assert.Equal(ZoomMode.Percent, v.ZoomMode));
                Assert.All(viewers, v => Assert.Equal(50, v.ZoomPercent));
            }
            finally
            {
                Exit(form);
            }
        }
    }
}
