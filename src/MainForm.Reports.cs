/*
 * Fills the form's report viewers from the Device objects held in the device tree's node tags. One
 * method builds a detailed view of a single device: report parameters, disk and interface tables,
 * and history tables, with the bandwidth chart units chosen from the largest interface peak. The
 * other methods each build one ranked table across all devices: they read each node's Device,
 * compute a numeric sort key and display strings, insert into a list kept in descending order,
 * then number the rows from 1. All the ranked reports share the reportsReport viewer and replace
 * its data sources, so only the most recently called one is shown. Every method calls
 * RefreshReport only after its data sources, and for the network view its parameters, are in
 * place.
 */
using Microsoft.Reporting.WinForms;
using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;

namespace Rensaren {
    public partial class MainForm : Form {

        /// <summary>
        /// Loads a network (device) view report with a single device node
        /// </summary>
        /// <param name="node"></param>
        private void showNetworkReport(TreeNode node) {
            // The node's Tag must hold a Device. Any other object makes the cast throw
            // InvalidCastException, and a null Tag fails with a NullReferenceException on the
            // first attribute read.
            Device device = (Device)node.Tag;
            // The period is read once and reused by every statistic and history below, so all
            // figures in this view cover the same window. The parameter array built next has 20
            // entries, and entries 18 and 19 start as null slots for BWFormatIn and BWFormatOut.
            // Those two are only known after the interface loop, so moving or adding entries ahead
            // of them shifts those indices. Data sources are cleared first so the previous
            // device's tables are not left bound to the viewer.
            TimePeriod curTimePeriod = this.getTimePeriod();

            //clear out the report
            networkViewReport.LocalReport.DataSources.Clear();

            //report parameters
            ReportParameter[] param = new ReportParameter[]{
                new ReportParameter("Name", device.getAttStr(Device.Attribute.Name)),
                new ReportParameter("Group", this.lookupGroup(device.getAttStr(Device.Attribute.ID))),
                new ReportParameter("Status", device.getAttStr(Device.Attribute.Status)),
                new ReportParameter("Description", device.getAttStr(Device.Attribute.Description)),
                new ReportParameter("Memory", device.getAttStr(Device.Attribute.MemoryTotal)),
                new ReportParameter("LastRestarted", device.getAttStr(Device.Attribute.LastRestart)),
                new ReportParameter("Uptime", device.getAttStr(Device.Attribute.Uptime)),
                new ReportParameter("Programs", device.getAttStr(Device.Attribute.NumPrograms)),


                this.timeRangeComboBox.Text.Equals("Day") ? new ReportParameter("DateTimeFormat", "HH:mm") :
                    this.timeRangeComboBox.Text.Equals("Week") ? new ReportParameter("DateTimeFormat", "MM/dd") :
                    this.timeRangeComboBox.Text.Equals("Month") ? new ReportParameter("DateTimeFormat", "MM/dd") : null,
                new ReportParameter(
                    "MaxResponseTime",
                    device.getAttStr(Device.Attribute.ResponseTime, null, StatisticType.Max, curTimePeriod)
                ),
                new ReportParameter(
                    "AvResponseTime",
                    device.getAttStr(Device.Attribute.ResponseTime, null, StatisticType.Average, curTimePeriod)
                ),
                new ReportParameter(
                    "CurResponseTime",
                    device.getAttStr(Device.Attribute.ResponseTime, null, StatisticType.Current, curTimePeriod)
                ),
                new ReportParameter(
                    "MaxCPU",
                    device.getAttStr(Device.Attribute.CPUPerc, null, StatisticType.Max, curTimePeriod)
                ),
                new ReportParameter(
                    "AvCPU",
                    device.getAttStr(Device.Attribute.CPUPerc, null, StatisticType.Average, curTimePeriod)
                ),
                new ReportParameter(
                    "CurCPU",
                    device.getAttStr(Device.Attribute.CPUPerc, null, StatisticType.Current, curTimePeriod)
                ),
                new ReportParameter(
                    "MaxMemory",
                    device.getAttStr(Device.Attribute.MemoryPerc, null, StatisticType.Max, curTimePeriod)
                ),
                new ReportParameter(
                    "AvMemory",
                    device.getAttStr(Device.Attribute.MemoryPerc, null, StatisticType.Average, curTimePeriod)
                ),
                new ReportParameter(
                    "CurMemory",
                    device.getAttStr(Device.Attribute.MemoryPerc, null, StatisticType.Current, curTimePeriod)
                ),
                null, //BWFormatIn, set below
                null  //BWFormatOut, set below
            };

            //disk info datasource
            DataTable disks = new DataTable();
            // These column names are the field names the report's disk dataset binds to, so
            // renaming one here breaks the matching report field. Used and free space each appear
            // twice, as a formatted string for display and as an Int64 value.
            disks.Columns.Add("Disk", Type.GetType("System.String"));
            disks.Columns.Add("UsedStr", Type.GetType("System.String"));
            disks.Columns.Add("UsedVal", Type.GetType("System.Int64"));
            disks.Columns.Add("FreeStr", Type.GetType("System.String"));
            disks.Columns.Add("FreeVal", Type.GetType("System.Int64"));
            disks.Columns.Add("TotalStr", Type.GetType("System.String"));
            // getNames supplies the disk keys, and each key is passed back as the second argument
            // to read that disk's attributes.
            ICollection diskNames = device.getNames(Device.Attribute.DiskName);
            // A null or empty collection goes to the else branch, so the disk table always has at
            // least one row.
            if (diskNames != null && diskNames.Count > 0) {
                foreach (string diskName in diskNames) {
                    // UsedStr joins two formatted strings: a used string U and a percent string P
                    // become "U (P)".
                    disks.Rows.Add(new object[]{
                        device.getAttStr(Device.Attribute.DiskName, diskName),
                        device.getAttStr(Device.Attribute.DiskUsed, diskName) + " (" + device.getAttStr(Device.Attribute.DiskPerc, diskName) + ")",
                        device.getAtt(Device.Attribute.DiskUsed, diskName),
                        device.getAttStr(Device.Attribute.DiskFree, diskName),
                        device.getAtt(Device.Attribute.DiskFree, diskName),
                        device.getAttStr(Device.Attribute.DiskTotal, diskName),
                    });
                }
            } else {
                // This fallback row is used when the device reports no disks: text columns read
                // "unavailable" and the two Int64 columns get 0.
                disks.Rows.Add(new object[]{
                    "unavailable",
                    "unavailable",
                    0,
                    "unavailable",
                    0,
                    "unavailable"
                });
            }
            //add the datasource
            ReportDataSource disksDS = new ReportDataSource("DiskInfo_DiskInfoTable", disks);
            // The name given to ReportDataSource must match a dataset name in the report
            // definition, because the viewer binds data by that name.
            networkViewReport.LocalReport.DataSources.Add(disksDS);

            //interface datasource
            DataTable interfaces = new DataTable();
            // Every interface column is a string, so bandwidth figures arrive preformatted. The
            // numeric peaks used for the chart axis format are read separately inside the loop.
            interfaces.Columns.Add("Description", Type.GetType("System.String"));
            interfaces.Columns.Add("IPAddress", Type.GetType("System.String"));
            interfaces.Columns.Add("Subnet", Type.GetType("System.String"));
            interfaces.Columns.Add("Gateway", Type.GetType("System.String"));
            interfaces.Columns.Add("Mac", Type.GetType("System.String"));
            interfaces.Columns.Add("MaximumIn", Type.GetType("System.String"));
            interfaces.Columns.Add("AverageIn", Type.GetType("System.String"));
            interfaces.Columns.Add("CurrentIn", Type.GetType("System.String"));
            interfaces.Columns.Add("MaximumOut", Type.GetType("System.String"));
            interfaces.Columns.Add("AverageOut", Type.GetType("System.String"));
            interfaces.Columns.Add("CurrentOut", Type.GetType("System.String"));
            // maxIn and maxOut hold the largest Max bandwidth in each direction across all
            // interfaces. With no interfaces they stay 0, which later selects the plain B/s
            // format.
            ICollection intNames = device.getNames(Device.Attribute.IntName);
            double maxIn = 0, maxOut = 0;
            if (intNames != null && intNames.Count > 0) {
                foreach (string intName in intNames) {
                    // Each row reads Max, Average and Current for both directions over
                    // curTimePeriod, the same window the bandwidth histories use.
                    interfaces.Rows.Add(new object[]{
                        device.getAttStr(Device.Attribute.IntName, intName),
                        device.getAttStr(Device.Attribute.IntIP, intName),
                        device.getAttStr(Device.Attribute.IntSubnet, intName),
                        device.getAttStr(Device.Attribute.IntGateway, intName),
                        device.getAttStr(Device.Attribute.IntMac, intName),

                        device.getAttStr(Device.Attribute.IntBWIn, intName, StatisticType.Max, curTimePeriod),
                        device.getAttStr(Device.Attribute.IntBWIn, intName, StatisticType.Average, curTimePeriod),
                        device.getAttStr(Device.Attribute.IntBWIn, intName, StatisticType.Current, curTimePeriod),

                        device.getAttStr(Device.Attribute.IntBWOut, intName, StatisticType.Max, curTimePeriod),
                        device.getAttStr(Device.Attribute.IntBWOut, intName, StatisticType.Average, curTimePeriod),
                        device.getAttStr(Device.Attribute.IntBWOut, intName, StatisticType.Current, curTimePeriod)
                    });

                    // The unboxing cast requires getAtt to return a boxed double; any other boxed
                    // type throws InvalidCastException.
                    double newInValue = (double)device.getAtt(Device.Attribute.IntBWIn, intName, StatisticType.Max, curTimePeriod);
                    // Double.Equals treats NaN as equal to NaN, unlike the == operator, so this
                    // test does skip NaN readings. A NaN would also fail the > comparison below,
                    // so it can never become the peak.
                    if (!newInValue.Equals(Double.NaN)) {
                        if (newInValue > maxIn) {
                            maxIn = newInValue;
                        }
                    }

                    // Outbound peaks are tracked separately from inbound so each chart gets its
                    // own unit.
                    double newOutValue = (double)device.getAtt(Device.Attribute.IntBWOut, intName, StatisticType.Max, curTimePeriod);
                    if (!newOutValue.Equals(Double.NaN)) {
                        if (newOutValue > maxOut) {
                            maxOut = newOutValue;
                        }
                    }
                }
            } else {
                // This fallback row is used for a device with no interfaces: the five text columns
                // read "unavailable" and the six bandwidth columns read "NaN B/s".
                interfaces.Rows.Add(new object[]{
                    "unavailable",
                    "unavailable",
                    "unavailable",
                    "unavailable",
                    "unavailable",
                    "NaN B/s",
                    "NaN B/s",
                    "NaN B/s",
                    "NaN B/s",
                    "NaN B/s",
                    "NaN B/s"
                });
            }
            //history datasources
            ReportDataSource inHistoryDS = new ReportDataSource("History_BandwidthInTable", device.getHistory(Device.Attribute.IntBWIn, null, curTimePeriod, 5));
            // The bandwidth histories pass 5 as the last argument to getHistory, while the
            // response, memory and CPU histories further down pass -1. Both use the same period as
            // the tables.
            networkViewReport.LocalReport.DataSources.Add(inHistoryDS);
            ReportDataSource outHistoryDS = new ReportDataSource("History_BandwidthOutTable", device.getHistory(Device.Attribute.IntBWOut, null, curTimePeriod, 5));
            networkViewReport.LocalReport.DataSources.Add(outHistoryDS);

            //add bandwidth graph parameters so it looks pretty
            if (maxIn < 3000) {
                // The inbound axis format is picked from the peak. Below 3000 it shows raw B/s;
                // otherwise the peak is divided by 1024 and tested again, then by 1048576.
                // Example: a peak of 5,000,000 fails the first test, and 5,000,000 / 1024 is about
                // 4883, which fails the second; 5,000,000 / 1048576 is about 4.77, under 3000, so
                // the MB/s format is chosen. In .NET custom numeric formats, each comma right
                // after the last digit placeholder divides the value by 1000, and the quoted text
                // is appended as literal unit text.
                param[18] = new ReportParameter("BWFormatIn", "0\" B/s\"");
            } else if (maxIn / 1024 < 3000) {
                // This branch covers peaks from 3000 up to just under 3000 × 1024; one scaling
                // comma is used.
                param[18] = new ReportParameter("BWFormatIn", "0,\" KB/s\"");
            } else if (maxIn / 1048576 < 3000) {
                // This branch covers peaks up to just under 3000 × 1048576; two scaling commas are
                // used.
                param[18] = new ReportParameter("BWFormatIn", "0,,\" MB/s\"");
            } else {
                // Anything larger uses three scaling commas and a GB/s label.
                param[18] = new ReportParameter("BWFormatIn", "0,,,\" GB/s\"");
            }
            // The same thresholds are applied to the outbound peak on its own, so the inbound and
            // outbound charts can end up with different units.
            if (maxOut < 3000) {
                param[19] = new ReportParameter("BWFormatOut", "0\" B/s\"");
            } else if (maxOut / 1024 < 3000) {
                param[19] = new ReportParameter("BWFormatOut", "0,\" KB/s\"");
            } else if (maxOut / 1048576 < 3000) {
                param[19] = new ReportParameter("BWFormatOut", "0,,\" MB/s\"");
            } else {
                param[19] = new ReportParameter("BWFormatOut", "0,,,\" GB/s\"");
            }

            //add interface data source
            ReportDataSource interfacesDS = new ReportDataSource("Interface_InterfaceTable", interfaces);
            // The interface table is bound only after the loop has filled it. The BW format
            // parameters set above take effect only at SetParameters below, so they must be
            // assigned before that call.
            networkViewReport.LocalReport.DataSources.Add(interfacesDS);

            //history datasources
            ReportDataSource responseHistoryDS = new ReportDataSource("History_ResponseTimeTable", device.getHistory(Device.Attribute.ResponseTime, null, curTimePeriod, -1));
            // The response time, memory and CPU histories all cover the same curTimePeriod window.
            networkViewReport.LocalReport.DataSources.Add(responseHistoryDS);
            ReportDataSource memoryHistoryDS = new ReportDataSource("History_MemoryTable", device.getHistory(Device.Attribute.MemoryPerc, null, curTimePeriod, -1));
            networkViewReport.LocalReport.DataSources.Add(memoryHistoryDS);
            ReportDataSource cpuHistoryDS = new ReportDataSource("History_CPUTable", device.getHistory(Device.Attribute.CPUPerc, null, curTimePeriod, -1));
            networkViewReport.LocalReport.DataSources.Add(cpuHistoryDS);

            //configure other parameters
            networkViewReport.LocalReport.SetParameters(param);


            //show report
            networkViewReport.RefreshReport();
            // The viewer is enabled only after the refresh has been requested with all sources and
            // parameters set.
            networkViewReport.Enabled = true;
        }

