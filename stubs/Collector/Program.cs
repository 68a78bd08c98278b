/*
 * Stand-in for the product's collector (started by the main program as rensaren_streamer.exe -r),
 * written for this project from what the main program reads; it is not the product's code. Each
 * round it reads configuration.xml from the working directory, measures this machine (the
 * "Collector form" that Device.parse reads: /proc, System.Net.NetworkInformation, DriveInfo),
 * pings every managed device and walks its SNMP subtrees with Debian's snmpwalk (the "SNMP form"),
 * and writes the whole <devices> document to the main program's listener over one TCP connection.
 * Without -r it runs one round and exits.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Xml;

namespace Collector
{
    internal static class Program
    {
        // Port of the main program's listener; both sides must use the same constant.
        private const int listenerPort = 47801;
        private const int defaultPollingIntervalSec = 300;
        private const string configurationFile = "configuration.xml";
        private const int pingTimeoutMs = 2000;
        private const string physicalAddressOid = ".1.3.6.1.2.1.2.2.1.6.";

        // The subtrees whose values Device.parse reads, system group first.
        private static readonly string[] walkedOids = {
            "1.3.6.1.2.1.1",                    // system: description, uptime, name
            "1.3.6.1.2.1.25.2",                 // hrStorage: memory size and storage table
            "1.3.6.1.2.1.25.4.2.1.2",           // hrSWRunName
            "1.3.6.1.2.1.25.5.1.1.2",           // hrSWRunPerfMem
            "1.3.6.1.2.1.25.3.3.1.2",           // hrProcessorLoad
            "1.3.6.1.4.1.9.9.109.1.1.1.1.8",    // Cisco CPU load
            "1.3.6.1.4.1.2021.11.11",           // UCD ssCpuIdle
            "1.3.6.1.2.1.2.2.1",                // interfaces table
            "1.3.6.1.2.1.4.20.1"                // ipAddrTable
        };

        private static int Main(string[] args)
        {
            bool loop = Array.IndexOf(args, "-r") >= 0;
            while (true)
            {
                int intervalSec = defaultPollingIntervalSec;
                try
                {
                    XmlDocument configuration = loadConfiguration();
                    intervalSec = getPollingIntervalSec(configuration);
                    send(collect(configuration));
                }
                catch (Exception e)
                {
                    Console.Error.WriteLine(DateTime.Now + " collector round failed: " + e.Message);
                }
                if (!loop)
                    return 0;
                Thread.Sleep(TimeSpan.FromSeconds(intervalSec));
            }
        }

        private static XmlDocument loadConfiguration()
        {
            if (!File.Exists(configurationFile))
                return null;
            XmlDocument configuration = new XmlDocument();
            configuration.Load(configurationFile);
            return configuration;
        }

        private static int getPollingIntervalSec(XmlDocument configuration)
        {
            int intervalSec;
            XmlNode node = configuration == null ? null
                : configuration.SelectSingleNode("zalsafen/configuration/polling_interval_sec");
            if (node != null && int.TryParse(node.InnerText.Trim(), out intervalSec) && intervalSec > 0)
                return intervalSec;
            return defaultPollingIntervalSec;
        }

        /// <summary>Builds this round's document; a device that fails is reported and left out.</summary>
        private static XmlDocument collect(XmlDocument configuration)
        {
            XmlDocument doc = new XmlDocument();
            XmlElement root = doc.CreateElement("devices");
            doc.AppendChild(root);
            try
            {
                root.AppendChild(collectLocalDevice(doc));
            }
            catch (Exception e)
            {
                Console.Error.WriteLine(DateTime.Now + " local device failed: " + e.Message);
            }

            if (configuration == null)
                return doc;
            foreach (XmlElement device in configuration.SelectNodes("zalsafen/configuration/devices/device"))
            {
                if (!device.GetAttribute("manage").Equals("True", StringComparison.OrdinalIgnoreCase))
                    continue;
                try
                {
                    root.AppendChild(collectSnmpDevice(doc, device));
                }
                catch (Exception e)
                {
                    Console.Error.WriteLine(DateTime.Now + " device " + device.GetAttribute("name") + " failed: " + e.Message);
                }
            }
            return doc;
        }

        private static void send(XmlDocument doc)
        {
            XmlWriterSettings settings = new XmlWriterSettings();
            settings.Encoding = new UTF8Encoding(false);
            settings.Indent = true;
            MemoryStream buffer = new MemoryStream();
            using (XmlWriter writer = XmlWriter.Create(buffer, settings))
                doc.Save(writer);

            using (TcpClient client = new TcpClient())
            {
                client.Connect(IPAddress.Loopback, listenerPort);
                NetworkStream stream = client.GetStream();
                stream.Write(buffer.GetBuffer(), 0, (int) buffer.Length);
                client.Client.Shutdown(SocketShutdown.Send);
            }
        }

        /// <summary>This machine in the form the collector reports it.</summary>
        private static XmlElement collectLocalDevice(XmlDocument doc)
        {
            XmlElement device = doc.CreateElement("device");

            XmlElement os = add(device, "OS", null);
            add(os, "Version", Environment.OSVersion.VersionString);
            double uptimeSec = double.Parse(File.ReadAllText("/proc/uptime").Split(' ')[0], CultureInfo.InvariantCulture);
            add(os, "UpTimeMin", (long) (uptimeSec / 60));

            XmlElement availability = add(device, "NetAvailability", null);
            // The round trip is measured to this machine itself: only loopback may be pinged here.
            PingReply reply = ping(IPAddress.Loopback.ToString());
            if (reply != null)
                add(availability, "ReplyRoundTrip", reply.RoundtripTime);
            IPAddress gateway = readDefaultGateway();
            add(availability, "GatewayAddress", gateway == null ? "" : gateway.ToString());

            Dictionary<string, long> memInfo = readMemInfo();
            XmlElement memory = add(device, "Memory", null);
            add(memory, "TotalMemory", memInfo["MemTotal"] * 1024);
            add(memory, "FreePhysicalMemory", memInfo["MemAvailable"] * 1024);

            XmlElement cpu = add(device, "CPU", null);
            List<long[]> first = readCpuTimes();
            Thread.Sleep(500);
            List<long[]> second = readCpuTimes();
            for (int i = 0; i < first.Count && i < second.Count; i++)
            {
                double total = second[i][1] - first[i][1];
                double idle = second[i][0] - first[i][0];
                add(cpu, "AvgLoad" + i, total > 0 ? Math.Round(100 * (1 - idle / total)) : 0);
            }

            XmlElement processes = add(device, "Processes", null);
            int count = 0;
            foreach (Process process in Process.GetProcesses())
            {
                try
                {
                    add(processes, "Process" + count, process.ProcessName);
                    count++;
                }
                catch (InvalidOperationException)
                {
                    // The process ended meanwhile
                }
                process.Dispose();
            }

            XmlElement network = add(device, "Network", null);
            add(network, "DNSHostName0", Dns.GetHostName());
            XmlElement statistics = add(device, "InterfaceStatistics", null);
            NetworkInterface[] nics = NetworkInterface.GetAllNetworkInterfaces();
            int card = 0;
            for (int i = 0; i < nics.Length; i++)
            {
                IPv4InterfaceStatistics counters = nics[i].GetIPv4Statistics();
                add(statistics, "NetInterface" + (i + 1), nics[i].Name);
                add(statistics, "BytesReceived" + (i + 1), counters.BytesReceived);
                add(statistics, "BytesSent" + (i + 1), counters.BytesSent);

                // Cards are the interfaces that have addresses, IPv4 first so that Subnet{n}-0 is a mask.
                List<UnicastIPAddressInformation> addresses = new List<UnicastIPAddressInformation>();
                foreach (UnicastIPAddressInformation address in nics[i].GetIPProperties().UnicastAddresses)
                {
                    if (address.Address.AddressFamily == AddressFamily.InterNetwork)
                        addresses.Insert(0, address);
                    else
                        addresses.Add(address);
                }
                if (addresses.Count == 0)
                    continue;
                add(network, "Netcard" + card, nics[i].Description);
                byte[] mac = nics[i].GetPhysicalAddress().GetAddressBytes();
                add(network, "MACAddress" + card, BitConverter.ToString(mac).Replace('-', ':'));
                for (int j = 0; j < addresses.Count; j++)
                {
                    add(network, "IPAddress" + card + "-" + j, addresses[j].Address);
                    if (addresses[j].Address.AddressFamily == AddressFamily.InterNetwork)
                        add(network, "Subnet" + card + "-" + j, addresses[j].IPv4Mask);
                }
                card++;
            }

            XmlElement disks = add(device, "DiskSpace", null);
            int volume = 0;
            foreach (DriveInfo drive in DriveInfo.GetDrives())
            {
                if (drive.DriveType != DriveType.Fixed || !drive.IsReady)
                    continue;
                XmlElement entry = add(disks, "Volume" + volume++, null);
                add(entry, "VLetter", drive.Name);
                add(entry, "TotalDiskSpace", drive.TotalSize);
                add(entry, "FreeDiskSpace", drive.TotalFreeSpace);
            }
            return device;
        }

        /// <summary>A configured device: ping it, then walk its subtrees when it answers.</summary>
        private static XmlElement collectSnmpDevice(XmlDocument doc, XmlElement configured)
        {
            XmlElement device = doc.CreateElement("device");
            add(device, "devi_id", configured.GetAttribute("id"));
            string host = configured.GetAttribute("name");
            PingReply reply = ping(host);
            if (reply == null)
            {
                add(device, "status", ping(configured.GetAttribute("gateway")) != null ? "DOWN" : "UNREACHABLE");
                return device;
            }

            List<string[]> answers = new List<string[]>();
            foreach (string oid in walkedOids)
            {
                walk(host, configured.GetAttribute("community_string"), oid, answers);
                if (answers.Count == 0)
                    break;    // no answer to the system group: the host speaks no SNMP to us
            }
            add(device, "status", answers.Count > 0 ? "SNMP" : "PING");
            add(device, "ping_ms", reply.RoundtripTime);
            foreach (string[] answer in answers)
            {
                XmlElement oid = add(device, "oid", null);
                add(oid, "type", answer[0]);
                add(oid, "value", answer[1]);
            }
            return device;
        }

        /// <summary>
        /// Runs snmpwalk with numeric OIDs (-On), "OID = value" lines without types (-OQ),
        /// enumerations as numbers (-Oe) and timeticks in hundredths of a second (-Ot); -CI leaves
        /// out the agent's "No Such Object" line for an empty subtree and -M /dev/null loads no MIBs.
        /// </summary>
        private static void walk(string host, string community, string oid, List<string[]> answers)
        {
            int first = answers.Count;
            ProcessStartInfo info = new ProcessStartInfo("snmpwalk", "-v2c -c " + quote(community)
                + " -M /dev/null -On -OQ -Oe -Ot -t 1 -r 1 -CI " + quote(host) + " " + oid);
            info.UseShellExecute = false;
            info.RedirectStandardOutput = true;
            using (Process process = Process.Start(info))
            {
                string line;
                while ((line = process.StandardOutput.ReadLine()) != null)
                {
                    int separator = line.IndexOf(" = ");
                    if (separator < 0 || !line.StartsWith("."))
                    {
                        // A string value that goes on over more lines
                        if (answers.Count > first)
                            answers[answers.Count - 1][1] += "\n" + line;
                        continue;
                    }
                    string type = line.Substring(0, separator);
                    string value = line.Substring(separator + 3);
                    if (value.StartsWith("No Such ") || value.StartsWith("No more variables"))
                        continue;
                    answers.Add(new string[] { type.Substring(1), value });
                }
                process.WaitForExit();
            }

            for (int i = first; i < answers.Count; i++)
            {
                string[] answer = answers[i];
                string value = answer[1];
                if (value.Length >= 2 && value.StartsWith("\"") && value.EndsWith("\""))
                    value = value.Substring(1, value.Length - 2).Replace("\\\"", "\"");
                if (("." + answer[0]).StartsWith(physicalAddressOid))
                    value = toMacAddress(value);
                answer[1] = value;
            }
        }

        /// <summary>
        /// Without a MIB's display hint snmpwalk shows an address as hex bytes ("02 FC 00 ..."),
        /// or as text when every byte is printable.
        /// </summary>
        private static string toMacAddress(string value)
        {
            if (value.Length == 0 || value.Contains(":"))
                return value;
            if (Regex.IsMatch(value, "^([0-9A-F]{2} )*[0-9A-F]{2} ?$"))
                return value.Trim().Replace(' ', ':');
            List<string> bytes = new List<string>();
            foreach (char c in value)
                bytes.Add(((int) c).ToString("X2"));
            return string.Join(":", bytes.ToArray());
        }

        private static PingReply ping(string host)
        {
            if (host.Trim().Length == 0)
                return null;
            try
            {
                using (Ping ping = new Ping())
                {
                    PingReply reply = ping.Send(host.Trim(), pingTimeoutMs);
                    return reply.Status == IPStatus.Success ? reply : null;
                }
            }
            catch (Exception e)
            {
                Console.Error.WriteLine(DateTime.Now + " ping " + host + " failed: " + e.Message);
                return null;
            }
        }

        /// <summary>The gateway of the default route in /proc/net/route, or null.</summary>
        private static IPAddress readDefaultGateway()
        {
            foreach (string line in File.ReadAllLines("/proc/net/route"))
            {
                string[] fields = line.Split(new char[] { '\t', ' ' }, StringSplitOptions.RemoveEmptyEntries);
                if (fields.Length > 2 && fields[1] == "00000000")
                    return new IPAddress(long.Parse(fields[2], NumberStyles.HexNumber));
            }
            return null;
        }

        /// <summary>The /proc/meminfo fields in kB.</summary>
        private static Dictionary<string, long> readMemInfo()
        {
            Dictionary<string, long> result = new Dictionary<string, long>();
            foreach (string line in File.ReadAllLines("/proc/meminfo"))
            {
                string[] fields = line.Split(new char[] { ':', ' ' }, StringSplitOptions.RemoveEmptyEntries);
                if (fields.Length >= 2)
                    result[fields[0]] = long.Parse(fields[1], CultureInfo.InvariantCulture);
            }
            return result;
        }

        /// <summary>Idle and total jiffies of each CPU (the cpuN lines of /proc/stat).</summary>
        private static List<long[]> readCpuTimes()
        {
            List<long[]> result = new List<long[]>();
            foreach (string line in File.ReadAllLines("/proc/stat"))
            {
                string[] fields = line.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                if (fields.Length < 5 || !fields[0].StartsWith("cpu") || fields[0] == "cpu")
                    continue;
                long total = 0;
                for (int i = 1; i < fields.Length; i++)
                    total += long.Parse(fields[i], CultureInfo.InvariantCulture);
                // idle + iowait
                long idle = long.Parse(fields[4], CultureInfo.InvariantCulture)
                    + (fields.Length > 5 ? long.Parse(fields[5], CultureInfo.InvariantCulture) : 0);
                result.Add(new long[] { idle, total });
            }
            return result;
        }

        private static string quote(string argument)
        {
            return "\"" + argument.Replace("\\", "\\\\").Replace("\"", "\\\"") + "\"";
        }

        private static XmlElement add(XmlElement parent, string name, object value)
        {
            XmlElement element = parent.OwnerDocument.CreateElement(name);
            if (value != null)
                element.InnerText = Convert.ToString(value, CultureInfo.InvariantCulture);
            parent.AppendChild(element);
            return element;
        }
    }
}
