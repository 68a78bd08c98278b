using System;
using System.Diagnostics;
using System.Reflection;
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
                Get<ToolStripMenuItem>(form, "registrationToolStripMenuItem").PerformClick();
                timer.Dispose();

                Assert.Equal("The registration key was refused.", message);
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
                key.SetValue("FirstStart", DateTime.Now.AddDays(-15).Ticks.ToString());
            }
            bool mainWindowOpened = false;
            Timer watch = new Timer();
            watch.Interval = 300;
            watch.Tick += delegate
            {
                foreach (Form open in Application.OpenForms)
                {
                    if (open is MainForm && open.Visible)
                    {
                        mainWindowOpened = true;
                        open.Close();
                        return;
                    }
                }
            };
            watch.Start();
            string texts = "";
            try
            {
                MethodInfo main = typeof(MainForm).Assembly.GetType("Rensaren.Program").GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static);
                texts = CloseDialogs(() => main.Invoke(null, null));
            }
            finally
            {
                watch.Dispose();
                Application.DoEvents();
            }
            Assert.Contains("The trial has expired", texts);
            Assert.False(mainWindowOpened);
        }
    }
}
