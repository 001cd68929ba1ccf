// Stand-in for DevExpress.XtraLayout: a layout control that places the controls of its items inside
// the groups' rows (regular layout) or table cells (table layout), draws the item captions and
// group captions, and hides the items whose Visibility is Never.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout.Utils;
using Padding = DevExpress.XtraLayout.Utils.Padding;

namespace DevExpress.XtraLayout.Utils
{
    public enum LayoutMode { Regular, Flow, Table }

    public enum LayoutVisibility { Always, Never, OnlyInCustomization, OnlyInRuntime }

    public enum LayoutType { Horizontal, Vertical }

    public static class LayoutVisibilityConvertor
    {
        public static LayoutVisibility FromBoolean(bool visible) => visible ? LayoutVisibility.Always : LayoutVisibility.Never;

        public static bool ToBoolean(LayoutVisibility visibility) => visibility == LayoutVisibility.Always || visibility == LayoutVisibility.OnlyInRuntime;
    }

    public struct Padding
    {
        public static readonly Padding Empty = new Padding(0);

        public Padding(int all) : this(all, all, all, all) { }

        public Padding(int left, int right, int top, int bottom)
        {
            Left = left;
            Right = right;
            Top = top;
            Bottom = bottom;
        }

        public int Left { get; set; }
        public int Right { get; set; }
        public int Top { get; set; }
        public int Bottom { get; set; }
        public int All { set { Left = Right = Top = Bottom = value; } }
        public int Width => Left + Right;
        public int Height => Top + Bottom;
        public Size Size => new Size(Width, Height);
    }
}

namespace DevExpress.XtraLayout
{
    public enum SizeConstraintsType { Default, SupportHorzAlignment, Custom }

    public class OptionsTableLayoutItem
    {
        public int RowIndex { get; set; }
        public int ColumnIndex { get; set; }
        public int RowSpan { get; set; } = 1;
        public int ColumnSpan { get; set; } = 1;
    }

    public abstract class TableDefinition
    {
        public SizeType SizeType { get; set; } = SizeType.Percent;
    }

    public class ColumnDefinition : TableDefinition
    {
        public ColumnDefinition() { }

        public ColumnDefinition(double width, SizeType sizeType)
        {
            Width = width;
            SizeType = sizeType;
        }

        public double Width { get; set; } = 100;
    }

    public class RowDefinition : TableDefinition
    {
        public RowDefinition() { }

        public RowDefinition(double height, SizeType sizeType)
        {
            Height = height;
            SizeType = sizeType;
        }

        public double Height { get; set; } = 100;
    }

    public class DefinitionCollection<T> : List<T>
    {
        /// <summary>Raised with the index and removeItems after RemoveAt(index, removeItems).</summary>
        internal event Action<int, bool> Removed;

        public void AddRange(T[] items) => base.AddRange(items);

        /// <summary>Removes a definition; the items after it move back one place, the items in it go when removeItems.</summary>
        public void RemoveAt(int index, bool removeItems)
        {
            RemoveAt(index);
            Removed?.Invoke(index, removeItems);
        }
    }

    public class OptionsTableLayoutGroup
    {
        public int ColumnCount => ColumnDefinitions.Count;
        public int RowCount => RowDefinitions.Count;
        public double AutoSizeDefaultDefinitionLength { get; set; } = 1;
        public DefaultBoolean ShrinkEmptyAutoSizeDefinition { get; set; }

        public ColumnDefinition GetColumn(int index) => ColumnDefinitions[index];
        public RowDefinition GetRow(int index) => RowDefinitions[index];

        public ColumnDefinition AddColumn()
        {
            var column = new ColumnDefinition();
            ColumnDefinitions.Add(column);
            return column;
        }

        public RowDefinition AddRow()
        {
            var row = new RowDefinition();
            RowDefinitions.Add(row);
            return row;
        }

        /// <summary>Removes a column (the items in it stay where they are).</summary>
        public void Remove(ColumnDefinition column, bool removeItems) => ColumnDefinitions.Remove(column);

        public void Remove(RowDefinition row, bool removeItems) => RowDefinitions.Remove(row);

        public DefinitionCollection<ColumnDefinition> ColumnDefinitions { get; } = new DefinitionCollection<ColumnDefinition>();
        public DefinitionCollection<RowDefinition> RowDefinitions { get; } = new DefinitionCollection<RowDefinition>();

        public void Add(ColumnDefinition column) => ColumnDefinitions.Add(column);
        public void Add(RowDefinition row) => RowDefinitions.Add(row);
    }

    /// <summary>An element of a layout: its place, size, caption, padding and visibility.</summary>
    public abstract class BaseLayoutItem : Component, ISupportInitialize
    {
        private string _text = string.Empty;
        private bool _textVisible = true;
        private LayoutVisibility _visibility;
        private bool _enabled = true;
        private Size _size;
        private Point _location;

        protected BaseLayoutItem()
        {
            AppearanceItemCaption.Changed += (s, e) => Changed();
        }

        public string Name { get; set; }
        public object Tag { get; set; }
        public string CustomizationFormText { get; set; }
        public bool AllowHotTrack { get; set; } = true;
        public bool ShowInCustomizationForm { get; set; } = true;
        /// <summary>
        /// When this is true, the stub drops the tags from the caption and draws the caption as
        /// plain text, where DevExpress renders the HTML formatting.
        /// </summary>
        public bool AllowHtmlStringInCaption { get; set; }
        /// <summary>
        /// These tooltip settings are only stored, and this stub never shows a tooltip for the
        /// item, where DevExpress shows it when the pointer rests on the item.
        /// </summary>
        public BaseLayoutItemOptionsToolTip OptionsToolTip { get; } = new BaseLayoutItemOptionsToolTip();

        public event EventHandler TextChanged;

        /// <summary>Shown unless its visibility hides it at run time.</summary>
        public bool Visible => !IsHidden && (Parent == null || Parent.Visible);

        public LayoutControlGroup Parent { get; internal set; }
        public LayoutControl Owner => Parent?.Owner ?? (this as LayoutControlGroup)?.OwnerControl;

        public string Text
        {
            get => _text;
            set
            {
                value = value ?? string.Empty;
                if (_text == value)
                    return;
                _text = value;
                TextChanged?.Invoke(this, EventArgs.Empty);
                Changed();
            }
        }

