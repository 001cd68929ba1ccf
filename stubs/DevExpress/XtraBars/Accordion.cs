// Stand-in for DevExpress.XtraBars.Navigation accordion: a vertical list of group and item
// headers (image, text, a header control and context buttons); clicking a group expands or
// collapses its child elements and content container (ExpandStateChanging may refuse, a single
// expand mode collapses the siblings), clicking an item raises its Click and the control's
// ElementClick, clicking a context button raises its Click (a check button toggles). Headers are
// drawn by the control's painter, or by a CustomDrawElement handler, from the view info.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;

namespace DevExpress.XtraBars.Navigation
{
    /// <summary>
    /// Lays out and paints an accordion as one ScrollableControl. Arrange walks the visible
    /// elements depth-first and gives each a header row, 32 pixels unless a height is set, then its
    /// content container and children while it is expanded. It records the geometry in view infos,
    /// which painting, hit-testing and the mouse handlers then read. Setting Text, Visible,
    /// Enabled, Expanded or a header control calls RefreshElements, which lays out again unless a
    /// BeginUpdate is pending. Expanding and collapsing take effect at once and headers are drawn
    /// plain, unlike DevExpress, which animates them and draws the skin.
    /// </summary>
    public enum AnimationType { Default, None, Office2016, Simple, Pull, SystemDefault }

    public enum ElementStyle { Group, Item }

    public enum ExpandElementMode { Single, Multiple }

    public enum ScrollBarMode { Default, Auto, Hidden, Touch, TouchScroll, TouchInertiaAnimating, ScrollIndicator }

    public enum ImageLayoutMode { Default, AutoLayout, CenterBottom, OriginalSize, SizeToFit, Squeeze, Stretch }

    public enum HeaderElementType { Image, Text, HeaderControl, ContextButtons, ContextButton, Glyph, ExpandButton, Indent, CustomContentContainerButton }

    public enum HeaderElementAlignment { Left, Right, Near = Left, Far = Right }

    public enum AccordionElementState { Collapsed, Expanded, Normal, Hovered, Pressed, Disabled }

    public enum AccordionControlHitTest { None, Element, Group, Item, Text, Image, Button, ContextButton, HeaderControl }

    public class HeaderElementInfo
    {
        public HeaderElementInfo(HeaderElementType type) : this(type, HeaderElementAlignment.Left) { }

        public HeaderElementInfo(HeaderElementType type, HeaderElementAlignment alignment)
        {
            Type = type;
            Alignment = alignment;
        }

        public HeaderElementType Type { get; }
        public HeaderElementAlignment Alignment { get; }
    }

    /// <summary>The order of the parts of an element's header.</summary>
    public class HeaderTemplateCollection : List<HeaderElementInfo>
    {
        public void SetContextButtonsPosition(int index, HeaderElementAlignment alignment) => SetPosition(HeaderElementType.ContextButtons, index, alignment);

        public void SetTextPosition(int index, HeaderElementAlignment alignment) => SetPosition(HeaderElementType.Text, index, alignment);

        public void SetImagePosition(int index, HeaderElementAlignment alignment) => SetPosition(HeaderElementType.Image, index, alignment);

        private void SetPosition(HeaderElementType type, int index, HeaderElementAlignment alignment)
        {
            RemoveAll(i => i.Type == type);
            Insert(Math.Min(index, Count), new HeaderElementInfo(type, alignment));
        }
    }

    public class AccordionElementImageOptions : XtraEditors.ImageOptions
    {
        public ImageLayoutMode ImageLayoutMode { get; set; }
    }

    public class ContextItemAlignmentOptions
    {
        public ContextItemPanel Panel { get; set; }
        public ContextItemPosition Position { get; set; }
    }

    public class ContextButtonImageOptions : XtraEditors.ImageOptions
    {
        public Image HoverImage { get; set; }
        public Image CheckedImage { get; set; }
        public Image HoverCheckedImage { get; set; }
    }

    /// <summary>A button in an element's header.</summary>
    public class AccordionContextButton
    {
        public event EventHandler Click;

        public Guid Id { get; set; }
        public string Name { get; set; }
        public object Tag { get; set; }
        public ContextItemVisibility Visibility { get; set; }
        public ContextItemAlignmentOptions AlignmentOptions { get; } = new ContextItemAlignmentOptions();
        public AppearanceObject AppearanceNormal { get; } = new AppearanceObject();
        public AppearanceObject AppearanceHover { get; } = new AppearanceObject();
        public ContextButtonImageOptions ImageOptions { get; } = new ContextButtonImageOptions();
        public SuperToolTip SuperTip { get; set; }
        public bool Enabled { get; set; } = true;

        internal virtual Image ImageFor(bool hot) => hot ? AppearanceHover.Image ?? ImageOptions.HoverImage ?? AppearanceNormal.Image ?? ImageOptions.Image : AppearanceNormal.Image ?? ImageOptions.Image;

        internal virtual void PerformClick() => Click?.Invoke(this, EventArgs.Empty);
    }

