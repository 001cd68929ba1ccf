// Stand-in for DevExpress.XtraBars.Navigation accordion: a vertical list of group and item
// headers; clicking a group expands or collapses its child elements (raising ExpandStateChanged),
// clicking an item raises its Click and the control's ElementClick.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;

namespace DevExpress.XtraBars.Navigation
{
    public enum AnimationType { Default, None, Office2016, Simple }

    public enum ElementStyle { Group, Item }

    public class ExpandStateChangedEventArgs : EventArgs
    {
        public ExpandStateChangedEventArgs(AccordionControlElement element)
        {
            Element = element;
        }

        public AccordionControlElement Element { get; }
    }

    public delegate void ExpandStateChangedEventHandler(object sender, ExpandStateChangedEventArgs e);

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

    public class AccordionControlAppearances
    {
        public AppearanceObject AccordionControl { get; } = new AppearanceObject();
        public StateAppearances Group { get; } = new StateAppearances();
        public StateAppearances Item { get; } = new StateAppearances();
    }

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

        public void Add(AccordionControlElement element)
        {
            _elements.Add(element);
            _added(element);
        }

        public void AddRange(AccordionControlElement[] elements)
        {
            foreach (AccordionControlElement element in elements)
                Add(element);
        }

        public void Remove(AccordionControlElement element) => _elements.Remove(element);

        public void Clear() => _elements.Clear();

        public IEnumerator<AccordionControlElement> GetEnumerator() => _elements.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    /// <summary>The panel shown under an expanded element, holding that element's own controls.</summary>
    public class AccordionContentContainer : Panel
    {
        public AccordionControlElement OwnerElement { get; internal set; }
    }

    /// <summary>A group or item of an accordion.</summary>
    public class AccordionControlElement : Component
    {
        private string _text = string.Empty;
        private bool _expanded;
        private bool _visible = true;
        private bool _enabled = true;

        public AccordionControlElement()
        {
            Elements = new AccordionElementCollection(e => { e.OwnerElement = this; e.AccordionControl = AccordionControl; Owner(); });
        }

        public AccordionControlElement(ElementStyle style) : this()
        {
            Style = style;
        }

        public event EventHandler Click;

        public AccordionElementCollection Elements { get; }
        public AccordionControlElement OwnerElement { get; internal set; }
        public AccordionControl AccordionControl { get => _control; internal set { _control = value; foreach (var e in Elements) e.AccordionControl = value; } }
        private AccordionControl _control;

        public string Name { get; set; } = string.Empty;
        public object Tag { get; set; }
        public string Hint { get; set; }
        public ElementStyle Style { get; set; }
        public Image Image { get; set; }
        public StateAppearances Appearance { get; } = new StateAppearances();
        public int Height { get; set; }
        public AccordionContentContainer ContentContainer { get; set; }

        public string Text { get => _text; set { _text = value ?? string.Empty; Owner(); } }
        public bool Visible { get => _visible; set { _visible = value; Owner(); } }
        public bool Enabled { get => _enabled; set { _enabled = value; Owner(); } }

        /// <summary>Visible itself and within expanded, visible owners.</summary>
        public bool IsVisible => Visible && (OwnerElement == null || (OwnerElement.IsVisible && OwnerElement.Expanded));

        public bool Expanded
        {
            get => _expanded;
            set
            {
                if (_expanded == value)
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
            if (Style == ElementStyle.Group || ContentContainer != null)
                Expanded = !Expanded;
            Click?.Invoke(this, EventArgs.Empty);
            AccordionControl?.RaiseElementClick(this);
        }

        private void Owner() => AccordionControl?.RefreshElements();
    }

    /// <summary>Shows the headers of its elements (and the visible children of expanded groups) one under another.</summary>
    public class AccordionControl : ScrollableControl, ISupportInitialize
    {
        private const int HeaderHeight = 32;
        private readonly List<(AccordionControlElement Element, Rectangle Bounds, int Level)> _headers = new List<(AccordionControlElement, Rectangle, int)>();
        private AccordionControlElement _hot;

        public AccordionControl()
        {
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint, true);
            AutoScroll = true;
            LookAndFeel = new UserLookAndFeel(this);
            Elements = new AccordionElementCollection(e => { e.AccordionControl = this; RefreshElements(); });
            Appearance.AccordionControl.Changed += (s, e) => Invalidate();
        }

        public event ExpandStateChangedEventHandler ExpandStateChanged;
        public event ElementClickEventHandler ElementClick;