        /// <summary>The caption without its HTML tags when it allows them.</summary>
        internal string CaptionText => AllowHtmlStringInCaption ? System.Text.RegularExpressions.Regex.Replace(_text, "<[^>]+>", string.Empty) : _text;
        public bool TextVisible { get => _textVisible; set { _textVisible = value; Changed(); } }
        public Size TextSize { get; set; }
        public int TextToControlDistance { get; set; } = 5;
        /// <summary>
        /// Arrange in this stub tells apart only Top and all other values: Right and Bottom
        /// captions are still laid out to the left of the control, where DevExpress places them on
        /// the side this names.
        /// </summary>
        public Locations TextLocation { get; set; }

        public Point Location { get => _location; set { _location = value; Changed(); } }
        public Size Size
        {
            get => _size;
            set
            {
                int oldWidth = _size.Width;
                _size = value;
                if (oldWidth > 0 && value.Width != oldWidth && Parent != null && Parent.LayoutMode != LayoutMode.Table)
                    MoveRightEdge(Location.X + oldWidth, value.Width - oldWidth);
                Changed();
            }
        }
        public int Width { get => _size.Width; set => Size = new Size(value, _size.Height); }
        public int Height { get => _size.Height; set => Size = new Size(_size.Width, value); }
        public Rectangle Bounds { get; internal set; }

        public Padding Padding { get; set; } = new Padding(2);
        public Padding Spacing { get; set; } = Padding.Empty;
        public Size MinSize { get; set; }
        public Size MaxSize { get; set; }
        public SizeConstraintsType SizeConstraintsType { get; set; }

        public LayoutVisibility Visibility { get => _visibility; set { _visibility = value; Changed(); } }
        public bool IsHidden => Visibility == LayoutVisibility.Never || Visibility == LayoutVisibility.OnlyInCustomization;
        public bool Enabled { get => _enabled; set { _enabled = value; OnEnabledChanged(); Changed(); } }

        public AppearanceObject AppearanceItemCaption { get; } = new AppearanceObject();

        /// <summary>The caption appearance of the paint in progress; custom draw handlers may change it.</summary>
        public AppearanceObject PaintAppearanceItemCaption { get; internal set; } = new AppearanceObject();
        public OptionsTableLayoutItem OptionsTableLayoutItem { get; } = new OptionsTableLayoutItem();

        internal bool ShowsCaption => TextVisible && !string.IsNullOrEmpty(Text);

        protected virtual void OnEnabledChanged() { }

        protected void Changed() => Owner?.RequestLayout();

        /// <summary>
        /// A new width moves the item's right edge, and in a regular layout the library keeps the edge shared with
        /// the neighbours: the items of the group that ended at the old edge end at the new one, and those that
        /// began there begin at the new one, narrower by as much.
        /// </summary>
        private void MoveRightEdge(int edge, int delta)
        {
            foreach (BaseLayoutItem other in Parent.Items)
            {
                if (other != this && other._location.X < edge && other._location.X + other._size.Width == edge)
                    other._size.Width += delta;
                else if (other != this && other._location.X == edge)
                {
                    other._location.X += delta;
                    other._size.Width -= delta;
                }
            }
        }

        /// <summary>The height the item wants in a row of the given width.</summary>
        internal abstract int PreferredHeight(int width);

        /// <summary>The least height the item takes when the room is short: only items that can grow give up height.</summary>
        internal virtual int MinHeight(int width) => Growable ? 0 : PreferredHeight(width);

        /// <summary>The width the item wants (for auto-size table columns).</summary>
        internal abstract int PreferredWidth();

        /// <summary>The least width the item keeps in a row of the regular layout.</summary>
        internal virtual int MinWidth => 0;

        internal abstract void Arrange(Rectangle bounds);

        internal abstract void Hide();

        internal virtual bool Growable => false;

        internal virtual void Paint(Graphics g) { }

        public void BeginInit() { }
        public void EndInit() => Changed();
    }

    /// <summary>An item that holds a control, with its caption to the left (or on top).</summary>
    public class LayoutControlItem : BaseLayoutItem
    {
        private Control _control;
        private int _arrangedHeight = -1, _ownHeight;

        public LayoutControlItem() { }

        public LayoutControlItem(LayoutControl layoutControl, Control control)
        {
            Control = control;
            layoutControl?.Root.AddItem(this);
        }

        public Control Control
        {
            get => _control;
            set
            {
                _control = value;
                Owner?.AdoptControl(value);
                Changed();
            }
        }

        public Size ControlMaxSize { get; set; }
        public Size ControlMinSize { get; set; }
        public bool ContentVisible { get; set; } = true;
        public Rectangle TextBounds { get; internal set; }
        public DefaultBoolean AllowGlyphSkinning { get; set; }
        public ContentAlignment ControlAlignment { get; set; } = ContentAlignment.TopLeft;
        public bool FillControlToClientArea { get; set; } = true;
        public bool TrimClientAreaToControl { get; set; } = true;
        public TextAlignModeItem TextAlignMode { get; set; }

        /// <summary>An image drawn before the caption.</summary>
        public Image Image { get => _image; set { _image = value; Changed(); } }
        private Image _image;

        /// <summary>Lets a handler draw the item's caption (or change it first).</summary>
        public event ItemCustomDrawEventHandler CustomDraw;

        private int CaptionWidth
        {
            get
            {
                if (!ShowsCaption)
                    return 0;
                if (TextSize.Width > 0 && TextAlignMode == TextAlignModeItem.CustomSize)
                    return TextSize.Width;
                // Otherwise the library measures the caption; the stored TextSize is the designer's measure (aligned in its group).
                return Math.Max(TextSize.Width, TextRenderer.MeasureText(CaptionText, CaptionFont).Width + (_image != null ? _image.Width + 4 : 0));
            }
        }

        /// <summary>The item's caption font, else the nearest enclosing group's (a group's AppearanceItemCaption reaches its nested groups' items), else the control's.</summary>
        internal Font CaptionFont
        {
            get
            {
                for (BaseLayoutItem item = this; item != null; item = item.Parent)
                    if (item.AppearanceItemCaption.HasFont)
                        return item.AppearanceItemCaption.Font;
                return Owner?.Font ?? Control.DefaultFont;
            }
        }