    /// <summary>A context button with a checked state; clicking toggles it before Click.</summary>
    public class AccordionCheckContextButton : AccordionContextButton
    {
        public bool Checked { get; set; }

        internal override Image ImageFor(bool hot)
            => Checked ? (hot ? ImageOptions.HoverCheckedImage : null) ?? ImageOptions.CheckedImage ?? base.ImageFor(hot) : base.ImageFor(hot);

        internal override void PerformClick()
        {
            Checked = !Checked;
            base.PerformClick();
        }
    }

    public class ContextItemCollection : List<AccordionContextButton>
    {
    }

    public class ExpandStateChangedEventArgs : EventArgs
    {
        public ExpandStateChangedEventArgs(AccordionControlElement element)
        {
            Element = element;
        }

        public AccordionControlElement Element { get; }
    }

    public delegate void ExpandStateChangedEventHandler(object sender, ExpandStateChangedEventArgs e);

    public class ExpandStateChangingEventArgs : CancelEventArgs
    {
        public ExpandStateChangingEventArgs(AccordionControlElement element, AccordionElementState newState, List<AccordionControlElement> others)
        {
            Element = element;
            NewState = newState;
            ElementsToExpandCollapse = others;
        }

        public AccordionControlElement Element { get; }
        public AccordionElementState NewState { get; }
        public List<AccordionControlElement> ElementsToExpandCollapse { get; }
    }

    public delegate void ExpandStateChangingEventHandler(object sender, ExpandStateChangingEventArgs e);

    public class SelectedElementChangedEventArgs : EventArgs
    {
        public SelectedElementChangedEventArgs(AccordionControlElement element)
        {
            Element = element;
        }

        public AccordionControlElement Element { get; }
    }

    public delegate void SelectedElementChangedEventHandler(object sender, SelectedElementChangedEventArgs e);

    public class ElementClickEventArgs : EventArgs
    {
        public ElementClickEventArgs(AccordionControlElement element)
        {
            Element = element;
        }

        public AccordionControlElement Element { get; }
        public bool Handled { get; set; }
    }

    public delegate void ElementClickEventHandler(object sender, ElementClickEventArgs e);

    /// <summary>What a CustomDrawElement handler draws: the element's view info, with the default parts on call.</summary>
    public class CustomDrawElementEventArgs : EventArgs
    {
        private readonly AccordionControlPainter _painter;

        internal CustomDrawElementEventArgs(GraphicsCache cache, AccordionElementBaseViewInfo info, AccordionControlPainter painter)
        {
            Cache = cache;
            ObjectInfo = info;
            _painter = painter;
        }

        public GraphicsCache Cache { get; }
        public Graphics Graphics => Cache.Graphics;
        public AccordionElementBaseViewInfo ObjectInfo { get; }
        public AccordionControlElement Element => ObjectInfo.Element;
        public bool Handled { get; set; }

        public void DrawHeaderBackground() => _painter.DrawBackground(Cache, ObjectInfo);
        public void DrawText() => _painter.DrawTextCore(Cache, ObjectInfo);
        public void DrawImage() => _painter.DrawImage(Cache, ObjectInfo);
        public void DrawExpandCollapseButton() => _painter.DrawExpandButton(Cache, ObjectInfo);
        public void DrawContextButtons() => _painter.DrawContextButtons(Cache, ObjectInfo);
    }

    public delegate void CustomDrawElementEventHandler(object sender, CustomDrawElementEventArgs e);

    public class AccordionControlAppearances
    {
        public AppearanceObject AccordionControl { get; } = new AppearanceObject();
        public AccordionControlElementAppearances Group { get; } = new AccordionControlElementAppearances();
        public AccordionControlElementAppearances Item { get; } = new AccordionControlElementAppearances();
        public AccordionControlElementAppearances ItemWithContainer { get; } = new AccordionControlElementAppearances();
    }

    public class AccordionControlElementAppearances : StateAppearances
    {
    }

    // ----- view infos -----

    /// <summary>The geometry of one element's header as last drawn.</summary>
    public class AccordionElementBaseViewInfo
    {
        internal AccordionElementBaseViewInfo(AccordionControlElement element, AppearanceObject appearance, int level)
        {
            Element = element;
            PaintAppearance = appearance;
            Level = level;
        }

        public AccordionControlElement Element { get; }
        public AppearanceObject PaintAppearance { get; }
        public int Level { get; }
        public string Text => Element.Text;
        public Rectangle HeaderBounds { get; internal set; }
        public Rectangle Bounds => HeaderBounds;
        public Rectangle TextBounds { get; internal set; }
        public Rectangle ImageBounds { get; internal set; }
        public Rectangle ExpandCollapseButtonBounds { get; internal set; }
        public Rectangle ContentBounds { get; internal set; }
        internal List<(AccordionContextButton Button, Rectangle Bounds)> ContextButtons { get; } = new List<(AccordionContextButton, Rectangle)>();
        internal bool Hot { get; set; }
    }

