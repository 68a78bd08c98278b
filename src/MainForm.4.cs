using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;

namespace Rensaren
{
    public partial class MainForm : Form
    {
        /// <summary>Device.cs logs here with no window, so it is set where it is declared.</summary>
        public static EventLog eventLog = new EventLog("Application", ".", "Monitor");
        public static string alertColor = "Red";
        public static string nonAlertColor = "Black";

        private const int SPLASH_DURATION = 2000;
        private const string myNetwork = "myNetwork";
        private string version = "1.0";
        private string configurationFile = Path.Combine(Environment.CurrentDirectory, "configuration.xml");
        private int allowedDevices;
        internal bool isInitialized;
        private int pollIntervalSec = 300;
        private DateTime rensarenStart;
        private System.Net.Sockets.TcpListener listener;
        private bool streamerRunning;
        private RegistrationDialog registrationDialog;
        private Thread splashThread;

        public MainForm()
        {
            splashThread = new Thread(doSplash);
            splashThread.IsBackground = true;
            splashThread.Start();

            InitializeComponent();
            for (int i = 0; i <= (int)Device.Status.Reachable; i++)
            {
                treeImages.Images.Add(new Bitmap(16, 16));
            }
            tray.Icon = Icon.FromHandle(new Bitmap(16, 16).GetHicon());
            dataLogPath.Text = Path.Combine(Environment.CurrentDirectory, "datalog");

            TreeNode root = networkTreeControl.Nodes.Add(myNetwork, networkName.Text);
            root.Nodes.Add(Device.OS.Windows.ToString("g"), "Windows");
            root.Nodes.Add(Device.OS.Linux.ToString("g"), "Linux");
            root.Nodes.Add(Device.OS.RouterSwitch.ToString("g"), "Routers/Switches");
            root.Nodes.Add(Device.OS.Unknown.ToString("g"), "Unknown");
            networkTreeControl.ExpandAll();

            splashTimer.Start();
            rensarenStart = DateTime.Now;
            if (!getRegistration()) return;

            loadConfiguration();
            updateDeviceDependentComboBoxes();
            setDefaultViewModes();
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
            TreeNode[] found = networkTreeControl.Nodes[myNetwork].Nodes.Find(device.getAttStr(Device.Attribute.ID), true);
            TreeNode node;
            if (found.Length > 0)
            {
                node = found[0];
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
            string[] labels = { "Windows", "Linux", "Routers/Switches", "Unknown" };
            for (int i = 0; i < labels.Length; i++)
            {
                root.Nodes[i].Text = labels[i] + " (" + root.Nodes[i].Nodes.Count + ")";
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
    }
}