        /// <summary>Controls that are one line high keep their height; others fill the item.</summary>
        internal static bool IsSingleLine(Control control)
            => control is TextEdit && !(control is MemoEdit)
            || control is CheckEdit || control is ButtonBase || control is Label || control is ProgressBarControl
            || control is TrackBarControl || control is MarqueeProgressBarControl || control is TextBox box && !box.Multiline
            || control is ComboBox || control is DateTimePicker || control is NumericUpDown;

        internal override bool Growable => _control != null && !IsSingleLine(_control);

        internal override int PreferredHeight(int width)
        {
            int caption = ShowsCaption ? CaptionFont.Height + 2 : 0;
            int control = 0;
            if (_control != null)
            {
                // A height the layout gave the control is not one it needs: the control keeps its own.
                control = _control.Height == _arrangedHeight ? _ownHeight : _control.Height;
                if (IsSingleLine(_control) && _control.AutoSize)
                    control = _control.GetPreferredSize(new Size(width, 0)).Height;
            }
            int inner = TextLocation == Locations.Top ? caption + control : Math.Max(caption, control);
            int height = Math.Max(inner + Padding.Height + Spacing.Height, Size.Height);
            if (SizeConstraintsType == SizeConstraintsType.Custom && MinSize.Height > 0)
                height = Math.Max(height, MinSize.Height);
            if (SizeConstraintsType == SizeConstraintsType.Custom && MaxSize.Height > 0)
                height = Math.Min(height, MaxSize.Height);
            return height;
        }

        /// <summary>A control that can grow shrinks down to its minimum size (the library's default size constraints).</summary>
        internal override int MinHeight(int width)
        {
            if (!Growable)
                return PreferredHeight(width);
            int caption = ShowsCaption ? CaptionFont.Height + 2 : 0, control = _control.MinimumSize.Height;
            int height = (TextLocation == Locations.Top ? caption + control : Math.Max(caption, control)) + Padding.Height + Spacing.Height;
            return SizeConstraintsType == SizeConstraintsType.Custom ? Math.Max(height, MinSize.Height) : height;
        }

        internal override int PreferredWidth()
        {
            int control = Math.Max(_control?.Width ?? 0, AutoWidth);
            int width = CaptionWidth + (ShowsCaption ? TextToControlDistance : 0) + control + Padding.Width + Spacing.Width;
            if (SizeConstraintsType == SizeConstraintsType.Custom && MinSize.Width > 0)
                width = Math.Max(width, MinSize.Width);
            return width;
        }

        /// <summary>The width of an auto-width button's (AutoWidthInLayoutControl) caption and image; 0 for other controls.</summary>
        private int AutoWidth => _control is SimpleButton button && button.AutoWidthInLayoutControl ? button.CalcBestSize().Width : 0;

        /// <summary>An auto-width button's item holds its whole caption and image.</summary>
        internal override int MinWidth
        {
            get
            {
                int control = AutoWidth;
                return control == 0 ? 0 : CaptionWidth + (ShowsCaption ? TextToControlDistance : 0) + control + Padding.Width + Spacing.Width;
            }
        }

        internal override void Arrange(Rectangle bounds)
        {
            Bounds = bounds;
            Rectangle inner = new Rectangle(bounds.Left + Padding.Left + Spacing.Left, bounds.Top + Padding.Top + Spacing.Top,
                Math.Max(0, bounds.Width - Padding.Width - Spacing.Width), Math.Max(0, bounds.Height - Padding.Height - Spacing.Height));
            Rectangle controlBounds = inner;
            if (ShowsCaption)
            {
                if (TextLocation == Locations.Top)
                {
                    int h = CaptionFont.Height + 2;
                    TextBounds = new Rectangle(inner.Left, inner.Top, inner.Width, h);
                    controlBounds = new Rectangle(inner.Left, inner.Top + h, inner.Width, Math.Max(0, inner.Height - h));
                }
                else
                {
                    int w = Math.Min(inner.Width, CaptionWidth);
                    TextBounds = new Rectangle(inner.Left, inner.Top, w, _control == null ? inner.Height : Math.Min(inner.Height, Math.Max(CaptionFont.Height + 4, IsSingleLine(_control) ? _control.Height : 0)));
                    int offset = w + TextToControlDistance;
                    controlBounds = new Rectangle(inner.Left + offset, inner.Top, Math.Max(0, inner.Width - offset), inner.Height);
                }
            }
            else
            {
                TextBounds = Rectangle.Empty;
            }
            if (_control == null)
                return;
            if (IsSingleLine(_control))
            {
                int height = _control.AutoSize ? _control.GetPreferredSize(new Size(controlBounds.Width, 0)).Height : _control.Height;
                controlBounds.Height = Math.Min(controlBounds.Height, Math.Max(1, height));
            }
            if (_control.Parent != Owner && Owner != null)
                Owner.AdoptControl(_control);
            if (_control.Height != _arrangedHeight)
                _ownHeight = _control.Height;
            _control.Bounds = controlBounds;
            // A control narrower than its area (its MaximumSize, an auto-size label) sits there as ControlAlignment says.
            int spare = controlBounds.Width - _control.Width;
            if (spare > 0 && ((int)ControlAlignment & 0x666) != 0)
                _control.Left += ((int)ControlAlignment & 0x444) != 0 ? spare : spare / 2;
            _arrangedHeight = _control.Height;
            _control.Visible = ContentVisible;
        }

        internal override void Hide()
        {
            if (_control != null)
                _control.Visible = false;
        }

        protected override void OnEnabledChanged()
        {
            if (_control != null)
                _control.Enabled = Enabled;
        }