    public class AccordionItemViewInfo : AccordionElementBaseViewInfo
    {
        internal AccordionItemViewInfo(AccordionControlElement element, AppearanceObject appearance, int level) : base(element, appearance, level) { }
    }

    public class AccordionGroupViewInfo : AccordionElementBaseViewInfo
    {
        internal AccordionGroupViewInfo(AccordionControlElement element, AppearanceObject appearance, int level) : base(element, appearance, level) { }

        public List<AccordionElementBaseViewInfo> ElementsInfo { get; } = new List<AccordionElementBaseViewInfo>();
    }

    /// <summary>The geometry of the control: the view infos of its root elements (groups hold their children's).</summary>
    public class AccordionControlViewInfo
    {
        private readonly AccordionControl _control;

        internal AccordionControlViewInfo(AccordionControl control)
        {
            _control = control;
        }

        public List<AccordionElementBaseViewInfo> ElementsInfo { get; } = new List<AccordionElementBaseViewInfo>();

        public void CalcViewInfo() => _control.Arrange();

        public AccordionElementBaseViewInfo GetElementInfo(AccordionControlElement element) => All().FirstOrDefault(i => i.Element == element);

        internal IEnumerable<AccordionElementBaseViewInfo> All()
        {
            IEnumerable<AccordionElementBaseViewInfo> Walk(IEnumerable<AccordionElementBaseViewInfo> infos)
                => infos.SelectMany(i => new[] { i }.Concat(i is AccordionGroupViewInfo g ? Walk(g.ElementsInfo) : Enumerable.Empty<AccordionElementBaseViewInfo>()));
            return Walk(ElementsInfo);
        }
    }

    /// <summary>Draws an element's header: background, image, text, expand glyph and context buttons.</summary>
    public class AccordionControlPainter : XtraEditors.Drawing.BaseControlPainter
    {
        internal AccordionControl Owner { get; set; }

        internal void DrawElement(GraphicsCache cache, AccordionElementBaseViewInfo info)
        {
            DrawBackground(cache, info);
            DrawImage(cache, info);
            DrawText(cache, info);
            DrawExpandButton(cache, info);
            DrawContextButtons(cache, info);
        }

        internal void DrawBackground(GraphicsCache cache, AccordionElementBaseViewInfo info)
        {
            if (!info.PaintAppearance.BackColor.IsEmpty && info.PaintAppearance.BackColor.A > 0)
                cache.FillRectangle(info.PaintAppearance.BackColor, info.HeaderBounds);
        }

        internal void DrawImage(GraphicsCache cache, AccordionElementBaseViewInfo info)
        {
            Image image = info.Element.Image;
            if (image != null && !info.ImageBounds.IsEmpty)
                cache.Graphics.DrawImage(image, info.ImageBounds);
        }

        internal void DrawTextCore(GraphicsCache cache, AccordionElementBaseViewInfo info) => DrawText(cache, info);

        protected virtual void DrawText(GraphicsCache cache, AccordionElementBaseViewInfo elementInfo)
        {
            Color fore = elementInfo.PaintAppearance.ForeColor.IsEmpty ? (elementInfo.Element.Enabled ? Owner?.ForeColor ?? SystemColors.ControlText : SystemColors.GrayText) : elementInfo.PaintAppearance.ForeColor;
            TextRenderer.DrawText(cache.Graphics, elementInfo.Text, elementInfo.PaintAppearance.Font, elementInfo.TextBounds, fore, TextFormatFlags.VerticalCenter | TextFormatFlags.Left | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix);
        }

        internal void DrawExpandButton(GraphicsCache cache, AccordionElementBaseViewInfo info)
        {
            if (info.ExpandCollapseButtonBounds.IsEmpty)
                return;
            Color fore = info.PaintAppearance.ForeColor.IsEmpty ? SystemColors.ControlText : info.PaintAppearance.ForeColor;
            TextRenderer.DrawText(cache.Graphics, info.Element.Expanded ? "\u25B2" : "\u25BC", info.PaintAppearance.Font, info.ExpandCollapseButtonBounds, fore, TextFormatFlags.VerticalCenter | TextFormatFlags.HorizontalCenter);
        }

        internal void DrawContextButtons(GraphicsCache cache, AccordionElementBaseViewInfo info)
        {
            foreach (var (button, bounds) in info.ContextButtons)
            {
                Image image = button.ImageFor(info.Hot);
                if (image == null) continue;
                var target = new Rectangle(bounds.Left + (bounds.Width - Math.Min(bounds.Width, image.Width)) / 2, bounds.Top + (bounds.Height - Math.Min(bounds.Height, image.Height)) / 2, Math.Min(bounds.Width, image.Width), Math.Min(bounds.Height, image.Height));
                // Outside the hot element the buttons are drawn at the normal-state opacity.
                float opacity = info.Hot || Owner == null ? 1f : Owner.ContextButtonsOptions.NormalStateOpacity;
                using (var attributes = new System.Drawing.Imaging.ImageAttributes())
                {
                    attributes.SetColorMatrix(new System.Drawing.Imaging.ColorMatrix { Matrix33 = opacity });
                    cache.Graphics.DrawImage(image, target, 0, 0, image.Width, image.Height, GraphicsUnit.Pixel, attributes);
                }
            }
        }
    }

