/*
 * Drives the Administration tab of a newly started main window by invoking its click handlers
 * through reflection. It checks how devices and email notification groups are added, edited,
 * cancelled, removed and refused. Each test starts from a new temporary folder and a cleared
 * registry key, so the lists start empty and the ten-device trial limit applies. Each test exits
 * the form in a finally block, so a failed assertion does not leave the window running. Refusals
 * are read from the text of the dialogs that CloseDialogs closes.
 */
using System.IO;
using System.Windows.Forms;
using Rensaren;
using Xunit;
using static Monitor.Tests.TestProgram;

namespace Monitor.Tests
{
    public class AdministrationTests
    {
        /// <summary>
        /// Fills the four device fields of the Devices page without pressing anything; callers then
        /// invoke addDevice_Click themselves.
        /// </summary>
        private static void SetDevice(MainForm form, string host, string group, string gateway, string community)
        {
            Get<TextBox>(form, "deviceName").Text = host;
            Get<ComboBox>(form, "group").Text = group;
            Get<TextBox>(form, "gateway").Text = gateway;
            Get<ComboBox>(form, "communityString").Text = community;
        }

        [Fact]
        public void DevicesAreAddedEditedRemovedAndRefused()
        {
            NewFolder();
            NewInstall();
            MainForm form = Start();
            try
            {
                ShowAdministration(form, 0);
                ListView devices = Get<ListView>(form, "devicesListView");
                TreeView tree = Get<TreeView>(form, "networkTreeControl");

                SetDevice(form, "router1", "office", "", "");
                Click(form, "addDevice_Click");
                ListViewItem added = devices.Items[0];
                Assert.Equal("public", added.SubItems[3].Text);
                Assert.Equal("0.0.0.0", added.SubItems[2].Text);
                Assert.Single(tree.Nodes.Find(added.SubItems[0].Text, true));

                // The three refusals cover an empty host, an empty group and a second router1 in
                // office. The single-row check afterwards shows that none of them added a row.
                Assert.Contains("empty host", CloseDialogs(() => { SetDevice(form, "", "office", "", ""); Click(form, "addDevice_Click"); }));
                Assert.Contains("empty group", CloseDialogs(() => { SetDevice(form, "router2", "", "", ""); Click(form, "addDevice_Click"); }));
                Assert.Contains("already exist", CloseDialogs(() => { SetDevice(form, "router1", "office", "", ""); Click(form, "addDevice_Click"); }));
                Assert.Single(devices.Items);

                // Selecting a row switches the form to edit mode, which shows in the button
                // caption. Unticking manageDevice before saving is expected to keep the row and
                // its id, change only the host name, and take the device out of the network tree.
                Select(added);
                Assert.Equal("Save Device", Get<Button>(form, "addDevice").Text);
                Get<CheckBox>(form, "manageDevice").Checked = false;
                SetDevice(form, "router1b", "office", "10.0.0.1", "private");
                Click(form, "addDevice_Click");
                Assert.Single(devices.Items);
                Assert.Equal(added.SubItems[0].Text, devices.Items[0].SubItems[0].Text);
                Assert.Equal("router1b", devices.Items[0].SubItems[1].Text);
                Assert.Empty(tree.Nodes.Find(added.SubItems[0].Text, true));

                Select(devices.Items[0]);
                Click(form, "cancelEditing_Click");
                Assert.Empty(devices.SelectedItems);
                Assert.Equal("Add Device", Get<Button>(form, "addDevice").Text);

                // Starting at 2 adds nine hosts, which brings the list to ten together with
                // router1b. That makes host11 the first device over the ten-device trial limit.
                for (int i = 2; i <= 10; i++)
                {
                    SetDevice(form, "host" + i, "office", "", "");
                    Click(form, "addDevice_Click");
                }
                Assert.Contains("only 10 devices", CloseDialogs(() => { SetDevice(form, "host11", "office", "", ""); Click(form, "addDevice_Click"); }));
                Assert.Equal(10, devices.Items.Count);

                // Two rows are selected before removal, and the count of 8 expects
                // removeDevice_Click to remove every selected row.
                Select(devices.Items[0]);
                Select(devices.Items[1]);
                Click(form, "removeDevice_Click");
                Assert.Equal(8, devices.Items.Count);
            }
            finally
            {
                Exit(form);
            }
        }

        /// <summary>
        /// The Notifications page is node 1 of the administration tree. The second refusal leaves
        /// the name box holding admins, and that is the group then added and added again to get the
        /// duplicate message.
        /// </summary>
        [Fact]
        public void EmailGroupsAreAddedEditedRemovedAndRefused()
        {
            NewFolder();
            NewInstall();
            MainForm form = Start();
            try
            {
                ShowAdministration(form, 1);
                ListView groups = Get<ListView>(form, "emailGroupListView");
                TextBox name = Get<TextBox>(form, "emailGroupTextBox");
                TextBox list = Get<TextBox>(form, "distributionListTextBox");

                Assert.Contains("empty notification group", CloseDialogs(() => { name.Text = ""; list.Text = "a@example.com"; Click(form, "addEmailGroup_Click"); }));
                Assert.Contains("empty distribution list", CloseDialogs(() => { name.Text = "admins"; list.Text = ""; Click(form, "addEmailGroup_Click"); }));
                list.Text = "a@example.com";
                Get<ComboBox>(form, "emailDeviceGroupComboBox").Text = "default";
                Click(form, "addEmailGroup_Click");
                Assert.Contains("already exists", CloseDialogs(() => Click(form, "addEmailGroup_Click")));
                Assert.Single(groups.Items);
                Assert.Equal("default", groups.Items[0].SubItems[3].Text);

                // Editing keeps a single row, with the distribution list as typed in column 2 and
                // the restarts flag as text in column 6.
                Select(groups.Items[0]);
                Assert.Equal("Save Group", Get<Button>(form, "addEmailGroup").Text);
                list.Text = "a@example.com, b@example.com";
                Get<CheckBox>(form, "restartsCheckBox").Checked = false;
                Click(form, "addEmailGroup_Click");
                Assert.Single(groups.Items);
                Assert.Equal("a@example.com, b@example.com", groups.Items[0].SubItems[2].Text);
                Assert.Equal("False", groups.Items[0].SubItems[6].Text);

                Select(groups.Items[0]);
                Click(form, "cancelEmailEditing_Click");
                Assert.Equal("Add Group", Get<Button>(form, "addEmailGroup").Text);

                Select(groups.Items[0]);
                Click(form, "removeEmailGroup_Click");
                Assert.Empty(groups.Items);
            }
            finally
            {
                Exit(form);
            }
        }
    }
}