        internal override void Paint(Graphics g)
        {
            PaintAppearanceItemCaption = new AppearanceObject(AppearanceItemCaption);
            if (CustomDraw != null)
            {
                var e = new ItemCustomDrawEventArgs(g, Bounds, this);
                CustomDraw(this, e);
                if (e.Handled)
                    return;
            }
            if (!ShowsCaption || TextBounds.IsEmpty)
                return;
            Rectangle textBounds = TextBounds;
            if (_image != null)
            {
                g.DrawImage(_image, textBounds.Left, textBounds.Top + (textBounds.Height - _image.Height) / 2, _image.Width, _image.Height);
                textBounds = Rectangle.FromLTRB(textBounds.Left + _image.Width + 4, textBounds.Top, textBounds.Right, textBounds.Bottom);
            }
            Color fore = PaintAppearanceItemCaption.ForeColor;
            if (fore.IsEmpty && Parent != null)
                fore = Parent.AppearanceItemCaption.ForeColor;
            if (fore.IsEmpty)
                fore = Owner?.ForeColor ?? SystemColors.ControlText;
            if (!Enabled)
                fore = SystemColors.GrayText;
            var flags = TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis;
            flags |= AppearanceItemCaption.TextOptions.HAlignment == HorzAlignment.Far ? TextFormatFlags.Right
                   : AppearanceItemCaption.TextOptions.HAlignment == HorzAlignment.Center ? TextFormatFlags.HorizontalCenter : TextFormatFlags.Left;
            TextRenderer.DrawText(g, CaptionText, CaptionFont, textBounds, fore, flags);
        }
    }

    public class BaseLayoutItemOptionsToolTip
    {
        public string ToolTip { get; set; }
        public string ToolTipTitle { get; set; }
        public ToolTipIconType ToolTipIconType { get; set; }
        public DefaultBoolean AllowHtmlString { get; set; }
    }

    public class ItemCustomDrawEventArgs : EventArgs
    {
        internal ItemCustomDrawEventArgs(Graphics graphics, Rectangle bounds, BaseLayoutItem item)
        {
            Graphics = graphics;
            Bounds = bounds;
            Item = item;
        }

        public Graphics Graphics { get; }
        public Rectangle Bounds { get; }
        public BaseLayoutItem Item { get; }
        public bool Handled { get; set; }
    }

    public delegate void ItemCustomDrawEventHandler(object sender, ItemCustomDrawEventArgs e);

    public enum TextAlignModeItem { UseParentOptions, AutoSize, CustomSize, AutoAlignInLayout, AutoAlignInGroups }

    public enum TextAlignModeGroup { UseParentOptions, AlignLocal, AlignWithChildren, AutoSize, CustomSize, AutoAlignMode }

    public enum MoveFocusDirectionGroup { AcrossThenDown, DownThenAcross }

    public class OptionsItemText
    {
        public TextAlignModeGroup TextAlignMode { get; set; }
        public int TextToControlDistance { get; set; } = 5;
    }

    /// <summary>An item that shows only its text.</summary>
    public class SimpleLabelItem : LayoutControlItem
    {
        public SimpleLabelItem()
        {
            TextLocation = Locations.Left;
        }

        internal override bool Growable => false;

        internal override int PreferredHeight(int width)
            => Math.Max(TextRenderer.MeasureText(string.IsNullOrEmpty(Text) ? " " : Text, CaptionFont).Height + Padding.Height + Spacing.Height, Size.Height);

        internal override int PreferredWidth() => TextRenderer.MeasureText(Text, CaptionFont).Width + Padding.Width;

        internal override void Arrange(Rectangle bounds)
        {
            Bounds = bounds;
            TextBounds = new Rectangle(bounds.Left + Padding.Left, bounds.Top + Padding.Top,
                Math.Max(0, bounds.Width - Padding.Width), Math.Max(0, bounds.Height - Padding.Height));
        }
    }

    /// <summary>Free space in a layout.</summary>
    public class GroupCaptionImageOptions : XtraEditors.ImageOptions
    {
        public Padding Padding { get; set; }
    }

    /// <summary>A thin gap between items (this stand-in does not drag it).</summary>
    public class SplitterItem : EmptySpaceItem
    {
        public bool AllowHotTrack { get; set; }
    }

    public class EmptySpaceItem : BaseLayoutItem
    {
        public int BestFitWeight { get; set; } = 100;

        internal override int PreferredHeight(int width) => Math.Max(Size.Height, Padding.Height);
        internal override int PreferredWidth() => Size.Width;
        internal override void Arrange(Rectangle bounds) => Bounds = bounds;
        internal override void Hide() { }
        internal override bool Growable => Size.Height == 0;
    }

    public class LayoutGroupItemCollection : IEnumerable<BaseLayoutItem>
    {
        private readonly LayoutControlGroup _group;
        private readonly List<BaseLayoutItem> _items = new List<BaseLayoutItem>();

        internal LayoutGroupItemCollection(LayoutControlGroup group)
        {
            _group = group;
        }

        public int Count => _items.Count;
        public BaseLayoutItem this[int index] => _items[index];

        public void Add(BaseLayoutItem item)
        {
            item.Parent = _group;
            _items.Add(item);
            if (item is LayoutControlItem controlItem && controlItem.Control != null)
                _group.Owner?.AdoptControl(controlItem.Control);
            _group.Owner?.RequestLayout();
        }

        public void AddRange(BaseLayoutItem[] items)
        {
            foreach (BaseLayoutItem item in items)
                Add(item);
        }

        public void Remove(BaseLayoutItem item)
        {
            if (_items.Remove(item))
            {
                item.Hide();
                item.Parent = null;
                _group.Owner?.RequestLayout();
            }
        }

        public bool Contains(BaseLayoutItem item) => _items.Contains(item);

        /// <summary>The item of this group (or a nested group) with that name.</summary>
        public BaseLayoutItem FindByName(string name)
        {
            foreach (BaseLayoutItem item in _items)
            {
                if (item.Name == name)
                    return item;
                if (item is LayoutControlGroup group && group.Items.FindByName(name) is BaseLayoutItem found)
                    return found;
            }
            return null;
        }

        public IEnumerator<BaseLayoutItem> GetEnumerator() => _items.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    /// <summary>
    /// A group of items. In the regular layout the items keep the rows and the relative widths
    /// that their Location and Size give (items without a place are stacked), rows of hidden items
    /// close up, and rows with controls that can grow take the extra height. In the table layout
    /// each item fills its cell of the column and row definitions.
    /// </summary>
    public class LayoutControlGroup : BaseLayoutItem
    {
        private bool _groupBordersVisible = true;