    public class AccordionControlHitInfo
    {
        public AccordionControlHitTest HitTest { get; internal set; }
        public AccordionElementBaseViewInfo ItemInfo { get; internal set; }
        public AccordionControlElement Element => ItemInfo?.Element;
        internal AccordionContextButton ContextButton { get; set; }
    }

    // ----- elements -----

    public class AccordionElementCollection : IEnumerable<AccordionControlElement>
    {
        private readonly List<AccordionControlElement> _elements = new List<AccordionControlElement>();
        private readonly Action<AccordionControlElement> _added;

        internal AccordionElementCollection(Action<AccordionControlElement> added)
        {
            _added = added;
        }

        public int Count => _elements.Count;
        public AccordionControlElement this[int index] => _elements[index];

        public int IndexOf(AccordionControlElement element) => _elements.IndexOf(element);

        public void Add(AccordionControlElement element) => Insert(_elements.Count, element);

        public void Insert(int index, AccordionControlElement element)
        {
            _elements.Insert(Math.Min(index, _elements.Count), element);
            _added(element);
        }

        public void AddRange(AccordionControlElement[] elements)
        {
            foreach (AccordionControlElement element in elements)
                Add(element);
        }

        public void Remove(AccordionControlElement element)
        {
            _elements.Remove(element);
            element.AccordionControl?.RefreshElements();
        }

        public void Clear()
        {
            AccordionControl control = _elements.FirstOrDefault()?.AccordionControl;
            _elements.Clear();
            control?.RefreshElements();
        }

        public IEnumerator<AccordionControlElement> GetEnumerator() => _elements.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class AccordionControlElementCollection : AccordionElementCollection
    {
        internal AccordionControlElementCollection(Action<AccordionControlElement> added) : base(added) { }
    }

    /// <summary>The panel shown under an expanded element, holding that element's own controls.</summary>
    public class AccordionContentContainer : Panel
    {
        public AccordionContentContainer()
        {
            LookAndFeel = new UserLookAndFeel(this);
        }

        public AccordionControlElement OwnerElement { get; internal set; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public UserLookAndFeel LookAndFeel { get; }
        public bool AlwaysScrollActiveControlIntoView { get; set; }

        /// <summary>
        /// No size of its own until the accordion lays it out (a scrollable control's, not a Panel's 200 x 100): a MaximumSize
        /// taken from a new container (the Deep View's layer rows) pins its height only, and the row gets the accordion's width.
        /// </summary>
        protected override Size DefaultSize => Size.Empty;
    }

    public abstract class AccordionControlElementBase : Component
    {
        public abstract bool Expanded { get; set; }
    }

    /// <summary>A group or item of an accordion.</summary>
    public class AccordionControlElement : AccordionControlElementBase
    {
        private string _text = string.Empty;
        private bool _expanded;
        private bool _visible = true;
        private bool _enabled = true;
        private Control _headerControl;

        public AccordionControlElement()
        {
            Elements = new AccordionControlElementCollection(e => { e.OwnerElement = this; e.AccordionControl = AccordionControl; Owner(); });
        }

        public AccordionControlElement(ElementStyle style) : this()
        {
            Style = style;
        }

        public event EventHandler Click;
        public event EventHandler VisibleChanged;

        public AccordionControlElementCollection Elements { get; }
        public AccordionControlElement OwnerElement { get; internal set; }
        public AccordionControl AccordionControl { get => _control; internal set { _control = value; foreach (var e in Elements) e.AccordionControl = value; } }
        private AccordionControl _control;

        public string Name { get; set; } = string.Empty;
        public object Tag { get; set; }
        /// <summary>
        /// Hint and SuperTip are only stored, and the control shows no tool tip for an element.
        /// DevExpress, by contrast, shows the element's hint over its header.
        /// </summary>
        public string Hint { get; set; }
        public SuperToolTip SuperTip { get; set; }
        public ElementStyle Style { get; set; }
        public Image Image { get => ImageOptions.Image; set => ImageOptions.Image = value; }
        public AccordionElementImageOptions ImageOptions { get; } = new AccordionElementImageOptions();
        /// <summary>
        /// Arrange never reads this mode. It always fits the image to the header height minus 4,
        /// never enlarging it and keeping its aspect ratio. DevExpress, by contrast, sets how the
        /// image is fitted by this mode.
        /// </summary>
        public ImageLayoutMode ImageLayoutMode { get => ImageOptions.ImageLayoutMode; set => ImageOptions.ImageLayoutMode = value; }
        public AccordionControlElementAppearances Appearance { get; } = new AccordionControlElementAppearances();
        public int Height { get; set; }
        public int HeaderIndent { get; set; } = -1;
        public bool HeaderVisible { get; set; } = true;
        /// <summary>
        /// Arrange never reads this order. Near context buttons, image, text, header control and
        /// far buttons always come in that fixed order, unlike DevExpress, where the template sets
        /// the order of the header parts.
        /// </summary>
        public HeaderTemplateCollection HeaderTemplate { get; } = new HeaderTemplateCollection();
        public ContextItemCollection ContextButtons { get; } = new ContextItemCollection();
        public AccordionContentContainer ContentContainer { get; set; }

