namespace SolvoRio.Library_Resources.StandardForm
{
    using System.Drawing;
    using System.Threading;
    using System.Windows.Forms;

    /// <summary>
    /// A small borderless "Loading ..." form shown while a long list loads.
    /// </summary>
    public class SplashScreen : Form
    {
        public SplashScreen()
        {
            Label lblLoading = new Label();
            lblLoading.Dock = DockStyle.Fill;
            lblLoading.Text = "Loading ...";
            lblLoading.TextAlign = ContentAlignment.MiddleCenter;
            base.ClientSize = new Size(200, 60);
            base.Controls.Add(lblLoading);
            base.FormBorderStyle = FormBorderStyle.None;
            base.ShowInTaskbar = false;
            base.StartPosition = FormStartPosition.CenterScreen;
            base.TopMost = true;
        }

        /// <summary>
        /// Runs the splash's own message loop on the calling thread. Unlike a modal dialog, it
        /// disables no other window, and the splash closes when that thread is aborted. Messages
        /// are handled only in finally blocks, which an abort waits for, so the abort lands between
        /// messages and ends this loop alone; one that lands inside a window's handling would go
        /// to Application.OnThreadException and end the whole program.
        /// </summary>
        public new DialogResult ShowDialog()
        {
            try
            {
                try { } finally { base.Show(); }
                while (true)
                {
                    try { } finally { Application.DoEvents(); }
                    Thread.Sleep(10);
                }
            }
            finally
            {
                base.Dispose();
            }
        }
    }
}
