// Stand-in for the DevExpress WinForms controls (see Editors.cs). This file: the ribbon form, its
// ribbon (each page's groups with their item links as buttons) and its status bar.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraBars.Ribbon;

namespace DevExpress.XtraBars
{
    public enum BarItemVisibility { Always, Never }

    public class ItemClickEventArgs : EventArgs
    {
        public BarItem Item { get; private set; }
        public ItemClickEventArgs(BarItem item) { Item = item; }
    }

    public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);

    public class BarItem : Component
    {
        string caption;
        bool enabled = true;
        BarItemVisibility visibility;
        internal RibbonControl Ribbon;
        public int Id;
        public string Name;
        public event ItemClickEventHandler ItemClick;

        public string Caption { get { return caption; } set { if (caption != value) { caption = value; Changed(); } } }
        public bool Enabled { get { return enabled; } set { if (enabled != value) { enabled = value; Changed(); } } }
        public BarItemVisibility Visibility { get { return visibility; } set { if (visibility != value) { visibility = value; Changed(); } } }

        /// <summary>Called only when a shown value really changes, so a poll that sets the same values rebuilds nothing.</summary>
        void Changed()
        {
            if (Ribbon != null) Ribbon.Rebuild();
        }

        public void PerformClick()
        {
            if (enabled) ItemClick?.Invoke(this, new ItemClickEventArgs(this));
        }
    }

    public class BarButtonItem : BarItem { }
}

namespace DevExpress.XtraBars.Ribbon
{
    using DevExpress.XtraEditors.Repository;

    public enum ShowPageHeadersMode { Default, Show }
    public enum RibbonQuickAccessToolbarLocation { Default, Hidden }

    public class RibbonForm : XtraEditors.XtraForm
    {
        public RibbonControl Ribbon;
        public RibbonStatusBar StatusBar;
        public Utils.DefaultBoolean AllowFormGlass;
    }

    public class RibbonPage : Component
    {
        public string KeyTip, Name, Text;
        public List<RibbonPageGroup> Groups = new List<RibbonPageGroup>();
    }

    public class RibbonItemLinks
    {
        internal List<BarItem> Items = new List<BarItem>();
        internal RibbonPageGroup Group;

        public void Add(BarItem item) { Items.Add(item); Group.Changed(); }
        public void Remove(BarItem item) { Items.Remove(item); Group.Changed(); }
    }

    public class RibbonPageGroup : Component
    {
        public bool AllowTextClipping, ShowCaptionButton;
        public Image Glyph;
        public string KeyTip, Name, Text;
        public RibbonItemLinks ItemLinks = new RibbonItemLinks();
        internal RibbonControl Ribbon;

        public RibbonPageGroup() { ItemLinks.Group = this; }

        internal void Changed()
        {
            if (Ribbon != null) Ribbon.Rebuild();
        }
    }

    public class RibbonToolbar
    {
        public bool ShowCustomizeItem;
    }

    /// <summary>
    /// The selected page's groups side by side, each a column of buttons (one per visible item
    /// link) over its caption; a button click raises the item's ItemClick.
    /// </summary>
    public class RibbonControl : Control
    {
        public string ApplicationButtonKeyTip;
        public Bitmap ApplicationIcon;
        public int MaxItemId;
        public ShowPageHeadersMode ShowPageHeadersMode;
        public bool ShowToolbarCustomizeItem;
        public RibbonStatusBar StatusBar;
        public RibbonToolbar Toolbar = new RibbonToolbar();
        public RibbonQuickAccessToolbarLocation ToolbarLocation;
        public List<BarItem> Items = new List<BarItem>();
        public List<RibbonPage> Pages = new List<RibbonPage>();
        public List<RepositoryItem> RepositoryItems = new List<RepositoryItem>();
        RibbonPage selectedPage;

        public RibbonControl()
        {
            Dock = DockStyle.Top;
            BackColor = Color.AliceBlue;
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
        }

        public RibbonPage SelectedPage
        {
            get { return selectedPage; }
            set { selectedPage = value; Rebuild(); }
        }

        /// <summary>
        /// Only the selected page's groups are laid out, and ShowPageHeadersMode is not read, so
        /// this stub shows no page tabs to switch pages; the DevExpress ribbon shows a clickable
        /// header for each page.
        /// </summary>
        internal void Rebuild()
        {
            Controls.Clear();
            if (selectedPage == null) return;
            int x = 8;
            foreach (RibbonPageGroup group in selectedPage.Groups)
            {
                group.Ribbon = this;
                int y = 28, width = 0, start = x;
                foreach (BarItem item in group.ItemLinks.Items)
                {
                    item.Ribbon = this;
                    if (item.Visibility == BarItemVisibility.Never) continue;
                    Button button = new Button { Text = item.Caption, Enabled = item.Enabled, Location = new Point(x, y), AutoSize = true, Name = item.Name };
                    button.Click += (s, e) => item.PerformClick();
                    Controls.Add(button);
                    y += 26;
                    width = Math.Max(width, button.PreferredSize.Width);
                    if (y > 80) { y = 28; x += width + 4; width = 0; }
                }
                Label caption = new Label { Text = group.Text, Location = new Point(start, 120), AutoSize = true };
                Controls.Add(caption);
                x = Math.Max(x + width, start + caption.PreferredWidth) + 12;
            }
        }

        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            Rebuild();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            if (ApplicationIcon != null) e.Graphics.DrawImage(ApplicationIcon, 4, 4, 28, 28);
            if (selectedPage != null) e.Graphics.DrawString(selectedPage.Text, Font, Brushes.Navy, 36, 8);
            base.OnPaint(e);
        }
    }

    /// <summary>The bar at the bottom of the form; the form draws on it through Paint.</summary>
    public class RibbonStatusBar : Control
    {
        public RibbonControl Ribbon;

        public RibbonStatusBar()
        {
            Dock = DockStyle.Bottom;
            Height = 23;
            BackColor = Color.LightSteelBlue;
        }
    }
}