        /// <summary>A control shown in the header (after the text).</summary>
        public Control HeaderControl
        {
            get => _headerControl;
            set
            {
                _headerControl?.Parent?.Controls.Remove(_headerControl);
                _headerControl = value;
                Owner();
            }
        }

        public string Text { get => _text; set { _text = value ?? string.Empty; Owner(); } }
        public bool Enabled { get => _enabled; set { _enabled = value; Owner(); } }

        public bool Visible
        {
            get => _visible;
            set
            {
                if (_visible == value)
                    return;
                _visible = value;
                VisibleChanged?.Invoke(this, EventArgs.Empty);
                Owner();
            }
        }

        /// <summary>Visible itself and within expanded, visible owners.</summary>
        public bool IsVisible => Visible && (OwnerElement == null || (OwnerElement.IsVisible && OwnerElement.Expanded));

        public override bool Expanded
        {
            get => _expanded;
            set
            {
                if (_expanded == value)
                    return;
                if (AccordionControl != null && !AccordionControl.AllowExpandChange(this, value))
                    return;
                _expanded = value;
                if (ContentContainer != null)
                    ContentContainer.Visible = value;
                AccordionControl?.RaiseExpandStateChanged(this);
                Owner();
            }
        }

        internal void PerformClick()
        {
            if (!Enabled)
                return;
            bool expands = Style == ElementStyle.Group ? AccordionControl?.ExpandGroupOnHeaderClick ?? true : ContentContainer != null && (AccordionControl?.ExpandItemOnHeaderClick ?? true);
            if (expands)
                Expanded = !Expanded;
            Click?.Invoke(this, EventArgs.Empty);
            AccordionControl?.RaiseElementClick(this);
        }

        private void Owner() => AccordionControl?.RefreshElements();

        /// <summary>A disposed element leaves its owner's and its accordion's elements, and its controls leave the accordion.</summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                OwnerElement?.Elements.Remove(this);
                AccordionControl?.Elements.Remove(this);
                _headerControl?.Parent?.Controls.Remove(_headerControl);
                ContentContainer?.Parent?.Controls.Remove(ContentContainer);
            }
            base.Dispose(disposing);
        }
    }

    public class AccordionContextButtonsOptions
    {
        /// <summary>Opacity (0 to 1) of the context buttons of elements the mouse is not over.</summary>
        public float NormalStateOpacity { get; set; } = 1f;
    }

    /// <summary>The accordion control (see the file header).</summary>
    public class AccordionControl : ScrollableControl, ISupportInitialize
    {
        public AccordionContextButtonsOptions ContextButtonsOptions { get; } = new AccordionContextButtonsOptions();

        private readonly AccordionControlViewInfo _viewInfo;
        private AccordionControlPainter _painter;
        private AccordionElementBaseViewInfo _hot;
        private AccordionControlElement _selected;
        private int _updateCount;
        // A touch-style scroll bar: a thin strip over the rows' right edge (the rows keep the control's width); scrolling lays
        // the rows out again.
        private readonly VScrollBar _touchBar = new VScrollBar { Width = 4, Visible = false, SmallChange = 20 };

        public AccordionControl()
        {
            _viewInfo = new AccordionControlViewInfo(this);
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint, true);
            AutoScroll = true;
            _touchBar.ValueChanged += (s, e) => RefreshElements();
            LookAndFeel = new UserLookAndFeel(this);
            Elements = new AccordionControlElementCollection(e => { e.AccordionControl = this; RefreshElements(); });
            Appearance.AccordionControl.Changed += (s, e) => Invalidate();
        }

        public event ExpandStateChangedEventHandler ExpandStateChanged;
        public event ExpandStateChangingEventHandler ExpandStateChanging;
        public event ElementClickEventHandler ElementClick;
        public event SelectedElementChangedEventHandler SelectedElementChanged;
        public event CustomDrawElementEventHandler CustomDrawElement;

        public AccordionControlElementCollection Elements { get; }
        public AccordionControlAppearances Appearance { get; } = new AccordionControlAppearances();
        public UserLookAndFeel LookAndFeel { get; }
        /// <summary>
        /// AnimationType is only stored, and expanding or collapsing takes effect at once.
        /// DevExpress, by contrast, animates it by this value.
        /// </summary>
        public AnimationType AnimationType { get; set; }
        public bool AllowItemSelection { get; set; }
        /// <summary>
        /// No filter box is shown whatever ShowFilterControl says. DevExpress, by contrast, shows a
        /// search box above the elements.
        /// </summary>
        public bool ShowFilterControl { get; set; }
        /// <summary>
        /// Arrange places root groups directly under one another and never reads this distance.
        /// DevExpress, by contrast, leaves this gap between root groups.
        /// </summary>
        public int DistanceBetweenRootGroups { get; set; }
        public ExpandElementMode ExpandElementMode { get; set; } = ExpandElementMode.Multiple;
        public bool ExpandGroupOnHeaderClick { get; set; } = true;
        public bool ExpandItemOnHeaderClick { get; set; } = true;
        public int GroupHeight { get; set; }
        public int ItemHeight { get; set; }
        public ScrollBarMode ScrollBarMode { get; set; }
        public bool ShowGroupExpandButtons { get; set; } = true;
        /// <summary>
        /// StyleController is only stored, and no appearance is taken from it. DevExpress, by
        /// contrast, applies the controller's appearance to the control.
        /// </summary>
        public object StyleController { get; set; }

