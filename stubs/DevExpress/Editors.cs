// Stand-in for the DevExpress WinForms controls (no registry serves them): the types and members that
// the program uses, each built on the nearest WinForms control and doing the work its callers rely
// on. Members that the designer code only sets are plain values. This file: appearance, look and
// feel, forms and editors.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    public enum DefaultBoolean { Default, True }
    public enum Locations { Default, Left, Top }

    public class AppearanceOptions
    {
        public bool UseForeColor, UseBackColor, UseBorderColor, UseFont;
    }

    /// <summary>Colours and font of a part; Changed lets the owning control apply them.</summary>
    public class AppearanceObject
    {
        Color foreColor, backColor;
        Font font;
        internal Action<AppearanceObject> Changed;
        public AppearanceOptions Options = new AppearanceOptions();
        public Color BackColor2, BorderColor;
        public LinearGradientMode GradientMode;

        public Color ForeColor { get { return foreColor; } set { foreColor = value; Options.UseForeColor = true; Changed?.Invoke(this); } }
        public Color BackColor { get { return backColor; } set { backColor = value; Options.UseBackColor = true; Changed?.Invoke(this); } }
        public Font Font { get { return font ?? Control.DefaultFont; } set { font = value; Options.UseFont = true; Changed?.Invoke(this); } }

        internal void ApplyTo(Control control)
        {
            if (Options.UseFont) control.Font = Font;
            if (Options.UseForeColor) control.ForeColor = ForeColor;
            if (Options.UseBackColor) control.BackColor = BackColor;
        }
    }

    public class AppearanceObjectEx : AppearanceObject { }

    public class LayoutUpgadeEventArgs : EventArgs { }
    public delegate void LayoutUpgadeEventHandler(object sender, LayoutUpgadeEventArgs e);
}

namespace DevExpress.Data
{
    public enum ColumnSortOrder { Ascending, Descending }
}

namespace DevExpress.LookAndFeel
{
    public enum LookAndFeelStyle { Default, Office2003 }

    public class UserLookAndFeel
    {
        public string SkinName;
        public LookAndFeelStyle Style;
        public bool UseDefaultLookAndFeel = true;
    }

    public class DefaultLookAndFeel : Component
    {
        public UserLookAndFeel LookAndFeel = new UserLookAndFeel();
        /// <summary>
        /// SkinName and Style are only stored in this stub and change no control's look, whereas
        /// the DevExpress default look-and-feel component applies its skin to the application's
        /// controls.
        /// </summary>
        public DefaultLookAndFeel(IContainer container) { container.Add(this); }
    }
}

namespace DevExpress.XtraEditors.Controls
{
    public enum ButtonPredefines { Combo }
    public enum TextEditStyles { Standard, DisableTextEditor }
    public enum BorderStyles { Default, NoBorder, Simple, Flat }
    public enum PictureSizeMode { Clip, Stretch }
    public enum ProgressViewStyle { Solid, Broken }

    public class EditorButton
    {
        public ButtonPredefines Kind;
        public EditorButton(ButtonPredefines kind) { Kind = kind; }
    }
}

namespace DevExpress.XtraEditors.Repository
{
    using DevExpress.XtraEditors.Controls;

    public class RepositoryItem : Component, ISupportInitialize
    {
        public string Name;
        public bool AutoHeight = true;
        public BorderStyles BorderStyle;
        public Utils.AppearanceObject Appearance = new Utils.AppearanceObject();
        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>The Graph check box of a grid cell; a click raises Modified, then CheckedChanged.</summary>
    public class RepositoryItemCheckEdit : RepositoryItem
    {
        public event EventHandler CheckedChanged;
        public event EventHandler Modified;

        internal void Toggle(object sender)
        {
            Modified?.Invoke(sender, EventArgs.Empty);
            CheckedChanged?.Invoke(sender, EventArgs.Empty);
        }
    }

    public class RepositoryItemProgressBar : RepositoryItem
    {
        public int Minimum, Maximum = 100, Step = 10;
        public ProgressViewStyle ProgressViewStyle;
        public bool ShowTitle;
    }

    public class RepositoryItemPictureEdit : RepositoryItem
    {
        public bool ShowMenu;
        public PictureSizeMode SizeMode;
    }

