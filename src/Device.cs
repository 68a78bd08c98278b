/*
 * Models one monitored device. The constructor parses an XML snapshot into attribute tables and
 * appends readings to CSV history files under dataRoot/deviceId. The snapshot is either a
 * Collector document, recognised by a Network/DNSHostName0 node, or an SNMP document of oid
 * type/value pairs. getAtt and getAttStr read current values from those tables. When a statistic
 * is requested, they compute it from history through loadStatistics and loadHistory, which
 * resample the files onto a fixed time grid and cache the results. getHistory builds chart tables,
 * and the static helpers append and read monthly event files and delete history older than a
 * cutoff. setAtt on ID must run before any history write, because every history path includes
 * deviceId.
 */
using System;
using System.IO;
using System.Data;
using System.Collections;
using System.Diagnostics;
using System.Xml;
using System.Text;
using System.Text.RegularExpressions;

namespace Rensaren
{
	internal class Device
	{
		public enum OS { Windows, Linux, RouterSwitch, Unknown };
		/// <summary>
		/// parse sets Up for a Collector document or an SNMP status of "SNMP", and Reachable for
		/// "PING". For most attributes, loadHistory returns rows only while the status is Up.
		/// </summary>
		public enum Status { Up, Unreachable, Unknown, Down, Reachable };
		public enum QueryType { SNMP, Collector };
		/// <summary>
		/// getAtt and getNames route members whose names start with Disk or Int to the per-disk and
		/// per-interface tables, so new per-item members must keep those prefixes. Each member's
		/// name also becomes a directory name in the history path.
		/// </summary>
		public enum Attribute { ID, Name, OS, Status, Description, LastRestart,

			Uptime, LastUpdated, Availability, QueryType, ResponseTime,
			NumPrograms, CPUPerc, MemoryTotal, MemoryUsed, MemoryPerc,
			DiskName, DiskUsed, DiskFree, DiskTotal, DiskPerc,
			IntName, IntIP, IntGateway, IntMac, IntSubnet, IntBW, IntBWIn,
			IntBWOut, IntTotal, IntTotalIn, IntTotalOut }

		/// <summary>
		/// These prefixes are compared with oid type strings through oidTypeMatches. The text after
		/// the prefix is the instance suffix, and its last token is the table index used to join
		/// related values.
		/// </summary>
		public const string descriptionOid  = "1.3.6.1.2.1.1.1";
		public const string objectOid = "1.3.6.1.2.1.1.2";
		public const string uptimeOid = "1.3.6.1.2.1.1.3";
		public const string contactOid = "1.3.6.1.2.1.1.4";
		public const string nameOid = "1.3.6.1.2.1.1.5";
		public const string locationOid = "1.3.6.1.2.1.1.6";
		public const string servicesOid = "1.3.6.1.2.1.1.7";
		public const string storageEntryOid = "1.3.6.1.2.1.25.2.3.1";
		public const string storageLabelOid = "1.3.6.1.2.1.25.2.3.1.3";
		public const string storageAllocBytesOid = "1.3.6.1.2.1.25.2.3.1.4";
		public const string storageUsedOid = "1.3.6.1.2.1.25.2.3.1.6";
		public const string storageTotalOid = "1.3.6.1.2.1.25.2.3.1.5";
		public const string swRunNameOid = "1.3.6.1.2.1.25.4.2.1.2";
		public const string ramOid = "1.3.6.1.2.1.25.2.2";
		public const string memoryUsedOid = "1.3.6.1.2.1.25.5.1.1.2";
		public const string cpuOid = "1.3.6.1.2.1.25.3.3.1.2";
		public const string cpuCiscoOid = "1.3.6.1.4.1.9.9.109.1.1.1.1.8";
		public const string interfaceDescriptionOid = "1.3.6.1.2.1.2.2.1.2";
		public const string interfaceTypeOid = "1.3.6.1.2.1.2.2.1.3";
		public const string interfacePhysicalAdressOid = "1.3.6.1.2.1.2.2.1.6";
		public const string interfaceAdminStatusOid = "1.3.6.1.2.1.2.2.1.7";
		public const string interfaceOperationalStatusOid = "1.3.6.1.2.1.2.2.1.8";
		public const string interfaceInOctetsOid = "1.3.6.1.2.1.2.2.1.10";
		public const string interfaceOutOctetsOid = "1.3.6.1.2.1.2.2.1.16";
		public const string interfaceSpeedOid = "1.3.6.1.2.1.2.2.1.5";
		public const string interfaceInErrorsOid = "1.3.6.1.2.1.2.2.1.14";
		public const string interfaceOutErrorsOid = "1.3.6.1.2.1.2.2.1.20";
		/// <summary>
		/// When this oid appears, its idle value replaces whatever per-processor average has been
		/// built so far in the SNMP branch of parse.
		/// </summary>
		public const string cpuPercentIdleOid = "1.3.6.1.4.1.2021.11.11";
		public const string interfaceIpAddressOid = "1.3.6.1.2.1.4.20.1.1";
		public const string interfaceSubnetOid = "1.3.6.1.2.1.4.20.1.3";
		public const string interfaceAddressEntryInterfaceIndexOid = "1.3.6.1.2.1.4.20.1.2";

		/// <summary>
		/// Set only through setAtt(Attribute.ID). saveToHistory and loadHistory put it in every
		/// path, so it must be assigned before either runs.
		/// </summary>
		private string deviceId;

		/// <summary>
		/// Holds device-wide values keyed by Attribute. Numeric readings are stored as double (NaN
		/// when parsing failed), with DateTime, enum and string values for the rest; the casts in
		/// getAttStr rely on these types.
		/// </summary>
		private Hashtable hash = new Hashtable();
		/// <summary>
		/// Caches loadHistory tables under "attribute-period-end" keys, with "-name" appended for
		/// named series. No entry is removed anywhere in this class.
		/// </summary>
		private Hashtable historyHash = new Hashtable();
		/// <summary>
		/// Caches Statistics objects under the same key format as historyHash, so a repeated
		/// request with an equal end string skips the file reads.
		/// </summary>
		private Hashtable statisticsHash = new Hashtable();
		public string dataRoot;
		/// <summary>
		/// Maps an interface name to a Hashtable of Int* attributes. The value is null when parsing
		/// that interface failed, but the key stays, so getNames still lists it.
		/// </summary>
		private Hashtable intHash = new Hashtable();
		/// <summary>
		/// Maps a drive label to a Hashtable of Disk* attributes. It follows the same rule as
		/// intHash: a failed drive keeps its key with a null value.
		/// </summary>
		private Hashtable diskHash = new Hashtable();
		/// <summary>
		/// Sets the grid spacing for Day and Hour history. loadHistory never uses less than 600
		/// seconds.
		/// </summary>
		private int pollingIntervalSec;

		/// <summary>
		/// getAttStr returns this text for null values. The SNMP branch also stores it as the
		/// gateway, and as the subnet or IP when none was found.
		/// </summary>
		public const string unavailable = "unavailable";
		/// <summary>
		/// Sets how far back a Day history reaches. At 36 hours the window can start two calendar
		/// days before end, which is why loadHistory reads three day files.
		/// </summary>
		public int hoursInDayView = 36;

		/// <summary>
		/// Creates a new Device with the given XML data. pollingIntervalSec determines
		/// the sampling interval when loading history.
		/// </summary>
		public Device(XmlNode xmlNode, string dataRoot, int pollingIntervalSec)
		{
			// The Unknown status default matters: parse takes the SNMP branch only when the status
			// is still Unknown after the Collector test.
			hash[Attribute.LastUpdated] = DateTime.Now;
			hash[Attribute.Status] = Status.Unknown;
			hash[Attribute.OS] = OS.Unknown;
			this.dataRoot = dataRoot;
			this.pollingIntervalSec = pollingIntervalSec;
			if(xmlNode != null)
				parse(xmlNode);
		}

		/// <summary>
		/// Returns the raw current value of a device-wide attribute, or null if it has never been
		/// set.
		/// </summary>
		public object getAtt(Attribute attribute)
		{
			return getAtt(attribute, null, StatisticType.None, TimePeriod.None);
		}

		public object getAtt(Attribute attribute, string name)
		{
			return getAtt(attribute, name, StatisticType.None, TimePeriod.None);
		}

