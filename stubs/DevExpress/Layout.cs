// Stand-in for the DevExpress WinForms controls (see Editors.cs). This file: the layout control, which
// places each group (caption bar over its item's control) at its designed place, scaled to the
// control's size, and saves and restores the groups' visibility, expansion, place and size in its own
// plain XML: <layout><group name=".." visible=".." expanded=".." x=".." y=".." width=".." height=".."/></layout>.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using DevExpress.Utils;

namespace DevExpress.XtraLayout.Utils
{
    public enum LayoutType { Horizontal, Vertical }

    public struct Padding
    {
        public int Left, Right, Top, Bottom;
        public Padding(int left, int right, int top, int bottom) { Left = left; Right = right; Top = top; Bottom = bottom; }
    }
}

namespace DevExpress.XtraLayout
{
    public class AppearanceTabPage
    {
        public AppearanceObject Header = new AppearanceObject(), HeaderActive = new AppearanceObject(), PageClient = new AppearanceObject();
    }

    public class BaseLayoutItem : Component, ISupportInitialize
    {
        public string CustomizationFormText, Name, Text;
        public Point Location { get; set; }
        public Size Size { get; set; }
        public bool TextVisible = true;
        public AppearanceObject AppearanceItemCaption = new AppearanceObject();
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class LayoutControlItem : BaseLayoutItem
    {
        public Control Control;
        public Locations TextLocation;
        public Size TextSize;
        public int TextToControlDistance;
    }

    public class LayoutControlGroup : BaseLayoutItem
    {
        bool expanded = true, visible = true;
        internal LayoutControl Owner;
        public bool ExpandButtonVisible;
        public Utils.LayoutType DefaultLayoutType;
        public Utils.Padding Spacing;
        public AppearanceObject AppearanceGroup = new AppearanceObject();
        public AppearanceTabPage AppearanceTabPage = new AppearanceTabPage();
        public List<BaseLayoutItem> Items = new List<BaseLayoutItem>();

        public bool Expanded { get { return expanded; } set { expanded = value; if (Owner != null) Owner.Arrange(); } }
        public bool Visible { get { return visible; } set { visible = value; if (Owner != null) Owner.Arrange(); } }

        public new string Text
        {
            get { return base.Text; }
            set { base.Text = value; if (Owner != null) Owner.Invalidate(); }
        }
    }

    public class LayoutAppearance
    {
        public AppearanceObject DisabledLayoutGroupCaption = new AppearanceObject(), DisabledLayoutItem = new AppearanceObject();
    }

    public class LayoutControl : Control, ISupportInitialize
    {
        const int CaptionHeight = 20;
        LayoutControlGroup root;
        public LayoutAppearance Appearance = new LayoutAppearance();
        public LookAndFeel.UserLookAndFeel LookAndFeel = new LookAndFeel.UserLookAndFeel();
        /// <summary>
        /// Nothing in this stub raises LayoutUpgrade, not even a restore, unlike DevExpress, which
        /// raises it when a restored layout's version differs from the control's LayoutVersion.
        /// </summary>
        public event LayoutUpgadeEventHandler LayoutUpgrade;

        public LayoutControl()
        {
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
        }

        public LayoutControlGroup Root
        {
            get { return root; }
            set { root = value; }
        }

        IEnumerable<LayoutControlGroup> Groups()
        {
            return root == null ? new LayoutControlGroup[0] : root.Items.OfType<LayoutControlGroup>();
        }

        Rectangle Place(LayoutControlGroup group)
        {
            float sx = Width / (float)Math.Max(1, root.Size.Width), sy = Height / (float)Math.Max(1, root.Size.Height);
            int height = group.Expanded ? (int)(group.Size.Height * sy) : CaptionHeight;
            return new Rectangle((int)(group.Location.X * sx), (int)(group.Location.Y * sy), (int)(group.Size.Width * sx), height);
        }