    public class RepositoryItemComboBox : RepositoryItem
    {
        public List<EditorButton> Buttons = new List<EditorButton>();
        public TextEditStyles TextEditStyle;
        public ComboBoxItemCollection Items;
    }

    public class ComboBoxItemCollection
    {
        ComboBox combo;
        internal ComboBoxItemCollection(ComboBox combo) { this.combo = combo; }
        public int Count { get { return combo.Items.Count; } }
        public object this[int index] { get { return combo.Items[index]; } }
        public void BeginUpdate() { combo.BeginUpdate(); }
        public void EndUpdate() { combo.EndUpdate(); }
        public void Clear() { combo.Items.Clear(); }
        public void Add(object item) { combo.Items.Add(item); }
        public void AddRange(object[] items) { combo.Items.AddRange(items); }
    }
}

namespace DevExpress.XtraEditors
{
    using DevExpress.LookAndFeel;
    using DevExpress.Utils;
    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraEditors.Repository;

    public class XtraForm : Form
    {
        public UserLookAndFeel LookAndFeel = new UserLookAndFeel();
    }

    public class PanelControl : Panel, ISupportInitialize
    {
        public UserLookAndFeel LookAndFeel = new UserLookAndFeel();
        public AppearanceObject Appearance = new AppearanceObject();
        public new BorderStyles BorderStyle;

        public PanelControl() { Appearance.Changed = a => a.ApplyTo(this); }
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class LabelControl : Label
    {
        public AppearanceObject Appearance = new AppearanceObject();

        public LabelControl()
        {
            AutoSize = true;
            Appearance.Changed = a => a.ApplyTo(this);
        }
    }

    public class SimpleButton : Button
    {
        public UserLookAndFeel LookAndFeel = new UserLookAndFeel();
    }

    /// <summary>A drop-down list whose items live in Properties.Items.</summary>
    public class ComboBoxEdit : ComboBox
    {
        public RepositoryItemComboBox Properties = new RepositoryItemComboBox();
        object editValue;

        public ComboBoxEdit()
        {
            // This stub always uses a drop-down list and never reads Properties.TextEditStyle; a
            // DevExpress ComboBoxEdit allows typed text unless TextEditStyle is DisableTextEditor.
            DropDownStyle = ComboBoxStyle.DropDownList;
            Properties.Items = new ComboBoxItemCollection(this);
        }

        public object EditValue
        {
            get { return SelectedItem ?? editValue; }
            set { editValue = value; if (Items.Contains(value)) SelectedItem = value; }
        }

        /// <summary>An index the items don't hold leaves no selection.</summary>
        public new int SelectedIndex
        {
            get { return base.SelectedIndex; }
            set { base.SelectedIndex = value >= 0 && value < Items.Count ? value : -1; }
        }
    }

    /// <summary>A surface its Paint handler draws on.</summary>
    public class PictureEdit : Control
    {
        public RepositoryItemPictureEdit Properties = new RepositoryItemPictureEdit();
        public object StyleController;

        /// <summary>
        /// This stub shows no image of its own, only what its Paint handlers draw, whereas a
        /// DevExpress PictureEdit displays its assigned image.
        /// </summary>
        public PictureEdit() { SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true); }
    }

    /// <summary>A bar filled from Properties.Minimum to Position, with the percentage as its title.</summary>
    public class ProgressBarControl : Control
    {
        public RepositoryItemProgressBar Properties = new RepositoryItemProgressBar();
        int position;

        public ProgressBarControl() { SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true); }

        public int Position
        {
            get { return position; }
            set { position = Math.Max(Properties.Minimum, Math.Min(Properties.Maximum, value)); Invalidate(); }
        }

        public void PerformStep() { Position += Properties.Step; }

        protected override void OnPaint(PaintEventArgs e)
        {
            int range = Math.Max(1, Properties.Maximum - Properties.Minimum);
            int percent = (position - Properties.Minimum) * 100 / range;
            e.Graphics.FillRectangle(Brushes.White, ClientRectangle);
            e.Graphics.FillRectangle(Brushes.SteelBlue, 0, 0, ClientSize.Width * percent / 100, ClientSize.Height);
            e.Graphics.DrawRectangle(Pens.Gray, 0, 0, ClientSize.Width - 1, ClientSize.Height - 1);
            if (Properties.ShowTitle)
                TextRenderer.DrawText(e.Graphics, percent + "%", Font, ClientRectangle, Color.Black);
        }
    }
}