        public AccordionElementCollection Elements { get; }
        public AccordionControlAppearances Appearance { get; } = new AccordionControlAppearances();
        public UserLookAndFeel LookAndFeel { get; }
        public AnimationType AnimationType { get; set; }
        public bool AllowItemSelection { get; set; }
        public AccordionControlElement SelectedElement { get; set; }
        public bool ShowFilterControl { get; set; }
        public int DistanceBetweenRootGroups { get; set; }

        public IEnumerable<AccordionControlElement> GetElements() => Elements;

        public void BeginInit() { }

        public void EndInit() => RefreshElements();

        internal void RaiseExpandStateChanged(AccordionControlElement element) => ExpandStateChanged?.Invoke(this, new ExpandStateChangedEventArgs(element));

        internal void RaiseElementClick(AccordionControlElement element)
        {
            if (element.Style == ElementStyle.Item && AllowItemSelection)
                SelectedElement = element;
            ElementClick?.Invoke(this, new ElementClickEventArgs(element));
        }

        internal void RefreshElements()
        {
            PerformLayout();
            Invalidate();
        }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            _headers.Clear();
            int y = AutoScrollPosition.Y;
            int width = ClientSize.Width;
            void Place(IEnumerable<AccordionControlElement> elements, int level)
            {
                foreach (AccordionControlElement element in elements.Where(e => e.Visible))
                {
                    int height = element.Height > 0 ? element.Height : HeaderHeight;
                    _headers.Add((element, new Rectangle(0, y, width, height), level));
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
                            y += element.ContentContainer.Height;
                        }
                    }
                    if (element.Expanded)
                        Place(element.Elements, level + 1);
                }
            }
            Place(Elements, 0);
            AutoScrollMinSize = new Size(0, y - AutoScrollPosition.Y);
        }

        private AccordionControlElement ElementAt(Point p) => _headers.FirstOrDefault(h => h.Bounds.Contains(p)).Element;

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            AccordionControlElement hot = ElementAt(e.Location);
            if (hot != _hot)
            {
                _hot = hot;
                Invalidate();
            }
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
            if (e.Button == MouseButtons.Left)
                ElementAt(e.Location)?.PerformClick();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            AppearanceObject control = Appearance.AccordionControl;
            e.Graphics.Clear(control.BackColor.IsEmpty ? BackColor : Color.FromArgb(255, control.BackColor));
            foreach (var (element, bounds, level) in _headers)
            {
                StateAppearances states = element.Style == ElementStyle.Group ? Appearance.Group : Appearance.Item;
                AppearanceObject state = !element.Enabled ? Pick(element.Appearance.Disabled, states.Disabled)
                                       : element == _hot ? Pick(element.Appearance.Hovered, states.Hovered)
                                       : Pick(element.Appearance.Normal, states.Normal);
                if (!state.BackColor.IsEmpty)
                    using (var brush = new SolidBrush(state.BackColor))
                        e.Graphics.FillRectangle(brush, bounds);
                Color fore = state.ForeColor.IsEmpty ? (control.ForeColor.IsEmpty ? (element.Enabled ? ForeColor : SystemColors.GrayText) : control.ForeColor) : state.ForeColor;
                Font font = state.HasFont ? state.Font : control.HasFont ? control.Font : Font;
                var text = new Rectangle(bounds.Left + 8 + level * 16, bounds.Top, bounds.Width - 16 - level * 16, bounds.Height);
                if (element.Image != null)
                {
                    e.Graphics.DrawImage(element.Image, text.Left, text.Top + (text.Height - element.Image.Height) / 2);
                    text.X += element.Image.Width + 4;
                    text.Width -= element.Image.Width + 4;
                }
                TextRenderer.DrawText(e.Graphics, element.Text, font, text, fore, TextFormatFlags.VerticalCenter | TextFormatFlags.Left | TextFormatFlags.EndEllipsis);
                if (element.Style == ElementStyle.Group && (element.Elements.Count > 0 || element.ContentContainer != null))
                    TextRenderer.DrawText(e.Graphics, element.Expanded ? "\u25B2" : "\u25BC", font, new Rectangle(bounds.Right - 24, bounds.Top, 20, bounds.Height), fore, TextFormatFlags.VerticalCenter);
            }
        }

        private static AppearanceObject Pick(AppearanceObject own, AppearanceObject shared)
            => own.Options.UseBackColor || own.Options.UseForeColor || own.Options.UseFont ? own : shared;
    }
}
