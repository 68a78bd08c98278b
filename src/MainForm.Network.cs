/*
 * Builds the network tree with one group node per OS, then listens on loopback for collector
 * connections and turns each device they report into a tree node. Each accepted connection's XML
 * document is loaded on the accept callback's thread and passed to the UI thread by BeginInvoke,
 * where receiveDevices raises events and places the node. reportedStatus keeps the last status per
 * device ID across documents, and each node's Tag keeps the last Device for restart checks. If
 * registration fails, the constructor returns before loading configuration, listening or starting
 * timers, and isInitialized stays false.
 */
using System;
using System.Collections;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Xml;
using System.Windows.Forms;

namespace Rensaren
{
    public partial class MainForm : Form
    {
        /// <summary>Device.cs logs here with no window, so it is set where it is declared.</summary>
        public static EventLog eventLog = new EventLog("Application", ".", "Monitor");
        public static string alertColor = "Red";
        public static string nonAlertColor = "Black";

        /// <summary>The loopback port the collector sends its data to; the collector uses the same.</summary>
        public const int STREAMER_PORT = 47801;
        private const int SPLASH_DURATION = 2000;
        private const string myNetwork = "myNetwork";
        /// <summary>
        /// Index i must match the value of Device.OS, since group nodes are keyed by that enum's
        /// name and updateNetworkLabels reads them back as root.Nodes[i].
        /// </summary>
        private static readonly string[] groupLabels = { "Windows", "Linux", "Routers/Switches", "Unknown" };
        private string version = "1.0";
        private string configurationFile = Path.Combine(Environment.CurrentDirectory, "configuration.xml");
        private int allowedDevices;
        internal bool isInitialized;
        private int pollIntervalSec = 300;
        private DateTime rensarenStart;
        private TcpListener listener;
        /// <summary>
        /// Device ID to the status string last reported; a device's first report only fills it and
        /// raises no event.
        /// </summary>
        private Hashtable reportedStatus = new Hashtable();
        private bool streamerRunning;
        private RegistrationDialog registrationDialog;
        private Thread splashThread;

        public MainForm()
        {
            splashThread = new Thread(doSplash);
            splashThread.IsBackground = true;
            splashThread.Start();

            InitializeComponent();
            // One placeholder image per status value from 0 through Reachable, so casting a status
            // to int gives a valid ImageIndex.
            for (int i = 0; i <= (int)Device.Status.Reachable; i++)
            {
                treeImages.Images.Add(new Bitmap(16, 16));
            }
            tray.Icon = Icon.FromHandle(new Bitmap(16, 16).GetHicon());
            dataLogPath.Text = Path.Combine(Environment.CurrentDirectory, "datalog");

            TreeNode root = networkTreeControl.Nodes.Add(myNetwork, networkName.Text);
            for (int i = 0; i < groupLabels.Length; i++)
            {
                // The key is the enum name, which is what addToOrUpdateNetworkList looks up from
                // the device's OS attribute.
                root.Nodes.Add(((Device.OS)i).ToString("g"), groupLabels[i]);
            }
            networkTreeControl.ExpandAll();

            splashTimer.Start();
            rensarenStart = DateTime.Now;
            if (!getRegistration()) return;

            loadConfiguration();
            updateDeviceDependentComboBoxes();
            setDefaultViewModes();
            // BeginInvoke in the accept path needs a window handle, and the form may not be shown
            // yet when the first collector connects.
            CreateHandle();
            try
            {
                listener = new TcpListener(IPAddress.Loopback, STREAMER_PORT);
                listener.Start();
                // Only the first accept is started here; each callback starts the next one.
                listener.BeginAcceptTcpClient(acceptStreamer, null);
            }
            catch (SocketException e)
            {
                eventLog.WriteEntry("Error starting listener: " + e.Message);
            }
            try
            {
                startStreamer();
            }
            catch (Exception e)
            {
                eventLog.WriteEntry("Error starting streamer: " + e.Message);
            }

            uptimeTimer.Start();
            maintenanceTimer.Start();
            updateStatusTimer.Start();
            isInitialized = true;
        }

        /// <summary>
        /// Puts the device's node, or moves it, under the group node of its OS. The node is keyed
        /// by the device's ID and shows its status as the image.
        /// </summary>
        private void addToOrUpdateNetworkList(Device device)
        {
            TreeNode osNode = networkTreeControl.Nodes[myNetwork].Nodes[device.getAttStr(Device.Attribute.OS)];
            // Searching all descendants finds the device under whichever group it sat in before.
            TreeNode[] found = networkTreeControl.Nodes[myNetwork].Nodes.Find(device.getAttStr(Device.Attribute.ID), true);
            TreeNode node;
            if (found.Length > 0)
            {
                node = found[0];
                // A device whose OS changed is moved to its new group rather than added twice.
                if (node.Parent != osNode)
                {
                    node.Remove();
                    osNode.Nodes.Add(node);
                }
            }
            else
            {
                node = osNode.Nodes.Add(device.getAttStr(Device.Attribute.ID), device.getAttStr(Device.Attribute.Name));
            }

            node.Text = device.getAttStr(Device.Attribute.Name);
            node.Tag = device;
            node.ImageIndex = (int)(Device.Status)device.getAtt(Device.Attribute.Status);
            node.SelectedImageIndex = node.ImageIndex;
            updateNetworkLabels();
        }

