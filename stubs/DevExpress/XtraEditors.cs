// Stand-in for the DevExpress editors (DevExpress.XtraEditors, DevExpress.Utils), with only the
// types and members the project's files use.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.Utils
{
    public enum FormatType { None, Numeric, DateTime, Custom }

    public class FormatInfo
    {
        public string FormatString { get; set; }
        public FormatType FormatType { get; set; }
    }
}

namespace DevExpress.XtraEditors
{
    public class SimpleButton : Button { }
}

namespace DevExpress.XtraEditors.Controls
{
    public enum StyleIndeterminate { Unchecked, Checked, Inactive }

    public class EditorButton { }
}

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItem : Component, ISupportInitialize
    {
        public bool AutoHeight { get; set; }
        public string Name { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class RepositoryItemSpinEdit : RepositoryItem
    {
        public List<EditorButton> Buttons { get; } = new List<EditorButton>();
    }

    /// <summary>A check box column of a grid; Click is raised when a row's box is clicked.</summary>
    public class RepositoryItemCheckEdit : RepositoryItem
    {
        public StyleIndeterminate NullStyle { get; set; }
        public event EventHandler Click;

        internal void RaiseClick(object sender)
        {
            if (Click != null) Click(sender, EventArgs.Empty);
        }
    }
}