        public AccordionControlElement SelectedElement
        {
            get => _selected;
            set
            {
                if (_selected == value)
                    return;
                _selected = value;
                SelectedElementChanged?.Invoke(this, new SelectedElementChangedEventArgs(value));
                Invalidate();
            }
        }

        public IEnumerable<AccordionControlElement> GetElements() => Elements;

        protected virtual XtraEditors.Drawing.BaseControlPainter CreatePainter() => new AccordionControlPainter();

        private AccordionControlPainter Painter
        {
            get
            {
                if (_painter == null)
                {
                    _painter = CreatePainter() as AccordionControlPainter ?? new AccordionControlPainter();
                    _painter.Owner = this;
                }
                return _painter;
            }
        }

        public object GetViewInfo() => _viewInfo;

        public void BeginUpdate() => _updateCount++;

        public void EndUpdate()
        {
            if (_updateCount > 0 && --_updateCount == 0)
                RefreshElements();
        }

        public void BeginInit() => BeginUpdate();

        public void EndInit() => EndUpdate();

        private IEnumerable<AccordionControlElement> AllElements()
        {
            IEnumerable<AccordionControlElement> Walk(IEnumerable<AccordionControlElement> elements) => elements.SelectMany(e => new[] { e }.Concat(Walk(e.Elements)));
            return Walk(Elements);
        }

        public void ExpandElement(AccordionControlElement element) => element.Expanded = true;

        public void CollapseElement(AccordionControlElement element) => element.Expanded = false;

        /// <summary>Collapses the group elements (an item keeps its own expanded state).</summary>
        public void CollapseAll()
        {
            foreach (AccordionControlElement element in AllElements().Where(e => e.Style == ElementStyle.Group))
                element.Expanded = false;
        }

        public void ExpandAll()
        {
            foreach (AccordionControlElement element in AllElements().Where(e => e.Style == ElementStyle.Group))
                element.Expanded = true;
        }

        internal bool AllowExpandChange(AccordionControlElement element, bool expand)
        {
            var siblings = new List<AccordionControlElement>();
            if (expand && ExpandElementMode == ExpandElementMode.Single)
                siblings.AddRange(((IEnumerable<AccordionControlElement>)element.OwnerElement?.Elements ?? Elements).Where(e => e != element && e.Expanded));
            var args = new ExpandStateChangingEventArgs(element, expand ? AccordionElementState.Expanded : AccordionElementState.Collapsed, siblings);
            ExpandStateChanging?.Invoke(this, args);
            if (args.Cancel)
                return false;
            foreach (AccordionControlElement sibling in siblings)
                sibling.Expanded = false;
            return true;
        }

        internal void RaiseExpandStateChanged(AccordionControlElement element) => ExpandStateChanged?.Invoke(this, new ExpandStateChangedEventArgs(element));

        internal void RaiseElementClick(AccordionControlElement element)
        {
            if (element.Style == ElementStyle.Item && AllowItemSelection)
                SelectedElement = element;
            ElementClick?.Invoke(this, new ElementClickEventArgs(element));
        }