        public LayoutControlGroup()
        {
            Items = new LayoutGroupItemCollection(this);
            Padding = new Padding(0);
            OptionsTableLayoutGroup.RowDefinitions.Removed += (index, removeItems) => DefinitionRemoved(index, removeItems, true);
            OptionsTableLayoutGroup.ColumnDefinitions.Removed += (index, removeItems) => DefinitionRemoved(index, removeItems, false);
        }

        internal LayoutControl OwnerControl { get; set; }

        public LayoutGroupItemCollection Items { get; }
        public LayoutMode LayoutMode { get; set; }
        public OptionsTableLayoutGroup OptionsTableLayoutGroup { get; } = new OptionsTableLayoutGroup();
        public bool GroupBordersVisible { get => _groupBordersVisible; set { _groupBordersVisible = value; Changed(); } }
        public DefaultBoolean EnableIndentsWithoutBorders { get; set; }
        public AppearanceObject AppearanceGroup { get; } = new AppearanceObject();
        public TabPageAppearances AppearanceTabPage { get; } = new TabPageAppearances();
        public bool ExpandButtonVisible { get; set; }
        /// <summary>
        /// Expanded and ExpandButtonVisible are only stored here. A group set to not expanded still
        /// lays out and paints all its items, and no expand button is drawn, where DevExpress
        /// collapses the group to its caption and shows the button.
        /// </summary>
        public bool Expanded { get; set; } = true;
        /// <summary>
        /// The group caption image options are only stored, and Paint never draws a caption image,
        /// where DevExpress draws the image beside the group caption.
        /// </summary>
        public GroupCaptionImageOptions CaptionImageOptions { get; } = new GroupCaptionImageOptions();
        public Padding CaptionImagePadding { get; set; }
        public bool CaptionImageVisible { get; set; } = true;
        public ContentAlignment ContentImageAlignment { get; set; }
        public LayoutType DefaultLayoutType { get; set; }
        public FlowDirection FlowDirection { get; set; }
        public MoveFocusDirectionGroup MoveFocusDirection { get; set; }
        public DefaultBoolean MoveFocusRightToLeft { get; set; }
        public OptionsItemText OptionsItemText { get; } = new OptionsItemText();

        /// <summary>Lays the group out and draws it again.</summary>
        public void Invalidate() => Changed();

        private void DefinitionRemoved(int index, bool removeItems, bool row)
        {
            foreach (BaseLayoutItem item in Items.ToList())
            {
                OptionsTableLayoutItem cell = item.OptionsTableLayoutItem;
                int at = row ? cell.RowIndex : cell.ColumnIndex;
                if (at == index && removeItems)
                    Items.Remove(item);
                else if (at > index && row)
                    cell.RowIndex--;
                else if (at > index)
                    cell.ColumnIndex--;
            }
            Changed();
        }

        public LayoutControlItem AddItem(string text, Control control)
        {
            var item = new LayoutControlItem { Text = text ?? string.Empty, Control = control };
            AddItem(item);
            return item;
        }

        public LayoutControlItem AddItem() => (LayoutControlItem)AddItem(new LayoutControlItem());

        public BaseLayoutItem AddItem(BaseLayoutItem item)
        {
            Items.Add(item);
            return item;
        }

        public LayoutControlGroup AddGroup(string text = "")
        {
            var group = new LayoutControlGroup { Text = text };
            Items.Add(group);
            return group;
        }

        public void BeginUpdate() => Owner?.BeginUpdate();
        public void EndUpdate() => Owner?.EndUpdate();

        private bool ShowsGroupCaption => GroupBordersVisible && Parent != null && TextVisible && !string.IsNullOrEmpty(Text);
        private int CaptionHeight => ShowsGroupCaption ? (AppearanceItemCaption.HasFont ? AppearanceItemCaption.Font : Owner?.Font ?? Control.DefaultFont).Height + 6 : 0;
        private int Border => GroupBordersVisible && Parent != null ? 4 : (EnableIndentsWithoutBorders == DefaultBoolean.True ? 2 : 0);

        private IEnumerable<BaseLayoutItem> Shown => Items.Where(i => !i.IsHidden);

        internal override bool Growable => Shown.Any(i => i.Growable);

        internal override int PreferredWidth() => Math.Max(Size.Width, Shown.Select(i => i.Location.X + i.PreferredWidth()).DefaultIfEmpty(0).Max() + 2 * Border);

        internal override int PreferredHeight(int width)
        {
            int inner = Math.Max(0, width - 2 * Border);
            int content = LayoutMode == LayoutMode.Table ? TableRowHeights(inner).Sum() : Rows().Sum(r => RowHeight(r, inner));
            return content + CaptionHeight + 2 * Border + Padding.Height;
        }

        internal override int MinHeight(int width)
        {
            int inner = Math.Max(0, width - 2 * Border);
            int content = LayoutMode == LayoutMode.Table ? TableRowMinHeights(inner).Sum() : Rows().Sum(r => RowMinHeight(r, inner));
            return content + CaptionHeight + 2 * Border + Padding.Height;
        }

        /// <summary>The shown items in rows: items whose vertical ranges overlap share a row.</summary>
        private List<List<BaseLayoutItem>> Rows()
        {
            var rows = new List<List<BaseLayoutItem>>();
            int rowBottom = int.MinValue;
            bool placed = Shown.Any(i => !i.Location.IsEmpty || !i.Size.IsEmpty);
            foreach (BaseLayoutItem item in placed ? Shown.OrderBy(i => i.Location.Y).ThenBy(i => i.Location.X) : Shown)
            {
                if (!placed || rows.Count == 0 || item.Location.Y >= rowBottom)
                {
                    rows.Add(new List<BaseLayoutItem>());
                    rowBottom = int.MinValue;
                }
                rows[rows.Count - 1].Add(item);
                rowBottom = Math.Max(rowBottom, item.Location.Y + Math.Max(1, item.Size.Height));
            }
            return rows;
        }

        private int RowHeight(List<BaseLayoutItem> row, int width)
            => Columns(row).Max(c => c.Sum(i => i.PreferredHeight(row.Count == 1 ? width : Math.Max(1, i.Size.Width))));

        private int RowMinHeight(List<BaseLayoutItem> row, int width)
            => Columns(row).Max(c => c.Sum(i => i.MinHeight(row.Count == 1 ? width : Math.Max(1, i.Size.Width))));

