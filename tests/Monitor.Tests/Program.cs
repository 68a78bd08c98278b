using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using Rensaren;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Monitor.Tests
{
    /// <summary>Starts the main window the way Program.Main builds it, in a folder of its own.</summary>
    internal static class TestProgram
    {
        public static string NewFolder()
        {
            string folder = Path.Combine(Path.GetTempPath(), "monitor-test-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            Environment.CurrentDirectory = folder;
            return folder;
        }

        /// <summary>A new install: the program keeps no registration yet.</summary>
        public static void NewInstall()
        {
            Registry.CurrentUser.DeleteSubKeyTree("Software\\Monitor", false);
        }

        public static MainForm Start()
        {
            MainForm form = new MainForm();
            // The splash thread's window events may come through this thread.
            WaitFor(() => !Get<Thread>(form, "splashThread").IsAlive);
            form.Show();
            Application.DoEvents();
            return form;
        }

        public static void Exit(MainForm form)
        {
            Call(form, "exitApplication");
            form.Dispose();
            // Application.Exit leaves a quit for the next message loop.
            Application.DoEvents();
        }

        public static T Get<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static).GetValue(owner);
        }

        public static object Call(object owner, string name, params object[] args)
        {
            try
            {
                return owner.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static).Invoke(owner, args);
            }
            catch (TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }

        /// <summary>Opens Administration and the page of the tree node at index.</summary>
        public static void ShowAdministration(MainForm form, int index)
        {
            Get<TabControl>(form, "mainTabControl").SelectedTab = Get<TabPage>(form, "administrationTab");
            TreeView tree = Get<TreeView>(form, "administrationTreeView");
            tree.SelectedNode = tree.Nodes[index];
            Application.DoEvents();
        }

        /// <summary>Runs the message loop until the condition holds, for ten seconds at most.</summary>
        public static void WaitFor(Func<bool> condition)
        {
            DateTime until = DateTime.Now.AddSeconds(10);
            while (!condition() && DateTime.Now < until)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        public static void Select(ListViewItem item)
        {
            item.Selected = true;
            Application.DoEvents();
        }

        /// <summary>Adds a managed device on the Devices page and returns its id.</summary>
        public static string AddDevice(MainForm form, string host, string group)
        {
            Get<TextBox>(form, "deviceName").Text = host;
            Get<ComboBox>(form, "group").Text = group;
            Click(form, "addDevice_Click");
            return Get<ListView>(form, "devicesListView").Items.Cast<ListViewItem>().Last().Text;
        }

        public static void Click(MainForm form, string handler)
        {
            Call(form, handler, form, EventArgs.Empty);
        }

        /// <summary>Runs the action and closes each dialog it opens, returning their texts.</summary>
        public static string CloseDialogs(Action action)
        {
            return CloseDialogs(action, null);
        }

        /// <summary>As CloseDialogs, pressing the dialog's button of that text where it has one.</summary>
        public static string CloseDialogs(Action action, string button)
        {
            string texts = "";
            DateTime started = DateTime.Now;
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
            timer.Interval = 200;
            timer.Tick += delegate
            {
                foreach (Form open in Application.OpenForms)
                {
                    // Closing a dialog while the splash shows stalls the splash's thread.
                    if (open is Splash && DateTime.Now < started.AddSeconds(3)) return;
                    if (open is Splash) continue;
                    if (open is MainForm || !open.Visible) continue;
                    texts += DialogText(open) + "\n";
                    Button pressed = button == null ? null : FindButton(open, button);
                    if (pressed != null) pressed.PerformClick();
                    else open.Close();
                    break;
                }
            };
            timer.Start();
            try
            {
                action();
            }
            finally
            {
                timer.Stop();
                timer.Dispose();
            }
            return texts;
        }

        private static Button FindButton(Control parent, string text)
        {
            foreach (Control control in parent.Controls)
            {
                if (control is Button && control.Text == text) return (Button)control;
                Button found = FindButton(control, text);
                if (found != null) return found;
            }
            return null;
        }

        private static string DialogText(Form dialog)
        {
            foreach (FieldInfo field in dialog.GetType().GetFields(BindingFlags.NonPublic | BindingFlags.Instance))
            {
                if (field.FieldType == typeof(string) && field.Name.Contains("text"))
                    return (string)field.GetValue(dialog);
            }
            string text = dialog.Text;
            foreach (Control control in dialog.Controls) text += " " + control.Text;
            return text;
        }
    }
}
