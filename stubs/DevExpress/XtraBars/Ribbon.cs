// Stand-in for DevExpress.XtraBars ribbons, backstage views, galleries and the tabbed document
// manager: a ribbon shows its pages as tabs whose groups of item links are tool strips (items
// raise ItemClick as in a bar), with an application tab that shows its backstage view; a
// backstage view lists its tabs and buttons on the left and shows the selected tab's content;
// a gallery bar item drops down its gallery's items (checked one at a time when asked); a
// document manager shows the controls it is given as tabs of its MDI parent form.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars.Ribbon.Gallery;
using DevExpress.XtraEditors;

namespace DevExpress.XtraBars.Ribbon.Gallery
{
    /// <summary>
    /// Ribbons, backstage views and tabbed documents are built here from plain Windows Forms tab
    /// controls and tool strips. Settings such as the expand-collapse button and the backstage
    /// color scheme are stored without effect, whereas the DevExpress controls paint and lay
    /// themselves out by them.
    /// </summary>
    public enum ItemCheckMode { None, SingleCheck, SingleRadio, Multiple }

    /// <summary>The groups of gallery items of a gallery bar item.</summary>
    public class GalleryControlGallery
    {
        public List<GalleryItemGroup> Groups { get; } = new List<GalleryItemGroup>();
        public ItemCheckMode ItemCheckMode { get; set; }
        public int MinimumColumnCount { get; set; }
        public int ColumnCount { get; set; }
        public bool ShowItemText { get; set; }

        /// <summary>Checks an item; with single checking the other items are unchecked.</summary>
        internal void Check(GalleryItem item, bool check)
        {
            if (check && (ItemCheckMode == ItemCheckMode.SingleCheck || ItemCheckMode == ItemCheckMode.SingleRadio))
                foreach (GalleryItem other in Groups.SelectMany(g => g.Items))
                    other.Checked = false;
            item.Checked = check;
        }
    }
}

namespace DevExpress.XtraBars.Ribbon
{
    public enum RibbonControlColorScheme { Default, Yellow, Blue, Green, Orange, DarkBlue, Purple, Red, Teal }

    public class GalleryItemClickEventArgs : EventArgs
    {
        public GalleryItemClickEventArgs(GalleryItem item)
        {
            Item = item;
        }

        public GalleryItem Item { get; }
    }

    public delegate void GalleryItemClickEventHandler(object sender, GalleryItemClickEventArgs e);

    public class GalleryItem
    {
        public GalleryItem() { }

        public GalleryItem(Image image, string caption, string description)
        {
            Image = image;
            Caption = caption;
            Description = description;
        }

        public event GalleryItemClickEventHandler ItemClick;

        public Image Image { get; set; }
        public string Caption { get; set; }
        public string Description { get; set; }
        public string Hint { get; set; }
        public object Tag { get; set; }
        public object Value { get; set; }
        public bool Checked { get; set; }
        public bool Visible { get; set; } = true;

        internal void RaiseItemClick() => ItemClick?.Invoke(this, new GalleryItemClickEventArgs(this));
    }

    public class GalleryItemCollection : List<GalleryItem>
    {
    }

    public class GalleryItemGroup
    {
        public string Caption { get; set; }
        public GalleryItemCollection Items { get; } = new GalleryItemCollection();

        public List<GalleryItem> GetCheckedItems() => Items.Where(i => i.Checked).ToList();
    }

    /// <summary>A group of item links on a ribbon page.</summary>
    public class RibbonPageGroup
    {
        public RibbonPageGroup() { }

        public RibbonPageGroup(string text)
        {
            Text = text;
        }

        public string Text { get; set; }
        public string Name { get; set; }
        public bool Visible { get; set; } = true;
        public RibbonPageGroupItemLinkCollection ItemLinks { get; } = new RibbonPageGroupItemLinkCollection();
    }

    public class RibbonPageGroupItemLinkCollection : BarItemLinkCollection
    {
        /// <summary>
        /// keyTip and dropDownKeyTip are ignored in this stub, so no key tips ever show, unlike the
        /// DevExpress ribbon, which displays them when the user presses Alt.
        /// </summary>
        public BarItemLink Add(BarItem item, bool beginGroup, string keyTip, string dropDownKeyTip, bool visible)
        {
            BarItemLink link = Add(item, beginGroup);
            link.Visible = visible;
            return link;
        }
    }

