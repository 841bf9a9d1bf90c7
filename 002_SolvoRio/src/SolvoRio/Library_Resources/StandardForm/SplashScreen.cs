namespace SolvoRio.Library_Resources.StandardForm
{
    using System.Drawing;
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
        /// disables no other window, and the splash closes when that thread is aborted.
        /// </summary>
        public new DialogResult ShowDialog()
        {
            try
            {
                Application.Run(this);
            }
            finally
            {
                base.Dispose();
            }
            return DialogResult.None;
        }
    }
}