		/// <summary>
		/// With a statistic, the value is computed over timePeriod ending at DateTime.Now and hash
		/// is not consulted. Otherwise a null name reads hash, and a name reads the matching disk
		/// or interface table.
		/// </summary>
		public object getAtt(Attribute attribute, string name,
			StatisticType statisticType, TimePeriod timePeriod)
		{
			if(statisticType != StatisticType.None)
			{
				// The end time is DateTime.Now, so the statistics cache is reused only by calls
				// whose end renders to the same DateTime string.
				Statistics statistics = loadStatistics(attribute, name, DateTime.Now, timePeriod);
				switch(statisticType)
				{
					case StatisticType.Average:
						return statistics.average;
					case StatisticType.Max:
						return statistics.max;
					case StatisticType.Min:
						return statistics.min;
					case StatisticType.Total:
						return statistics.total;
					case StatisticType.Current:
						return statistics.current;
					case StatisticType.Count:
						return statistics.count;
					default:
						throw new InvalidDataException();
				}
			}

			if(name == null)
			{
				return hash[attribute] ;
			}

			// Returns null when the drive is not in diskHash or its table is null; getAttStr then
			// shows "unavailable".
			if(attribute.ToString("g").StartsWith("Disk"))
			{
				if(diskHash[name] != null)
					return ((Hashtable) diskHash[name])[attribute] ;
				else return null;
			}
			if(attribute.ToString("g").StartsWith("Int"))
			{
				if(intHash[name] != null)
					return ((Hashtable) intHash[name])[attribute] ;
				else return null;
			}
			// Reached when a name is given for an attribute that is neither Disk* nor Int*.
			throw new InvalidDataException();
		}

		public string getAttStr(Attribute attribute)
		{
			return getAttStr(attribute, null, StatisticType.None, TimePeriod.None);
		}

		public string getAttStr(Attribute attribute, string name)
		{
			return getAttStr(attribute, name, StatisticType.None, TimePeriod.None);
		}

		/// <summary>
		/// Formats the value from getAtt by attribute kind, picking decimals by magnitude. A null
		/// value gives "unavailable", and an attribute with no formatting rule throws
		/// InvalidDataException.
		/// </summary>
		public string getAttStr(Attribute attribute, string name,
			StatisticType statisticType, TimePeriod timePeriod)
		{
			object obj = getAtt(attribute, name, statisticType, timePeriod);
			if(obj != null)
			{
				if(attribute == Attribute.ID || attribute == Attribute.Name ||
					attribute == Attribute.Description ||
					attribute == Attribute.DiskName || attribute == Attribute.IntName ||
					attribute == Attribute.IntSubnet || attribute == Attribute.IntGateway||
					attribute == Attribute.IntMac || attribute == Attribute.IntIP)

					return obj.ToString();
				else if(attribute == Attribute.NumPrograms)
				return ((double) obj).ToString("F0");
				else if(attribute == Attribute.Status)
					return ((Status) obj).ToString("g");
				else if(attribute == Attribute.OS)
					return ((OS) obj).ToString("g");
				else if(attribute == Attribute.LastRestart)
					return ((DateTime) obj).ToString();
				else if(attribute == Attribute.CPUPerc ||
					attribute == Attribute.MemoryPerc ||
					attribute == Attribute.DiskPerc ||
					attribute == Attribute.Availability)
				{
					// Fewer decimals as the value grows: 0.5 gives "0.50 %", 5.4 gives "5.4 %" and
					// 42.4 gives "42 %".
					if((double) obj < 1.0)
						return ((double) obj).ToString("F2") + " %";
					else if((double) obj < 10.0)
						return ((double) obj).ToString("F1") + " %";
					else
						return ((double) obj).ToString("F0") + " %";
				}
				else if(attribute == Attribute.ResponseTime)
				{
					// Milliseconds below 1000 stay in ms (one decimal under 10); larger values
					// switch to seconds. For example, 12345 becomes 12.345 and, being at least
					// 10000 ms, prints as "12 s".
					double d = (double) obj;
					if(d < 1000.0)
					{
						return d.ToString((d < 10.0) ? "F1" : "F0") + " ms";
					}
					else
					{
						return (d / 1000.0).ToString((d < 10000.0) ? "F1" : "F0") + " s";
					}
				}
				else if(attribute == Attribute.Uptime)
				{
					// Uptime is stored in minutes. 1500 gives days 1 (1500/1440), hours 1 (60/60)
					// and minutes 0, so the text is "1 days 1 hours 0 minutes".
					long uptimeMin = (long) (double) obj;
					long days =  (long) Math.Floor((double) uptimeMin / 1440);
					long hours =  (long) Math.Floor((double) (uptimeMin % 1440) / 60);
					long minutes = uptimeMin % 60;

					return days + " days " + hours + " hours " + minutes + " minutes";
				}
				else if(attribute == Attribute.LastUpdated)
				{
					return ((DateTime) obj).ToString();
				}
				else if(attribute == Attribute.MemoryTotal ||
					attribute == Attribute.MemoryUsed ||
					attribute == Attribute.DiskFree ||attribute == Attribute.DiskUsed ||
					attribute == Attribute.DiskTotal || attribute == Attribute.IntTotal ||
					attribute == Attribute.IntTotalIn || attribute == Attribute.IntTotalOut)
				{
					// Sizes are divided by powers of 1024, while the unit and decimal thresholds
					// are decimal powers. For example, 500000 is under 1e6 but at least 1e5, so it
					// prints as 488 with no decimals followed by " KB".
					double d = (double) obj;
					if(d < 1e6)
						return (d / 1024).ToString((d < 1e5) ? "F1" : "F0") + " KB";
					else if(d < 1e9)
						return (d / 1048576.0).ToString((d < 1e8) ? "F1" : "F0") + " MB";
					else
						return (d / 1073741824.0).ToString((d < 1e11) ? "F1" : "F0") + " GB";
				}
				else if(attribute == Attribute.IntBW ||
							attribute == Attribute.IntBWIn || attribute == Attribute.IntBWOut)
				{
					// Byte rates move to the next unit once the scaled value reaches 1000. For
					// example, 2048 is at least 1000, 2048/1024 = 2 is under 1000, and d is under
					// 1e5, so it prints as "2.0 KB/s".
					double d = (double) obj;
					if(d < 1000)
						return d.ToString((d < 100) ? "F1" : "F0") + " B/s";
					else if((d / 1024) < 1000)
						return (d / 1024).ToString((d < 1e5) ? "F1" : "F0") + " KB/s";
					else if((d / 1048576.0) < 1000)
						return (d / 1048576.0).ToString((d < 1e8) ? "F1" : "F0") + " MB/s";
					else
						return (d / 1073741824.0).ToString((d < 1e11) ? "F1" : "F0") + " GB/s";
				}
				else
					throw new InvalidDataException();
			}
			else return unavailable;
		}

		public bool isUp()
		{
			// Status.Up.Equals is used instead of a cast, so a missing status simply yields false.
			return Status.Up.Equals(hash[Attribute.Status]);
		}

		/// <summary>
		/// Returns the live Keys collection of diskHash or intHash, including keys whose table is
		/// null. Any other attribute gives null.
		/// </summary>
		public ICollection getNames(Attribute attribute)
		{
			if(attribute.ToString("g").StartsWith("Disk"))
			{
				return diskHash.Keys;
			}
			if(attribute.ToString("g").StartsWith("Int"))
			{
				return intHash.Keys;
			}
			return null;
		}

		/// <summary>
		/// A null name with a Disk or Int attribute merges every series into one table; otherwise a
		/// single series comes from loadHistory. A maxSeries of -1 includes every series, and other
		/// values keep only the series with the highest maxima.
		/// </summary>
		public DataTable getHistory(Attribute attribute, string name, TimePeriod timePeriod, int maxSeries)
		{
			if(name == null && getNames(attribute) != null)
			{
				DataTable result = new DataTable();
				// These columns match the named tables from loadHistory, so Merge appends their
				// rows under the same column names.
				result.Columns.Add("Time", System.Type.GetType("System.DateTime"));
				result.Columns.Add("Value", System.Type.GetType("System.Double"));
				result.Columns.Add("Series", System.Type.GetType("System.String"));

				// Copies the keys so names can be removed below without changing the hashtable's
				// live key collection.
				ArrayList names = new ArrayList(getNames(attribute));

				if(maxSeries != -1)
				{
					// Each pass adds the remaining series with the largest maximum and drops it
					// from the list. With maxima A=5 and B=9 and maxSeries 1, only B is merged.
					for(int i = 0; i < maxSeries && names.Count > 0; i++)
					{
						double max = 0;
						string maxName = null;
						foreach(string currName in names)
						{
							Statistics stat = loadStatistics(attribute, currName,
								DateTime.Now, timePeriod);
							// The first name is always taken, and a later name replaces the
							// current pick when its max is greater or equal. A NaN running max
							// (from a series with no data) is replaced by the next name.
							if(maxName == null || stat.max >= max || double.IsNaN(max))
							{
								max = stat.max;
								maxName = currName;
							}
						}

						if(maxName == null)
							throw new Exception("Should not get null name");

						result.Merge(loadHistory(attribute, maxName, DateTime.Now, timePeriod));
						names.Remove(maxName);
					}
				}
				else
				{
					foreach(string currName in names)
					{
						result.Merge(loadHistory(attribute, currName,
							DateTime.Now, timePeriod));
					}
				}

				return result;
			}
			else
			{
				return loadHistory(attribute, name, DateTime.Now, timePeriod);
			}
		}

