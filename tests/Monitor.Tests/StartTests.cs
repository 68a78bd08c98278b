/*
 * Starts a fresh install and checks the first window: initialized, a 14-day trial marker in the
 * title, localhost once in the network tree and 10 allowed devices.
 */
using System.Windows.Forms;
using Rensaren;
using Xunit;
using static Monitor.Tests.TestProgram;

namespace Monitor.Tests
{
    public class StartTests
    {
        [Fact]
        public void StartOpensTheTrialWindowWithLocalhostInTheTree()
        {
            NewFolder();
            NewInstall();
            MainForm form = Start();
            try
            {
                Assert.True(form.isInitialized);
                Assert.Contains("[14-day trial]", form.Text);
                TreeView tree = Get<TreeView>(form, "networkTreeControl");
                Assert.Single(tree.Nodes.Find("localhost", true));
                Assert.Equal(10, Get<int>(form, "allowedDevices"));
            }
            finally
            {
                Exit(form);
            }
        }
    }
}