    public class RibbonPage
    {
        public RibbonPage() { }

        public RibbonPage(string text)
        {
            Text = text;
        }

        public string Text { get; set; }
        public string Name { get; set; }
        public bool Visible { get; set; } = true;
        public List<RibbonPageGroup> Groups { get; } = new List<RibbonPageGroup>();
    }

    /// <summary>The ribbon (see the file header); its items belong to an inner bar manager.</summary>
    public class RibbonControl : UserControl, ISupportInitialize
    {
        private readonly BarManager _manager = new BarManager();
        private readonly TabControl _tabs = new TabControl { Dock = DockStyle.Fill };
        private TabPage _applicationPage;

        public RibbonControl()
        {
            Dock = DockStyle.Top;
            Height = 120;
            Controls.Add(_tabs);
            _tabs.SelectedIndexChanged += (s, e) =>
            {
                if (_tabs.SelectedTab != _applicationPage && _applicationShown)
                {
                    _applicationShown = false;
                    AfterApplicationButtonContentControlHidden?.Invoke(this, EventArgs.Empty);
                }
                else if (_tabs.SelectedTab == _applicationPage)
                    _applicationShown = true;
            };
        }

        private bool _applicationShown;

        public event EventHandler AfterApplicationButtonContentControlHidden;

        public BarItems Items => _manager.Items;
        public List<RibbonPage> Pages { get; } = new List<RibbonPage>();
        public XtraEditors.Repository.RepositoryItemCollection RepositoryItems { get; } = new XtraEditors.Repository.RepositoryItemCollection();
        public BarButtonItem ExpandCollapseItem { get; } = new BarButtonItem();
        public DefaultBoolean ShowExpandCollapseButton { get; set; }
        public int MaxItemId { get; set; }
        public Control ApplicationButtonDropDownControl { get; set; }
        public string ApplicationCaption { get => _caption; set { _caption = value; UpdateCaption(); } }
        private string _caption;
        public string ApplicationDocumentCaption { get => _documentCaption; set { _documentCaption = value; UpdateCaption(); } }
        private string _documentCaption;
        public Image ApplicationIcon { get; set; }
        public RibbonStatusBar StatusBar { get; set; }

        public event ItemClickEventHandler ItemClick
        {
            add => _manager.ItemClick += value;
            remove => _manager.ItemClick -= value;
        }

        private void UpdateCaption()
        {
            Form form = FindForm();
            if (form != null && !string.IsNullOrEmpty(_caption))
                form.Text = string.IsNullOrEmpty(_documentCaption) ? _caption : _documentCaption + " - " + _caption;
        }

        /// <summary>Builds the tabs: the application tab, then a tool strip per visible page.</summary>
        public void Rebuild()
        {
            _tabs.TabPages.Clear();
            if (ApplicationButtonDropDownControl != null)
            {
                // The application content is shown as an ordinary first tab captioned File, where
                // the DevExpress ribbon draws an application button that opens it.
                _applicationPage = new TabPage("File");
                ApplicationButtonDropDownControl.Dock = DockStyle.Fill;
                _applicationPage.Controls.Add(ApplicationButtonDropDownControl);
                _tabs.TabPages.Add(_applicationPage);
            }
            foreach (RibbonPage page in Pages.Where(p => p.Visible))
            {
                var tab = new TabPage(page.Text);
                var strip = new ToolStrip { Dock = DockStyle.Fill, GripStyle = ToolStripGripStyle.Hidden, ImageScalingSize = new Size(16, 16) };
                foreach (RibbonPageGroup group in page.Groups.Where(g => g.Visible))
                {
                    if (strip.Items.Count > 0)
                        strip.Items.Add(new ToolStripSeparator());
                    strip.Items.AddRange(_manager.BuildItems(group.ItemLinks, false));
                }
                tab.Controls.Add(strip);
                _tabs.TabPages.Add(tab);
            }
            if (_tabs.TabPages.Count > (_applicationPage != null ? 1 : 0))
                _tabs.SelectedIndex = _applicationPage != null ? 1 : 0;
            UpdateCaption();
        }