        /// <summary>
        /// Rows taller than the room (or columns wider) give up the overflow in proportion to the height each can give down to its
        /// least, as the library shrinks resizable items to their minimum size (past that the content overflows).
        /// </summary>
        private static void Shrink(List<int> heights, List<int> mins, int room)
        {
            var slack = heights.Select((h, i) => Math.Max(0, h - mins[i])).ToList();
            int slackSum = Math.Max(1, slack.Sum()), over = Math.Min(heights.Sum() - room, slackSum);
            for (int i = 0; i < heights.Count && over > 0; i++)
                heights[i] -= (over * slack[i] + slackSum - 1) / slackSum;
        }

        /// <summary>The items of a row in columns: items whose horizontal ranges overlap are stacked in one column.</summary>
        private static List<List<BaseLayoutItem>> Columns(List<BaseLayoutItem> row)
        {
            var columns = new List<List<BaseLayoutItem>>();
            int columnRight = int.MinValue;
            foreach (BaseLayoutItem item in row.OrderBy(i => i.Location.X).ThenBy(i => i.Location.Y))
            {
                if (columns.Count == 0 || item.Location.X >= columnRight)
                {
                    columns.Add(new List<BaseLayoutItem>());
                    columnRight = int.MinValue;
                }
                columns[columns.Count - 1].Add(item);
                columnRight = Math.Max(columnRight, item.Location.X + Math.Max(1, item.Size.Width));
            }
            foreach (var column in columns)
                column.Sort((a, b) => a.Location.Y.CompareTo(b.Location.Y));
            return columns;
        }

        /// <summary>
        /// Sizes of the rows or columns: absolute ones as given, auto-size ones to their content,
        /// percent ones share what is left of total. Measuring (total 0) gives percent ones their
        /// content size.
        /// </summary>
        private List<int> Distribute(IList<TableDefinition> definitions, IList<double> sizes, int total, Func<int, int> autoSize)
        {
            var result = new List<int>();
            int fixedSum = 0;
            double percentSum = 0;
            for (int i = 0; i < definitions.Count; i++)
            {
                int size = 0;
                if (definitions[i].SizeType == SizeType.Absolute)
                    size = (int)sizes[i];
                else if (definitions[i].SizeType == SizeType.AutoSize || total <= 0)
                    size = Math.Max(autoSize(i), 0);
                else
                    percentSum += sizes[i];
                result.Add(size);
                fixedSum += size;
            }
            int rest = Math.Max(0, total - fixedSum);
            for (int i = 0; i < definitions.Count && total > 0; i++)
                if (definitions[i].SizeType == SizeType.Percent)
                    result[i] = percentSum > 0 ? (int)(rest * sizes[i] / percentSum) : 0;
            return result;
        }

        private List<int> TableColumnWidths(int width)
        {
            var columns = OptionsTableLayoutGroup.ColumnDefinitions;
            return Distribute(columns.Cast<TableDefinition>().ToList(), columns.Select(c => c.Width).ToList(), width,
                i => Shown.Where(it => it.OptionsTableLayoutItem.ColumnIndex == i && it.OptionsTableLayoutItem.ColumnSpan <= 1)
                          .Select(it => it.PreferredWidth()).DefaultIfEmpty((int)columns[i].Width).Max());
        }

        private List<int> TableRowHeights(int width, int height = 0)
        {
            var rows = OptionsTableLayoutGroup.RowDefinitions;
            List<int> columnWidths = TableColumnWidths(width);
            return Distribute(rows.Cast<TableDefinition>().ToList(), rows.Select(r => r.Height).ToList(), height,
                i =>
                {
                    var inRow = Shown.Where(it => it.OptionsTableLayoutItem.RowIndex == i && it.OptionsTableLayoutItem.RowSpan <= 1).ToList();
                    // A row whose items are all hidden closes up.
                    if (inRow.Count == 0)
                        return Items.Any(it => it.OptionsTableLayoutItem.RowIndex == i) ? 0 : (int)rows[i].Height;
                    return inRow.Max(it => it.PreferredHeight(SpanWidth(columnWidths, it)));
                });
        }

        /// <summary>The least height of each table row: the largest least height of its items (absolute rows keep theirs).</summary>
        private List<int> TableRowMinHeights(int width)
        {
            var rows = OptionsTableLayoutGroup.RowDefinitions;
            List<int> columnWidths = TableColumnWidths(width);
            return Enumerable.Range(0, rows.Count).Select(i => rows[i].SizeType == SizeType.Absolute ? (int)rows[i].Height
                : Shown.Where(it => it.OptionsTableLayoutItem.RowIndex == i && it.OptionsTableLayoutItem.RowSpan <= 1)
                       .Select(it => it.MinHeight(SpanWidth(columnWidths, it))).DefaultIfEmpty(0).Max()).ToList();
        }

        private static int SpanWidth(List<int> widths, BaseLayoutItem item)
        {
            int start = Math.Min(item.OptionsTableLayoutItem.ColumnIndex, widths.Count);
            return widths.Skip(start).Take(Math.Max(1, item.OptionsTableLayoutItem.ColumnSpan)).Sum();
        }

        internal override void Arrange(Rectangle bounds)
        {
            Bounds = bounds;
            int border = Border;
            Rectangle inner = new Rectangle(bounds.Left + border + Padding.Left, bounds.Top + border + CaptionHeight + Padding.Top,
                Math.Max(0, bounds.Width - 2 * border - Padding.Width), Math.Max(0, bounds.Height - 2 * border - CaptionHeight - Padding.Height));
            foreach (BaseLayoutItem hidden in Items.Where(i => i.IsHidden))
                hidden.Hide();
            // Flow mode falls through to the row layout here, where DevExpress places the items of
            // a flow group one after another and wraps them to the group's width.
            if (LayoutMode == LayoutMode.Table && OptionsTableLayoutGroup.ColumnDefinitions.Count > 0 && OptionsTableLayoutGroup.RowDefinitions.Count > 0)
                ArrangeTable(inner);
            else
                ArrangeRows(inner);
        }

