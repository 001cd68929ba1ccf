// Stand-in for DevExpress.XtraBars menus and bars: bar items raise ItemClick; a popup menu shows
// its item links (sub menus, check items, static and edit items) in a Windows Forms
// ContextMenuStrip; the bar manager owns the items, attaches popup menus to controls and shows
// its bars as tool strips (the main menu as a menu strip) in the dock controls of its form.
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
        /// <summary>
        /// Stored only: nothing here shows the super tooltip, so an item shows just its Hint as a
        /// plain tooltip, whereas DevExpress shows the SuperTip.
        /// </summary>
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
        public Guid CategoryGuid { get; set; }
        /// <summary>
        /// Stored only: no key is bound here, so pressing the shortcut does not click the item,
        /// unlike DevExpress, where the item shortcut raises ItemClick.
        /// </summary>
        public BarShortcut ItemShortcut { get; set; } = BarShortcut.Empty;
        public BarItemPaintStyle PaintStyle { get; set; }
        public BarItemLinkAlignment Alignment { get; set; }
        public int Width { get; set; }

        /// <summary>The links to this item in the menus and bars of its manager.</summary>
        public List<BarItemLink> Links { get; } = new List<BarItemLink>();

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
        /// <summary>
        /// ButtonStyle, Down, GroupIndex and the drop-down settings are stored only: a Check-style
        /// button does not toggle Down when clicked and shows no pressed state, unlike DevExpress.
        /// </summary>
        public BarButtonStyle ButtonStyle { get; set; }
        public bool ActAsDropDown { get; set; }
        public object DropDownControl { get; set; }
        public bool Down { get; set; }
        public int GroupIndex { get; set; }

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

        /// <summary>Check items of one group index act as radio items: the item checked reports it, the others go off silently; a click leaves a checked one on.</summary>
        public int GroupIndex { get; set; }

        public bool BindableChecked { get => Checked; set => Checked = value; }

        public bool Checked
        {
            get => _checked;
            set
            {
                if (_checked == value)
                    return;
                _checked = value;
                if (value && GroupIndex > 0 && Manager != null)
                    foreach (BarCheckItem other in Manager.Items.OfType<BarCheckItem>())
                        if (other != this && other.GroupIndex == GroupIndex)
                        {
                            other._checked = false;
                            other.OnChanged();
                        }
                if (value || GroupIndex <= 0)
                    CheckedChanged?.Invoke(this, new ItemClickEventArgs(this, null));
                OnChanged();
            }
        }

        private bool _checked;

        protected override void OnClick(BarItemLink link)
        {
            Checked = !Checked || GroupIndex > 0;
            base.OnClick(link);
        }
    }

    /// <summary>The place of an item in a menu: the item and whether a separator comes before it.</summary>
    public class BarItemLink
    {
        internal BarItemLink(BarItem item)
        {
            Item = item;
            item.Links.Add(this);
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

        public BarItemLink Add(BarItem item, bool beginGroup)
        {
            BarItemLink link = Add(item);
            link.BeginGroup = beginGroup;
            return link;
        }

        public void Remove(BarItemLink link) => _links.Remove(link);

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

        public void Clear() => _items.Clear();

        public IEnumerator GetEnumerator() => _items.GetEnumerator();
    }

    /// <summary>Owns the bar items of a form, shows popup menus for the controls given to SetPopupContextMenu and shows its bars in its dock controls.</summary>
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
        public List<Bar> Bars { get; } = new List<Bar>();
        public List<BarManagerCategory> Categories { get; } = new List<BarManagerCategory>();
        public BarDockControlCollection DockControls { get; } = new BarDockControlCollection();
        public Bar MainMenu { get; set; }
        public Bar StatusBar { get; set; }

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

        public void EndInit() => ForceInitialize();

        /// <summary>Shows each bar in the dock control of its dock style.</summary>
        public void ForceInitialize()
        {
            foreach (BarDockControl dock in DockControls)
                dock.Manager = this;
            foreach (BarDockControl dock in DockControls)
                dock.Rebuild(Bars.Where(b => b.DockStyle == dock.DockStyleOf).ToList());
        }

        public void ForceLinkCreate() => ForceInitialize();

        /// <summary>The Windows Forms items of a list of links (sub items as drop-downs, check items as checkable entries).</summary>
        internal ToolStripItem[] BuildItems(IEnumerable<BarItemLink> links, bool inMenu)
        {
            var items = new List<ToolStripItem>();
            foreach (BarItemLink link in links)
            {
                BarItem item = link.Item;
                if (!link.Visible || !item.VisibleAtRuntime)
                    continue;
                if (link.BeginGroup && items.Count > 0)
                    items.Add(new ToolStripSeparator());
                items.Add(BuildItem(link, inMenu));
            }
            return items.ToArray();
        }

        private ToolStripItem BuildItem(BarItemLink link, bool inMenu)
        {
            BarItem item = link.Item;
            ToolStripItem entry;
            switch (item)
            {
                case RibbonGalleryBarItem gallery:
                    var galleryDrop = inMenu ? (ToolStripDropDownItem)new ToolStripMenuItem(item.Caption, item.Glyph) : new ToolStripDropDownButton(item.Caption, item.Glyph);
                    galleryDrop.DropDownOpening += (s, e) =>
                    {
                        galleryDrop.DropDownItems.Clear();
                        foreach (Ribbon.GalleryItem galleryItem in gallery.Gallery.Groups.SelectMany(g => g.Items).Where(i => i.Visible))
                        {
                            Ribbon.GalleryItem chosen = galleryItem;
                            var entryItem = new ToolStripMenuItem(gallery.Gallery.ShowItemText ? galleryItem.Caption : string.Empty, galleryItem.Image) { Checked = galleryItem.Checked, ToolTipText = galleryItem.Hint };
                            entryItem.Click += (o, a) =>
                            {
                                if (gallery.Gallery.ItemCheckMode != Ribbon.Gallery.ItemCheckMode.None)
                                    gallery.Gallery.Check(chosen, !chosen.Checked || gallery.Gallery.ItemCheckMode == Ribbon.Gallery.ItemCheckMode.SingleRadio);
                                chosen.RaiseItemClick();
                            };
                            galleryDrop.DropDownItems.Add(entryItem);
                        }
                    };
                    galleryDrop.DropDownItems.Add(new ToolStripMenuItem());
                    entry = galleryDrop;
                    break;
                case BarSubItem sub:
                    var dropDown = inMenu ? (ToolStripDropDownItem)new ToolStripMenuItem(item.Caption, item.Glyph) : new ToolStripDropDownButton(item.Caption, item.Glyph);
                    dropDown.DropDownOpening += (s, e) =>
                    {
                        sub.RaisePopup();
                        dropDown.DropDownItems.Clear();
                        dropDown.DropDownItems.AddRange(BuildItems(sub.ItemLinks, true));
                    };
                    dropDown.DropDownItems.AddRange(BuildItems(sub.ItemLinks, true));
                    entry = dropDown;
                    break;
                case BarStaticItem _:
                    entry = new ToolStripLabel(item.Caption, item.Glyph);
                    break;
                case BarEditItem edit:
                    BaseEdit editor = edit.CreateEditor();
                    entry = new ToolStripControlHost(editor) { AutoSize = false, Size = new Size(edit.Width > 0 ? edit.Width : 100, edit.EditHeight > 0 ? edit.EditHeight : editor.Height) };
                    break;
                default:
                    var button = inMenu ? (ToolStripItem)new ToolStripMenuItem(item.Caption, item.Glyph) : new ToolStripButton(item.Caption, item.Glyph);
                    if (item is BarCheckItem check)
                    {
                        if (button is ToolStripMenuItem menuItem) menuItem.Checked = check.Checked;
                        if (button is ToolStripButton toolButton) toolButton.Checked = check.Checked;
                    }
                    else if (item is BarToggleSwitchItem toggle)
                    {
                        if (button is ToolStripMenuItem menuItem) menuItem.Checked = toggle.Checked;
                        if (button is ToolStripButton toolButton) toolButton.Checked = toggle.Checked;
                    }
                    BarItemLink clicked = link;
                    button.Click += (s, e) =>
                    {
                        clicked.Item.PerformClick(clicked);
                        RaiseItemClick(new ItemClickEventArgs(clicked.Item, clicked));
                    };
                    if (!inMenu && item.PaintStyle != BarItemPaintStyle.Caption && item.PaintStyle != BarItemPaintStyle.CaptionGlyph && item.Glyph != null)
                        button.DisplayStyle = ToolStripItemDisplayStyle.Image;
                    entry = button;
                    break;
            }
            entry.Enabled = item.Enabled;
            entry.ToolTipText = item.Hint;
            // A menu title shows no hint of its caption: Mono's would come up over the opened menu.
            if (entry is ToolStripDropDownButton)
                entry.AutoToolTip = false;
            if (item.Alignment == BarItemLinkAlignment.Right)
                entry.Alignment = ToolStripItemAlignment.Right;
            AppearanceObject appearance = inMenu ? (item.Enabled ? item.ItemInMenuAppearance.Normal : item.ItemInMenuAppearance.Disabled) : item.ItemAppearance.Normal;
            if (appearance.Options.UseForeColor)
                entry.ForeColor = appearance.ForeColor;
            if (appearance.Options.UseBackColor && appearance.BackColor.A == 255)
                entry.BackColor = appearance.BackColor;
            if (appearance.Options.UseFont)
                entry.Font = appearance.Font;
            return entry;
        }
    }

    public class BarDockControlCollection : List<BarDockControl>
    {
    }

    public enum BarDockStyle { None, Left, Top, Right, Bottom, Standalone }

    public enum BarItemLinkAlignment { Default, Left, Right }

    public enum BarItemPaintStyle { Standard, Caption, CaptionInMenu, CaptionGlyph }

    public enum BarLinkUserDefines { None, Caption, Glyph, PaintStyle, Width, KeyTip }

    public enum BarButtonStyle { Default, DropDown, Check, CheckDropDown }

    public enum BarStaticItemSize { None, Content, Spring }

    /// <summary>A keyboard shortcut of a bar item.</summary>
    public class BarShortcut
    {
        public static BarShortcut Empty { get; } = new BarShortcut(Keys.None);

        public BarShortcut(Keys key)
        {
            Key = key;
        }

        public Keys Key { get; }
        public bool IsExist => Key != Keys.None;
    }

    public class BarManagerCategory
    {
        public BarManagerCategory() { }

        public BarManagerCategory(string name, Guid guid)
        {
            Name = name;
            Guid = guid;
        }

        public string Name { get; set; }
        public Guid Guid { get; set; }
    }

    /// <summary>How a designer stores a link: the item and whether a separator comes before it.</summary>
    public class LinkPersistInfo
    {
        public LinkPersistInfo(BarItem item) : this(item, false) { }

        public LinkPersistInfo(BarItem item, bool beginGroup)
        {
            Item = item;
            BeginGroup = beginGroup;
        }

        /// <summary>
        /// This stub ignores the user-define flag and keeps only the item and the separator, while
        /// DevExpress applies the user-defined link settings.
        /// </summary>
        public LinkPersistInfo(BarLinkUserDefines userDefine, BarItem item, bool beginGroup) : this(item, beginGroup) { }

        /// <summary>
        /// The paint style given with a user define is dropped here and the link keeps the item's
        /// own style, whereas DevExpress gives the link that paint style.
        /// </summary>
        public LinkPersistInfo(BarLinkUserDefines userDefine, BarItem item, BarItemPaintStyle paintStyle) : this(item, false) { }

        /// <summary>
        /// This stub drops the caption, visibility, width, glyph and paint style, so the link shows
        /// the item's own values, whereas DevExpress uses the values the user-define flags name.
        /// </summary>
        public LinkPersistInfo(BarLinkUserDefines userDefine, BarItem item, string caption, bool beginGroup, bool visible, bool userCaptionVisible, int width, Image glyph, BarItemPaintStyle paintStyle)
            : this(item, beginGroup) { }

        public BarItem Item { get; }
        public bool BeginGroup { get; }
    }

    /// <summary>Adds the links a designer lists to a link collection.</summary>
    public class LinkPersistInfoCollection
    {
        private readonly BarItemLinkCollection _links;

        internal LinkPersistInfoCollection(BarItemLinkCollection links)
        {
            _links = links;
        }

        public void Add(LinkPersistInfo info) => _links.Add(info.Item, info.BeginGroup);

        public void Clear() => _links.Clear();

        public void AddRange(LinkPersistInfo[] infos)
        {
            foreach (LinkPersistInfo info in infos)
                Add(info);
        }
    }

    /// <summary>A sub menu: its links drop down from it.</summary>
    public class BarSubItem : BarItem
    {
        public BarSubItem() { }

        public BarSubItem(BarManager manager, string caption)
        {
            Caption = caption;
            manager?.Items.Add(this);
        }

        public event EventHandler Popup;

        public BarItemLinkCollection ItemLinks { get; } = new BarItemLinkCollection();
        public LinkPersistInfoCollection LinksPersistInfo => new LinkPersistInfoCollection(ItemLinks);

        public BarItemLink AddItem(BarItem item) => ItemLinks.Add(item);

        internal void RaisePopup() => Popup?.Invoke(this, EventArgs.Empty);
    }

    /// <summary>Text in a bar (a label).</summary>
    public class BarStaticItem : BarItem
    {
        /// <summary>
        /// These settings are stored only: a Spring item does not stretch to fill the bar and the
        /// border and alignment change nothing, unlike DevExpress.
        /// </summary>
        public BarStaticItemSize AutoSize { get; set; }
        public StringAlignment TextAlignment { get; set; }
        public XtraEditors.Controls.BorderStyles Border { get; set; }
        public Size Size { get; set; }
    }

    /// <summary>An editor in a bar: the editor made from Edit; EditValue follows it.</summary>
    public class BarEditItem : BarItem
    {
        private object _editValue;

        public event EventHandler EditValueChanged;

        public XtraEditors.Repository.RepositoryItem Edit { get; set; }
        public int EditHeight { get; set; }

        public object EditValue
        {
            get => _editValue;
            set
            {
                if (Equals(_editValue, value))
                    return;
                _editValue = value;
                EditValueChanged?.Invoke(this, EventArgs.Empty);
                OnChanged();
            }
        }

        internal BaseEdit CreateEditor()
        {
            string name = Edit?.EditorTypeName ?? "TextEdit";
            Type type = typeof(BaseEdit).Assembly.GetType("DevExpress.XtraEditors." + name) ?? typeof(TextEdit);
            var editor = (BaseEdit)Activator.CreateInstance(type);
            if (Edit is XtraEditors.Repository.RepositoryItemComboBox combo && editor is ComboBoxEdit comboEdit)
                foreach (object entry in combo.Items)
                    comboEdit.Properties.Items.Add(entry);
            editor.EditValue = _editValue;
            editor.EditValueChanged += (s, e) => EditValue = editor.EditValue;
            return editor;
        }
    }

    /// <summary>An on/off switch in a bar.</summary>
    public class BarToggleSwitchItem : BarItem
    {
        private bool _checked;

        public event ItemClickEventHandler CheckedChanged;

        public bool Checked
        {
            get => _checked;
            set
            {
                if (_checked == value)
                    return;
                _checked = value;
                CheckedChanged?.Invoke(this, new ItemClickEventArgs(this, null));
                OnChanged();
            }
        }

        protected override void OnClick(BarItemLink link)
        {
            Checked = !Checked;
            base.OnClick(link);
        }
    }

    /// <summary>A menu of a workspace manager's workspaces.</summary>
    public class BarWorkspaceMenuItem : BarSubItem
    {
        /// <summary>
        /// Stored only: the menu lists no workspaces of its own and shows just its ItemLinks,
        /// unlike DevExpress, which fills it from the workspace manager.
        /// </summary>
        public WorkspaceManager WorkspaceManager { get; set; }
    }

    /// <summary>A gallery in a bar: clicking a gallery item raises its ItemClick.</summary>
    public class RibbonGalleryBarItem : BarSubItem
    {
        public Ribbon.Gallery.GalleryControlGallery Gallery { get; } = new Ribbon.Gallery.GalleryControlGallery();
    }

    public class OptionsBar
    {
        /// <summary>
        /// None of these options is read here and they change nothing about how a bar is drawn or
        /// laid out, unlike DevExpress.
        /// </summary>
        public bool UseWholeRow { get; set; }
        public bool MultiLine { get; set; }
        public bool DrawDragBorder { get; set; } = true;
        public bool AllowQuickCustomization { get; set; } = true;
        public bool DrawBorder { get; set; } = true;
    }

    /// <summary>A tool bar (or the main menu) of a bar manager.</summary>
    public class Bar
    {
        public Bar() { }

        public Bar(BarManager manager, string name)
        {
            Manager = manager;
            BarName = name;
            manager?.Bars.Add(this);
        }

        public BarManager Manager { get; set; }
        public string BarName { get; set; }
        public string Text { get; set; }
        public int DockCol { get; set; }
        public int DockRow { get; set; }
        public BarDockStyle DockStyle { get; set; } = BarDockStyle.Top;
        public bool Visible { get => _visible; set { _visible = value; Manager?.ForceInitialize(); } }
        private bool _visible = true;
        public OptionsBar OptionsBar { get; } = new OptionsBar();
        public BarItemLinkCollection ItemLinks { get; } = new BarItemLinkCollection();
        public LinkPersistInfoCollection LinksPersistInfo => new LinkPersistInfoCollection(ItemLinks);

        public BarItemLink AddItem(BarItem item) => ItemLinks.Add(item);

        // The strip showing this bar, set when its dock control is built (read by name through
        // reflection by callers that measure the menu bar).
        internal Controls.CustomBarControl barControl;
    }

    /// <summary>The strip along one side of a form where a bar manager shows its bars.</summary>
    public class BarDockControl : Control
    {
        private readonly List<ToolStrip> _strips = new List<ToolStrip>();

        public BarDockControl()
        {
            Height = 0;
        }

        public BarManager Manager { get; set; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();

        internal BarDockStyle DockStyleOf
            => Dock == DockStyle.Top ? BarDockStyle.Top : Dock == DockStyle.Bottom ? BarDockStyle.Bottom : Dock == DockStyle.Left ? BarDockStyle.Left : Dock == DockStyle.Right ? BarDockStyle.Right : BarDockStyle.None;

        internal void Rebuild(List<Bar> bars)
        {
            foreach (ToolStrip old in _strips)
            {
                Controls.Remove(old);
                old.Dispose();
            }
            _strips.Clear();
            foreach (Bar bar in bars.Where(b => b.Visible).OrderByDescending(b => b.DockRow))
            {
                bool menu = bar == Manager?.MainMenu;
                var strip = new Controls.CustomBarControl(bar) { GripStyle = ToolStripGripStyle.Hidden, Dock = DockStyle.Top };
                bar.barControl = strip;
                strip.Items.AddRange(Manager.BuildItems(bar.ItemLinks, false));
                if (menu)
                    foreach (ToolStripItem item in strip.Items)
                        item.DisplayStyle = ToolStripItemDisplayStyle.Text;
                _strips.Add(strip);
                Controls.Add(strip);
            }
            bool vertical = Dock == DockStyle.Left || Dock == DockStyle.Right;
            if (vertical)
                Width = _strips.Sum(s => s.PreferredSize.Width);
            else
                Height = _strips.Sum(s => s.PreferredSize.Height);
        }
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
        public bool ShowCaption { get; set; }
        public string MenuCaption { get; set; }
        public BarItemLinkCollection ItemLinks { get; } = new BarItemLinkCollection();

        /// <summary>The links as a designer lists them.</summary>
        public LinkPersistInfoCollection LinksPersistInfo => new LinkPersistInfoCollection(ItemLinks);
        public bool Visible => _strip != null && _strip.Visible;
        public bool Opened => Visible;

        public BarItemLink AddItem(BarItem item) => ItemLinks.Add(item);

        public void AddItems(params BarItem[] items)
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
            DevExpress.Utils.Menu.DXPopupMenu.Opening(_strip);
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
            var strip = new ContextMenuStrip { ShowImageMargin = true };
            strip.Items.AddRange((Manager ?? new BarManager()).BuildItems(ItemLinks, true));
            if (ShowCaption && !string.IsNullOrEmpty(MenuCaption))
                strip.Items.Insert(0, new ToolStripLabel(MenuCaption) { Font = new Font(strip.Font, FontStyle.Bold) });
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

namespace DevExpress.XtraBars.Controls
{
    /// <summary>The tool strip that shows one bar.</summary>
    public class CustomBarControl : ToolStrip
    {
        internal CustomBarControl(Bar bar)
        {
            Bar = bar;
        }

        public Bar Bar { get; }
    }
}
