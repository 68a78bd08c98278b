using System;
using System.Drawing;
using System.Windows.Forms;

namespace Rensaren
{
    /// <summary>The start-up screen; it closes itself after the given milliseconds.</summary>
    public class Splash : Form
    {
        private Timer closeTimer = new Timer();

        public Splash(int duration)
        {
            FormBorderStyle = FormBorderStyle.None;
            StartPosition = FormStartPosition.CenterScreen;
            ShowInTaskbar = false;
            ClientSize = new Size(360, 160);
            Label title = new Label();
            title.Dock = DockStyle.Fill;
            title.Font = new Font(FontFamily.GenericSansSerif, 20, FontStyle.Bold);
            title.Text = "Rensaren";
            title.TextAlign = ContentAlignment.MiddleCenter;
            Controls.Add(title);
            closeTimer.Interval = duration;
            closeTimer.Tick += delegate { closeTimer.Stop(); Close(); };
            closeTimer.Start();
        }
    }
}