		/// <summary>Sets an attribute</summary>
		public void setAtt(Attribute attribute, object value)
		{
			// Every attribute goes into hash; the ID is also mirrored into deviceId for path
			// building.
			hash[attribute] = value;

			if(attribute.Equals(Attribute.ID))
				deviceId = (string) hash[Attribute.ID];
		}
		
		/// <summary>Parses XML doc as retrieved by Collector or SNMP.XML</summary>
		private void parse(XmlNode xmlNode)
		{
			// One timestamp is shared by every history write in this parse, so all series from one
			// snapshot line up on the same ticks.
			DateTime now = DateTime.Now;
			try
			{
				// When the node is missing, SelectSingleNode returns null and InnerText throws.
				// The empty catch then leaves the status Unknown, which routes the document to the
				// SNMP branch.
				string name = xmlNode.SelectSingleNode("Network/DNSHostName0").InnerText;

				// A Collector document always gets the ID "localhost", so its history lives under
				// dataRoot/localhost.
				setAtt(Attribute.ID, "localhost");
				hash[Attribute.Name] = name;
				hash[Attribute.Status] = Status.Up;
				hash[Attribute.OS] = OS.Windows;
				hash[Attribute.QueryType] = QueryType.Collector;
			}
			catch(Exception) {}

			// SNMP.XML
			if((Status) hash[Attribute.Status] == Status.Unknown)
			{
				hash[Attribute.QueryType] = QueryType.SNMP;
				setAtt(Attribute.ID, xmlNode.SelectSingleNode("devi_id").InnerText);
				string statusStr = xmlNode.SelectSingleNode("status").InnerText ;
				// Only these four status strings are mapped. Any other text leaves the status
				// Unknown, which also makes isUp false.
				if(statusStr.Equals("SNMP"))
					hash[Attribute.Status] = Status.Up;
				else if(statusStr.Equals("PING"))
					hash[Attribute.Status] = Status.Reachable;
				else if(statusStr.Equals("DOWN"))
					hash[Attribute.Status] = Status.Down;
				else if(statusStr.Equals("UNREACHABLE"))
					hash[Attribute.Status] = Status.Unreachable;

				XmlNodeList oids = xmlNode.SelectNodes("oid");
				for(int i=0; i < oids.Count; i++)
				{
					XmlNode oid = oids[i];

					// This scan compares plain prefixes without the trailing-dot check in
					// oidTypeMatches. The OS is taken from the description only when the status is
					// Up: text containing "Windows" or "Linux" picks those values, and anything
					// else means RouterSwitch.
					if(oid.SelectSingleNode("type").InnerText.Substring(0, nameOid.Length).Equals(nameOid))
					{
						hash[Attribute.Name] = oid.SelectSingleNode("value").InnerText;
					}
					if(oid.SelectSingleNode("type").InnerText.Substring(0, descriptionOid.Length).Equals(descriptionOid)
						&& hash[Attribute.Status].Equals(Status.Up))
					{
						if(oid.SelectSingleNode("value").InnerText.IndexOf("Windows") != -1)
							hash[Attribute.OS] = OS.Windows;
						else if(oid.SelectSingleNode("value").InnerText.IndexOf("Linux") != -1)
							hash[Attribute.OS] = OS.Linux;
						else
							hash[Attribute.OS] = OS.RouterSwitch;
					}
				 }
			}

			// Collector
			if((QueryType) hash[Attribute.QueryType] == QueryType.Collector)
			{
				int num;

				if(xmlNode.SelectSingleNode("OS/Version") != null)
				{
					hash[Attribute.Description] = xmlNode.SelectSingleNode("OS/Version").InnerText;
				}
				// A response time that cannot be parsed is stored as NaN, which keeps it out of
				// history at the end of parse.
				if(xmlNode.SelectSingleNode("NetAvailability/ReplyRoundTrip") != null)
				{
					try
					{
						hash[Attribute.ResponseTime] =
							double.Parse(xmlNode.SelectSingleNode("NetAvailability/ReplyRoundTrip").InnerText);
					}
					catch(Exception e)
					{
						hash[Attribute.ResponseTime] = double.NaN;
						MainForm.eventLog.WriteEntry("Invalid response time for device " + hash[Attribute.Name] + ": " + e.Message);
					}
				}
				// Used memory is total minus free, and the percentage is set only when the total
				// is positive. Any parse failure sets all three values to NaN.
				if(xmlNode.SelectSingleNode("Memory/TotalMemory") != null &&
					xmlNode.SelectSingleNode("Memory/FreePhysicalMemory") != null)
				{
					try
					{
						hash[Attribute.MemoryTotal] =
							double.Parse(xmlNode.SelectSingleNode("Memory/TotalMemory").InnerText);
						hash[Attribute.MemoryUsed] = (double) hash[Attribute.MemoryTotal] -
							double.Parse(xmlNode.SelectSingleNode("Memory/FreePhysicalMemory").InnerText);
						if((double) hash[Attribute.MemoryTotal] > 0)
							hash[Attribute.MemoryPerc] = 100 * (double) hash[Attribute.MemoryUsed] / (double) hash[Attribute.MemoryTotal];
						else hash[Attribute.MemoryPerc] = double.NaN;
					}
					catch(Exception e)
					{
						hash[Attribute.MemoryTotal] = double.NaN;
						hash[Attribute.MemoryUsed] = double.NaN;
						hash[Attribute.MemoryPerc] = double.NaN;
						MainForm.eventLog.WriteEntry("Invalid memory data for device " + hash[Attribute.Name] + ": " + e.Message);
					}
				}

				num = 0;
				double sum = 0;
				// Averages AvgLoad0, AvgLoad1, … until a numbered node is missing. Loads 20 and 60
				// give 40. A single bad value turns the sum into NaN, and the result stays NaN.
				while(xmlNode.SelectSingleNode("CPU/AvgLoad" + num) != null)
				{
					try
					{
						sum += double.Parse(xmlNode.SelectSingleNode("CPU/AvgLoad" + num).InnerText);
					}
					catch(Exception e)
					{
						sum = double.NaN;
						MainForm.eventLog.WriteEntry("Invalid CPU data for device " + hash[Attribute.Name] + ": " + e.Message);
					}
					num++;
				}
				if(num > 0)
					hash[Attribute.CPUPerc] = sum / num;
				else hash[Attribute.CPUPerc] = double.NaN;

				if(xmlNode.SelectSingleNode("OS/UpTimeMin") != null)
				{
					try
					{
						// Last restart is the snapshot time minus the reported minutes, so both
						// values stay consistent with now.
						long upTimeMin = long.Parse(xmlNode.SelectSingleNode("OS/UpTimeMin").InnerText);
						DateTime lastRestart = now.AddMinutes(-upTimeMin);

						hash[Attribute.LastRestart] =  lastRestart;
						hash[Attribute.Uptime] = (double) upTimeMin;

					}
					catch(Exception e)
					{
						hash[Attribute.Uptime] = double.NaN;
						hash[Attribute.LastRestart] = DateTime.MinValue;
						MainForm.eventLog.WriteEntry("Invalid uptime data for device " + hash[Attribute.Name] + ": " + e.Message);
					}
				}

				num = 0;
				// Counts consecutive Process0, Process1, … nodes. Zero processes is stored as NaN
				// rather than 0.
				while(xmlNode.SelectSingleNode("Processes/Process" + num) != null)
				{
					num++;
				}
				if(num == 0)
					hash[Attribute.NumPrograms] = double.NaN;
				else hash[Attribute.NumPrograms] = (double) num;
					
				num = 0;
				// Each NetcardN becomes an intHash entry. The subnet comes from SubnetN-0 only,
				// and the gateway comes from the single device-wide GatewayAddress.
				while(xmlNode.SelectSingleNode("Network/Netcard" + num) != null)
				{
					string name = xmlNode.SelectSingleNode("Network/Netcard" + num).InnerText;

					try
					{
						Hashtable table = new Hashtable();
						intHash[name] = table;
						table[Attribute.IntName] = name;

						table[Attribute.IntSubnet]
							= xmlNode.SelectSingleNode("Network/Subnet" + num + "-0").InnerText;
						table[Attribute.IntGateway] =
							xmlNode.SelectSingleNode("NetAvailability/GatewayAddress").InnerText;
						table[Attribute.IntMac] =
							xmlNode.SelectSingleNode("Network/MACAddress" + num).InnerText;

						string ipAddress = null;
						int ipIndex = 0;
						// Joins every IPAddressN-0, IPAddressN-1, … value with ", ". The result is
						// null when there are none.
						while(xmlNode.SelectSingleNode("Network/IPAddress" + num + "-" + ipIndex) != null)
						{
							string tempIp = xmlNode.SelectSingleNode("Network/IPAddress" + num
								+ "-" + ipIndex).InnerText;
							if(ipAddress == null) ipAddress = tempIp;
							else ipAddress = ipAddress + ", " + tempIp;
							ipIndex++;
						}

						table[Attribute.IntIP] = ipAddress;
					}
					catch(Exception e)
					{
						// A missing subnet, gateway or MAC node throws. The interface then keeps
						// its key with a null table.
						intHash[name] = null;
						MainForm.eventLog.WriteEntry("Invalid IP data for device " + hash[Attribute.Name] + ": " + e.Message);
					}

					num++;
				}

				// These nodes are numbered from 1, unlike the other Collector lists. Only
				// cumulative byte counters are stored; loadHistory later turns successive counters
				// into rates.
				num = 1;
				while(xmlNode.SelectSingleNode("InterfaceStatistics/NetInterface" + num) != null)
				{
					try
					{
						string name = xmlNode.SelectSingleNode("InterfaceStatistics/NetInterface"
							+num).InnerText;
						double bytesIn = double.Parse(xmlNode.SelectSingleNode("InterfaceStatistics/BytesReceived"
							+num).InnerText);
						double bytesOut = double.Parse(xmlNode.SelectSingleNode("InterfaceStatistics/BytesSent"
							+num).InnerText);
						saveToHistory(Attribute.IntTotalIn, name, now, bytesIn);
						saveToHistory(Attribute.IntTotalOut, name, now, bytesOut);
						saveToHistory(Attribute.IntTotal, name, now, bytesIn + bytesOut);
					}
					catch(Exception e)
					{
						MainForm.eventLog.WriteEntry("Invalid bandwidth data for device "
							+ hash[Attribute.Name] + ": " + e.Message);
					}

					num++;
				}

				num = 0;
				while(xmlNode.SelectSingleNode("DiskSpace/Volume" + num) != null)
				{
					string drive = xmlNode.SelectSingleNode("DiskSpace/Volume" + num
						+ "/VLetter").InnerText;
					// Drives rejected by shouldShowDrive are never parsed or added to diskHash.
					if(shouldShowDrive(drive))
					{
						try
						{
							double totalSpace = double.Parse(xmlNode.SelectSingleNode(
								"DiskSpace/Volume" + num + "/TotalDiskSpace").InnerText);
							// A drive whose total is zero or negative gets no diskHash entry at
							// all, not even a null one.
							if(totalSpace > 0)
							{
								Hashtable table = new Hashtable();
								diskHash[drive] = table;
								table[Attribute.DiskName] = drive;
								table[Attribute.DiskTotal] =
									double.Parse(xmlNode.SelectSingleNode("DiskSpace/Volume" + num
									+ "/TotalDiskSpace").InnerText);
								table[Attribute.DiskFree] =
									double.Parse(xmlNode.SelectSingleNode("DiskSpace/Volume" + num
									+ "/FreeDiskSpace").InnerText);
								table[Attribute.DiskUsed] =
									(double) table[Attribute.DiskTotal] - (double) table[Attribute.DiskFree];
								if((double) table[Attribute.DiskTotal] > 0)
									table[Attribute.DiskPerc] =
										100 * (double) table[Attribute.DiskUsed] / (double) table[Attribute.DiskTotal];
								else table[Attribute.DiskPerc] = double.NaN;
							}
						}
						catch(Exception e)
						{
							diskHash[drive] = null;
							MainForm.eventLog.WriteEntry("Invalid disk data for device "
								+ hash[Attribute.Name] + ": " + e.Message);
						}
					}
					num++;
				}
			}

				// SNMP
			else if(((QueryType) hash[Attribute.QueryType]) == QueryType.SNMP)
			{
				XmlNodeList oids = xmlNode.SelectNodes("oid");
				
				// Each table is keyed by the index taken from the oid's last token (or by IP for
				// subnets). The tables are combined after the loop, so the order of oid elements
				// in the document does not matter.
				Hashtable storageMapHash = new Hashtable();
				Hashtable phyMapHash = new Hashtable();
				Hashtable phyUsedHash = new Hashtable();
				Hashtable phyTotalHash = new Hashtable();
				Hashtable phyBytesHash = new Hashtable();
				Hashtable intDescHash = new Hashtable();
				Hashtable intAddressHash = new Hashtable();
				Hashtable intSubnetHash = new Hashtable();
				Hashtable intInOctetsHash = new Hashtable();
				Hashtable intOutOctetsHash = new Hashtable();
				
				int numPrograms = 0;
				double memoryUsed = 0;
				// NaN means no CPU reading yet. If no CPU oid arrives, CPUPerc stays NaN.
				double totalCpuUsage = Double.NaN;
				int numCpus = 0;

				try
				{
					// A missing ping_ms node or an unparsable value both land in the catch, which
					// stores NaN.
					hash[Attribute.ResponseTime] = double.Parse(xmlNode.SelectSingleNode("ping_ms").InnerText);
				}
				catch(Exception e)
				{
					hash[Attribute.ResponseTime] = double.NaN;
					MainForm.eventLog.WriteEntry("Invalid response time for device " + hash[Attribute.Name] + ": " + e.Message);
				}

				for(int i = 0; i < oids.Count; i++)
				{
					XmlNode oidNode = oids[i];
					string type = oidNode.SelectSingleNode("type").InnerText;
					string value = oidNode.SelectSingleNode("value").InnerText;

				if(oidTypeMatches(type, descriptionOid))
				{
					hash[Attribute.Description] = value;
				}
				else if(oidTypeMatches(type, ramOid))
				{
					try
					{
						// The reported figure is multiplied by 1000 before storage, so MemoryTotal
						// uses the same scale as MemoryUsed below.
						hash[Attribute.MemoryTotal] = double.Parse(value) * 1000;
					}
					catch(Exception e)
					{
						hash[Attribute.MemoryTotal] = double.NaN;
						MainForm.eventLog.WriteEntry("Invalid total memory data for device "
							+ hash[Attribute.Name] + ": " + e.Message);
					}
				}
				// This begins a new if-chain, so the memoryUsed test and the chain after it also
				// run for oids matched by the description or RAM tests.
				if(oidTypeMatches(type, memoryUsedOid))
				{
					try
					{
						// Used memory accumulates across every matching oid, one per running
						// process, each scaled by 1000 like the total.
						memoryUsed += double.Parse(value) * 1000;
						hash[Attribute.MemoryUsed] = memoryUsed;
					}
					catch(Exception e)
					{
						hash[Attribute.MemoryUsed] = double.NaN;
						MainForm.eventLog.WriteEntry("Invalid used memory data for device "
							+ hash[Attribute.Name] + ": " + e.Message);
					}
				}
				else if(oidTypeMatches(type, cpuOid) || oidTypeMatches(type, cpuCiscoOid))
				{
					try
					{
						// the running average of the processors' loads
						double usage = double.Parse(value);
						if(totalCpuUsage.Equals(double.NaN))
							totalCpuUsage = 0;
						numCpus++;
						// Incremental mean of loads as fractions. Loads 20 and 60 give 0.2 after
						// the first, then 0.2 + (0.6 − 0.2)/2 = 0.4, which is later stored as 40
						// %.
						totalCpuUsage += (usage / 100.0 - totalCpuUsage) / numCpus;
					}
					catch(Exception) {}
				}
				else if(oidTypeMatches(type, cpuPercentIdleOid))
				{
					try
					{
						double idle = double.Parse(value);
						if(totalCpuUsage.Equals(double.NaN))
							totalCpuUsage = 0;
						// Idle 75 gives 1 − 0.75 = 0.25, later stored as 25 %. This overwrites any
						// per-processor average.
						totalCpuUsage = 1.0 - (idle / 100.0);
					}
					catch(Exception) {}
				}
				else if(oidTypeMatches(type, uptimeOid))
				{
					try
					{
						// Dividing by 6000 turns hundredths of a second into whole minutes. For
						// example, 360000 gives 60.
						long upTimeMin = (long) Math.Floor(double.Parse(value) / 6000);
						DateTime lastRestart = now.AddMinutes(-upTimeMin);

						hash[Attribute.LastRestart] =  lastRestart;
						hash[Attribute.Uptime] = (double) upTimeMin;
					}
					catch(Exception e)
					{
						hash[Attribute.Uptime] = double.NaN;
						hash[Attribute.LastRestart] = DateTime.MinValue;
						MainForm.eventLog.WriteEntry("Invalid uptime data for device " + hash[Attribute.Name] + ": " + e.Message);
					}
				}
				else if(oidTypeMatches(type, swRunNameOid))
				{
					// Each process-name oid adds one to the count of running programs.
					numPrograms++;
				}
				
				try
				{
					if(oidTypeMatches(type, storageLabelOid))
					{
						if(shouldShowDrive(value))
						{
							// The storage index is the last dot-separated token of the type;
							// labels of hidden drives are not recorded, so those indexes never
							// produce a disk.
							int index = int.Parse(type.Substring(type.LastIndexOf(".")+1));
							storageMapHash[index] = value;
						}
					}
					else if(oidTypeMatches(type, storageAllocBytesOid))
					{
						int index = int.Parse(type.Substring(type.LastIndexOf(".")+1));
						phyBytesHash[index] = double.Parse(value);
					}
					else if(oidTypeMatches(type, storageUsedOid))
					{
						int index = int.Parse(type.Substring(type.LastIndexOf(".")+1));
						phyUsedHash[index] = double.Parse(value);
					}
					else if(oidTypeMatches(type, storageTotalOid))
					{
						int index = int.Parse(type.Substring(type.LastIndexOf(".")+1));
						phyTotalHash[index] = double.Parse(value);
					}
				}
				catch(Exception e)
				{
						MainForm.eventLog.WriteEntry("Invalid disk data for device "
						+ hash[Attribute.Name] + ": " + e.Message);
				}
				
				try
				{
					if(oidTypeMatches(type, interfaceDescriptionOid))
					{
						// Empty descriptions and those starting with "sit" stop all further
						// handling of this oid element through continue, so the interface never
						// enters intDescHash.
						if(value.Length < 1 || (value.Length >= 3 && value.Substring(0, 3).Equals("sit")))
							continue;
						int index = int.Parse(type.Substring(type.LastIndexOf(".")+1));
						intDescHash[index] = value;
					}
					else if(oidTypeMatches(type, interfacePhysicalAdressOid))
					{
						int index = int.Parse(type.Substring(type.LastIndexOf(".")+1));
						phyMapHash[index] = value;
					}
					else if(oidTypeMatches(type, interfaceAddressEntryInterfaceIndexOid))
					{
						// The IP address is the last four dot-separated tokens of the type, and
						// the value is the interface index that owns it.
						string [] typeToks = type.Split('.');
						string ipAddress = typeToks[typeToks.Length-4] + "." + typeToks[typeToks.Length-3] +
							"." + typeToks[typeToks.Length-2] + "." + typeToks[typeToks.Length-1];
						int index = int.Parse(value);
						// An interface with several addresses gets them joined with newlines; the
						// interface loop later splits on '\n' to find the first.
						if(intAddressHash[index] != null)
							intAddressHash[index] = intAddressHash[index] + "\n" + ipAddress;
						else intAddressHash[index] = ipAddress;
					}
					else if(oidTypeMatches(type, interfaceSubnetOid))
					{
						string [] typeToks = type.Split('.');
						string ipAddress = typeToks[typeToks.Length-4] + "." + typeToks[typeToks.Length-3] +
							"." + typeToks[typeToks.Length-2] + "." + typeToks[typeToks.Length-1];
						// Subnet masks are keyed by the IP address string, which lets the
						// interface loop look up the mask through an interface's first address.
						intSubnetHash[ipAddress] = value;
					}
					else if(oidTypeMatches(type, interfaceInOctetsOid))
					{
						try
						{
							int index = int.Parse(type.Substring(type.LastIndexOf(".")+1));
							intInOctetsHash[index] = double.Parse(value);
						}
						catch(Exception e)
						{
							MainForm.eventLog.WriteEntry("Invalid bandwidth in data for device "
								+ hash[Attribute.Name] + ": " + e.Message);
						}
					}
					else if(oidTypeMatches(type, interfaceOutOctetsOid))
					{
						try
						{
							int index = int.Parse(type.Substring(type.LastIndexOf(".")+1));
							intOutOctetsHash[index] = double.Parse(value);
						}
						catch(Exception e)
						{
							MainForm.eventLog.WriteEntry("Invalid bandwidth out data for device "
								+ hash[Attribute.Name] + ": " + e.Message);
						}
					}
				}
				catch(Exception e)
				{
					MainForm.eventLog.WriteEntry("Invalid network data for device "
							+ hash[Attribute.Name] + ": " + e.Message);
				}
				}

				// Unlike the Collector branch, zero programs is stored as 0 rather than NaN.
				hash[Attribute.NumPrograms] = (double) numPrograms;

				try
				{
					// The percentage is set only when both memory values exist, are not NaN, and
					// the total is positive; every other case stores NaN.
					if(hash[Attribute.MemoryTotal] != null &&  hash[Attribute.MemoryUsed] != null &&
						!hash[Attribute.MemoryUsed].Equals(double.NaN) &&
						!hash[Attribute.MemoryTotal].Equals(double.NaN) &&
						(double) hash[Attribute.MemoryTotal] > 0)
							hash[Attribute.MemoryPerc] = 100 * (double) hash[Attribute.MemoryUsed] / (double) hash[Attribute.MemoryTotal];
						else hash[Attribute.MemoryPerc] = double.NaN;
				}
				catch(Exception e)
				{
					hash[Attribute.MemoryPerc] = double.NaN;
					MainForm.eventLog.WriteEntry("Invalid memory data for device "
						+ hash[Attribute.Name] + ": " + e.Message);
				}
				// The stored fraction is scaled to a percentage, so 0.4 becomes 40.
				if(!totalCpuUsage.Equals(double.NaN))
					hash[Attribute.CPUPerc] = 100 * totalCpuUsage;
				else hash[Attribute.CPUPerc] = double.NaN;

				// Only interfaces with a kept description are built. Their octet counters go to
				// history, and the combined total is written only when both directions are
				// present.
				foreach(int index in intDescHash.Keys)
				{
					string name = (string) intDescHash[index];
					try
					{
						string subnet = unavailable;

						string[] addressHolder = new string[] { unavailable };
						if(intAddressHash[index] != null)
							addressHolder = ((string) intAddressHash[index]).Split(new char [] { '\n' });
						// When the interface has no address, the lookup key is "unavailable",
						// which normally finds no subnet, so the subnet stays "unavailable".
						if(intSubnetHash[addressHolder[0].Trim()] != null)
							subnet = (string) intSubnetHash[addressHolder[0].Trim()];

						Hashtable table = new Hashtable();
						intHash[name] = table;
						table[Attribute.IntName] = name;
						table[Attribute.IntSubnet] = subnet;
						table[Attribute.IntGateway] = unavailable;
						table[Attribute.IntMac] = phyMapHash[index];
						table[Attribute.IntIP] = (intAddressHash[index]!=null) ? intAddressHash[index] : unavailable;

						if(intInOctetsHash[index] != null)
							saveToHistory(Attribute.IntTotalIn, name, now, (double) intInOctetsHash[index]);
						if(intOutOctetsHash[index] != null)
							saveToHistory(Attribute.IntTotalOut, name, now, (double) intOutOctetsHash[index]);
						if(intInOctetsHash[index] != null && intOutOctetsHash[index] != null)
							saveToHistory(Attribute.IntTotal, name,
								now, (double) intInOctetsHash[index] + (double) intOutOctetsHash[index]);
					}
					catch(Exception e)
					{
						intHash[name] = null;
						MainForm.eventLog.WriteEntry("Invalid bandwidth data for device "
							+ hash[Attribute.Name] + ": " + e.Message);
					}
				}

				foreach(int index in storageMapHash.Keys)
				{
					// A drive is built only when its label, used count and total count all exist
					// for the same index.
					if(storageMapHash[index] != null && phyUsedHash[index] != null &&
						phyTotalHash[index] != null)
					{
						string drive = (string) storageMapHash[index];
						try
						{
							// A missing allocation size makes the cast fail. The catch then leaves
							// the drive with a null entry.
							if((double) phyTotalHash[index] > 0 && (double) phyBytesHash[index] > 0)
							{
								Hashtable table = new Hashtable();
								diskHash[drive] = table;
								table[Attribute.DiskName] = drive;
								// Sizes are counts of allocation units. For example, 1000 units of
								// 4096 bytes give 4096000 bytes.
								table[Attribute.DiskTotal] = (double) phyTotalHash[index] *
									(double) phyBytesHash[index];
								table[Attribute.DiskUsed] = (double) phyUsedHash[index] *
									(double) phyBytesHash[index];
								table[Attribute.DiskFree] = (double) table[Attribute.DiskTotal]
									- (double) table[Attribute.DiskUsed];
								if((double) table[Attribute.DiskTotal] > 0)
									table[Attribute.DiskPerc] = 100 * (double) table[Attribute.DiskUsed] / (double) table[Attribute.DiskTotal];
								else table[Attribute.DiskPerc] = double.NaN;
							}
						}
						catch(Exception e)
						{
							diskHash[drive] = null;
							MainForm.eventLog.WriteEntry("Invalid disk data for device "
								+ hash[Attribute.Name] + ": " + e.Message);
						}
					}
				}
			}

			// Only Down and Unreachable record 0; Up, Reachable and Unknown all record 100. This
			// is written for every parsed snapshot.
			saveToHistory(Attribute.Availability, null, now, (Status.Down.Equals(hash[Attribute.Status])
				|| Status.Unreachable.Equals(hash[Attribute.Status])) ? 0 : 100);

			// Values left null or NaN are not appended, so gaps in these series later appear as
			// zero-filled grid points in loadHistory.
			if(hash[Attribute.MemoryPerc] != null && !hash[Attribute.MemoryPerc].Equals(double.NaN))
				saveToHistory(Attribute.MemoryPerc, null, now, (double) hash[Attribute.MemoryPerc]);
			if(hash[Attribute.ResponseTime] != null && !hash[Attribute.ResponseTime].Equals(double.NaN))
				saveToHistory(Attribute.ResponseTime, null, now, (double) hash[Attribute.ResponseTime]);
			if(hash[Attribute.CPUPerc] != null && !hash[Attribute.CPUPerc].Equals(double.NaN))
				saveToHistory(Attribute.CPUPerc, null, now, (double) hash[Attribute.CPUPerc]);
		}