        /// <summary>
        /// Loads the report of device's availability
        /// </summary>
        private void showAvailabilityReport() {
            // Every column is a string, so the report receives preformatted text. Color carries
            // either alertColor or nonAlertColor for the row.
            DataTable ds = new DataTable();
            ds.Columns.Add("Number", Type.GetType("System.String"));
            ds.Columns.Add("Device", Type.GetType("System.String"));
            ds.Columns.Add("Avail", Type.GetType("System.String"));
            ds.Columns.Add("LastUpdate", Type.GetType("System.String"));
            ds.Columns.Add("Color", Type.GetType("System.String"));

            //order them by availability
            System.Collections.Generic.List<NodeData> orderedByAvail = new System.Collections.Generic.List<NodeData>();
            // Nodes with a null Tag are skipped. Unlike the CPU, memory, disk and bandwidth
            // reports, this one has no isUp check, so devices that are down are listed too.
            foreach (TreeNode node in this.getDevices(false)) {
                if (node.Tag != null) {
                    Device device = (Device)node.Tag;
                    // The sort key is the sum of the day and week Availability averages, ranking
                    // both windows with one number. Example: a device with a day average of 95 and
                    // a week average of 80 gets a key of 175.
                    NodeData newNode = new NodeData((double)device.getAtt(Device.Attribute.Availability, null, StatisticType.Average, TimePeriod.Day) + (double)device.getAtt(Device.Attribute.Availability, null, StatisticType.Average, TimePeriod.Week));
                    newNode.other = new string[4];
                    newNode.other[0] = device.getAttStr(Device.Attribute.Name);
                    // The display string shows "day / week", built from the formatted versions of
                    // the same two averages.
                    newNode.other[1] = device.getAttStr(Device.Attribute.Availability, null, StatisticType.Average, TimePeriod.Day) + " / " + device.getAttStr(Device.Attribute.Availability, null, StatisticType.Average, TimePeriod.Week);
                    newNode.other[2] = device.getAttStr(Device.Attribute.LastUpdated);
                    // A combined key below 180 gets alertColor. The 175 example above is flagged,
                    // while 90 and 90, summing to exactly 180, is not.
                    newNode.other[3] = (newNode.value < 180 ? MainForm.alertColor : MainForm.nonAlertColor);

                    //insert in proper spot to be ordered
                    int insertionSite = 0;
                    // The loop walks the list until the first entry with a smaller key and inserts
                    // before it, keeping the list in descending order. Equal keys land after
                    // existing ones, so on ties earlier nodes stay ahead. Example: with keys [200,
                    // 150], a new 150 passes both entries (150 > 200 and 150 > 150 are both false)
                    // and is inserted at index 2. Each insert scans the list, so n devices take up
                    // to n²/2 comparisons.
                    foreach (NodeData nd in orderedByAvail) {
                        if (newNode.value > nd.value) {
                            break;
                        }
                        insertionSite++;
                    }
                    orderedByAvail.Insert(insertionSite, newNode);
                }
            }

            //add to the datasource
            int rowNum = 1;
            // Rows are numbered from 1 in sorted order, so Number is the rank, with the highest
            // combined availability first.
            foreach (NodeData nd in orderedByAvail) {
                ds.Rows.Add(new object[]{
                    rowNum.ToString(),
                    nd.other[0],
                    nd.other[1],
                    nd.other[2],
                    nd.other[3]
                });
                rowNum++;
            }

            ReportDataSource datasource = new ReportDataSource("Availability_AvailabilityTable", ds);
            // Clearing first removes whatever table the previous ranked report bound, since all of
            // these reports share reportsReport.
            this.reportsReport.LocalReport.DataSources.Clear();
            this.reportsReport.LocalReport.DataSources.Add(datasource);

            //show report
            this.reportsReport.RefreshReport();
            this.reportsReport.Enabled = true;
        }