        /// <summary>Leaves the application tab for the first page.</summary>
        public void HideApplicationButtonContentControl()
        {
            if (_tabs.SelectedTab == _applicationPage && _tabs.TabPages.Count > 1)
                _tabs.SelectedIndex = 1;
        }

        public void ShowApplicationButtonContentControl()
        {
            if (_applicationPage != null)
                _tabs.SelectedTab = _applicationPage;
        }

        public void BeginInit() { }

        public void EndInit() => Rebuild();

        protected override void OnParentChanged(EventArgs e)
        {
            base.OnParentChanged(e);
            UpdateCaption();
        }
    }

    public class RibbonStatusBar : StatusStrip
    {
        public RibbonStatusBar()
        {
            Dock = DockStyle.Bottom;
        }

        public RibbonControl Ribbon { get; set; }
    }

    public class BackstageViewItemEventArgs : EventArgs
    {
        public BackstageViewItemEventArgs(BackstageViewItemBase item)
        {
            Item = item;
        }

        public BackstageViewItemBase Item { get; }
    }

    public delegate void BackstageViewItemEventHandler(object sender, BackstageViewItemEventArgs e);

    public abstract class BackstageViewItemBase : Component
    {
        public string Caption { get; set; }
        public Image Glyph { get; set; }
        public string Name { get; set; }
        public bool Visible { get; set; } = true;
        public bool Enabled { get; set; } = true;
    }

    public class BackstageViewTabItem : BackstageViewItemBase
    {
        public BackstageViewClientControl ContentControl { get; set; }
        public bool Selected { get; set; }
    }

    public class BackstageViewButtonItem : BackstageViewItemBase
    {
        public event BackstageViewItemEventHandler ItemClick;

        internal void PerformClick() => ItemClick?.Invoke(this, new BackstageViewItemEventArgs(this));
    }

    /// <summary>The content of a backstage tab.</summary>
    public class BackstageViewClientControl : Panel
    {
    }

    /// <summary>Tabs and buttons listed on the left; the selected tab's content fills the rest.</summary>
    public class BackstageViewControl : Control, ISupportInitialize
    {
        private readonly ToolStrip _list = new ToolStrip { Dock = DockStyle.Left, LayoutStyle = ToolStripLayoutStyle.VerticalStackWithOverflow, GripStyle = ToolStripGripStyle.Hidden, Width = 140 };
        private BackstageViewTabItem _selected;

        public BackstageViewControl()
        {
            Controls.Add(_list);
        }

        public event EventHandler SelectedTabChanged;

        public List<BackstageViewItemBase> Items { get; } = new List<BackstageViewItemBase>();
        public RibbonControl Ribbon { get; set; }
        /// <summary>
        /// Stored only; nothing in this stub tints the view by it, while the DevExpress backstage
        /// view colors itself by the chosen scheme.
        /// </summary>
        public RibbonControlColorScheme ColorScheme { get; set; }

        public BackstageViewTabItem SelectedTab
        {
            get => _selected;
            set
            {
                if (_selected == value)
                    return;
                if (_selected != null)
                    _selected.Selected = false;
                _selected = value;
                if (value != null)
                    value.Selected = true;
                foreach (BackstageViewTabItem tab in Items.OfType<BackstageViewTabItem>())
                    if (tab.ContentControl != null)
                    {
                        tab.ContentControl.Dock = DockStyle.Fill;
                        tab.ContentControl.Visible = tab == value;
                        if (tab == value)
                            tab.ContentControl.BringToFront();
                    }
                SelectedTabChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        public int SelectedTabIndex
        {
            get => Items.IndexOf(_selected);
            set => SelectedTab = value >= 0 && value < Items.Count ? Items[value] as BackstageViewTabItem : null;
        }

        public void BeginInit() { }

        /// <summary>Lists the items on the left.</summary>
        public void EndInit()
        {
            _list.Items.Clear();
            foreach (BackstageViewItemBase item in Items.Where(i => i.Visible))
            {
                var entry = new ToolStripButton(item.Caption, item.Glyph) { Enabled = item.Enabled, ImageAlign = ContentAlignment.MiddleLeft, TextAlign = ContentAlignment.MiddleLeft };
                BackstageViewItemBase chosen = item;
                entry.Click += (s, e) =>
                {
                    if (chosen is BackstageViewTabItem tab)
                        SelectedTab = tab;
                    else
                        ((BackstageViewButtonItem)chosen).PerformClick();
                };
                _list.Items.Add(entry);
            }
            BackstageViewTabItem selected = _selected ?? Items.OfType<BackstageViewTabItem>().FirstOrDefault(t => t.Selected);
            _selected = null;
            SelectedTab = selected;
        }
    }

    /// <summary>A form with a ribbon at its top and a status bar at its bottom.</summary>
    public class RibbonForm : XtraForm
    {
        public RibbonControl Ribbon { get; set; }
        public RibbonStatusBar StatusBar { get; set; }
    }
}

namespace DevExpress.XtraBars.Docking2010.Views
{
    /// <summary>A control shown as a document of a view.</summary>
    public class BaseDocument
    {
        internal BaseDocument(Control control)
        {
            Control = control;
        }