		/// <summary>Return an empty table with the given columns</summary>
		public static DataTable createEventsDataTable()
		{
			// The column order matches the five comma-separated fields that saveEvent writes, so
			// loadEvents can assign the split tokens directly to ItemArray.
			DataTable result = new DataTable();
			result.Columns.Add("Image", System.Type.GetType("System.String"));
			result.Columns.Add("Name", System.Type.GetType("System.String"));
			result.Columns.Add("Type", System.Type.GetType("System.String"));
			result.Columns.Add("DateTime", System.Type.GetType("System.DateTime"));
			result.Columns.Add("Email", System.Type.GetType("System.String"));
			return result;
		}

		/// <summary>Saves an event to dataRoot</summary>
		public static void saveEvent(string dataRoot, string deviceId, string deviceName,
			string image, string eventType, DateTime dateTime, string emailGroup)
		{
			try
			{
				// The event file path is dataRoot/deviceId/events/year/month.cvs. Only the year
				// directory is created here.
				StringBuilder sb = new StringBuilder();
				sb.Append(dataRoot);
				sb.Append(Path.DirectorySeparatorChar);
				sb.Append(deviceId);
				sb.Append(Path.DirectorySeparatorChar + "events" + Path.DirectorySeparatorChar);
				sb.Append(dateTime.Year.ToString());

				if(!Directory.Exists(sb.ToString()))
					Directory.CreateDirectory(sb.ToString());
				sb.Append(Path.DirectorySeparatorChar);
				sb.Append(dateTime.Month.ToString());
				sb.Append(".cvs");

				// Append mode creates the monthly file if needed. Closing the writer also closes
				// the stream.
				FileStream fs = new FileStream(sb.ToString(), FileMode.Append, FileAccess.Write);
				StreamWriter sw = new StreamWriter(fs);

				StringBuilder line = new StringBuilder();
				line.Append(image);
				line.Append(",");
				// a comma in the name is written as %2C, and a percent sign as %25
				line.Append(deviceName.Replace("%", "%25").Replace(",", "%2C"));
				line.Append(",");
				line.Append(eventType);
				line.Append(",");
				// The timestamp uses the default DateTime.ToString format; loadEvents hands that
				// text back to the DateTime column unchanged.
				line.Append(dateTime.ToString());
				line.Append(",");
				line.Append(emailGroup);
				line.Append("\r\n");
				sw.Write(line.ToString());

				sw.Close();
			}
			catch(Exception e)
			{
				MainForm.eventLog.WriteEntry("Could not save event for device " + deviceName
					+ ": " + e.Message);
			}
		}