        /// <summary>
        /// Loads the report of interface bandwidth
        /// </summary>
        private void showBandwidthReport() {
            DataTable ds = new DataTable();
            ds.Columns.Add("Number", Type.GetType("System.String"));
            ds.Columns.Add("Device", Type.GetType("System.String"));
            ds.Columns.Add("Interface", Type.GetType("System.String"));
            ds.Columns.Add("Total", Type.GetType("System.String"));
            ds.Columns.Add("Avg", Type.GetType("System.String"));
            ds.Columns.Add("Color", Type.GetType("System.String"));

            //order them by total traffic
            System.Collections.Generic.List<NodeData> orderedByTraffic = new System.Collections.Generic.List<NodeData>();

            //each interface gets it's own bandwidth entry
            foreach (TreeNode node in this.getDevices(false)) {
                if (node.Tag != null) {
                    Device device = (Device)node.Tag;
                    // Devices that are not up are left out, so none of their interfaces appear.
                    if (device.isUp()) {
                        ICollection intNames = device.getNames(Device.Attribute.IntName);
                        foreach (string intName in intNames) {
                            // The sort key is the interface's IntTotal value with the Total
                            // statistic over the selected period, so the interface with the most
                            // traffic ranks first.
                            NodeData newNode = new NodeData((double)device.getAtt(
                                Device.Attribute.IntTotal, intName, StatisticType.Total, this.getTimePeriod()
                            ));

                            newNode.other = new string[5];
                            newNode.other[0] = device.getAttStr(Device.Attribute.Name);
                            newNode.other[1] = intName;
                            newNode.other[2] = device.getAttStr(Device.Attribute.IntTotal, intName, StatisticType.Total, this.getTimePeriod());
                            // The Avg column reads IntBW averaged over the period. This is a
                            // different attribute from the IntTotal used for sorting.
                            newNode.other[3] = device.getAttStr(Device.Attribute.IntBW, intName, StatisticType.Average, this.getTimePeriod());
                            // Color is always nonAlertColor in this report; no threshold is
                            // applied.
                            newNode.other[4] = MainForm.nonAlertColor;

                            //insert in proper spot to be ordered
                            int insertionSite = 0;
                            // This is the same descending insertion as in the availability report,
                            // with ties kept in device order.
                            foreach (NodeData nd in orderedByTraffic) {
                                if (newNode.value > nd.value) {
                                    break;
                                }
                                insertionSite++;
                            }
                            orderedByTraffic.Insert(insertionSite, newNode);
                        }
                    }
                }
            }

            //add to the datasource
            int rowNum = 1;
            // Row numbers start at 1, so the busiest interface across all up devices is rank 1.
            foreach (NodeData nd in orderedByTraffic) {
                ds.Rows.Add(new object[]{
                    rowNum.ToString(),
                    nd.other[0],
                    nd.other[1],
                    nd.other[2],
                    nd.other[3],
                    nd.other[4]
                });
                rowNum++;
            }

            // The dataset name must match the one the bandwidth report definition binds to.
            ReportDataSource datasource = new ReportDataSource("Bandwidth_BandwidthTable", ds);
            this.reportsReport.LocalReport.DataSources.Clear();
            this.reportsReport.LocalReport.DataSources.Add(datasource);

            //show report
            this.reportsReport.RefreshReport();
            this.reportsReport.Enabled = true;
        }

