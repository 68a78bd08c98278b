/*
 * Keeps the monitored-device list and the email notification groups editable on the form, and
 * persists them with the other settings to an XML configuration file. The add and remove handlers
 * check the text boxes, then build or replace a seven-column list row. Managed devices are
 * mirrored into the network tree, whose nodes are keyed by device id. Each change calls
 * saveConfigurationWithTimer, which restarts saveTimer; the tick then runs saveConfiguration,
 * which writes settings, devices, email groups and tree-derived startup entries. loadConfiguration
 * reads the same layout back in the same element order, and isInitialized gates every save.
 */
using System;
using System.Collections;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Management;
using System.Xml;
using System.Net.Mail;
using System.Security;
using Microsoft.Win32;

namespace Rensaren
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Serves as both "Add Device" and "Save Device". With exactly one row selected, the
        /// selected row is replaced; otherwise a new row is appended. The allowedDevices limit
        /// counts the rows already in the list, and the check runs before anything else.
        /// </summary>
        private void addDevice_Click(object sender, System.EventArgs e)
        {
            if (devicesListView.Items.Count >= allowedDevices)
            {
                MessageBox.Show("Your current license permits only " + allowedDevices + " devices");
                return;
            }

            // The column order is 0 id, 1 name, 2 gateway, 3 community string, 4 group, 5 manage
            // flag, 6 notification flag. saveConfiguration, loadConfiguration and the selection
            // handler all index rows by these same positions.
            string[] values = new string[7];

            if (deviceName.Text.Length == 0)
            {
                MessageBox.Show("Cannot have an empty host name/IP");
                return;
            }
            if (group.Text.Length == 0)
            {
                MessageBox.Show("Cannot have an empty group");
                return;
            }
            if (communityString.Text.Length == 0)
            {
                // The default is written back into the text box, so the form shows the same value
                // that gets stored in column 3.
                communityString.Text = "public";
            }
            if (gateway.Text.Length == 0)
            {
                gateway.Text = "0.0.0.0";
            }


            // In edit mode the old row's id is kept and the old row is removed. The rebuilt row is
            // appended at the end of the list, so its tree node (found by id) stays linked. The
            // duplicate check below runs only for new rows.
            if (devicesListView.SelectedItems.Count == 1)
            {
                ListViewItem existingItem = devicesListView.SelectedItems[0];
                values[0] = existingItem.SubItems[0].Text;
                existingItem.Remove();
            }
            else
            {
                ListView.ListViewItemCollection Items = devicesListView.Items;
                foreach(ListViewItem item in Items)
                {
                    // A duplicate is the same host name in the same group. String.Equals is an
                    // ordinal, case-sensitive comparison, so "Host1" and "host1" in "default"
                    // count as different.
                    if (item.SubItems[1].Text.Equals(deviceName.Text) && item.SubItems[4].Text.Equals(group.Text))
                    {
                        MessageBox.Show("Host Name and Group already exist");
                        return;
                    }
                }
                // New ids are the current tick count as a decimal string, for example
                // "638000000000000000". The tree node Name and the saved id attribute both use
                // this value.
                values[0] = DateTime.Now.Ticks.ToString();
            }

            values[1] = deviceName.Text;
            values[2] = gateway.Text;
            values[3] = communityString.Text;
            values[4] = group.Text;
            values[5] = manageDevice.Checked.ToString();
            values[6] = enableNotification.Checked.ToString();

            ListViewItem lvItem = new ListViewItem(values);
            devicesListView.Items.Add(lvItem);
            // Refreshes the community and group combo boxes so the new values can be picked. The
            // save is debounced, not written at once.
            updateDeviceDependentComboBoxes();
            saveConfigurationWithTimer();

            // The flag is compared to true.ToString(), which is "True". Managed devices get a
            // Device added to or updated in the tree; unmanaged ones have any tree node with this
            // id removed, so unticking manage on an edit takes the device off the tree.
            if (true.ToString().Equals(values[5]))
            {
                // Only ID and Name are set here. In loadConfiguration, other attributes such as OS
                // are filled in from the startup section.
                Device device = new Device(null, dataLogPath.Text, getPollingIntervalSec());
                device.setAtt(Device.Attribute.ID, values[0]);
                device.setAtt(Device.Attribute.Name, values[1]);
                addToOrUpdateNetworkList(device);
            }
            else
            {
                // Nodes.Find with searchAllChildren true matches node keys (Name) at any depth,
                // and device nodes are keyed by the id in column 0.
                TreeNode[] devNodes = networkTreeControl.Nodes.Find(values[0], true);
                if (devNodes != null && devNodes.Length > 0)
                {
                    devNodes[0].Remove();
                }
                updateNetworkLabels();
            }                
        }

        /// <summary>
        /// Removes the tree node for each selected row before removing the row itself. Removing an
        /// item also drops it from SelectedItems, so the loop keeps taking index 0 until the
        /// selection is empty.
        /// </summary>
        private void removeDevice_Click(object sender, System.EventArgs e)
        {
            TreeNodeCollection myNetworkNodes = networkTreeControl.Nodes[myNetwork].Nodes;
            while (devicesListView.SelectedItems.Count > 0)
            {
                string deviceId = devicesListView.SelectedItems[0].SubItems[0].Text;
                TreeNode[] devNodes = networkTreeControl.Nodes.Find(deviceId, true);
                if (devNodes != null && devNodes.Length > 0)
                {
                    devNodes[0].Remove();
                }
                devicesListView.SelectedItems[0].Remove();
            }
            // The network labels are refreshed once after all the removals, not once per device.
            updateNetworkLabels();
            devicesListView.Refresh();
            saveConfigurationWithTimer();
        }

        private void cancelEditing_Click(object sender, System.EventArgs e)
        {
            
            // Clearing Selected on an item removes it from SelectedItems, so index 0 moves to the
            // next item. Each change raises SelectedIndexChanged, which sets the button back to
            // "Add Device".
            while (devicesListView.SelectedItems.Count > 0)
            {
                devicesListView.SelectedItems[0].Selected = false;
            }
        }

        /// <summary>
        /// The form enters edit mode only when exactly one row is selected, the same condition
        /// addDevice_Click uses to choose between replacing and appending. With several rows
        /// selected, Remove is enabled but the form fields are left as they were.
        /// </summary>
        private void devicesListView_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            removeDevice.Enabled = devicesListView.SelectedItems.Count != 0;
            editingDeviceLabel.Visible = devicesListView.SelectedItems.Count == 1;
            cancelEditing.Visible = devicesListView.SelectedItems.Count == 1;

            if (devicesListView.SelectedItems.Count == 1)
            {
                ListViewItem selectedDevice = devicesListView.SelectedItems[0];

                deviceName.Text = selectedDevice.SubItems[1].Text;
                gateway.Text = selectedDevice.SubItems[2].Text;
                communityString.Text = selectedDevice.SubItems[3].Text;
                group.Text = selectedDevice.SubItems[4].Text;
                // Check boxes are restored by comparing the stored text to "True"; any other text,
                // including "False", leaves them unchecked.
                manageDevice.Checked = (selectedDevice.SubItems[5].Text.Equals(true.ToString()));
                enableNotification.Checked = (selectedDevice.SubItems[6].Text.Equals(true.ToString()));
                addDevice.Text = "Save Device";
            }
            else 
            {
                addDevice.Text = "Add Device";
            }

        }

        /// <summary>
        /// Rebuilds the suggestion lists from scratch. Each list starts with its default ("public"
        /// or "default"), then adds each distinct value found in the rows. For example, rows with
        /// groups "default", "lab", "lab" give "default" and "lab".
        /// </summary>
        private void updateDeviceDependentComboBoxes()
        {
            communityString.Items.Clear();
            communityString.Items.Add("public");
            group.Items.Clear();
            emailDeviceGroupComboBox.Items.Clear();
            group.Items.Add("default");
            emailDeviceGroupComboBox.Items.Add("default");
            foreach (ListViewItem item in devicesListView.Items)
            {
                // Contains stops a value shared by several devices, or equal to the seeded
                // default, from being listed twice.
                if (!communityString.Items.Contains(item.SubItems[3].Text))
                {
                    communityString.Items.Add(item.SubItems[3].Text);
                }
                if (!group.Items.Contains(item.SubItems[4].Text))
                {
                    // The email device-group list gets exactly the same additions as the group
                    // list. Both start with "default", so the two lists always hold the same
                    // groups.
                    group.Items.Add(item.SubItems[4].Text);
                    emailDeviceGroupComboBox.Items.Add(item.SubItems[4].Text);
                }
            }
        }

        /// <summary>
        /// Gathers the device nodes under the network root from the Windows, Linux and RouterSwitch
        /// category nodes, in that order, and the Unknown nodes only when asked. All four category
        /// nodes must exist under myNetwork, because the key indexer returns null for a missing
        /// key.
        /// </summary>
        private ArrayList getDevices(Boolean includeUnknown)
        {
            ArrayList groupList = new ArrayList();
            foreach (TreeNode item in networkTreeControl.Nodes[myNetwork].Nodes["Windows"].Nodes)
            {
                groupList.Add(item);
            }
            foreach (TreeNode item in networkTreeControl.Nodes[myNetwork].Nodes["Linux"].Nodes)
            {
                groupList.Add(item);
            }
            foreach (TreeNode item in networkTreeControl.Nodes[myNetwork].Nodes["RouterSwitch"].Nodes)
            {
                groupList.Add(item);
            }
            if (includeUnknown)
            {
                foreach (TreeNode item in networkTreeControl.Nodes[myNetwork].Nodes["Unknown"].Nodes)
                {
                    groupList.Add(item);
                }
            }
            return groupList;
        }



        /// <summary>
        /// Works the same way as addDevice_Click for email groups. One selected row means it is
        /// replaced in place, keeping its id; otherwise a new row is appended. There is no count
        /// limit.
        /// </summary>
        private void addEmailGroup_Click(object sender, System.EventArgs e)
        {

            string[] values = new string[7];

            if (emailGroupTextBox.Text.Length == 0)
            {
                MessageBox.Show("Cannot have an empty notification group");
                return;
            }
            if (distributionListTextBox.Text.Length == 0)
            {
                MessageBox.Show("Cannot have an empty distribution list");
                return;
            }

            if (emailGroupListView.SelectedItems.Count == 1)
            {
                ListViewItem existingItem = emailGroupListView.SelectedItems[0];
                values[0] = existingItem.SubItems[0].Text;
                existingItem.Remove();
            }
            else
            {
                ListView.ListViewItemCollection Items = emailGroupListView.Items;
                foreach (ListViewItem item in Items)
                {
                    // Outside edit mode, uniqueness is by group name alone, compared ordinally and
                    // case-sensitively.
                    if (item.SubItems[1].Text.Equals(emailGroupTextBox.Text))
                    {
                        MessageBox.Show("Email Group already exists");
                        return;
                    }
                }
                values[0] = DateTime.Now.Ticks.ToString();
            }

            values[1] = emailGroupTextBox.Text;
            values[2] = distributionListTextBox.Text;
            // The device group is taken from the combo box text, so any typed value is accepted,
            // not only groups that already exist.
            values[3] = emailDeviceGroupComboBox.Text;
            // Columns 4 to 6 hold "True" or "False" for up/down, reachable/unreachable and restart
            // notifications, matching the attributes written in saveConfiguration.
            values[4] = upDownCheckBox.Checked.ToString();
            values[5] = reachableUnreachableCheckBox.Checked.ToString();
            values[6] = restartsCheckBox.Checked.ToString();

            ListViewItem lvItem = new ListViewItem(values);
            emailGroupListView.Items.Add(lvItem);
            saveConfigurationWithTimer();
        }

        private void removeEmailGroup_Click(object sender, System.EventArgs e)
        {
            // As in removeDevice_Click, removing SelectedItems[0] shrinks the selection, so the
            // loop ends once every selected group is gone.
            while (emailGroupListView.SelectedItems.Count > 0)
            {
                emailGroupListView.SelectedItems[0].Remove();
            }
            saveConfigurationWithTimer();
        }

        private void cancelEmailEditing_Click(object sender, System.EventArgs e)
        {

            while (emailGroupListView.SelectedItems.Count > 0)
            {
                emailGroupListView.SelectedItems[0].Selected = false;
            }
        }

        /// <summary>
        /// Loads the single selected group into the editor and switches the button to "Save Group",
        /// matching the edit branch in addEmailGroup_Click.
        /// </summary>
        private void emailGroupList_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            removeEmailGroup.Enabled = emailGroupListView.SelectedItems.Count != 0;
            editingEmailGroupsLabel.Visible = emailGroupListView.SelectedItems.Count == 1;
            cancelEmailEditing.Visible = emailGroupListView.SelectedItems.Count == 1;

            if (emailGroupListView.SelectedItems.Count == 1)
            {
                ListViewItem selectedEmailGroup = emailGroupListView.SelectedItems[0];

                emailGroupTextBox.Text = selectedEmailGroup.SubItems[1].Text;
                distributionListTextBox.Text = selectedEmailGroup.SubItems[2].Text;
                emailDeviceGroupComboBox.Text = selectedEmailGroup.SubItems[3].Text;
                upDownCheckBox.Checked = (selectedEmailGroup.SubItems[4].Text.Equals(true.ToString()));
                reachableUnreachableCheckBox.Checked = (selectedEmailGroup.SubItems[5].Text.Equals(true.ToString()));
                restartsCheckBox.Checked = (selectedEmailGroup.SubItems[6].Text.Equals(true.ToString()));
                addEmailGroup.Text = "Save Group";
            }
            else
            {
                addEmailGroup.Text = "Add Group";
            }
        }

        /// <summary>
        /// The timer is stopped after one save, so each burst of changes causes one write.
        /// </summary>
        private void saveTimer_Tick(object sender, System.EventArgs e)
        {
            if (isInitialized)
            {
                saveConfiguration();
                saveTimer.Stop();
            }
        }

        /// <summary>
        /// Stopping and then starting resets the full interval. A burst of edits, such as typing
        /// five characters into the SMTP server box, leads to one save after the last keystroke.
        /// Nothing is scheduled before isInitialized is set, so filling the controls during loading
        /// does not trigger saves.
        /// </summary>
        private void saveConfigurationWithTimer()
        {
            if (isInitialized)
            {
                saveTimer.Stop();
                saveTimer.Start();
            }
        }


        /// <summary>
        /// Builds the XML by hand. Element order matters, because loadConfiguration walks the
        /// elements in order with forward-only reads. Booleans are written as "True" or "False"
        /// with no escaping, and every text value goes through escapeXml.
        /// </summary>
        private void saveConfiguration()
        {
            if (isInitialized)
            {
                StringBuilder sb = new StringBuilder();
                sb.Append("<zalsafen>\r\n");
                sb.Append("\t<configuration>\r\n");
                sb.Append("\t\t<network_name>" + escapeXml(networkName.Text) + "</network_name>\r\n");
                sb.Append("\t\t<datalog_path>" + escapeXml(dataLogPath.Text) + "</datalog_path>\r\n");
                sb.Append("\t\t<store_duration>" + escapeXml(storeDuration.Text) + "</store_duration>\r\n");
                sb.Append("\t\t<smtp_enabled>" + enableSmtpCheckBox.Checked.ToString() + "</smtp_enabled>\r\n");
                sb.Append("\t\t<smtp_server>" + escapeXml(smtpServer.Text) + "</smtp_server>\r\n");
                sb.Append("\t\t<smtp_username>" + escapeXml(smtpUsername.Text) + "</smtp_username>\r\n");
                sb.Append("\t\t<smtp_password>" + escapeXml(smtpPassword.Text) + "</smtp_password>\r\n");
                sb.Append("\t\t<smtp_port>" + escapeXml(smtpPort.Text) + "</smtp_port>\r\n");
                sb.Append("\t\t<smtp_from>" + escapeXml(smtpFrom.Text) + "</smtp_from>\r\n");
                // The polling interval is written as the number from getPollingIntervalSec; on
                // load it is parsed back with Int32.Parse.
                sb.Append("\t\t<polling_interval_sec>" + getPollingIntervalSec() + "</polling_interval_sec>\r\n");
                sb.Append("\t\t<default_view>" + escapeXml(defaultViewComboBox.Text) + "</default_view>\r\n");
                sb.Append("\t\t<time_range>" + escapeXml(timeRangeComboBox.Text) + "</time_range>\r\n");
                sb.Append("\t\t<start_on_startup>" + startOnStartupCheckBox.Checked.ToString() + "</start_on_startup>\r\n");
                
                sb.Append("\t\t<devices>\r\n");
                for (int i = 0; i < devicesListView.Items.Count; i++)
                {
                    ListViewItem item = devicesListView.Items[i];
                    // Every device attribute comes straight from a list-view column in the fixed
                    // column order, so rows and saved entries map one to one.
                    sb.Append("\t\t\t<device id=\"" + escapeXml(item.SubItems[0].Text) + "\"");
                    sb.Append(" name=\"" + escapeXml(item.SubItems[1].Text) + "\"");
                    sb.Append(" gateway=\"" + escapeXml(item.SubItems[2].Text) + "\"");
                    sb.Append(" community_string=\"" + escapeXml(item.SubItems[3].Text) + "\"");
                    sb.Append(" group=\"" + escapeXml(item.SubItems[4].Text) + "\"");
                    sb.Append(" manage=\"" + escapeXml(item.SubItems[5].Text) + "\"");
                    sb.Append(" enable=\"" + escapeXml(item.SubItems[6].Text) + "\"");
                    sb.Append("/>\r\n");

                }
                sb.Append("\t\t</devices>\r\n");

                sb.Append("\t\t<email_groups>\r\n");
                for (int i = 0; i < emailGroupListView.Items.Count; i++)
                {
                    ListViewItem item = emailGroupListView.Items[i];
                    sb.Append("\t\t\t<email_group id=\"" + escapeXml(item.SubItems[0].Text) + "\"");
                    sb.Append(" name=\"" + escapeXml(item.SubItems[1].Text) + "\"");
                    sb.Append(" distribution_list=\"" + escapeXml(item.SubItems[2].Text) + "\"");
                    sb.Append(" device_group=\"" + escapeXml(item.SubItems[3].Text) + "\"");
                    sb.Append(" up_down=\"" + escapeXml(item.SubItems[4].Text) + "\"");
                    sb.Append(" reachable_unreachable=\"" + escapeXml(item.SubItems[5].Text) + "\"");
                    sb.Append(" restart=\"" + escapeXml(item.SubItems[6].Text) + "\"");
                    sb.Append("/>\r\n");
                }
                sb.Append("\t\t</email_groups>\r\n");


                // The startup section comes from the tree, not the list. Each Windows, Linux or
                // RouterSwitch node is written with its key as id, its display text as name, and
                // its category node's key as os. Unknown devices are left out.
                sb.Append("\t\t<startup>\r\n");
                ArrayList groupList = getDevices(false);
                foreach (TreeNode item in groupList)
                {
                    sb.Append("\t\t\t<device id=\"" + escapeXml(item.Name) + "\"");
                    sb.Append(" name=\"" + escapeXml(item.Text) + "\"");
                    sb.Append(" os=\"" + escapeXml(item.Parent.Name) + "\"");
                    sb.Append("/>\r\n");
                }
                sb.Append("\t\t</startup>\r\n");

                sb.Append("\t</configuration>\r\n");
                sb.Append("</zalsafen>\r\n");


                // The file is written to a "~" sibling first. If building or writing fails, the
                // existing configuration file is still untouched.
                using (FileStream fs = new FileStream(configurationFile + "~", FileMode.Create, FileAccess.Write))
                {
                    using (StreamWriter sw = new StreamWriter(fs))
                    {
                        sw.Write(sb.ToString());
                        // Closing the writer also closes the file stream and releases the
                        // temporary file. File.Move needs that, or the move would fail on the
                        // still-open file.
                        sw.Close();
                        if (File.Exists(configurationFile))
                        {
                            File.Delete(configurationFile);
                        }
                        // File.Move does not overwrite here, so the old file is deleted before the
                        // temporary file takes its name.
                        File.Move(configurationFile + "~", configurationFile);
                    }
                }
            }

        }

        /// <summary>
        /// SecurityElement.Escape replaces &amp;, &lt;, &gt;, quotes and apostrophes with entities,
        /// so one helper serves both element text and quoted attribute values. A null value passes
        /// through as null.
        /// </summary>
        private static string escapeXml(string value)
        {
            return value == null ? null : SecurityElement.Escape(value);
        }

        /// <summary>
        /// localhost is added to the tree before the file is checked, so it is present even on
        /// first run. When no file exists, the method returns before updateNetworkLabels.
        /// </summary>
        private void loadConfiguration()
        {
            // add the localhost

            Device device = new Device(null, dataLogPath.Text, getPollingIntervalSec());
            device.setAtt(Device.Attribute.ID, "localhost");
            device.setAtt(Device.Attribute.Name, "localhost");
            addToOrUpdateNetworkList(device);

            if (!File.Exists(configurationFile))
            {
                return;
            }

            XmlTextReader textReader = null;
            try
            {
                textReader = new XmlTextReader(configurationFile);
                // With DTDs prohibited, a file that contains one makes the reader throw. The catch
                // below logs that, and the rest of the file is not loaded.
                textReader.DtdProcessing = DtdProcessing.Prohibit;
                textReader.XmlResolver = null;
                textReader.MoveToElement();
                // load configuration
                textReader.ReadToDescendant("configuration");
                if (textReader.ReadToDescendant("network_name"))
                {
                    networkName.Text = textReader.ReadElementContentAsString();
                }
                if (textReader.ReadToNextSibling("datalog_path"))
                {
                    dataLogPath.Text = textReader.ReadElementContentAsString();
                }
                if (textReader.ReadToNextSibling("store_duration"))
                {
                    storeDuration.Text = textReader.ReadElementContentAsString();
                }
                if (textReader.ReadToNextSibling("smtp_enabled"))
                {
                    enableSmtpCheckBox.Checked = textReader.ReadElementContentAsString().Equals(true.ToString());
                }
                if (textReader.ReadToNextSibling("smtp_server"))
                {
                    smtpServer.Text = textReader.ReadElementContentAsString();
                }
                if (textReader.ReadToNextSibling("smtp_username"))
                {
                    smtpUsername.Text = textReader.ReadElementContentAsString();
                }
                if (textReader.ReadToNextSibling("smtp_password"))
                {
                    smtpPassword.Text = textReader.ReadElementContentAsString();
                }
                if (textReader.ReadToNextSibling("smtp_port"))
                {
                    smtpPort.Text = textReader.ReadElementContentAsString();
                }
                if (textReader.ReadToNextSibling("smtp_from"))
                {
                    smtpFrom.Text = textReader.ReadElementContentAsString();
                }
                if (textReader.ReadToNextSibling("polling_interval_sec"))
                {
                    // A non-numeric value makes Int32.Parse throw. Control jumps to the catch, and
                    // the settings, devices and email groups that follow are not loaded.
                    setPollingIntervalSec(Int32.Parse(textReader.ReadElementContentAsString()));
                }
                if (textReader.ReadToNextSibling("default_view"))
                {
                    defaultViewComboBox.Text = textReader.ReadElementContentAsString();
                }
                if (textReader.ReadToNextSibling("time_range"))
                {
                    timeRangeComboBox.Text = textReader.ReadElementContentAsString();
                }
                if (textReader.ReadToNextSibling("start_on_startup"))
                {
                    startOnStartupCheckBox.Checked = textReader.ReadElementContentAsString().Equals(true.ToString());
                }

                // importing devices bypasses the add device button so we don't slam the valid devices

                // load devices
                textReader.ReadToNextSibling("devices");
                if (textReader.ReadToDescendant("device"))
                {
                    do
                    {
                        // The same device limit used by addDevice_Click applies when loading, so
                        // entries past allowedDevices are not added.
                        if (devicesListView.Items.Count >= allowedDevices)
                        {
                            break;
                        }

                        string[] values = new string[7];

                        // GetAttribute returns null for an attribute that is missing, so older or
                        // hand-edited entries produce rows with empty columns instead of failing.
                        values[0] = textReader.GetAttribute("id");
                        values[1] = textReader.GetAttribute("name");
                        values[2] = textReader.GetAttribute("gateway");
                        values[3] = textReader.GetAttribute("community_string");
                        values[4] = textReader.GetAttribute("group");
                        values[5] = textReader.GetAttribute("manage");
                        values[6] = textReader.GetAttribute("enable");
                        ListViewItem lvItem = new ListViewItem(values);
                        devicesListView.Items.Add(lvItem);

                        // As in addDevice_Click, only rows whose manage value is exactly "True"
                        // get a Device in the tree.
                        if (true.ToString().Equals(values[5]))
                        {
                            Device aDevice = new Device(null, dataLogPath.Text, getPollingIntervalSec());
                            aDevice.setAtt(Device.Attribute.ID, values[0]);
                            aDevice.setAtt(Device.Attribute.Name, values[1]);
                            addToOrUpdateNetworkList(aDevice);
                        }


                    } while (textReader.ReadToNextSibling("device"));
                }


                // load email groups
                textReader.ReadToNextSibling("email_groups");
                // Email group rows are loaded into the list exactly as stored. Nothing checks for
                // duplicates or checks their device group against the device list.
                if (textReader.ReadToDescendant("email_group"))
                {
                    do
                    {
                        string[] values = new string[7];

                        values[0] = textReader.GetAttribute("id");
                        values[1] = textReader.GetAttribute("name");
                        values[2] = textReader.GetAttribute("distribution_list");
                        values[3] = textReader.GetAttribute("device_group");
                        values[4] = textReader.GetAttribute("up_down");
                        values[5] = textReader.GetAttribute("reachable_unreachable");
                        values[6] = textReader.GetAttribute("restart");
                        ListViewItem lvItem = new ListViewItem(values);
                        emailGroupListView.Items.Add(lvItem);
                    } while (textReader.ReadToNextSibling("email_group"));
                }




                // Startup entries only update nodes that already exist under the network root,
                // made above for managed devices or for localhost. They restore each node's
                // display name and the OS of its Device, so addToOrUpdateNetworkList can place it
                // under the right category.
                textReader.ReadToNextSibling("startup");
                if (textReader.ReadToDescendant("device"))
                {
                    do
                    {
                        string id = textReader.GetAttribute("id");
                        string name = textReader.GetAttribute("name");
                        string os = textReader.GetAttribute("os");
                        // Entries missing any of the three attributes are skipped instead of
                        // partly applied.
                        if (id != null && name != null && os != null)
                        {
                            TreeNode[] temp = networkTreeControl.Nodes[myNetwork].Nodes.Find(id, true);
                            if (temp.Length > 0)
                            {
                                TreeNode node = temp[0];
                                node.Text = name;
                                if (node.Tag != null)
                                {
                                    // Reuses the local device variable that held localhost. The
                                    // Device comes from the node's Tag, so the object already in
                                    // the tree is updated, not replaced.
                                    device = (Device)node.Tag;
                                    device.setAtt(Device.Attribute.ID, id);
                                    device.setAtt(Device.Attribute.Name, name);           
                                    device.setAtt(Device.Attribute.OS, Device.toOsAttribute(os));
                                    addToOrUpdateNetworkList(device);
                                }
                            }
                        }
                    } while (textReader.ReadToNextSibling("device"));
                }
            }
            catch (Exception e)
            {
                // Load errors are written to the event log, not shown to the user. Values read
                // before the failure stay in the form.
                eventLog.WriteEntry("Error loading configuration: " + e.Message);
            }
            finally
            {
                // The reader is closed on both the success and the failure path, which releases
                // the file.
                if (textReader != null) textReader.Close();
            }

            // Runs after the startup entries have renamed and moved nodes, so the labels match the
            // final tree.
            updateNetworkLabels();
        }

        private void networkName_TextChanged(object sender, System.EventArgs e)
        {
            // The network root node's label follows the text box as the user types, and the new
            // name is saved after the debounce interval.
            networkTreeControl.Nodes[myNetwork].Text = networkName.Text;
            saveConfigurationWithTimer();
        }


        private void smtpServer_TextChanged(object sender, System.EventArgs e)
        {
            // Each SMTP field change only restarts the save timer. The values themselves are read
            // from the text boxes in saveConfiguration.
            saveConfigurationWithTimer();
        }

        private void smtpUsername_TextChanged(object sender, System.EventArgs e)
        {
            saveConfigurationWithTimer();
        }

        private void smtpPassword_TextChanged(object sender, System.EventArgs e)
        {
            saveConfigurationWithTimer();
        }

        private void smtpPort_TextChanged(object sender, System.EventArgs e)
        {
            saveConfigurationWithTimer();
        }



    }
}
