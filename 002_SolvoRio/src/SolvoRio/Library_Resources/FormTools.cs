using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace SolvoRio.Library_Resources
{
    /// <summary>
    /// Request forms are opened once a title; Report forms may be opened again beside themselves.
    /// </summary>
    public enum WinFormType { Request, Report }

    public class FormTools
    {
        /// <summary>
        /// Shows the form maximized as an MDI child of parent. A Request form whose title is already
        /// open is activated instead, and form then refers to it.
        /// </summary>
        public static void OpenTabForm(Form parent, string sTitle, ref Form form, WinFormType type = WinFormType.Request)
        {
            Form open = parent.MdiChildren.FirstOrDefault(f => f.Text == sTitle);
            if (type == WinFormType.Request && open != null)
            {
                form.Dispose();
                form = open;
                form.Activate();
                return;
            }
            form.MdiParent = parent;
            form.Text = sTitle;
            form.WindowState = FormWindowState.Maximized;
            form.Show();
        }

        /// <summary>
        /// Shows the form as an MDI child of parent at its left edge, the full height of its client area.
        /// </summary>
        public static void OpenWinFormOnLeft(Form parent, string sTitle, ref Form form)
        {
            form.MdiParent = parent;
            form.Text = sTitle;
            form.StartPosition = FormStartPosition.Manual;
            form.Location = Point.Empty;
            form.Height = parent.Controls.OfType<MdiClient>().First().ClientSize.Height;
            form.Show();
        }

        /// <summary>
        /// Shows the form beside its owner, as another child of the owner's MDI parent. Mono does not
        /// activate the owner again when the form closes, so the owner's Activated is raised then.
        /// </summary>
        public static void OpenSecondForm(ref Form form, string sTitle, Form owner)
        {
            form.MdiParent = owner.MdiParent;
            form.Text = sTitle;
            form.FormClosed += (s, e) =>
            {
                if (!owner.IsDisposed)
                    typeof(Form).GetMethod("OnActivated", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(owner, new object[] { EventArgs.Empty });
            };
            form.Show();
        }
    }
}