        /// <summary>Shows each visible, expanded group's controls under its caption and hides the rest.</summary>
        internal void Arrange()
        {
            foreach (LayoutControlGroup group in Groups())
            {
                group.Owner = this;
                Rectangle place = Place(group);
                foreach (LayoutControlItem item in group.Items.OfType<LayoutControlItem>())
                {
                    if (item.Control == null) continue;
                    item.Control.Bounds = new Rectangle(place.X + 3, place.Y + CaptionHeight, Math.Max(1, place.Width - 6), Math.Max(1, place.Height - CaptionHeight - 3));
                    item.Control.Visible = group.Visible && group.Expanded;
                }
            }
            Invalidate();
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            Arrange();
        }

        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            Arrange();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            foreach (LayoutControlGroup group in Groups().Where(g => g.Visible))
            {
                Rectangle place = Place(group);
                e.Graphics.FillRectangle(Brushes.SteelBlue, place.X, place.Y, place.Width, CaptionHeight);
                e.Graphics.DrawString((group.Expanded ? "\u25BC " : "\u25B6 ") + group.Text, Font, Brushes.White, place.X + 4, place.Y + 3);
            }
        }

        /// <summary>A click on a group's caption expands or collapses it.</summary>
        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            foreach (LayoutControlGroup group in Groups().Where(g => g.Visible))
            {
                Rectangle place = Place(group);
                if (new Rectangle(place.X, place.Y, place.Width, CaptionHeight).Contains(e.Location))
                    group.Expanded = !group.Expanded;
            }
        }

        public void SaveLayoutToXml(string fileName)
        {
            using (XmlWriter writer = XmlWriter.Create(fileName, new XmlWriterSettings { Indent = true }))
            {
                writer.WriteStartElement("layout");
                foreach (LayoutControlGroup group in Groups())
                {
                    writer.WriteStartElement("group");
                    writer.WriteAttributeString("name", group.Name);
                    writer.WriteAttributeString("visible", group.Visible.ToString());
                    writer.WriteAttributeString("expanded", group.Expanded.ToString());
                    writer.WriteAttributeString("x", group.Location.X.ToString());
                    writer.WriteAttributeString("y", group.Location.Y.ToString());
                    writer.WriteAttributeString("width", group.Size.Width.ToString());
                    writer.WriteAttributeString("height", group.Size.Height.ToString());
                    writer.WriteEndElement();
                }
                writer.WriteEndElement();
            }
        }

        /// <summary>A missing file raises FileNotFoundException; a group the file does not name is hidden.</summary>
        public void RestoreLayoutFromXml(string fileName)
        {
            if (!File.Exists(fileName))
                throw new FileNotFoundException("Layout file not found", fileName);
            XmlDocument document = new XmlDocument();
            document.Load(fileName);
            foreach (LayoutControlGroup group in Groups())
            {
                XmlElement saved = document.SelectSingleNode("/layout/group[@name='" + group.Name + "']") as XmlElement;
                group.Owner = null;
                group.Visible = saved != null && bool.Parse(saved.GetAttribute("visible"));
                if (saved == null) continue;
                group.Expanded = bool.Parse(saved.GetAttribute("expanded"));
                group.Location = new Point(int.Parse(saved.GetAttribute("x")), int.Parse(saved.GetAttribute("y")));
                group.Size = new Size(int.Parse(saved.GetAttribute("width")), int.Parse(saved.GetAttribute("height")));
            }
            Arrange();
        }

        /// <summary>A dialog with a check box per group that shows or hides it.</summary>
        public void ShowCustomizationForm()
        {
            using (Form form = new Form { Text = "Customization", Width = 260, Height = 220 })
            {
                CheckedListBox list = new CheckedListBox { Dock = DockStyle.Fill, CheckOnClick = true };
                foreach (LayoutControlGroup group in Groups())
                    list.Items.Add(group.Text, group.Visible);
                list.ItemCheck += (s, e) => Groups().ElementAt(e.Index).Visible = e.NewValue == CheckState.Checked;
                form.Controls.Add(list);
                form.ShowDialog(this);
            }
        }

        public void BeginInit() { }
        public void EndInit() { }
    }
}
