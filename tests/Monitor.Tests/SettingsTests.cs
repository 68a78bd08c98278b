/*
 * Checks that the main window keeps its settings and handles the tray. The first test changes each
 * administration setting and waits for configuration.xml in the test folder. It then closes the
 * form, starts a new one on the same folder and reads every setting back. Startup is checked as a
 * value under the machine Run key, which the test creates first and removes at the end. The second
 * test hides to the tray, toggles visibility from the tray menu and exits from it, expecting the
 * configuration to be written at exit.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Microsoft.Win32;
using Rensaren;
using Xunit;
using static Monitor.Tests.TestProgram;

namespace Monitor.Tests
{
    public class SettingsTests
    {
        /// <summary>
        /// Relative path under HKEY_LOCAL_MACHINE; the startup checkbox is expected to add a value
        /// here.
        /// </summary>
        private const string runKey = "SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Run";

        [Fact]
        public void SettingsAreSavedAfterAChangeAndLoadedAtTheNextStart()
        {
            string folder = NewFolder();
            NewInstall();
            // Windows has this key; the emulated registry here gets it from the test.
            Registry.LocalMachine.CreateSubKey(runKey).Close();
            // Two target folders: an empty one to accept and one holding a file to reject.
            string emptyFolder = Directory.CreateDirectory(Path.Combine(folder, "logs")).FullName;
            string fullFolder = Directory.CreateDirectory(Path.Combine(folder, "full")).FullName;
            File.WriteAllText(Path.Combine(fullFolder, "a.txt"), "a");

            MainForm form = Start();
            string configuration = Path.Combine(folder, "configuration.xml");
            try
            {
                ShowAdministration(form, 2);
                Get<TextBox>(form, "networkName").Text = "Lab";
                FolderBrowserDialog browser = Get<FolderBrowserDialog>(form, "dataLogBrowser");
                browser.SelectedPath = fullFolder;
                // Choosing a folder that holds a file raises a message containing must be empty,
                // answered with OK.
                Assert.Contains("must be empty", CloseDialogs(() => Click(form, "dataLogBrowse_Click"), "OK"));
                browser.SelectedPath = emptyFolder;
                CloseDialogs(() => Click(form, "dataLogBrowse_Click"), "OK");
                Assert.Equal(emptyFolder, Get<TextBox>(form, "dataLogPath").Text);
                Get<ComboBox>(form, "storeDuration").SelectedItem = "3 months";
                Get<ComboBox>(form, "pollingIntervalComboBox").SelectedItem = "1 Hour";
                // The 1 Hour choice displays as 60 minutes and reloads as 3600 seconds, 60 × 60.
                Assert.Equal("60 minutes", Get<ComboBox>(form, "pollingIntervalComboBox").Text);
                Get<ComboBox>(form, "defaultViewComboBox").SelectedItem = "Page Width";
                Get<ComboBox>(form, "timeRangeComboBox").SelectedItem = "Week";
                Get<CheckBox>(form, "startOnStartupCheckBox").Checked = true;
                Get<CheckBox>(form, "enableSmtpCheckBox").Checked = true;
                Assert.True(Get<Panel>(form, "smtpPanel").Enabled);
                Get<TextBox>(form, "smtpServer").Text = "mail.example.com";
                Get<TextBox>(form, "smtpUsername").Text = "user";
                Get<TextBox>(form, "smtpPassword").Text = "secret";
                Get<TextBox>(form, "smtpPort").Text = "2525";
                Get<TextBox>(form, "smtpFrom").Text = "monitor@example.com";

                // Saving follows the changes rather than the exit, so the test waits for the file
                // before closing.
                WaitFor(() => File.Exists(configuration));
                Assert.Contains("<network_name>Lab</network_name>", File.ReadAllText(configuration));
                Assert.NotNull(Registry.LocalMachine.OpenSubKey(runKey + "\\").GetValue("ZalsaFen Rensaren"));
            }
            finally
            {
                Exit(form);
            }

            form = Start();
            try
            {
                Assert.Equal("Lab", Get<TextBox>(form, "networkName").Text);
                Assert.Equal("Lab", Get<TreeView>(form, "networkTreeControl").Nodes[0].Text);
                Assert.Equal(emptyFolder, Get<TextBox>(form, "dataLogPath").Text);
                Assert.Equal("3 months", Get<ComboBox>(form, "storeDuration").Text);
                Assert.Equal("60 minutes", Get<ComboBox>(form, "pollingIntervalComboBox").Text);
                Assert.Equal(3600, Get<int>(form, "pollIntervalSec"));
                Assert.Equal("Page Width", Get<ComboBox>(form, "defaultViewComboBox").Text);
                Assert.Equal("Week", Get<ComboBox>(form, "timeRangeComboBox").Text);
                Assert.True(Get<CheckBox>(form, "startOnStartupCheckBox").Checked);
                Assert.True(Get<CheckBox>(form, "enableSmtpCheckBox").Checked);
                Assert.Equal("mail.example.com", Get<TextBox>(form, "smtpServer").Text);
                Assert.Equal("user", Get<TextBox>(form, "smtpUsername").Text);
                Assert.Equal("secret", Get<TextBox>(form, "smtpPassword").Text);
                Assert.Equal("2525", Get<TextBox>(form, "smtpPort").Text);
                Assert.Equal("monitor@example.com", Get<TextBox>(form, "smtpFrom").Text);
            }
            finally
            {
                Exit(form);
                // throwOnMissing is false, so cleanup does not fail when the value was never
                // written.
                Registry.LocalMachine.OpenSubKey(runKey + "\\", true).DeleteValue("ZalsaFen Rensaren", false);
            }
        }

        [Fact]
        public void MinimizingHidesToTheTrayWhoseMenuShowsAndExits()
        {
            string folder = NewFolder();
            NewInstall();
            MainForm form = Start();
            try
            {
                form.WindowState = FormWindowState.Minimized;
                // Hiding follows the change of window state, so the test waits for it.
                WaitFor(() => !form.Visible);
                Assert.False(form.Visible);
                ToolStripItem hideShow = Get<ToolStripMenuItem>(form, "hideShowTrayMenuItem");
                // While hidden the item offers Show; each click toggles both the visibility and
                // this text.
                Assert.Equal("Show Rensaren", hideShow.Text);
                hideShow.PerformClick();
                Assert.True(form.Visible);
                Assert.Equal(FormWindowState.Normal, form.WindowState);
                Assert.Equal("Hide Rensaren", hideShow.Text);
                hideShow.PerformClick();
                Assert.False(form.Visible);

                Get<TextBox>(form, "networkName").Text = "Saved at exit";
                // No wait follows this change, so the assertion relies on the tray exit writing
                // the configuration.
                Get<ToolStripMenuItem>(form, "exitTrayMenuItem").PerformClick();
                Assert.Contains("Saved at exit", File.ReadAllText(Path.Combine(folder, "configuration.xml")));
            }
            finally
            {
                // The tray item has already exited, so cleanup disposes the form and pumps pending
                // messages instead of calling Exit.
                form.Dispose();
                Application.DoEvents();
            }
        }
    }
}