        public Control Control { get; }
        public string Caption { get => Control.Text; set => Control.Text = value; }
    }

    public class DocumentEventArgs : EventArgs
    {
        public DocumentEventArgs(BaseDocument document)
        {
            Document = document;
        }

        public BaseDocument Document { get; }
    }

    public delegate void DocumentEventHandler(object sender, DocumentEventArgs e);

    /// <summary>Shows documents; the tabbed view shows each as a tab.</summary>
    public abstract class BaseView : Component
    {
        internal DocumentManager Manager { get; set; }

        public abstract BaseDocument AddDocument(Control control);

        public abstract void ActivateDocument(Control control);
    }
}

namespace DevExpress.XtraBars.Docking2010.Views.Tabbed
{
    public class TabbedView : BaseView
    {
        private readonly TabControl _tabs = new TabControl { Dock = DockStyle.Fill };
        private readonly List<BaseDocument> _documents = new List<BaseDocument>();

        public TabbedView()
        {
            _tabs.SelectedIndexChanged += (s, e) => Manager?.RaiseDocumentActivate(_tabs.SelectedIndex >= 0 && _tabs.SelectedIndex < _documents.Count ? _documents[_tabs.SelectedIndex] : null);
        }

        public TabbedView(IContainer container) : this()
        {
            container?.Add(this);
        }

        public IList<BaseDocument> Documents => _documents.AsReadOnly();

        public override BaseDocument AddDocument(Control control)
        {
            Form parent = Manager?.MdiParent;
            if (parent != null && _tabs.Parent != parent)
            {
                parent.Controls.Add(_tabs);
                _tabs.BringToFront();
            }
            var document = new BaseDocument(control);
            _documents.Add(document);
            var page = new TabPage(control.Text);
            control.Dock = DockStyle.Fill;
            page.Controls.Add(control);
            _tabs.TabPages.Add(page);
            _tabs.SelectedTab = page;
            if (_documents.Count == 1)
                Manager?.RaiseDocumentActivate(document);
            return document;
        }

        public override void ActivateDocument(Control control)
        {
            int index = _documents.FindIndex(d => d.Control == control);
            if (index >= 0)
                _tabs.SelectedIndex = index;
        }
    }
}

namespace DevExpress.XtraBars.Docking2010
{
    using DevExpress.XtraBars.Docking2010.Views;

    /// <summary>Shows documents (controls) in its view, inside its MDI parent form.</summary>
    public class DocumentManager : Component, ISupportInitialize
    {
        private BaseView _view;

        public DocumentManager() { }

        public DocumentManager(IContainer container) : this()
        {
            container?.Add(this);
        }

        public event DocumentEventHandler DocumentActivate;

        public Form MdiParent { get; set; }
        public object MenuManager { get; set; }
        public List<BaseView> ViewCollection { get; } = new List<BaseView>();

        public BaseView View
        {
            get => _view;
            set
            {
                _view = value;
                if (value != null)
                    value.Manager = this;
            }
        }

        internal void RaiseDocumentActivate(BaseDocument document) => DocumentActivate?.Invoke(this, new DocumentEventArgs(document));

        public void BeginInit() { }
        public void EndInit() { }
    }
}