        /// <summary>
        /// Ranks up devices by current CPU percentage over the selected period, highest first, and
        /// colors rows with alertColor at 90 or above. Ties keep the order in which getDevices
        /// returned the nodes.
        /// </summary>
        private void showCpuReport() {
            DataTable ds = new DataTable();
            ds.Columns.Add("Number", Type.GetType("System.String"));
            ds.Columns.Add("Device", Type.GetType("System.String"));
            ds.Columns.Add("Current", Type.GetType("System.String"));
            ds.Columns.Add("Average", Type.GetType("System.String"));
            ds.Columns.Add("Maximum", Type.GetType("System.String"));
            ds.Columns.Add("Color", Type.GetType("System.String"));

            //order them by current cpu usage
            System.Collections.Generic.List<NodeData> orderedByCpu = new System.Collections.Generic.List<NodeData>();
            foreach (TreeNode node in this.getDevices(false)) {
                if (node.Tag != null) {
                    Device device = (Device)node.Tag;
                    if (device.isUp()) {
                        // The sort key is the Current statistic; Average and Max are only
                        // displayed.
                        NodeData newNode = new NodeData((double)device.getAtt(
                            Device.Attribute.CPUPerc, null, StatisticType.Current, this.getTimePeriod()
                        ));

                        newNode.other = new string[5];
                        newNode.other[0] = device.getAttStr(Device.Attribute.Name);
                        newNode.other[1] = device.getAttStr(Device.Attribute.CPUPerc, null, StatisticType.Current, this.getTimePeriod());
                        newNode.other[2] = device.getAttStr(Device.Attribute.CPUPerc, null, StatisticType.Average, this.getTimePeriod());
                        newNode.other[3] = device.getAttStr(Device.Attribute.CPUPerc, null, StatisticType.Max, this.getTimePeriod());
                        // The threshold is inclusive: 90 is flagged and 89.9 is not.
                        newNode.other[4] = (newNode.value >= 90 ?
                            MainForm.alertColor :
                            MainForm.nonAlertColor);

                        //insert in proper spot to be ordered
                        int insertionSite = 0;
                        foreach (NodeData nd in orderedByCpu) {
                            if (newNode.value > nd.value) {
                                break;
                            }
                            insertionSite++;
                        }
                        orderedByCpu.Insert(insertionSite, newNode);
                    }
                }
            }

            //add to the datasource
            int rowNum = 1;
            foreach (NodeData nd in orderedByCpu) {
                ds.Rows.Add(new object[]{
                    rowNum.ToString(),
                    nd.other[0],
                    nd.other[1],
                    nd.other[2],
                    nd.other[3],
                    nd.other[4]
                });
                rowNum++;
            }

            // This table replaces any earlier ranked report in the shared viewer.
            ReportDataSource datasource = new ReportDataSource("CPU_CpuTable", ds);
            this.reportsReport.LocalReport.DataSources.Clear();
            this.reportsReport.LocalReport.DataSources.Add(datasource);

            //show report
            this.reportsReport.RefreshReport();
            this.reportsReport.Enabled = true;
        }