        /// <summary>Shows the network name at the root and the device count of each group.</summary>
        private void updateNetworkLabels()
        {
            TreeNode root = networkTreeControl.Nodes[myNetwork];
            root.Text = networkName.Text;
            for (int i = 0; i < groupLabels.Length; i++)
            {
                // Example: three nodes under the Linux group give "Linux (3)".
                root.Nodes[i].Text = groupLabels[i] + " (" + root.Nodes[i].Nodes.Count + ")";
            }
        }

        /// <summary>Redraws the selected device's network report and the selected comparative report.</summary>
        private void updateSelectedReport()
        {
            if (networkTreeControl.SelectedNode != null && networkTreeControl.SelectedNode.Tag != null)
                showNetworkReport(networkTreeControl.SelectedNode);

            if (reportsTreeView.SelectedNode != null)
                showComparitiveReport(reportsTreeView.SelectedNode);
        }

        private void networkTreeControl_AfterSelect(object sender, TreeViewEventArgs e)
        {
            if (e.Node.Tag != null)
                showNetworkReport(e.Node);
        }
    
        /// <summary>Reads the one XML document that a collector connection carries.</summary>
        private void acceptStreamer(IAsyncResult result)
        {
            TcpClient client;
            try
            {
                client = listener.EndAcceptTcpClient(result);
                // Re-armed before reading, so another collector can connect while this document is
                // loaded.
                listener.BeginAcceptTcpClient(acceptStreamer, null);
            }
            catch (ObjectDisposedException)
            {
                // Stopping the listener completes the pending accept with this exception, which
                // ends the accept chain.
                return; // the listener was stopped
            }

            try
            {
                using (client)
                {
                    XmlDocument document = new XmlDocument();
                    // With no resolver, the load fetches no external DTD or entity that the
                    // document names.
                    document.XmlResolver = null;
                    document.Load(client.GetStream());
                    // Tree controls must be changed on the UI thread; the client is disposed right
                    // after this, which is fine because the document is already loaded in memory.
                    BeginInvoke(new Action<XmlDocument>(receiveDevices), document);
                }
            }
            catch (Exception e)
            {
                // A read or parse failure drops only this connection; the next accept is already
                // pending.
                eventLog.WriteEntry("Error reading streamer data: " + e.Message);
            }
        }

        /// <summary>
        /// Puts each device of the collector's document in the tree, and creates an event when it
        /// reports another status than the last one or its last restart moves later.
        /// </summary>
        private void receiveDevices(XmlDocument document)
        {
            foreach (XmlNode node in document.DocumentElement.SelectNodes("device"))
            {
                Device device = new Device(node, dataLogPath.Text, getPollingIntervalSec());
                string id = device.getAttStr(Device.Attribute.ID);
                TreeNode[] found = networkTreeControl.Nodes[myNetwork].Nodes.Find(id, true);
                // A report with no name keeps the name the tree already shows.
                if (device.getAtt(Device.Attribute.Name) == null && found.Length > 0)
                    device.setAtt(Device.Attribute.Name, found[0].Text);

                string name = device.getAttStr(Device.Attribute.Name);
                string status = device.getAttStr(Device.Attribute.Status);
                // Example: the last report was Reachable and this one is another status, so an
                // event fires. The same status twice raises nothing.
                if (reportedStatus[id] != null && !reportedStatus[id].Equals(status))
                    createEvent(id, name, status, "Device " + status, name + " is " + status);
                reportedStatus[id] = status;

                // LastRestart is whole minutes of uptime back from now, so it wavers by a minute.
                Device last = found.Length > 0 ? (Device)found[0].Tag : null;
                // Compares against the Device still in the node's Tag from the last report.
                // Example: last restart 10:00 and now 10:01 is waver and raises no event, while
                // 10:03 is past the two-minute margin and raises one.
                if (last != null && last.getAtt(Device.Attribute.LastRestart) != null && device.getAtt(Device.Attribute.LastRestart) != null
                    && (DateTime)device.getAtt(Device.Attribute.LastRestart) > ((DateTime)last.getAtt(Device.Attribute.LastRestart)).AddMinutes(2))
                    createEvent(id, name, status, "Device Restarted", name + " restarted");

                // Must follow the restart check, since it replaces the node's Tag with the new
                // Device.
                addToOrUpdateNetworkList(device);
                // Redraws the report only when the open node is this device, so the shown data
                // stays current.
                if (networkTreeControl.SelectedNode != null && networkTreeControl.SelectedNode.Name.Equals(id))
                    showNetworkReport(networkTreeControl.SelectedNode);
            }
        }
    }
}
