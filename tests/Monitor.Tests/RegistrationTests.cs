/*
 * Checks the trial licence. A key sent through the registration dialog to a local licence server
 * script is refused and leaves the ten-device trial in place. A trial that began fifteen days ago
 * makes the constructor show an expiry message and leaves the window uninitialized.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;
using Microsoft.Win32;
using Rensaren;
using Xunit;
using static Monitor.Tests.TestProgram;

namespace Monitor.Tests
{
    public class RegistrationTests
    {
        [Fact]
        public void AKeySentFromTheMenuIsRefusedAndTheTrialRemains()
        {
            NewFolder();
            NewInstall();
            // The licence server script is started from the test output folder and killed in the
            // finally block.
            Process server = Process.Start(new ProcessStartInfo("python3", "licence_server.py")
            {
                WorkingDirectory = AppDomain.CurrentDomain.BaseDirectory,
                UseShellExecute = false
            });
            MainForm form = Start();
            try
            {
                string message = null;
                Timer timer = new Timer();
                timer.Interval = 300;
                // Once the dialog is open, each tick fills in and submits the key. While the
                // server can't be reached, the tick returns and tries again 300 ms later;
                // otherwise it stops the timer and closes the dialog.
                timer.Tick += delegate
                {
                    foreach (Form open in Application.OpenForms)
                    {
                        if (!(open is RegistrationDialog)) continue;
                        Get<TextBox>(open, "keyTextBox").Text = "ABCD-1234";
                        Get<Button>(open, "registerButton").PerformClick();
                        message = Get<Label>(open, "messageLabel").Text;
                        if (message.Contains("can't be reached")) return; // the server is starting
                        timer.Stop();
                        open.Close();
                        return;
                    }
                };
                timer.Start();
                // The assertions after this click read the message captured by the timer, so they
                // rely on the dialog having been answered and closed while the click ran.
                Get<ToolStripMenuItem>(form, "registrationToolStripMenuItem").PerformClick();
                timer.Dispose();

                Assert.Equal("The registration key was refused.", message);
                // After a refusal, the allowed device count stays at the trial value, the form
                // keeps 10 devices, and the title still carries the trial mark.
                Assert.Equal(RegistrationDialog.TRIAL, RegistrationDialog.getAllowedDevices());
                Assert.Equal(10, Get<int>(form, "allowedDevices"));
                Assert.Contains("[14-day trial]", form.Text);
            }
            finally
            {
                Exit(form);
                server.Kill();
            }
        }

        [Fact]
        public void AnExpiredTrialShowsTheDialogAndEndsTheProgram()
        {
            NewFolder();
            NewInstall();
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey("Software\\Monitor"))
            {
                // FirstStart is stored as a tick count in a string. Fifteen days back is beyond
                // the 14-day trial shown in the title.
                key.SetValue("FirstStart", DateTime.Now.AddDays(-15).Ticks.ToString());
            }
            MainForm form = null;
            string texts = CloseDialogs(() => form = new MainForm());
            try
            {
                Assert.Contains("The trial has expired", texts);
                // Program.Main runs the window only when the start was initialized.
                Assert.False(form.isInitialized);
            }
            finally
            {
                // The splash thread is waited out before the form is disposed, as Start does
                // before it shows a form.
                WaitFor(() => !Get<System.Threading.Thread>(form, "splashThread").IsAlive);
                form.Dispose();
                Application.DoEvents();
            }
        }
    }
}
