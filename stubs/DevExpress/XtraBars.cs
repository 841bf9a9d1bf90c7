// Stand-in for the DevExpress ribbon and bar controls (DevExpress.XtraBars), with only the types and
// members the project's files use. The ribbon shows its pages, groups, sub-items and application
// menu as a MenuStrip whose items raise BarItem.ItemClick and follow BarItem.Visibility.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraBars
{
    /// <summary>
    /// Only Always and Never exist here; DevExpress's BarItemVisibility also has OnlyInCustomizing
    /// and OnlyInRuntime.
    /// </summary>
    public enum BarItemVisibility { Always, Never }

    /// <summary>
    /// These arguments carry nothing, unlike DevExpress's ItemClickEventArgs, which gives the
    /// clicked Item and Link.
    /// </summary>
    public class ItemClickEventArgs : EventArgs { }

    public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);

    public class BarItem : Component
    {
        private readonly List<ToolStripItem> menuItems = new List<ToolStripItem>();
        private BarItemVisibility visibility;
        /// <summary>
        /// Caption, Glyph and Name are copied into a menu item only when CreateMenuItem runs, so
        /// later changes do not show, unlike in DevExpress; only Visibility is kept in step.
        /// </summary>
        public string Caption { get; set; }
        public Image Glyph { get; set; }
        public Image LargeGlyph { get; set; }
        public int Id { get; set; }
        public int LargeWidth { get; set; }
        public string Name { get; set; }
        public event ItemClickEventHandler ItemClick;

        public BarItemVisibility Visibility
        {
            get { return visibility; }
            set
            {
                visibility = value;
                foreach (ToolStripItem m in menuItems)
                    m.Available = value != BarItemVisibility.Never;
            }
        }

        internal virtual ToolStripMenuItem CreateMenuItem()
        {
            ToolStripMenuItem m = new ToolStripMenuItem(Caption, Glyph ?? LargeGlyph);
            m.Name = Name;
            m.Available = visibility != BarItemVisibility.Never;
            m.Click += (s, e) => { if (ItemClick != null) ItemClick(this, new ItemClickEventArgs()); };
            menuItems.Add(m);
            return m;
        }
    }

    public class BarButtonItem : BarItem { }

    public class BarEditItem : BarItem
    {
        /// <summary>
        /// Edit is only stored: the item shows as a plain menu entry without its editor, whereas
        /// DevExpress puts the editor on the bar.
        /// </summary>
        public RepositoryItem Edit { get; set; }
    }

    public class LinkPersistInfo
    {
        public LinkPersistInfo(BarItem item) { Item = item; }
        public BarItem Item { get; private set; }
    }

    public class BarSubItem : BarItem
    {
        public List<LinkPersistInfo> LinksPersistInfo { get; } = new List<LinkPersistInfo>();

        internal override ToolStripMenuItem CreateMenuItem()
        {
            ToolStripMenuItem m = base.CreateMenuItem();
            foreach (LinkPersistInfo link in LinksPersistInfo)
                m.DropDownItems.Add(link.Item.CreateMenuItem());
            return m;
        }
    }

    /// <summary>Links in menu order; a link that begins a group gets a separator before it.</summary>
    public class BarItemLinkCollection : List<BarItem>
    {
        private readonly HashSet<BarItem> groupStarts = new HashSet<BarItem>();

        public void Add(BarItem item, bool beginGroup)
        {
            Add(item);
            if (beginGroup) groupStarts.Add(item);
        }

        internal void Fill(ToolStripItemCollection menu)
        {
            foreach (BarItem item in this)
            {
                if (groupStarts.Contains(item) && menu.Count > 0) menu.Add(new ToolStripSeparator());
                menu.Add(item.CreateMenuItem());
            }
        }
    }

    public class PopupMenu : Component, ISupportInitialize
    {
        public PopupMenu(IContainer container) { container.Add(this); }
        public string Name { get; set; }
        public RibbonControl Ribbon { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
    }
}

namespace DevExpress.XtraBars.Ribbon
{
    public class RibbonForm : Form
    {
        public RibbonControl Ribbon { get; set; }
        public RibbonStatusBar StatusBar { get; set; }
    }

    public class RibbonControl : MenuStrip, ISupportInitialize
    {
        public ApplicationMenu ApplicationButtonDropDownControl { get; set; }
        public Image ApplicationIcon { get; set; }
        public new List<BarItem> Items { get; } = new List<BarItem>();
        public int MaxItemId { get; set; }
        public List<RibbonPage> Pages { get; } = new List<RibbonPage>();
        public List<RepositoryItem> RepositoryItems { get; } = new List<RepositoryItem>();
        public RibbonPage SelectedPage { get; set; }
        public RibbonStatusBar StatusBar { get; set; }
        /// <summary>
        /// Links added to Toolbar never show here, since EndInit builds no menu from it; DevExpress
        /// shows them in the quick access toolbar.
        /// </summary>
        public RibbonPageGroup Toolbar { get; } = new RibbonPageGroup();

        /// <summary>Only the width is taken: the menu bar keeps its own height, not the ribbon's.</summary>
        public new Size Size
        {
            get { return base.Size; }
            set { Width = value.Width; }
        }

        public void BeginInit() { }

        /// <summary>Builds the menu: the application menu first, then a menu a page with a submenu a group.</summary>
        public void EndInit()
        {
            base.Items.Clear();
            if (ApplicationButtonDropDownControl != null)
            {
                ToolStripMenuItem app = new ToolStripMenuItem("File", ApplicationIcon);
                ApplicationButtonDropDownControl.ItemLinks.Fill(app.DropDownItems);
                base.Items.Add(app);
            }
            foreach (RibbonPage page in Pages)
            {
                ToolStripMenuItem pageMenu = new ToolStripMenuItem(page.Text);
                foreach (RibbonPageGroup group in page.Groups)
                {
                    ToolStripMenuItem groupMenu = new ToolStripMenuItem(group.Text);
                    group.ItemLinks.Fill(groupMenu.DropDownItems);
                    pageMenu.DropDownItems.Add(groupMenu);
                }
                base.Items.Add(pageMenu);
            }
        }
    }

    public class ApplicationMenu : Component, ISupportInitialize
    {
        public ApplicationMenu(IContainer container) { container.Add(this); }
        public object BottomPaneControlContainer { get; set; }
        public object RightPaneControlContainer { get; set; }
        public BarItemLinkCollection ItemLinks { get; } = new BarItemLinkCollection();
        public string Name { get; set; }
        public RibbonControl Ribbon { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class RibbonPage : Component
    {
        public List<RibbonPageGroup> Groups { get; } = new List<RibbonPageGroup>();
        public string Name { get; set; }
        public string Text { get; set; }
    }

    public class RibbonPageGroup : Component
    {
        public BarItemLinkCollection ItemLinks { get; } = new BarItemLinkCollection();
        public string Name { get; set; }
        public string Text { get; set; }
    }

    public class RibbonStatusBar : StatusStrip
    {
        public RibbonControl Ribbon { get; set; }
    }
}

namespace DevExpress.XtraTabbedMdi
{
    public class XtraTabbedMdiManager : Component, ISupportInitialize
    {
        /// <summary>
        /// MdiParent is only stored; no tabs are shown for child forms, unlike DevExpress's tabbed
        /// MDI manager.
        /// </summary>
        public XtraTabbedMdiManager(IContainer container) { container.Add(this); }
        public Form MdiParent { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
    }
}