        private void ArrangeTable(Rectangle inner)
        {
            List<int> widths = TableColumnWidths(inner.Width);
            List<int> heights = TableRowHeights(inner.Width, inner.Height);
            Shrink(heights, TableRowMinHeights(inner.Width), inner.Height);
            foreach (BaseLayoutItem item in Shown)
            {
                var cell = item.OptionsTableLayoutItem;
                int col = Math.Min(cell.ColumnIndex, widths.Count - 1), row = Math.Min(cell.RowIndex, heights.Count - 1);
                int x = inner.Left + widths.Take(col).Sum();
                int y = inner.Top + heights.Take(row).Sum();
                int w = widths.Skip(col).Take(Math.Max(1, cell.ColumnSpan)).Sum();
                int h = heights.Skip(row).Take(Math.Max(1, cell.RowSpan)).Sum();
                if (item.SizeConstraintsType == SizeConstraintsType.Custom && item.MaxSize.Width > 0)
                    w = Math.Min(w, item.MaxSize.Width);
                item.Arrange(new Rectangle(x, y, w, h));
            }
        }

        private void ArrangeRows(Rectangle inner)
        {
            List<List<BaseLayoutItem>> rows = Rows();
            if (rows.Count == 0)
                return;
            var heights = rows.Select(r => RowHeight(r, inner.Width)).ToList();
            int extra = inner.Height - heights.Sum();
            if (extra > 0)
            {
                var growing = Enumerable.Range(0, rows.Count).Where(i => rows[i].Any(it => it.Growable)).ToList();
                foreach (int i in growing)
                    heights[i] += extra / growing.Count;
            }
            else
                Shrink(heights, rows.Select(r => RowMinHeight(r, inner.Width)).ToList(), inner.Height);
            int designWidth = Math.Max(1, Shown.Select(i => i.Location.X + i.Size.Width).DefaultIfEmpty(0).Max());
            int y = inner.Top;
            for (int r = 0; r < rows.Count; r++)
            {
                List<BaseLayoutItem> row = rows[r];
                if (row.Count == 1)
                {
                    row[0].Arrange(new Rectangle(inner.Left, y, inner.Width, heights[r]));
                }
                else
                {
                    // Columns keep their share of the width; each ends where the next begins (a column narrower than
                    // its items' least width widens, the others giving up the room). A column's items
                    // are stacked, the growable ones sharing the height left over.
                    double scale = (double)inner.Width / designWidth;
                    List<List<BaseLayoutItem>> columns = Columns(row);
                    Func<int, int> columnLeft = i => inner.Left + (int)Math.Round(columns[i].Min(it => it.Location.X) * scale);
                    var widths = new List<int>();
                    for (int i = 0; i < columns.Count; i++)
                    {
                        int columnRight = columns[i].Max(it => it.Location.X + it.Size.Width);
                        int right = i + 1 < columns.Count ? columnLeft(i + 1) : inner.Right;
                        if (i + 1 == columns.Count && columnRight < designWidth)
                            right = inner.Left + (int)Math.Round(columnRight * scale);
                        widths.Add(Math.Max(0, right - columnLeft(i)));
                    }
                    var minWidths = columns.Select(c => c.Max(it => it.MinWidth)).ToList();
                    int room = widths.Sum();
                    widths = widths.Select((w, i) => Math.Max(w, minWidths[i])).ToList();
                    Shrink(widths, minWidths, room);
                    int left = columnLeft(0);
                    for (int i = 0; i < columns.Count; i++)
                    {
                        List<BaseLayoutItem> column = columns[i];
                        int width = widths[i];
                        var itemHeights = column.Select(it => column.Count == 1 ? heights[r] : it.PreferredHeight(width)).ToList();
                        var grow = Enumerable.Range(0, column.Count).Where(k => column[k].Growable).DefaultIfEmpty(column.Count - 1).ToList();
                        int leftOver = heights[r] - itemHeights.Sum();
                        foreach (int k in grow)
                            itemHeights[k] += Math.Max(0, leftOver) / grow.Count;
                        int top = y;
                        for (int k = 0; k < column.Count; k++)
                        {
                            column[k].Arrange(new Rectangle(left, top, width, itemHeights[k]));
                            top += itemHeights[k];
                        }
                        left += width;
                    }
                }
                y += heights[r];
            }
        }

        internal override void Hide()
        {
            foreach (BaseLayoutItem item in Items)
                item.Hide();
        }

        internal override void Paint(Graphics g)
        {
            if (!AppearanceGroup.BackColor.IsEmpty && Parent != null)
                using (var brush = new SolidBrush(AppearanceGroup.BackColor))
                    g.FillRectangle(brush, Bounds);
            if (GroupBordersVisible && Parent != null)
            {
                var r = Bounds;
                r.Width -= 1;
                r.Height -= 1;
                g.DrawRectangle(SystemPens.ControlDark, r);
                if (ShowsGroupCaption)
                    TextRenderer.DrawText(g, Text, AppearanceItemCaption.HasFont ? AppearanceItemCaption.Font : Owner?.Font ?? Control.DefaultFont,
                        new Rectangle(Bounds.Left + 4, Bounds.Top + 2, Bounds.Width - 8, CaptionHeight), Owner?.ForeColor ?? SystemColors.ControlText,
                        TextFormatFlags.VerticalCenter | TextFormatFlags.Left);
            }
            foreach (BaseLayoutItem item in Shown)
                item.Paint(g);
        }

        internal IEnumerable<LayoutControlItem> AllControlItems()
        {
            foreach (BaseLayoutItem item in Items)
            {
                if (item is LayoutControlGroup group)
                    foreach (LayoutControlItem inner in group.AllControlItems())
                        yield return inner;
                else if (item is LayoutControlItem controlItem)
                    yield return controlItem;
            }
        }
    }

    public interface ILayoutControlOwner
    {
        LayoutControl Control { get; }
    }

    /// <summary>The customization behaviour of a layout control.</summary>
    public class LayoutControlImplementor
    {
        protected ILayoutControlOwner owner;

        public LayoutControlImplementor(ILayoutControlOwner owner)
        {
            this.owner = owner;
        }

        public virtual bool AllowCustomizationMenu { get; set; }
    }