		/// <summary>Loads events between from and to into eventTable</summary>
		public static void loadEvents(string dataRoot, string deviceId, string deviceName,
			DataTable eventDataTable, DateTime from, DateTime to)
		{
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			sb.Append(dataRoot);
			sb.Append(Path.DirectorySeparatorChar);
			sb.Append(deviceId);
			sb.Append(Path.DirectorySeparatorChar + "events");
			// A device with no events directory leaves the table untouched.
			if(!Directory.Exists(sb.ToString()))
				return;

			for(int year = from.Year; year <= to.Year; year++)
			{
				for(int month = 1; month <= 12; month++)
				{
					// Months are compared as year*12+month, so a range from month 11 of one year
					// to month 2 of the next covers four monthly files.
					if((year * 12 + month >= from.Year * 12 + from.Month &&
						year * 12 + month <= to.Year * 12 + to.Month))
					{
						try
						{
							System.Text.StringBuilder temp = new System.Text.StringBuilder();
							temp.Append(sb);
							temp.Append(Path.DirectorySeparatorChar);
							temp.Append(year.ToString());
							temp.Append(Path.DirectorySeparatorChar);
							temp.Append(month.ToString());
							temp.Append(".cvs");

							if(File.Exists(temp.ToString()))
							{
								FileStream fs = new FileStream(temp.ToString(),
									FileMode.Open, FileAccess.Read);
								StreamReader sr = new StreamReader(fs);

								try
								{
									String line;
									while((line = sr.ReadLine()) != null)
									{
										// Format: Image,Name,Type,Date&Time,Email
										DataRow dataRow = eventDataTable.NewRow();
										// Splitting into at most five parts keeps any commas
										// inside the email group in the last token.
										string[] toks = line.Split(new char[] { ',' }, 5);
										if(toks.Length > 1)
											toks[1] = toks[1].Replace("%2C", ",").Replace("%25", "%");
										dataRow.ItemArray = toks;
										// Each row is inserted at the top, so later lines and
										// later files appear first in the table.
										eventDataTable.Rows.InsertAt(dataRow, 0);
									}
								}
								finally
								{
									sr.Close();
								}
							}
						}
						catch(Exception e)
						{
							// A read or conversion error abandons the rest of that month's file,
							// but the remaining months are still read.
							MainForm.eventLog.WriteEntry("Could not load events for device " + deviceName
								+ ": " + e.Message);
						}
					}
				}
			}
		}