        /// <summary>
        /// Lists one row per volume of each up device, ranked by used percentage, highest first.
        /// </summary>
        private void showDiskspaceReport() {
            DataTable ds = new DataTable();
            ds.Columns.Add("Number", Type.GetType("System.String"));
            ds.Columns.Add("Device", Type.GetType("System.String"));
            ds.Columns.Add("Volume", Type.GetType("System.String"));
            ds.Columns.Add("Used", Type.GetType("System.String"));
            ds.Columns.Add("Percent", Type.GetType("System.String"));
            ds.Columns.Add("Color", Type.GetType("System.String"));

            //order them by percentage of disk used
            System.Collections.Generic.List<NodeData> orderedByDiskUse = new System.Collections.Generic.List<NodeData>();

            //each volume gets it's own entry
            foreach (TreeNode node in this.getDevices(false)) {
                if (node.Tag != null) {
                    Device device = (Device)node.Tag;
                    if (device.isUp()) {
                        // Volume names come from the DiskPerc attribute here, whereas the network
                        // view takes its disk names from DiskName.
                        ICollection diskNames = device.getNames(Device.Attribute.DiskPerc);
                        foreach (string diskName in diskNames) {
                            // The key is the plain DiskPerc value, with no statistic or period, so
                            // this report does not change with the time-range selection.
                            NodeData newNode = new NodeData((double)device.getAtt(
                                Device.Attribute.DiskPerc, diskName
                            ));

                            newNode.other = new string[5];
                            newNode.other[0] = device.getAttStr(Device.Attribute.Name);
                            newNode.other[1] = diskName;
                            // The Used column reads "used / total" from the two formatted strings.
                            newNode.other[2] = device.getAttStr(Device.Attribute.DiskUsed, diskName) + " / " + device.getAttStr(Device.Attribute.DiskTotal, diskName);
                            newNode.other[3] = device.getAttStr(Device.Attribute.DiskPerc, diskName);
                            // Volumes at 90 percent used or more get alertColor.
                            newNode.other[4] = (newNode.value >= 90 ?
                                MainForm.alertColor :
                                MainForm.nonAlertColor);

                            //insert in proper spot to be ordered
                            int insertionSite = 0;
                            foreach (NodeData nd in orderedByDiskUse) {
                                if (newNode.value > nd.value) {
                                    break;
                                }
                                insertionSite++;
                            }
                            orderedByDiskUse.Insert(insertionSite, newNode);
                        }
                    }
                }
            }

            //add to the datasource
            int rowNum = 1;
            foreach (NodeData nd in orderedByDiskUse) {
                ds.Rows.Add(new object[]{
                    rowNum.ToString(),
                    nd.other[0],
                    nd.other[1],
                    nd.other[2],
                    nd.other[3],
                    nd.other[4]
                });
                rowNum++;
            }

            ReportDataSource datasource = new ReportDataSource("DiskSpace_DiskSpaceTable", ds);
            this.reportsReport.LocalReport.DataSources.Clear();
            this.reportsReport.LocalReport.DataSources.Add(datasource);

            //show report
            this.reportsReport.RefreshReport();
            this.reportsReport.Enabled = true;
        }