    public class LayoutAppearanceCollection
    {
        public AppearanceObject Control { get; } = new AppearanceObject();
        public AppearanceObject ControlDisabled { get; } = new AppearanceObject();
        public AppearanceObject ControlDropDown { get; } = new AppearanceObject();
        public AppearanceObject ControlDropDownHeader { get; } = new AppearanceObject();
        public AppearanceObject ControlFocused { get; } = new AppearanceObject();
        public AppearanceObject ControlReadOnly { get; } = new AppearanceObject();
        public AppearanceObject DisabledLayoutGroupCaption { get; } = new AppearanceObject();
        public AppearanceObject DisabledLayoutItem { get; } = new AppearanceObject();
    }

    public class TabPageAppearances
    {
        public AppearanceObject Header { get; } = new AppearanceObject();
        public AppearanceObject HeaderActive { get; } = new AppearanceObject();
        public AppearanceObject HeaderDisabled { get; } = new AppearanceObject();
        public AppearanceObject HeaderHotTracked { get; } = new AppearanceObject();
        public AppearanceObject PageClient { get; } = new AppearanceObject();
    }

    public class OptionsPrint
    {
        public AppearanceObject AppearanceGroupCaption { get; } = new AppearanceObject();
        public AppearanceObject AppearanceItemCaption { get; } = new AppearanceObject();
    }

    public class OptionsView
    {
        public DefaultBoolean IsReadOnly { get; set; }
        public bool UseSkinIndents { get; set; } = true;
        public bool ShareLookAndFeelWithChildren { get; set; } = true;
        public bool UseDefaultDragAndDropRendering { get; set; } = true;
        public bool AlwaysScrollActiveControlIntoView { get; set; } = true;
    }

    public class HiddenItemsCollection : IEnumerable<BaseLayoutItem>
    {
        private readonly List<BaseLayoutItem> _items = new List<BaseLayoutItem>();

        public int Count => _items.Count;
        public BaseLayoutItem this[int index] => _items[index];

        public void AddRange(BaseLayoutItem[] items) => _items.AddRange(items);

        public IEnumerator<BaseLayoutItem> GetEnumerator() => _items.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class OptionsCustomizationForm
    {
        public Rectangle DesignTimeCustomizationFormPositionAndSize { get; set; }
    }

    /// <summary>Lays out the items of its Root group over its client area.</summary>
    public class LayoutControl : ContainerControl, ISupportInitialize, ILayoutControlOwner
    {
        private LayoutControlGroup _root;
        private int _updateCount;
        private LayoutControlImplementor _implementor;

        public LayoutControl() : this(false, false) { }

        public LayoutControl(bool createFast) : this(false, false) { }

        public LayoutControl(bool allowUseSplitters, bool allowUseTabbedGroup)
        {
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer | ControlStyles.SupportsTransparentBackColor, true);
            LookAndFeel = new UserLookAndFeel(this);
            Root = new LayoutControlGroup { Name = "Root", GroupBordersVisible = false, TextVisible = false };
        }

        public LayoutControlGroup Root
        {
            get => _root;
            set
            {
                if (_root != null)
                    _root.OwnerControl = null;
                _root = value;
                if (_root != null)
                {
                    _root.OwnerControl = this;
                    foreach (LayoutControlItem item in _root.AllControlItems())
                        if (item.Control != null)
                            AdoptControl(item.Control);
                }
                RequestLayout();
            }
        }

        LayoutControl ILayoutControlOwner.Control => this;

        public UserLookAndFeel LookAndFeel { get; }
        public LayoutAppearanceCollection Appearance { get; } = new LayoutAppearanceCollection();
        public OptionsView OptionsView { get; } = new OptionsView();
        public OptionsPrint OptionsPrint { get; } = new OptionsPrint();

        public AutoSizeMode AutoSizeMode { get => GetAutoSizeMode(); set => SetAutoSizeMode(value); }
        public OptionsCustomizationForm OptionsCustomizationForm { get; } = new OptionsCustomizationForm();

        /// <summary>Items kept out of the layout; their controls stay hidden.</summary>
        public HiddenItemsCollection HiddenItems { get; } = new HiddenItemsCollection();
        /// <summary>
        /// This flag is only stored, and users get no customization menu or form in this stub,
        /// where DevExpress lets them rearrange the items at run time when the flag is true.
        /// </summary>
        public bool AllowCustomization { get; set; } = true;

        internal LayoutControlImplementor Implementor => _implementor ?? (_implementor = CreateILayoutControlImplementorCore());

        protected virtual LayoutControlImplementor CreateILayoutControlImplementorCore() => new LayoutControlImplementor(this);

        public LayoutControlItem AddItem(string text, Control control) => Root.AddItem(text, control);

        public LayoutControlItem AddItem() => Root.AddItem();

        public LayoutControlGroup AddGroup(string text = "") => Root.AddGroup(text);

        public void BeginUpdate() => _updateCount++;

        public void EndUpdate()
        {
            if (_updateCount > 0 && --_updateCount == 0)
                RequestLayout();
        }

        public void BeginInit() => _updateCount++;

        public void EndInit() => EndUpdate();

        public LayoutControlItem GetItemByControl(Control control) => Root.AllControlItems().FirstOrDefault(i => i.Control == control);

        internal void AdoptControl(Control control)
        {
            if (control != null && control.Parent != this)
                Controls.Add(control);
        }

        internal void RequestLayout()
        {
            if (_updateCount == 0 && IsHandleCreated)
                PerformLayout();
            Invalidate();
        }

        public void BestFit() => RequestLayout();

        public override Size GetPreferredSize(Size proposedSize)
        {
            if (_root == null)
                return base.GetPreferredSize(proposedSize);
            int width = Math.Max(proposedSize.Width > 0 && proposedSize.Width < int.MaxValue ? proposedSize.Width : 0, _root.PreferredWidth());
            return new Size(width, _root.PreferredHeight(width));
        }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            if (_root == null || _updateCount > 0)
                return;
            _root.Arrange(ClientRectangle);
            foreach (var item in HiddenItems)
                item.Hide();
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            _root?.Paint(e.Graphics);
        }
    }
}

namespace DevExpress.XtraLayout.Converter
{
    /// <summary>A design-time helper that turns a form's controls into a layout; it does nothing at run time.</summary>
    public class LayoutConverter : Component
    {
        public LayoutConverter() { }

        public LayoutConverter(IContainer container)
        {
            container?.Add(this);
        }
    }
}