		/// <summary>
		/// Saves the value to the history for attribute, name, and time as a single line
		/// in a CSV file format. Directory path: dataRoot/deviceid/attribute/name/year/month
		/// File format: File per day. Lines are in format of ticks,value where ticks is
		/// the amount of time since 01/01/01. Naming: 1,2,3,..12,1,2,...31
		/// Directory to save data in depends on the attribute of the object.
		/// </summary>
		private void saveToHistory(Attribute attribute, string name, DateTime dateTime, double value)
		{
			FileStream fs;
			StreamWriter sw;

			// Write new value
			StringBuilder sb = new StringBuilder();
			sb.Append(dataRoot);
			sb.Append(Path.DirectorySeparatorChar);
			sb.Append(deviceId);
			sb.Append(Path.DirectorySeparatorChar);
			sb.Append(attribute.ToString("g"));
			sb.Append(Path.DirectorySeparatorChar);
			if(name != null)
			{
				// Characters removed by removeNonFileChar are also stripped when reading, so
				// different names can share one directory.
				sb.Append(removeNonFileChar(name));
				sb.Append(Path.DirectorySeparatorChar);
			}
			sb.Append( dateTime.Year.ToString());
			sb.Append( Path.DirectorySeparatorChar );
			sb.Append( dateTime.Month.ToString());

			StringBuilder fullPath = new StringBuilder();
			fullPath.Append(sb);
			fullPath.Append( Path.DirectorySeparatorChar);
			fullPath.Append( dateTime.Day.ToString());

			if(!Directory.Exists(sb.ToString()))
				Directory.CreateDirectory(sb.ToString());

			// Raw samples go to the day file year/month/day.csv under the attribute (and name)
			// directory.
			fs = new FileStream(fullPath.ToString() + ".csv", FileMode.Append, FileAccess.Write);
			sw = new StreamWriter(fs);
			sw.Write(dateTime.Ticks + "," + value.ToString("F2") + "\r\n");
			sw.Close();

			// Write new hourly average if last hour average is overdue (more than an hour)
			DateTime lastAverage = new DateTime(0);

			// The hourly averages live in the sibling year/month.csv file. Its last write time
			// shows when the previous average was appended; a missing file counts as time zero, so
			// an average is due.
			if(File.Exists(sb.ToString() + ".csv"))
				lastAverage = File.GetLastWriteTime(sb.ToString() + ".csv");

			// When over an hour has passed since that write, the mean of the last hour ending at
			// dateTime is appended. Week and Month history read these averages.
			if((DateTime.Now.Ticks - lastAverage.Ticks) > TimeSpan.TicksPerHour )
			{
				Statistics statistics = loadStatistics(attribute, name, dateTime, TimePeriod.Hour);
				fs = new FileStream(sb.ToString()  + ".csv", FileMode.Append, FileAccess.Write);
				sw = new StreamWriter(fs);
				// An hour with no data gives a NaN average, so nothing is written, but the file is
				// still opened. Its write time may then change, pushing back the next average.
				if(!statistics.average.Equals(double.NaN))
					sw.Write( dateTime.Ticks + "," + statistics.average.ToString("F2") + "\r\n");
				sw.Close();
			}
		}

