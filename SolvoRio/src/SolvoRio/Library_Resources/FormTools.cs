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
        /// open is activated instead, and form then refers to it; Mono does not raise the Activated of
        /// a child activated so, and it is raised here.
        /// </summary>
        public static void OpenTabForm(Form parent, string sTitle, ref Form form, WinFormType type = WinFormType.Request)
        {
            Form open = parent.MdiChildren.FirstOrDefault(f => f.Text == sTitle);
            if (type == WinFormType.Request && open != null)
            {
                form.Dispose();
                form = open;
                form.Activate();
                CallWindowManager(form, "RaiseActivated");
                return;
            }
            form.MdiParent = parent;
            form.Text = sTitle;
            form.WindowState = FormWindowState.Maximized;
            Show(form);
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
            Show(form);
        }

        /// <summary>
        /// Shows the form beside its owner, as another child of the owner's MDI parent.
        /// </summary>
        public static void OpenSecondForm(ref Form form, string sTitle, Form owner)
        {
            form.MdiParent = owner.MdiParent;
            form.Text = sTitle;
            Show(form);
        }

        /// <summary>
        /// Shows an MDI child. Mono raises a child's Activated again only after its Deactivate, which
        /// it does not raise when another child comes in front of it, and not always when the child in
        /// front closes. So a child that is activated deactivates the others, and a child that closes
        /// activates the one that comes to the front; Mono raises each event once. A runtime without
        /// Mono's MDI window manager raises these events itself and is left to do so.
        /// </summary>
        private static void Show(Form form)
        {
            Form parent = form.MdiParent;
            form.Activated += (s, e) =>
            {
                foreach (Form other in parent.MdiChildren.Where(f => f != form))
                    CallWindowManager(other, "RaiseDeactivate");
            };
            form.FormClosed += (s, e) =>
            {
                if (parent.ActiveMdiChild != null)
                    CallWindowManager(parent.ActiveMdiChild, "RaiseActivated");
            };
            form.Show();
        }

        private static void CallWindowManager(Form child, string method)
        {
            object manager = typeof(Form).GetField("window_manager", BindingFlags.NonPublic | BindingFlags.Instance)?.GetValue(child);
            manager?.GetType().GetMethod(method).Invoke(manager, null);
        }
    }
}