        /// <summary>
        /// Ranks up devices by memory percentage, highest first, and flags rows at 90 or above.
        /// </summary>
        private void showMemoryReport() {
            DataTable ds = new DataTable();
            ds.Columns.Add("Number", Type.GetType("System.String"));
            ds.Columns.Add("Device", Type.GetType("System.String"));
            ds.Columns.Add("Used", Type.GetType("System.String"));
            ds.Columns.Add("Percent", Type.GetType("System.String"));
            ds.Columns.Add("Color", Type.GetType("System.String"));

            //order them by current memory usage
            System.Collections.Generic.List<NodeData> orderedByMemory = new System.Collections.Generic.List<NodeData>();
            foreach (TreeNode node in this.getDevices(false)) {
                if (node.Tag != null) {
                    Device device = (Device)node.Tag;
                    if (device.isUp()) {
                        // The key uses the Current MemoryPerc over the selected period, while the
                        // Used and Percent columns below read the attributes without a statistic
                        // or period.
                        NodeData newNode = new NodeData((double)device.getAtt(
                            Device.Attribute.MemoryPerc, null, StatisticType.Current, this.getTimePeriod()
                        ));

                        newNode.other = new string[4];
                        newNode.other[0] = device.getAttStr(Device.Attribute.Name);
                        newNode.other[1] = device.getAttStr(Device.Attribute.MemoryUsed) + " / " + device.getAttStr(Device.Attribute.MemoryTotal);
                        newNode.other[2] = device.getAttStr(Device.Attribute.MemoryPerc);
                        // Like the CPU report, the threshold is inclusive at 90.
                        newNode.other[3] = (newNode.value >= 90 ?
                            MainForm.alertColor :
                            MainForm.nonAlertColor);

                        //insert in proper spot to be ordered
                        int insertionSite = 0;
                        foreach (NodeData nd in orderedByMemory) {
                            if (newNode.value > nd.value) {
                                break;
                            }
                            insertionSite++;
                        }
                        orderedByMemory.Insert(insertionSite, newNode);
                    }
                }
            }

            //add to the datasource
            int rowNum = 1;
            foreach (NodeData nd in orderedByMemory) {
                ds.Rows.Add(new object[]{
                    rowNum.ToString(),
                    nd.other[0],
                    nd.other[1],
                    nd.other[2],
                    nd.other[3]
                });
                rowNum++;
            }

            ReportDataSource datasource = new ReportDataSource("Memory_MemoryTable", ds);
            this.reportsReport.LocalReport.DataSources.Clear();
            this.reportsReport.LocalReport.DataSources.Add(datasource);

            //show report
            this.reportsReport.RefreshReport();
            this.reportsReport.Enabled = true;
        }