		/// <summary>Deletes history files that are older then date</summary>
		public static void clearHistory(DateTime dateTime, string dataRoot)
		{
			if(!Directory.Exists(dataRoot))
				return;
			
			string[] devDirs = Directory.GetDirectories(dataRoot);
			foreach(string devDir in devDirs)
			{
				string[] types = Directory.GetDirectories(devDir);
				foreach(string type in types)
				{
					string[] dirs = Directory.GetDirectories(type);
					foreach(string dir in dirs)
					{
						try
						{
							// int.Parse acts as the test: a FormatException marks the directory as
							// a name directory rather than a year.
							int.Parse(Path.GetFileName(dir));
							clearDateHistory(dir, dateTime);
						}
						catch(FormatException)
						{
							// This must be a name directory
							string[] nameDirs = Directory.GetDirectories(dir);
							foreach(string nameDir in nameDirs)
							{
								try
								{
									int.Parse(Path.GetFileName(nameDir));
									clearDateHistory(nameDir, dateTime);
								}
								catch(Exception e)
								{
									MainForm.eventLog.WriteEntry("Could not clear history: " + e.Message);
								}
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Deletes a whole year when its Dec 31 midnight is before the cutoff. Otherwise it deletes
		/// the month directories and month averages that end before the cutoff, then the day files
		/// whose date is before it.
		/// </summary>
		private static void clearDateHistory(string yearPath, DateTime dateTime)
		{
			// Month directories are listed before any deletion, so the loop still visits them
			// after the year directory is removed.
			string[] monthPaths = Directory.GetDirectories(yearPath);
			int year = int.Parse(Path.GetFileName(yearPath));

			DateTime yearEnd = new DateTime(year, 12, 31);
			if(yearEnd.Ticks < dateTime.Ticks)
			{
				try
				{
					Directory.Delete(yearPath, true);
				}
				catch(Exception e)
				{
					MainForm.eventLog.WriteEntry("Could not delete" + yearPath + ": " + e.Message);
				}
			}

			foreach(string monthPath in monthPaths)
			{
				int month = int.Parse(Path.GetFileName(monthPath));
				string monthDirPath = yearPath + Path.DirectorySeparatorChar + month;
				string monthAveragesPath = yearPath + Path.DirectorySeparatorChar + month + ".csv";
				// A month ends at the first of the next month. Month 3 is deleted only when that
				// month-4 date is before the cutoff.
				DateTime monthEnd = new DateTime(year, month, 1).AddMonths(1);
				if(monthEnd.Ticks < dateTime.Ticks)
				{
					try
					{
						if(Directory.Exists(monthDirPath))
							Directory.Delete(monthDirPath, true);
					}
					catch(Exception e)
					{
						MainForm.eventLog.WriteEntry("Could not delete" + monthDirPath + ": " + e.Message);
					}
					try
					{
						if(File.Exists(monthAveragesPath))
							File.Delete(monthAveragesPath);
					}
					catch(Exception e)
					{
						MainForm.eventLog.WriteEntry("Could not delete" + monthAveragesPath + ": " + e.Message);
					}
				}

				if(!Directory.Exists(monthDirPath))
					continue;
				string[] dayPaths = Directory.GetFiles(monthDirPath);
				foreach(string dayPath in dayPaths)
				{
					// Day files are named by day number. A file is removed when that day's
					// midnight is before the cutoff.
					int day = int.Parse(Path.GetFileNameWithoutExtension(dayPath));
					DateTime dayEnd = new DateTime(year, month, day);
					if(dayEnd.Ticks < dateTime.Ticks)
					{
						try
						{
							if(File.Exists(dayPath))
								File.Delete(dayPath);
						}
						catch(Exception e)
						{
							MainForm.eventLog.WriteEntry("Could not delete" + dayPath + ": " + e.Message);
						}
					}
				}
			}
		}

		/// <summary>
		/// Summarises loadHistory rows into count, max, min, sum, average, total and the most
		/// recent value. NaN in a field means it has not been set yet, and each result is cached
		/// under the same key format as loadHistory.
		/// </summary>
		private Statistics loadStatistics(Attribute attribute, string name,
			DateTime end, TimePeriod timePeriod)
		{
			string key = attribute.ToString("g") + "-" + timePeriod.ToString("g") + "-"
				+ end;
			if(name != null)
				key = key + "-" + name;

			if(statisticsHash[key] == null)
			{
				Statistics statistics = new Statistics();
				DataTable history = loadHistory(attribute, name, end, timePeriod);
				statistics.count = history.Rows.Count;

				long mostRecentTime = Int64.MinValue;
				int mostRecentIndex = -1;
				double last = double.NaN;
				for (int i = 0; i < history.Rows.Count; i++)
				{
					DateTime timestamp = (DateTime) history.Rows[i].ItemArray[0];
					double val = (double) history.Rows[i].ItemArray[1];
					// Adds each positive rise between consecutive rows, skipping rows whose value
					// is 0, which loadHistory uses for gaps.
					if(!last.Equals(double.NaN) && val != 0 && (val - last) > 0)
					{
						if(statistics.total.Equals(double.NaN))
							statistics.total = 0;
						statistics.total += val - last;
					}
					// Non-short-circuit | still evaluates both tests; the NaN test lets the first
					// row initialise max or min.
					if(val > statistics.max | statistics.max.Equals(double.NaN))
						statistics.max = val;
					if(val < statistics.min | statistics.min.Equals(double.NaN))
						statistics.min = val;
					if(!val.Equals(double.NaN))
					{
						if(statistics.sum.Equals(double.NaN))
							statistics.sum = 0;
						statistics.sum += val;
					}
					if(timestamp.Ticks > mostRecentTime)
					{
						mostRecentTime = timestamp.Ticks;
						mostRecentIndex = i;
					}
					last = val;
				}

				// Whenever both extremes exist, total becomes max minus min, replacing the sum of
				// rises from the loop. For a rising counter the two agree.
				if(!statistics.max.Equals(double.NaN) && !statistics.min.Equals(double.NaN))
					statistics.total = statistics.max - statistics.min;
				// The average divides by every row, including zero-filled gap rows. Values 10, 0
				// and 20 give 10.
				if(history.Rows.Count > 0 && !statistics.sum.Equals(double.NaN))
					statistics.average = statistics.sum / history.Rows.Count;
				// current is the value at the latest timestamp, not the last row read.
				if(mostRecentIndex != - 1)
					statistics.current = (double) history.Rows[mostRecentIndex].ItemArray[1];

				statisticsHash[key] = statistics;

				return statistics;
			}
			else return (Statistics) statisticsHash[key];
		}

		/// <summary>Returns a history data table</summary>
		private DataTable loadHistory(Attribute attribute, string name, DateTime end,
			TimePeriod timePeriod)
		{
			string key = attribute.ToString("g") + "-" + timePeriod.ToString("g") + "-"
				+ end;
			if(name != null)
				key = key + "-" + name;

			if(historyHash[key] == null)
			{
				DataTable result = new DataTable();

				result.Columns.Add("Time", System.Type.GetType("System.DateTime"));
				result.Columns.Add("Value", System.Type.GetType("System.Double"));
				// The Series column is added only for named attributes, so device-wide rows have
				// two values and named rows have three.
				if(name != null)
					result.Columns.Add("Series", System.Type.GetType("System.String"));

				// While the device is not Up, only Availability and ResponseTime are read. Every
				// other attribute gets the empty table at once, and it is not stored in
				// historyHash.
				if(!Status.Up.Equals(hash[Attribute.Status])
					&& !attribute.Equals(Attribute.Availability)
					&& !Attribute.ResponseTime.Equals(attribute))
				{
					//return empty
					return result;
				}

				// Set up paths
				System.Text.StringBuilder sb = new System.Text.StringBuilder();
				sb.Append(dataRoot);
				sb.Append(Path.DirectorySeparatorChar);
				sb.Append(deviceId);
				sb.Append(Path.DirectorySeparatorChar);
				sb.Append(attribute.ToString("g"));
				sb.Append(Path.DirectorySeparatorChar);
				if(name != null)
				{
					sb.Append(removeNonFileChar(name));
					sb.Append(Path.DirectorySeparatorChar);
				}

				System.Text.StringBuilder sb2 = new System.Text.StringBuilder();
				sb2.Append(sb.ToString());

				System.Text.StringBuilder sb3 = new System.Text.StringBuilder();
				sb3.Append(sb.ToString());

				DateTime start;
				long interval;
				if(TimePeriod.Week.Equals(timePeriod) || TimePeriod.Month.Equals(timePeriod) )
				{
					sb.Append(end.Year.ToString());
					sb.Append(Path.DirectorySeparatorChar);
					sb.Append(end.Month.ToString());
					sb.Append(".csv");

					DateTime endMinus = end.Subtract(TimeSpan.FromDays(30));
					sb2.Append(Path.DirectorySeparatorChar);
					sb2.Append(endMinus.Year.ToString());
					sb2.Append(Path.DirectorySeparatorChar);
					sb2.Append(endMinus.Month.ToString());
					sb2.Append(".csv");

					DateTime endMinus2 = endMinus.Subtract(TimeSpan.FromDays(30));
					sb3.Append(Path.DirectorySeparatorChar);
					sb3.Append(endMinus2.Year.ToString());
					sb3.Append(Path.DirectorySeparatorChar);
					sb3.Append(endMinus2.Month.ToString());
					sb3.Append(".csv");

					if(TimePeriod.Week.Equals(timePeriod))
					{
						start = end.Subtract(TimeSpan.FromDays(7));
						// Both long periods yield about 144 grid points: 7×1440/70 = 144 and
						// 31×1440/310 = 144.
						interval = 70 * TimeSpan.TicksPerMinute;
					}
					else
					{
						start = end.Subtract(TimeSpan.FromDays(31));
						interval = 310 * TimeSpan.TicksPerMinute;
					}
				}
				else
				{
					sb.Append(end.Year.ToString());
					sb.Append(Path.DirectorySeparatorChar);
					sb.Append(end.Month.ToString());
					sb.Append(Path.DirectorySeparatorChar);
					sb.Append(end.Day.ToString());
					sb.Append(".csv");

					// Day and Hour read the day files for end, the day before and the day before
					// that.
					DateTime endMinus = end.Subtract(TimeSpan.FromDays(1));
					sb2.Append(endMinus.Year.ToString());
					sb2.Append(Path.DirectorySeparatorChar);
					sb2.Append(endMinus.Month.ToString());
					sb2.Append(Path.DirectorySeparatorChar);
					sb2.Append(endMinus.Day.ToString());
					sb2.Append(".csv");

					DateTime endMinus2 = endMinus.Subtract(TimeSpan.FromDays(1));
					sb3.Append(endMinus2.Year.ToString());
					sb3.Append(Path.DirectorySeparatorChar);
					sb3.Append(endMinus2.Month.ToString());
					sb3.Append(Path.DirectorySeparatorChar);
					sb3.Append(endMinus2.Day.ToString());
					sb3.Append(".csv");

					// With a 300 s polling interval, the grid step is still 600 s; 36 hours then
					// gives 216 points.
					interval = Math.Max(600, pollingIntervalSec) * TimeSpan.TicksPerSecond;

					if(TimePeriod.Day.Equals(timePeriod))
					{
						start = end.Subtract(TimeSpan.FromHours(hoursInDayView));
					}
					else if(TimePeriod.Hour.Equals(timePeriod))
					{
						start = end.Subtract(TimeSpan.FromHours(1));
					}
					else
					{
						throw new Exception("unknown TimePeriod");
					}
				}

				// A sample is placed on the grid point within half an interval of its time;
				// farther samples are skipped.
				long halfInterval = interval/2;

				// Special case for bandwidth
				if(attribute == Attribute.IntBW || attribute == Attribute.IntBWIn ||
						attribute == Attribute.IntBWOut)
				{
					if(name == null)
						throw new InvalidDataException("Name cannot be null for " + attribute.ToString("g"));

					Attribute subAttribute;
					if(attribute == Attribute.IntBWIn)
						subAttribute = Attribute.IntTotalIn;
					else if(attribute == Attribute.IntBWOut)
						subAttribute = Attribute.IntTotalOut;
					else if(attribute == Attribute.IntBW)
						subAttribute =Attribute.IntTotal;
					else
						throw new InvalidDataException();

					DataTable totalTable = loadHistory(subAttribute, name, end, timePeriod);

					double previous = double.NaN;
					DateTime previousTime = DateTime.MinValue;
					foreach(DataRow dataRow in totalTable.Rows)
					{
						DateTime dateTimeStamp = (DateTime) dataRow.ItemArray[0];
						double value = (double) dataRow.ItemArray[1];

						// Non-positive counters produce a 0 row and do not become the new
						// baseline. The first positive counter also gives 0 because there is no
						// previous value.
						if(value > 0)
						{
							if(!previousTime.Equals(DateTime.MinValue))
							{
								double diff = value - previous;
								if(diff > 0)
								{
									// Elapsed time is counted in whole seconds. Counters of
									// 1000000 then 1600000 taken 600 s apart give 1000 B/s, and a
									// fall in the counter records 0.
									double bandwidth = diff /
										((dateTimeStamp.Ticks - previousTime.Ticks)/TimeSpan.TicksPerSecond);
									result.Rows.Add(new object[] { dateTimeStamp, bandwidth, name } );
								}
								else
								{
									result.Rows.Add(new object[] { dateTimeStamp, 0, name } );
								}
							}
							else
							{
								result.Rows.Add(new object[] { dateTimeStamp, 0, name } );
							}

							previousTime = dateTimeStamp;
							previous = value;
						}
						else
						{
							result.Rows.Add(new object[] { dateTimeStamp, 0, name } );
						}
					}

					historyHash[key] = result;
					return result;
				}

				// currTime walks the grid from start; every grid point that has no sample before
				// the next one is filled with 0.
				DateTime currTime = start;

				// Load data, summarize data
				// Store to results
				string loadPath;
				FileStream fs;
				StreamReader streamReader;
				string line;
				// Files are read oldest first, which keeps the grid walk moving forward in time.
				for(int i = 0; i <= 2; i++)
				{
					switch(i)
					{
						case 0:
							loadPath = sb3.ToString();
							break;
						case 1:
							loadPath = sb2.ToString();
							break;
						case 2:
							loadPath = sb.ToString();
							break;
						default:
							loadPath = "";
							break;
					}

					// Only Day reads the oldest file. Hour and Week/Month use the two newest
					// files, which cover their shorter reach back.
					if( !TimePeriod.Day.Equals(timePeriod) && i == 0 )
						continue;

					if(File.Exists(loadPath))
					{
						fs = new FileStream(loadPath, FileMode.Open, FileAccess.Read);
						streamReader = new StreamReader(fs);
						try
						{
							while((line = streamReader.ReadLine()) != null)
							{
								// Format: ticks,value
								String[] parts = line.Split(',');
								// Lines that do not split into exactly a tick count and a value
								// are ignored.
								if(parts == null || parts.Length != 2)
									continue;

								DateTime timeStamp = new DateTime(long.Parse(parts[0].Trim()));

								if(!(timeStamp.Ticks >= start.Ticks && timeStamp.Ticks <= end.Ticks))
									continue;

								// With a 10-minute step, a sample at start+14 min first adds a 0
								// row at start and moves currTime to start+10. The sample is
								// within 5 minutes of that point, so its value lands there.
								while(currTime.Ticks < timeStamp.Ticks - halfInterval)
								{
									if(name != null)
										result.Rows.Add(new object[] { currTime, 0, name} );
									else result.Rows.Add(new object[] { currTime, 0} );
										currTime = currTime.AddTicks(interval);
								}

								// A sample more than half a step away from the current grid point
								// is dropped, which includes a second sample landing on a point
								// already filled.
								if(Math.Abs(timeStamp.Ticks - currTime.Ticks) > halfInterval)
									continue;

								double value = double.Parse(parts[1].Trim());
								if(name != null)
									result.Rows.Add(new object[] { currTime, value, name} );
								else result.Rows.Add(new object[] { currTime, value} );
								currTime = currTime.AddTicks(interval);

							}
						}
						finally
						{
							streamReader.Close();
						}
					}
				}
				historyHash[key] = result;
				return result;
			}
			else return (DataTable) historyHash[key];
		}

		private bool shouldShowDrive(string drive)
		{
			// Hides empty labels, labels starting with "A" or "B", any label containing "Memory",
			// and the exact label "Swap Space".
			if(drive.Length == 0 ||  drive.Substring(0, 1).Equals("A") ||
				drive.Substring(0, 1).Equals("B") || drive.Contains("Memory")
				|| drive.Equals("Swap Space"))
				return false;
			else return true;
		}

		/// <summary>
		/// Matches only when the oid is a prefix of the type and is followed by a dot.
		/// "1.3.6.1.2.1.1.5.0" matches nameOid, but "1.3.6.1.2.1.1.50" does not.
		/// </summary>
		private bool oidTypeMatches(string type, string oid)
		{
			return type.Substring(0, Math.Min(oid.Length, type.Length)).Equals(oid)
				&& type[oid.Length] == '.';
		}

		private string removeNonFileChar(string name)
		{
			// Removes ? : / * " < > | from the name so it can be used as a directory name in
			// history paths.
			return Regex.Replace(name, "[?:\\/*\"<>|]", "");
		}

		/// <summary>
		/// Reverses OS.ToString("g") for the three known names; any other text, including a
		/// different letter case, maps to Unknown.
		/// </summary>
		public static OS toOsAttribute(string os)
		{
			if(os.Equals(OS.Windows.ToString("g"))) return OS.Windows;
			else if(os.Equals(OS.Linux.ToString("g"))) return OS.Linux;
			else if(os.Equals(OS.RouterSwitch.ToString("g"))) return OS.RouterSwitch;
			else return OS.Unknown;
		}
	}
}
