// Stand-in for the DevExpress.XtraEditors containers and simple controls: each is the nearest
// Windows Forms control (Form, UserControl, Panel, GroupBox-like panel, SplitContainer, Label,
// ListBox, CheckedListBox, ScrollableControl) with the appearance members the parts set.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors
{
    /// <summary>
    /// Each control here keeps its Windows Forms base and adds an Appearance whose Changed event
    /// applies colours and font to the control, plus a LookAndFeel tied to it. GroupControl shrinks
    /// its DisplayRectangle by a caption height taken from its painter. It draws its header buttons
    /// during paint and records their bounds, and mouse clicks are then tested against those
    /// bounds. The list boxes hand each item to a DrawItem handler through a graphics cache and
    /// draw the item themselves unless the handler sets Handled. XtraScrollableControl raises its
    /// own Scroll event for each scroll.
    /// </summary>
    public class XtraForm : Form
    {
        public XtraForm()
        {
            LookAndFeel = new UserLookAndFeel(this);
            Appearance.Changed += (s, e) => Appearance.ApplyTo(this);
        }

        public UserLookAndFeel LookAndFeel { get; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        /// <summary>
        /// AllowFormGlass and FormBorderEffect are only stored in this stub, so the form keeps the
        /// Windows Forms border and shadow; DevExpress draws the chosen effect around the form.
        /// </summary>
        public DefaultBoolean AllowFormGlass { get; set; }
        public FormBorderEffect FormBorderEffect { get; set; }
        public bool AllowMdiBar { get; set; }
        public Image IconOptionsImage { get; set; }

        /// <summary>Whether the title bar offers its close button (the whole control box here).</summary>
        public bool CloseBox { get => ControlBox; set => ControlBox = value; }
    }

    public class XtraUserControl : UserControl
    {
        public XtraUserControl()
        {
            LookAndFeel = new UserLookAndFeel(this);
            Appearance.Changed += (s, e) => Appearance.ApplyTo(this);
        }

        public UserLookAndFeel LookAndFeel { get; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();

        private bool _anchorToClient;

        /// <summary>
        /// Workaround for Mono's WinForms: its ScrollableControl counts a child anchored to the top and the
        /// bottom in the auto-scroll area by the child's current bottom and then anchors the child to that
        /// area, so once the control shrinks the child keeps its old height below it, behind a scroll bar.
        /// .NET leaves children anchored to the bottom out of that area; so they are first anchored to the
        /// client area here, and Mono then finds them inside it.
        /// </summary>
        protected override void OnLayout(LayoutEventArgs e)
        {
            if (AutoScroll)
            {
                _anchorToClient = true;
                LayoutEngine.Layout(this, e);
                _anchorToClient = false;
            }
            base.OnLayout(e);
        }

        public override Rectangle DisplayRectangle
        {
            get
            {
                Rectangle r = base.DisplayRectangle;
                return _anchorToClient ? new Rectangle(r.X, r.Y, ClientSize.Width - Padding.Horizontal, ClientSize.Height - Padding.Vertical) : r;
            }
        }
    }

    /// <summary>A panel whose border follows BorderStyle and whose colours follow Appearance.</summary>
    public class PanelControl : Panel, ISupportInitialize
    {
        private BorderStyles _borderStyle;

        public PanelControl()
        {
            LookAndFeel = new UserLookAndFeel(this);
            Appearance.Changed += (s, e) => { Appearance.ApplyTo(this); Invalidate(); };
            SetStyle(ControlStyles.ResizeRedraw, true);
        }

        public UserLookAndFeel LookAndFeel { get; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();

        public new BorderStyles BorderStyle { get => _borderStyle; set { _borderStyle = value; Invalidate(); } }

        public bool ShowBorder => BorderStyle != BorderStyles.NoBorder;
        /// <summary>
        /// UseDisabledStatePainter is only stored here, so a disabled panel is painted as Windows
        /// Forms paints it; in DevExpress, a value of true greys the content out.
        /// </summary>
        public bool UseDisabledStatePainter { get; set; } = true;

        /// <summary>An image drawn over the panel's background.</summary>
        public Image ContentImage { get => _contentImage; set { _contentImage = value; Invalidate(); } }
        private Image _contentImage;
        public ContentAlignment ContentImageAlignment { get; set; } = ContentAlignment.MiddleCenter;

        public void BeginInit() { }

        public void EndInit() => Invalidate();

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (_contentImage != null)
            {
                Size size = _contentImage.Size;
                int x = ContentImageAlignment.ToString().EndsWith("Left") ? 0 : ContentImageAlignment.ToString().EndsWith("Right") ? Width - size.Width : (Width - size.Width) / 2;
                int y = ContentImageAlignment.ToString().StartsWith("Top") ? 0 : ContentImageAlignment.ToString().StartsWith("Bottom") ? Height - size.Height : (Height - size.Height) / 2;
                e.Graphics.DrawImage(_contentImage, new Rectangle(new Point(x, y), size));
            }
            if (ShowBorder)
            {
                using (var pen = new Pen(Appearance.BorderColor.IsEmpty ? SystemColors.ControlDark : Appearance.BorderColor))
                    e.Graphics.DrawRectangle(pen, 0, 0, Width - 1, Height - 1);
            }
        }
    }

    /// <summary>A panel with a caption bar at its top.</summary>
    public class GroupControl : PanelControl
    {
        private bool _showCaption = true;
        private ObjectPainter _painter;
        private readonly List<(ButtonsPanelControl.GroupBoxButton Button, Rectangle Bounds)> _headerButtons = new List<(ButtonsPanelControl.GroupBoxButton, Rectangle)>();

        public GroupControl()
        {
            AppearanceCaption.Changed += (s, e) => { PerformLayout(); Invalidate(); };
            CustomHeaderButtons.Changed += (s, e) => Invalidate();
        }

        public event XtraBars.Docking2010.BaseButtonEventHandler CustomButtonClick;

        public AppearanceObject AppearanceCaption { get; } = new AppearanceObject();
        public HeaderButtonCollection CustomHeaderButtons { get; } = new HeaderButtonCollection();
        public GroupElementLocation CustomHeaderButtonsLocation { get; set; }

        public bool ShowCaption { get => _showCaption; set { _showCaption = value; PerformLayout(); Invalidate(); } }

        /// <summary>
        /// GroupStyle is only stored in this stub, so the caption looks the same for every value;
        /// DevExpress draws a title, card or light caption to match it.
        /// </summary>
        public GroupStyle GroupStyle { get; set; }

        /// <summary>The painter that draws the caption (derived group boxes supply their own).</summary>
        protected virtual ObjectPainter CreatePainter() => new SkinGroupObjectPainter(this, LookAndFeel.ActiveLookAndFeel);

        private ObjectPainter Painter => _painter ?? (_painter = CreatePainter());

        private GroupObjectInfoArgs InfoArgs(GraphicsCache cache)
            => new GroupObjectInfoArgs(cache, ClientRectangle, Text, AppearanceCaption, AppearanceCaption.HasFont ? AppearanceCaption.Font : Font);

        private int CaptionHeight
        {
            get
            {
                if (!ShowCaption)
                    return 0;
                using (var g = CreateGraphics())
                using (var cache = new GraphicsCache(g))
                    return (Painter as SkinGroupObjectPainter)?.CaptionHeight(InfoArgs(cache)) ?? AppearanceCaption.Font.Height + 6;
            }
        }

        public override Rectangle DisplayRectangle
        {
            get
            {
                Rectangle r = base.DisplayRectangle;
                int caption = CaptionHeight;
                return new Rectangle(r.X + 2, r.Y + caption + 2, Math.Max(0, r.Width - 4), Math.Max(0, r.Height - caption - 4));
            }
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            _headerButtons.Clear();
            if (!ShowCaption)
                return;
            using (var cache = new GraphicsCache(e.Graphics))
            {
                GroupObjectInfoArgs info = InfoArgs(cache);
                Painter.DrawObject(info);
                int x = CustomHeaderButtonsLocation == GroupElementLocation.AfterText ? Math.Min(Width - 4, 8 + TextRenderer.MeasureText(Text, info.CaptionFont).Width) : Width - 4;
                foreach (ButtonsPanelControl.GroupBoxButton button in CustomHeaderButtons.Where(b => b.Visible))
                {
                    int w = button.Image?.Width + 4 ?? TextRenderer.MeasureText(button.Caption, Font).Width + 8;
                    var bounds = CustomHeaderButtonsLocation == GroupElementLocation.AfterText
                        ? new Rectangle(x, 0, w, info.CaptionBounds.Height) : new Rectangle(x - w, 0, w, info.CaptionBounds.Height);
                    x = CustomHeaderButtonsLocation == GroupElementLocation.AfterText ? x + w : x - w;
                    if (button.Image != null)
                        e.Graphics.DrawImage(button.Image, bounds.Left + 2, bounds.Top + (bounds.Height - button.Image.Height) / 2, button.Image.Width, button.Image.Height);
                    if (button.UseCaption && !string.IsNullOrEmpty(button.Caption))
                        TextRenderer.DrawText(e.Graphics, button.Caption, Font, bounds, button.Enabled ? ForeColor : SystemColors.GrayText);
                    _headerButtons.Add((button, bounds));
                }
            }
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            // A click that opens a window repaints the caption, which rebuilds the list.
            foreach (var (button, bounds) in _headerButtons.ToList())
                if (bounds.Contains(e.Location) && button.Enabled)
                    CustomButtonClick?.Invoke(this, new XtraBars.Docking2010.BaseButtonEventArgs(button));
        }
    }

    /// <summary>The buttons of a group box's caption.</summary>
    public class HeaderButtonCollection : List<ButtonsPanelControl.GroupBoxButton>
    {
        internal event EventHandler Changed;

        public new void Add(ButtonsPanelControl.GroupBoxButton button)
        {
            base.Add(button);
            Changed?.Invoke(this, EventArgs.Empty);
        }

        public ButtonsPanelControl.GroupBoxButton FindFirst(Predicate<ButtonsPanelControl.GroupBoxButton> match) => Find(match);
    }

    public enum GroupStyle { Default, Title, Card, Light, Inherited }

    public enum LabelAutoSizeMode { Default, Horizontal, Vertical, None }

    /// <summary>A label whose colours, font and alignment follow Appearance.</summary>
    public class LabelControl : Label
    {
        private readonly ToolTipBinding _toolTips;
        private LabelAutoSizeMode _autoSizeMode = LabelAutoSizeMode.Default;

        public LabelControl()
        {
            AutoSize = true;
            BackColor = Color.Transparent; // shows what its parent paints beneath it, e.g. its layout group's background
            _toolTips = new ToolTipBinding(this);
            Appearance.Changed += (s, e) => ApplyAppearance();
            AppearanceDisabled.Changed += (s, e) => ApplyAppearance();
        }

        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public AppearanceObject AppearanceDisabled { get; } = new AppearanceObject();
        /// <summary>
        /// AppearanceHovered and AppearancePressed are never applied in this stub, so hovering over
        /// or pressing the label leaves it unchanged; DevExpress switches to these appearances in
        /// those states.
        /// </summary>
        public AppearanceObject AppearanceHovered { get; } = new AppearanceObject();
        public AppearanceObject AppearancePressed { get; } = new AppearanceObject();
        public UserLookAndFeel LookAndFeel => _lookAndFeel ?? (_lookAndFeel = new UserLookAndFeel(this));
        private UserLookAndFeel _lookAndFeel;

        /// <summary>
        /// AllowHtmlString is only stored here, so any tags in the text show as written; when it is
        /// true, DevExpress renders them as formatting.
        /// </summary>
        public bool AllowHtmlString { get; set; }
        public DefaultBoolean AllowGlyphSkinning { get; set; }
        public ImageAlignToText ImageAlignToText { get => _imageAlignToText; set { _imageAlignToText = value; ApplyImageAlign(); } }
        private ImageAlignToText _imageAlignToText;
        public new BorderStyles BorderStyle { get => _borderStyles; set { _borderStyles = value; base.BorderStyle = value == BorderStyles.NoBorder || value == BorderStyles.Default ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.FixedSingle; } }
        private BorderStyles _borderStyles;
        public object StyleController { get; set; }
        public bool ShowLineShadow { get; set; }
        /// <summary>
        /// LineVisible and ShowLineShadow are only stored in this stub, so no line is drawn beside
        /// the text, unlike the DevExpress label.
        /// </summary>
        public bool LineVisible { get; set; }

        public string ToolTip { get => _toolTips.ToolTip; set => _toolTips.ToolTip = value; }
        public SuperToolTip SuperTip { get => _toolTips.SuperTip; set => _toolTips.SuperTip = value; }
        public ToolTipController ToolTipController { get => _toolTips.Controller; set => _toolTips.Controller = value; }

        public LabelAutoSizeMode AutoSizeMode
        {
            get => _autoSizeMode;
            set
            {
                _autoSizeMode = value;
                AutoSize = value == LabelAutoSizeMode.Default || value == LabelAutoSizeMode.Horizontal;
                if (value == LabelAutoSizeMode.Vertical)
                    Height = GetPreferredSize(new Size(Width, 0)).Height;
            }
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            if (_autoSizeMode == LabelAutoSizeMode.Vertical)
            {
                int height = GetPreferredSize(new Size(Width, 0)).Height;
                if (height != Height)
                    Height = height;
            }
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            if (_autoSizeMode == LabelAutoSizeMode.Vertical)
                Height = GetPreferredSize(new Size(Width, 0)).Height;
        }

        // A font given later (e.g. through Appearance) wraps the text into other lines, so the height follows it too.
        protected override void OnFontChanged(EventArgs e)
        {
            base.OnFontChanged(e);
            if (_autoSizeMode == LabelAutoSizeMode.Vertical)
                Height = GetPreferredSize(new Size(Width, 0)).Height;
        }

        protected override void OnEnabledChanged(EventArgs e)
        {
            base.OnEnabledChanged(e);
            ApplyAppearance();
        }

        private void ApplyImageAlign()
        {
            string align = _imageAlignToText.ToString();
            ImageAlign = align.StartsWith("Left") ? ContentAlignment.MiddleLeft : align.StartsWith("Right") ? ContentAlignment.MiddleRight
                       : align.StartsWith("Top") ? ContentAlignment.TopCenter : align.StartsWith("Bottom") ? ContentAlignment.BottomCenter : ImageAlign;
            if (_imageAlignToText != ImageAlignToText.None)
                TextAlign = align.StartsWith("Left") ? ContentAlignment.MiddleRight : align.StartsWith("Right") ? ContentAlignment.MiddleLeft
                          : align.StartsWith("Top") ? ContentAlignment.BottomCenter : ContentAlignment.TopCenter;
        }

        private void ApplyAppearance()
        {
            Appearance.ApplyTo(this);
            if (Appearance.Image != null)
            {
                Image = Appearance.Image;
                ImageAlign = Appearance.ImageAlign;
            }
            if (!Enabled)
                AppearanceDisabled.ApplyTo(this);
            if (Appearance.Options.UseTextOptions || Appearance.TextOptions.HAlignment != HorzAlignment.Default || Appearance.TextOptions.VAlignment != VertAlignment.Default)
                TextAlign = TextOptions.ToContentAlignment(Appearance.TextOptions.HAlignment, Appearance.TextOptions.VAlignment);
            if (Appearance.TextOptions.HotkeyPrefix == HKeyPrefix.None)
                UseMnemonic = false;
        }
    }

    public enum ScrollUIMode { Default, Desktop, Touch, Fluent }

    /// <summary>The look of the scroll bars of this stand-in's controls (held only).</summary>
    public static class ScrollBarBase
    {
        public static ScrollUIMode UIMode { get; set; }
    }

    public delegate void XtraScrollEventHandler(object sender, XtraScrollEventArgs e);

    public class XtraScrollEventArgs : EventArgs
    {
        public XtraScrollEventArgs(ScrollEventType type, int oldValue, int newValue, ScrollOrientation orientation)
        {
            Type = type;
            OldValue = oldValue;
            NewValue = newValue;
            ScrollOrientation = orientation;
        }

        public ScrollEventType Type { get; }
        public int OldValue { get; }
        public int NewValue { get; }
        public ScrollOrientation ScrollOrientation { get; }
    }

    /// <summary>Scroll bar state of a scrollable control; ActualVisible is whether the bar shows.</summary>
    public abstract class ScrollBarViewInfoWithHandler
    {
        private bool _actualVisible;

        protected ScrollBarViewInfoWithHandler(XtraScrollableControl owner)
        {
            Owner = owner;
        }

        public XtraScrollableControl Owner { get; }

        public virtual bool ActualVisible
        {
            get => _actualVisible;
            protected set => _actualVisible = value;
        }
    }

    public class HScrollBarViewInfoWithHandler : ScrollBarViewInfoWithHandler
    {
        public HScrollBarViewInfoWithHandler(XtraScrollableControl owner) : base(owner) { }
    }

    public class VScrollBarViewInfoWithHandler : ScrollBarViewInfoWithHandler
    {
        public VScrollBarViewInfoWithHandler(XtraScrollableControl owner) : base(owner) { }
    }

    /// <summary>The position and range of one scroll bar of a scrollable control.</summary>
    public abstract class ScrollProperties
    {
        private readonly System.Windows.Forms.ScrollProperties _properties;

        protected ScrollProperties(System.Windows.Forms.ScrollProperties properties)
        {
            _properties = properties;
        }

        public int Value { get => _properties.Value; set => _properties.Value = value; }
        public int Minimum { get => _properties.Minimum; set => _properties.Minimum = value; }
        public int Maximum { get => _properties.Maximum; set => _properties.Maximum = value; }
        public int LargeChange { get => _properties.LargeChange; set => _properties.LargeChange = value; }
        public int SmallChange { get => _properties.SmallChange; set => _properties.SmallChange = value; }
        public bool Visible { get => _properties.Visible; set => _properties.Visible = value; }
        public bool Enabled { get => _properties.Enabled; set => _properties.Enabled = value; }
    }

    public class HorizontalScroll : ScrollProperties
    {
        internal HorizontalScroll(System.Windows.Forms.ScrollProperties properties) : base(properties) { }
    }

    public class VerticalScroll : ScrollProperties
    {
        internal VerticalScroll(System.Windows.Forms.ScrollProperties properties) : base(properties) { }
    }

    /// <summary>
    /// A scrollable panel; its bar handlers say whether each scroll bar is always shown, and
    /// scrolling raises the Scroll event with the old and new positions.
    /// </summary>
    public class XtraScrollableControl : ScrollableControl
    {
        private HScrollBarViewInfoWithHandler _hScroll;
        private VScrollBarViewInfoWithHandler _vScroll;

        public XtraScrollableControl()
        {
            LookAndFeel = new UserLookAndFeel(this);
            Appearance.Changed += (s, e) => Appearance.ApplyTo(this);
        }

        public new event XtraScrollEventHandler Scroll;

        public UserLookAndFeel LookAndFeel { get; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public bool FireScrollEventOnMouseWheel { get; set; }
        public bool AlwaysScrollActiveControlIntoView { get; set; } = true;

        public new HorizontalScroll HorizontalScroll => new HorizontalScroll(base.HorizontalScroll);
        public new VerticalScroll VerticalScroll => new VerticalScroll(base.VerticalScroll);

        protected HScrollBarViewInfoWithHandler HScrollBar => _hScroll ?? (_hScroll = CreateHScrollBar());
        protected VScrollBarViewInfoWithHandler VScrollBar => _vScroll ?? (_vScroll = CreateVScrollBar());

        protected virtual HScrollBarViewInfoWithHandler CreateHScrollBar() => new HScrollBarViewInfoWithHandler(this);
        protected virtual VScrollBarViewInfoWithHandler CreateVScrollBar() => new VScrollBarViewInfoWithHandler(this);

        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            // A bar whose handler is always visible keeps the scroll bar shown, even when the content fits.
            if (HScrollBar.ActualVisible && !HScroll)
                HScroll = true;
            if (VScrollBar.ActualVisible && !VScroll)
                VScroll = true;
        }

        protected override void OnScroll(ScrollEventArgs se)
        {
            base.OnScroll(se);
            Scroll?.Invoke(this, new XtraScrollEventArgs(se.Type, se.OldValue, se.NewValue, se.ScrollOrientation));
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            int old = -AutoScrollPosition.Y;
            base.OnMouseWheel(e);
            if (FireScrollEventOnMouseWheel)
                Scroll?.Invoke(this, new XtraScrollEventArgs(ScrollEventType.ThumbPosition, old, -AutoScrollPosition.Y, ScrollOrientation.VerticalScroll));
        }
    }

    public enum SplitPanelVisibility { Both, Panel1, Panel2 }

    /// <summary>
    /// Two panels with a splitter. Horizontal puts them side by side; Collapsed hides the
    /// CollapsePanel.
    /// </summary>
    public class SplitContainerControl : SplitContainer
    {
        private bool _collapsed;
        private SplitCollapsePanel _collapsePanel;

        public SplitContainerControl()
        {
            LookAndFeel = new UserLookAndFeel(this);
            Orientation = Orientation.Vertical;
        }

        public UserLookAndFeel LookAndFeel { get; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();

        public bool Horizontal
        {
            get => Orientation == Orientation.Vertical;
            set => Orientation = value ? Orientation.Vertical : Orientation.Horizontal;
        }

        public SplitCollapsePanel CollapsePanel { get => _collapsePanel; set { _collapsePanel = value; ApplyCollapse(); } }

        public bool Collapsed { get => _collapsed; set { _collapsed = value; ApplyCollapse(); } }

        public bool IsPanelCollapsed => Panel1Collapsed || Panel2Collapsed;

        public int SplitterPosition { get => SplitterDistance; set => SplitterDistance = value; }

        public SplitPanelVisibility PanelVisibility
        {
            get => Panel1Collapsed ? SplitPanelVisibility.Panel2 : Panel2Collapsed ? SplitPanelVisibility.Panel1 : SplitPanelVisibility.Both;
            set
            {
                Panel1Collapsed = value == SplitPanelVisibility.Panel2;
                Panel2Collapsed = value == SplitPanelVisibility.Panel1;
            }
        }

        public bool ShowSplitGlyph { get; set; }

        private void ApplyCollapse()
        {
            Panel1Collapsed = _collapsed && _collapsePanel == SplitCollapsePanel.Panel1;
            Panel2Collapsed = _collapsed && _collapsePanel == SplitCollapsePanel.Panel2;
        }
    }

    public enum SplitCollapsePanel { None, Panel1, Panel2 }

    public class ListBoxDrawItemEventArgs : EventArgs
    {
        public ListBoxDrawItemEventArgs(GraphicsCache cache, AppearanceObject appearance, Rectangle bounds, object item, int index, DrawItemState state)
        {
            Cache = cache;
            Appearance = appearance;
            Bounds = bounds;
            Item = item;
            Index = index;
            State = state;
        }

        public GraphicsCache Cache { get; }
        public Graphics Graphics => Cache.Graphics;
        public AppearanceObject Appearance { get; }
        public Rectangle Bounds { get; }
        public object Item { get; }
        public int Index { get; }
        public DrawItemState State { get; }
        public bool Handled { get; set; }
    }

    public delegate void ListBoxDrawItemEventHandler(object sender, ListBoxDrawItemEventArgs e);

    /// <summary>A list box whose items can be drawn by a DrawItem handler through a graphics cache.</summary>
    public class ListBoxControl : ListBox, ISupportInitialize
    {
        private ListBoxDrawItemEventHandler _drawItem;

        public void BeginInit() { }
        public void EndInit() { }

        public ListBoxControl()
        {
            Appearance.Changed += (s, e) => { Appearance.ApplyTo(this); Invalidate(); };
        }

        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public UserLookAndFeel LookAndFeel => _lookAndFeel ?? (_lookAndFeel = new UserLookAndFeel(this));
        private UserLookAndFeel _lookAndFeel;
        /// <summary>
        /// HotTrackSelectMode is only stored here, so items are selected by clicking whatever its
        /// value; DevExpress can select the item under the mouse.
        /// </summary>
        public HotTrackSelectMode HotTrackSelectMode { get; set; }
        public bool ShowFocusRect { get; set; } = true;
        public bool UseDisabledStatePainter { get; set; } = true;
        public new BorderStyles BorderStyle { get => _borderStyles; set { _borderStyles = value; base.BorderStyle = value == BorderStyles.NoBorder ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.FixedSingle; } }
        private BorderStyles _borderStyles;

        public new event ListBoxDrawItemEventHandler DrawItem
        {
            add
            {
                _drawItem += value;
                DrawMode = DrawMode.OwnerDrawFixed;
            }
            remove
            {
                _drawItem -= value;
                if (_drawItem == null)
                    DrawMode = DrawMode.Normal;
            }
        }

        public event EventHandler SelectionChanged;

        public string GetItemText(int index) => index >= 0 && index < Items.Count ? GetItemText(Items[index]) : string.Empty;

        public object GetItem(int index) => index >= 0 && index < Items.Count ? Items[index] : null;

        protected virtual void OnSelectionChanged() => SelectionChanged?.Invoke(this, EventArgs.Empty);

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            OnSelectionChanged();
            Invalidate();
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            if (e.Index < 0)
                return;
            DrawItemState state = (e.State & DrawItemState.Selected) != 0 ? DrawItemState.Selected : DrawItemState.Default;
            var appearance = new AppearanceObject(Appearance);
            if (!appearance.HasFont)
                appearance.Font = Font;
            if (appearance.ForeColor.IsEmpty)
                appearance.ForeColor = ForeColor;
            using (var cache = new GraphicsCache(e.Graphics))
            {
                Color back = BackColor;
                cache.FillRectangle(back, e.Bounds);
                var args = new ListBoxDrawItemEventArgs(cache, appearance, e.Bounds, Items[e.Index], e.Index, state);
                _drawItem?.Invoke(this, args);
                if (!args.Handled)
                {
                    if (state == DrawItemState.Selected)
                        cache.FillRectangle(SystemColors.Highlight, e.Bounds);
                    cache.DrawString(GetItemText(e.Index), appearance.Font, cache.GetSolidBrush(state == DrawItemState.Selected ? SystemColors.HighlightText : appearance.ForeColor), e.Bounds, appearance.GetStringFormat());
                }
            }
        }
    }

    public enum HotTrackSelectMode { SelectItemOnHotTrack, SelectItemOnHotTrackEx, SelectItemOnClick }

    /// <summary>A list box with a check box before each item; a DrawItem handler may draw the items.</summary>
    public class CheckedListBoxControl : CheckedListBox
    {
        public CheckedListBoxControl()
        {
            CheckOnClick = true;
            Appearance.Changed += (s, e) => Appearance.ApplyTo(this);
        }

        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public UserLookAndFeel LookAndFeel => _lookAndFeel ?? (_lookAndFeel = new UserLookAndFeel(this));
        private UserLookAndFeel _lookAndFeel;

        public event ListBoxDrawItemEventHandler DrawItem;

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            if (DrawItem == null || e.Index < 0 || e.Index >= Items.Count)
            {
                base.OnDrawItem(e);
                return;
            }
            var appearance = new AppearanceObject(Appearance);
            if (!appearance.HasFont)
                appearance.Font = Font;
            using (var cache = new GraphicsCache(e.Graphics))
            {
                cache.FillRectangle(BackColor, e.Bounds);
                var args = new ListBoxDrawItemEventArgs(cache, appearance, e.Bounds, Items[e.Index], e.Index, e.State);
                DrawItem(this, args);
                if (!args.Handled)
                    base.OnDrawItem(e);
            }
        }
    }
}