        internal void RefreshElements()
        {
            if (_updateCount > 0)
                return;
            PerformLayout();
            Invalidate();
        }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            // A control taken out of the accordion (Controls.Remove/Clear) is not put back by Arrange.
            bool childLeaving = levent.AffectedProperty == "Parent" && levent.AffectedComponent is Control child && child != this && !Controls.Contains(child);
            if (_updateCount == 0 && Elements != null && !childLeaving)
                Arrange(); // (the base constructor lays out before the elements exist)
        }

        private AppearanceObject PaintAppearance(AccordionControlElement element, bool hot)
        {
            StateAppearances shared = element.Style == ElementStyle.Group ? Appearance.Group : element.ContentContainer != null ? Appearance.ItemWithContainer : Appearance.Item;
            AppearanceObject Pick(AppearanceObject own, AppearanceObject common)
                => own.Options.UseBackColor || own.Options.UseForeColor || own.Options.UseFont ? own : common;
            AppearanceObject state = !element.Enabled ? Pick(element.Appearance.Disabled, shared.Disabled)
                                   : hot ? Pick(element.Appearance.Hovered, shared.Hovered) : Pick(element.Appearance.Normal, shared.Normal);
            var result = new AppearanceObject(state);
            if (!state.HasFont)
                result.Font = Appearance.AccordionControl.HasFont ? Appearance.AccordionControl.Font : Font;
            if (state.ForeColor.IsEmpty && !Appearance.AccordionControl.ForeColor.IsEmpty)
                result.ForeColor = Appearance.AccordionControl.ForeColor;
            return result;
        }

        /// <summary>Computes the view infos: each visible element's header, then its content and children while expanded.</summary>
        internal void Arrange()
        {
            _viewInfo.ElementsInfo.Clear();
            // The touch modes, and Default and Auto under ScrollBarBase.UIMode Touch, lay their scroll bar over the content.
            bool touch = ScrollBarMode != ScrollBarMode.Hidden && (XtraEditors.ScrollBarBase.UIMode == XtraEditors.ScrollUIMode.Touch || (ScrollBarMode != ScrollBarMode.Default && ScrollBarMode != ScrollBarMode.Auto));
            int top = touch ? -_touchBar.Value : AutoScrollPosition.Y;
            int y = top;
            int width = ClientSize.Width;
            void Place(IEnumerable<AccordionControlElement> elements, int level, List<AccordionElementBaseViewInfo> target)
            {
                foreach (AccordionControlElement element in elements)
                {
                    if (!element.Visible)
                    {
                        if (element.HeaderControl != null)
                            element.HeaderControl.Visible = false;
                        if (element.ContentContainer != null)
                            element.ContentContainer.Visible = false;
                        continue;
                    }
                    bool group = element.Style == ElementStyle.Group;
                    AccordionElementBaseViewInfo info = group ? new AccordionGroupViewInfo(element, PaintAppearance(element, false), level) : (AccordionElementBaseViewInfo)new AccordionItemViewInfo(element, PaintAppearance(element, false), level);
                    target.Add(info);
                    int height = !element.HeaderVisible ? 0 : element.Height > 0 ? element.Height : group && GroupHeight > 0 ? GroupHeight : !group && ItemHeight > 0 ? ItemHeight : 32;
                    var header = new Rectangle(0, y, width, height);
                    info.HeaderBounds = header;
                    int left = header.Left + 8 + level * (element.HeaderIndent >= 0 ? element.HeaderIndent : 16);
                    int right = header.Right - 4;
                    if ((group && ShowGroupExpandButtons && (element.Elements.Count > 0 || element.ContentContainer != null)) || (!group && element.ContentContainer != null))
                    {
                        info.ExpandCollapseButtonBounds = new Rectangle(right - 20, header.Top + (height - 20) / 2, 20, 20);
                        right -= 24;
                    }
                    foreach (AccordionContextButton button in element.ContextButtons.Where(b => b.Visibility != ContextItemVisibility.Hidden || b is AccordionCheckContextButton))
                    {
                        int size = Math.Min(height, 24);
                        var bounds = button.AlignmentOptions.Position == ContextItemPosition.Far ? new Rectangle(right - size, header.Top + (height - size) / 2, size, size) : new Rectangle(left, header.Top + (height - size) / 2, size, size);
                        info.ContextButtons.Add((button, bounds));
                        if (button.AlignmentOptions.Position == ContextItemPosition.Far) right -= size + 2; else left += size + 2;
                    }
                    if (element.Image != null)
                    {
                        int size = Math.Min(height - 4, element.Image.Height);
                        info.ImageBounds = new Rectangle(left, header.Top + (height - size) / 2, size * element.Image.Width / Math.Max(1, element.Image.Height), size);
                        left = info.ImageBounds.Right + 4;
                    }
                    int textWidth = TextRenderer.MeasureText(element.Text, info.PaintAppearance.Font).Width;
                    info.TextBounds = Rectangle.FromLTRB(left, header.Top, element.HeaderControl != null ? Math.Min(right, left + textWidth + 4) : right, header.Bottom);
                    if (element.HeaderControl != null)
                    {
                        if (element.HeaderControl.Parent != this)
                            Controls.Add(element.HeaderControl);
                        element.HeaderControl.Visible = element.HeaderVisible;
                        int x = info.TextBounds.Right + 4;
                        element.HeaderControl.SetBounds(x, header.Top + Math.Max(0, (height - element.HeaderControl.Height) / 2), element.HeaderControl.Width, Math.Min(height, element.HeaderControl.Height));
                    }
                    y += height;
                    if (element.ContentContainer != null)
                    {
                        if (element.ContentContainer.Parent != this)
                            Controls.Add(element.ContentContainer);
                        element.ContentContainer.OwnerElement = element;
                        element.ContentContainer.Visible = element.Expanded;
                        if (element.Expanded)
                        {
                            element.ContentContainer.SetBounds(0, y, width, element.ContentContainer.Height);
                            info.ContentBounds = element.ContentContainer.Bounds;
                            y += element.ContentContainer.Height;
                        }
                    }
                    if (element.Expanded || !group)
                        Place(element.Elements, level + 1, (info as AccordionGroupViewInfo)?.ElementsInfo ?? new List<AccordionElementBaseViewInfo>());
                    else
                        Hide(element.Elements);
                }
            }
            void Hide(IEnumerable<AccordionControlElement> elements)
            {
                foreach (AccordionControlElement element in elements)
                {
                    if (element.HeaderControl != null) element.HeaderControl.Visible = false;
                    if (element.ContentContainer != null) element.ContentContainer.Visible = false;
                    Hide(element.Elements);
                }
            }
            Place(Elements, 0, _viewInfo.ElementsInfo);
            if (!touch)
            {
                _touchBar.Visible = false;
                AutoScrollMinSize = ScrollBarMode == ScrollBarMode.Hidden ? Size.Empty : new Size(0, y - AutoScrollPosition.Y);
                return;
            }
            AutoScroll = false;
            if (_touchBar.Parent != this)
            {
                Controls.Add(_touchBar);
                _touchBar.BringToFront();
            }
            _touchBar.SetBounds(width - _touchBar.Width, 0, _touchBar.Width, ClientSize.Height);
            _touchBar.LargeChange = Math.Max(1, ClientSize.Height);
            _touchBar.Value = Math.Max(0, Math.Min(_touchBar.Value, y - top - ClientSize.Height));
            _touchBar.Maximum = Math.Max(0, y - top - 1);
            _touchBar.Visible = y - top > ClientSize.Height;
        }

        public AccordionControlHitInfo CalcHitInfo(Point point)
        {
            var hit = new AccordionControlHitInfo();
            AccordionElementBaseViewInfo info = _viewInfo.All().FirstOrDefault(i => i.HeaderBounds.Contains(point));
            if (info == null)
                return hit;
            hit.ItemInfo = info;
            hit.HitTest = AccordionControlHitTest.Element;
            foreach (var (button, bounds) in info.ContextButtons)
                if (bounds.Contains(point))
                {
                    hit.HitTest = AccordionControlHitTest.ContextButton;
                    hit.ContextButton = button;
                    return hit;
                }
            if (info.ExpandCollapseButtonBounds.Contains(point))
                hit.HitTest = AccordionControlHitTest.Button;
            else if (info.TextBounds.Contains(point))
                hit.HitTest = AccordionControlHitTest.Text;
            else if (info.ImageBounds.Contains(point))
                hit.HitTest = AccordionControlHitTest.Image;
            return hit;
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            AccordionElementBaseViewInfo hot = CalcHitInfo(e.Location).ItemInfo;
            if (hot != _hot)
            {
                _hot = hot;
                Invalidate();
            }
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            if (!_touchBar.Visible)
                base.OnMouseWheel(e);
            else
                _touchBar.Value = Math.Max(0, Math.Min(_touchBar.Maximum - _touchBar.LargeChange + 1, _touchBar.Value - e.Delta / 120 * _touchBar.SmallChange));
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            _hot = null;
            Invalidate();
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            if (e.Button != MouseButtons.Left)
                return;
            AccordionControlHitInfo hit = CalcHitInfo(e.Location);
            if (hit.ContextButton != null)
            {
                if (hit.ContextButton.Enabled)
                    hit.ContextButton.PerformClick();
                Invalidate();
                return;
            }
            // The expand button opens and closes its element also where a header click does not.
            if (hit.HitTest == AccordionControlHitTest.Button && hit.Element.Enabled)
            {
                hit.Element.Expanded = !hit.Element.Expanded;
                return;
            }
            hit.Element?.PerformClick();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            AppearanceObject control = Appearance.AccordionControl;
            e.Graphics.Clear(control.BackColor.IsEmpty ? BackColor : Color.FromArgb(255, control.BackColor));
            using (var cache = new GraphicsCache(e.Graphics))
                foreach (AccordionElementBaseViewInfo info in _viewInfo.All())
                {
                    if (info.HeaderBounds.Height == 0)
                        continue;
                    AccordionElementBaseViewInfo drawn = info == _hot || info.Element == _selected ? WithState(info) : info;
                    var args = new CustomDrawElementEventArgs(cache, drawn, Painter);
                    CustomDrawElement?.Invoke(this, args);
                    if (!args.Handled)
                        Painter.DrawElement(cache, drawn);
                }
        }

        private AccordionElementBaseViewInfo WithState(AccordionElementBaseViewInfo info)
        {
            AccordionElementBaseViewInfo copy = info is AccordionGroupViewInfo ? new AccordionGroupViewInfo(info.Element, PaintAppearance(info.Element, true), info.Level) : (AccordionElementBaseViewInfo)new AccordionItemViewInfo(info.Element, PaintAppearance(info.Element, true), info.Level);
            copy.HeaderBounds = info.HeaderBounds;
            copy.TextBounds = info.TextBounds;
            copy.ImageBounds = info.ImageBounds;
            copy.ExpandCollapseButtonBounds = info.ExpandCollapseButtonBounds;
            copy.ContentBounds = info.ContentBounds;
            copy.ContextButtons.AddRange(info.ContextButtons);
            copy.Hot = true;
            return copy;
        }
    }
}