        /// <summary>
        /// Loads the report of response times for devices
        /// </summary>
        private void showResponseTimeReport() {
            // Lists every tagged device, including down ones, ranked by current response time so
            // the slowest device comes first.
            DataTable ds = new DataTable();
            ds.Columns.Add("Number", Type.GetType("System.String"));
            ds.Columns.Add("Device", Type.GetType("System.String"));
            ds.Columns.Add("Current", Type.GetType("System.String"));
            ds.Columns.Add("Average", Type.GetType("System.String"));
            ds.Columns.Add("Maximum", Type.GetType("System.String"));
            ds.Columns.Add("Color", Type.GetType("System.String"));

            //order them by current response time
            System.Collections.Generic.List<NodeData> orderedByResponseTime = new System.Collections.Generic.List<NodeData>();
            foreach (TreeNode node in this.getDevices(false)) {
                if (node.Tag != null) {
                    Device device = (Device)node.Tag;
                    // The key is the Current response time over the selected period; Average and
                    // Max are display-only columns.
                    NodeData newNode = new NodeData((double)device.getAtt(
                        Device.Attribute.ResponseTime, null, StatisticType.Current, this.getTimePeriod()
                    ));

                    newNode.other = new string[5];
                    newNode.other[0] = device.getAttStr(Device.Attribute.Name);
                    newNode.other[1] = device.getAttStr(Device.Attribute.ResponseTime, null, StatisticType.Current, this.getTimePeriod());
                    newNode.other[2] = device.getAttStr(Device.Attribute.ResponseTime, null, StatisticType.Average, this.getTimePeriod());
                    newNode.other[3] = device.getAttStr(Device.Attribute.ResponseTime, null, StatisticType.Max, this.getTimePeriod());
                    // A current response time of 1000 or more gets alertColor; 999 does not.
                    newNode.other[4] = (newNode.value >= 1000 ?
                        MainForm.alertColor :
                        MainForm.nonAlertColor);

                    //insert in proper spot to be ordered
                    int insertionSite = 0;
                    foreach (NodeData nd in orderedByResponseTime) {
                        if (newNode.value > nd.value) {
                            break;
                        }
                        insertionSite++;
                    }
                    // This is the same descending insertion as the other ranked reports, so equal
                    // times keep tree order.
                    orderedByResponseTime.Insert(insertionSite, newNode);
                }
            }

            //add to the datasource
            int rowNum = 1;
            foreach (NodeData nd in orderedByResponseTime) {
                ds.Rows.Add(new object[]{
                    rowNum.ToString(),
                    nd.other[0],
                    nd.other[1],
                    nd.other[2],
                    nd.other[3],
                    nd.other[4]
                });
                rowNum++;
            }

            // The dataset name must match the response time report definition's dataset.
            ReportDataSource datasource = new ReportDataSource("ResponseTime_ResponseTimeTable", ds);
            this.reportsReport.LocalReport.DataSources.Clear();
            this.reportsReport.LocalReport.DataSources.Add(datasource);

            //show report
            this.reportsReport.RefreshReport();
            // The viewer is enabled after the refresh so the ranked table can be interacted with.
            this.reportsReport.Enabled = true;
        }
    }
}
