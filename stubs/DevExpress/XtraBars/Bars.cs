// Stand-in for DevExpress.XtraBars menus: bar items raise ItemClick; a popup menu shows its item
// links in a Windows Forms ContextMenuStrip; the bar manager owns the items and attaches popup menus
// to controls; RibbonForm is a Form.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;

namespace DevExpress.XtraBars
{
    public enum BarItemVisibility { Always, Never, OnlyInCustomizing, OnlyInRuntime }

    public class ItemClickEventArgs : EventArgs
    {
        public ItemClickEventArgs(BarItem item, BarItemLink link)
        {
            Item = item;
            Link = link;
        }

        public BarItem Item { get; }
        public BarItemLink Link { get; }
    }

    public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);

    /// <summary>A command of a bar or menu; clicking one of its links raises ItemClick.</summary>
    public class BarItem : Component
    {
        private string _caption = string.Empty;

        public event ItemClickEventHandler ItemClick;
        internal event EventHandler Changed;

        public string Caption { get => _caption; set { _caption = value; OnChanged(); } }
        public int Id { get; set; }
        public string Name { get; set; }
        public object Tag { get; set; }
        public string Hint { get; set; }
        public SuperToolTip SuperTip { get; set; }
        public BarManager Manager { get; internal set; }

        public Image Glyph { get => ImageOptions.Image; set { ImageOptions.Image = value; OnChanged(); } }
        public Image LargeGlyph { get; set; }
        public ImageOptions ImageOptions { get; } = new ImageOptions();

        public bool Enabled { get => _enabled; set { _enabled = value; OnChanged(); } }
        private bool _enabled = true;

        public BarItemVisibility Visibility { get => _visibility; set { _visibility = value; OnChanged(); } }
        private BarItemVisibility _visibility;

        public StateAppearances ItemInMenuAppearance { get; } = new StateAppearances();
        public StateAppearances ItemAppearance { get; } = new StateAppearances();

        internal bool VisibleAtRuntime => Visibility == BarItemVisibility.Always || Visibility == BarItemVisibility.OnlyInRuntime;

        public void PerformClick() => PerformClick(null);

        internal void PerformClick(BarItemLink link)
        {
            if (Enabled)
                OnClick(link);
        }

        protected virtual void OnClick(BarItemLink link) => ItemClick?.Invoke(this, new ItemClickEventArgs(this, link));

        protected void OnChanged() => Changed?.Invoke(this, EventArgs.Empty);
    }

    public class BarButtonItem : BarItem
    {
        public BarButtonItem() { }

        public BarButtonItem(BarManager manager, string caption)
        {
            Caption = caption;
            manager?.Items.Add(this);
        }
    }

    public class BarCheckItem : BarItem
    {
        public event ItemClickEventHandler CheckedChanged;

        public bool Checked { get => _checked; set { if (_checked != value) { _checked = value; CheckedChanged?.Invoke(this, new ItemClickEventArgs(this, null)); OnChanged(); } } }
        private bool _checked;

        protected override void OnClick(BarItemLink link)
        {
            Checked = !Checked;
            base.OnClick(link);
        }
    }

    /// <summary>The place of an item in a menu: the item and whether a separator comes before it.</summary>
    public class BarItemLink
    {
        internal BarItemLink(BarItem item)
        {
            Item = item;
        }

        public BarItem Item { get; }
        public bool BeginGroup { get; set; }
        public bool Visible { get; set; } = true;
        public string Caption => Item.Caption;
    }

    public class BarItemLinkCollection : IEnumerable<BarItemLink>
    {
        private readonly List<BarItemLink> _links = new List<BarItemLink>();

        public int Count => _links.Count;
        public BarItemLink this[int index] => _links[index];

        public BarItemLink Add(BarItem item)
        {
            var link = new BarItemLink(item);
            _links.Add(link);
            return link;
        }

        public void Clear() => _links.Clear();

        public IEnumerator<BarItemLink> GetEnumerator() => _links.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class BarItems : IEnumerable
    {
        private readonly BarManager _manager;
        private readonly List<BarItem> _items = new List<BarItem>();

        internal BarItems(BarManager manager)
        {
            _manager = manager;
        }

        public int Count => _items.Count;
        public BarItem this[int index] => _items[index];

        public void Add(BarItem item)
        {
            item.Manager = _manager;
            _items.Add(item);
        }

        public void AddRange(BarItem[] items)
        {
            foreach (BarItem item in items)
                Add(item);
        }

        public void Remove(BarItem item) => _items.Remove(item);

        public IEnumerator GetEnumerator() => _items.GetEnumerator();
    }

    /// <summary>Owns the bar items of a form and shows popup menus for the controls given to SetPopupContextMenu.</summary>
    public class BarManager : Component, ISupportInitialize
    {
        public BarManager()
        {
            Items = new BarItems(this);
        }

        public BarManager(IContainer container) : this()
        {
            container?.Add(this);
        }

        public BarItems Items { get; }
        public Control Form { get; set; }
        public bool AllowCustomization { get; set; }
        public bool AllowQuickCustomization { get; set; }
        public bool AllowShowToolbarsPopup { get; set; }
        public bool DockingEnabled { get; set; }
        public int MaxItemId { get; set; }
        public object Images { get; set; }

        public event ItemClickEventHandler ItemClick;

        internal void RaiseItemClick(ItemClickEventArgs e) => ItemClick?.Invoke(this, e);

        public void SetPopupContextMenu(Control control, PopupMenu menu)
        {
            control.MouseUp += (s, e) =>
            {
                if (e.Button == MouseButtons.Right)
                    menu.ShowPopup(control.PointToScreen(e.Location));
            };
        }

        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>A menu of item links, shown in a ContextMenuStrip; clicking an entry clicks its item.</summary>
    public class PopupMenu : Component, ISupportInitialize
    {
        private ContextMenuStrip _strip;

        public PopupMenu() { }

        public PopupMenu(IContainer container) : this()
        {
            container?.Add(this);
        }

        public PopupMenu(BarManager manager) : this()
        {
            Manager = manager;
        }

        public event CancelEventHandler BeforePopup;
        public event EventHandler Popup;
        public event EventHandler CloseUp;

        public BarManager Manager { get; set; }
        public string Name { get; set; }
        public BarItemLinkCollection ItemLinks { get; } = new BarItemLinkCollection();
        public bool Visible => _strip != null && _strip.Visible;

        public BarItemLink AddItem(BarItem item) => ItemLinks.Add(item);

        public void AddItems(BarItem[] items)
        {
            foreach (BarItem item in items)
                AddItem(item);
        }

        public void ClearLinks() => ItemLinks.Clear();

        public void ShowPopup(Point screenLocation)
        {
            var cancel = new CancelEventArgs();
            BeforePopup?.Invoke(this, cancel);
            if (cancel.Cancel)
                return;
            _strip?.Dispose();
            _strip = BuildStrip();
            _strip.Closed += (s, e) => CloseUp?.Invoke(this, EventArgs.Empty);
            _strip.Show(screenLocation);
            Popup?.Invoke(this, EventArgs.Empty);
        }

        public void ShowPopup(BarManager manager, Point screenLocation)
        {
            Manager = manager;
            ShowPopup(screenLocation);
        }

        public void HidePopup() => _strip?.Close();

        private ContextMenuStrip BuildStrip()
        {
            var strip = new ContextMenuStrip();
            foreach (BarItemLink link in ItemLinks)
            {
                BarItem item = link.Item;
                if (!link.Visible || !item.VisibleAtRuntime)
                    continue;
                if (link.BeginGroup && strip.Items.Count > 0)
                    strip.Items.Add(new ToolStripSeparator());
                var entry = new ToolStripMenuItem(item.Caption, item.Glyph) { Enabled = item.Enabled, ToolTipText = item.Hint };
                AppearanceObject appearance = item.Enabled ? item.ItemInMenuAppearance.Normal : item.ItemInMenuAppearance.Disabled;
                if (appearance.Options.UseForeColor)
                    entry.ForeColor = appearance.ForeColor;
                if (appearance.Options.UseBackColor && appearance.BackColor.A == 255)
                    entry.BackColor = appearance.BackColor;
                if (appearance.Options.UseFont)
                    entry.Font = appearance.Font;
                if (item is BarCheckItem check)
                    entry.Checked = check.Checked;
                BarItemLink clicked = link;
                entry.Click += (s, e) =>
                {
                    clicked.Item.PerformClick(clicked);
                    Manager?.RaiseItemClick(new ItemClickEventArgs(clicked.Item, clicked));
                };
                strip.Items.Add(entry);
            }
            return strip;
        }

        public void BeginInit() { }
        public void EndInit() { }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                _strip?.Dispose();
            base.Dispose(disposing);
        }
    }
}

namespace DevExpress.XtraBars.Ribbon
{
    /// <summary>The form of a ribbon window: a plain Form here (the ribbon itself is not drawn).</summary>
    public class RibbonForm : XtraForm
    {
    }
}
