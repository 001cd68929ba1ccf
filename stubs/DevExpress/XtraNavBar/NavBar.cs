// Stand-in for DevExpress.XtraNavBar, XtraTab and XtraGauges controls. A nav bar stacks its
// groups: each caption (drawn by the view's group painter, or by a CustomDrawGroupCaption
// handler) toggles its group, whose control container shows under it while expanded. A tab
// control draws its page headers through its paint style's painter and view infos and shows
// the selected page (SelectedPageChanging may refuse the change). A gauge control draws its
// digital gauges' text as seven-segment style digits.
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
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraNavBar.ViewInfo;

namespace DevExpress.XtraNavBar.ViewInfo
{
    /// <summary>A group caption to draw: its group, bounds and expand button bounds.</summary>
    public class NavGroupInfoArgs : ObjectInfoArgs
    {
        internal NavGroupInfoArgs(GraphicsCache cache, NavBarGroup group, Rectangle bounds, Rectangle buttonBounds)
            : base(cache, bounds, ObjectState.Normal)
        {
            Group = group;
            ButtonBounds = buttonBounds;
        }

        public NavBarGroup Group { get; }
        public Rectangle ButtonBounds { get; set; }
        public Rectangle ExpandCollapseButtonBounds => ButtonBounds;
    }

    public class CustomDrawObjectEventArgs : EventArgs
    {
        internal CustomDrawObjectEventArgs(GraphicsCache cache, ObjectInfoArgs info, AppearanceObject appearance)
        {
            Cache = cache;
            ObjectInfo = info;
            Appearance = appearance;
        }

        public GraphicsCache Cache { get; }
        public Graphics Graphics => Cache.Graphics;
        public ObjectInfoArgs ObjectInfo { get; }
        public Rectangle RealBounds => ObjectInfo.Bounds;
        public AppearanceObject Appearance { get; }
        public bool Handled { get; set; }
    }

    public class CustomDrawNavBarElementEventArgs : CustomDrawObjectEventArgs
    {
        internal CustomDrawNavBarElementEventArgs(GraphicsCache cache, ObjectInfoArgs info, AppearanceObject appearance) : base(cache, info, appearance) { }

        public string Caption { get; set; }
    }

    public delegate void CustomDrawNavBarElementEventHandler(object sender, CustomDrawNavBarElementEventArgs e);

    public class NavBarHitInfo
    {
        public NavBarGroup Group { get; internal set; }
        public bool InGroupCaption { get; internal set; }
        public bool InGroup => Group != null;
        public Point HitPoint { get; internal set; }
    }

    /// <summary>Draws a group caption: background, expand glyph and caption.</summary>
    public class NavGroupPainter : ObjectPainter
    {
        private readonly NavBarControl _navBar;

        internal NavGroupPainter(NavBarControl navBar)
        {
            _navBar = navBar;
        }

        public override void DrawObject(ObjectInfoArgs e)
        {
            var info = (NavGroupInfoArgs)e;
            AppearanceObject appearance = _navBar.Appearance.GroupHeader;
            info.Cache.FillRectangle(appearance.Options.UseBackColor && appearance.BackColor.A > 0 ? appearance.BackColor : SystemColors.ControlLight, info.Bounds);
            if (!info.ButtonBounds.IsEmpty)
            {
                Rectangle b = info.ButtonBounds;
                info.Graphics.DrawString(info.Group.Expanded ? "\u25B2" : "\u25BC", _navBar.Font, SystemBrushes.ControlText, b.Left, b.Top);
            }
            TextRenderer.DrawText(info.Graphics, info.Group.Caption, appearance.Options.UseFont ? appearance.Font : _navBar.Font,
                Rectangle.FromLTRB(info.Bounds.Left + 6, info.Bounds.Top, info.ButtonBounds.IsEmpty ? info.Bounds.Right : info.ButtonBounds.Left, info.Bounds.Bottom),
                appearance.Options.UseForeColor ? appearance.ForeColor : SystemColors.ControlText, TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
        }
    }

    /// <summary>The drawing style of a nav bar.</summary>
    public class BaseViewInfoRegistrator
    {
        public virtual ObjectPainter CreateGroupPainter(NavBarControl navBar) => new NavGroupPainter(navBar);
    }
}

namespace DevExpress.XtraNavBar
{
    public enum NavBarGroupStyle { Default, SmallIconsText, LargeIconsText, ControlContainer }

    /// <summary>The panel under a group that holds its controls.</summary>
    public class NavBarGroupControlContainer : Panel
    {
        public NavBarGroup OwnerGroup { get; internal set; }
    }

    public class NavBarGroup : Component
    {
        private bool _expanded;
        private NavBarGroupControlContainer _container;

        public NavBarGroup() { }

        public NavBarGroup(string caption)
        {
            Caption = caption;
        }

        public NavBarControl NavBar { get; internal set; }
        public string Caption { get => _caption; set { _caption = value; NavBar?.PerformLayout(); } }
        private string _caption;
        public string Name { get; set; }
        public object Tag { get; set; }
        public bool Visible { get => _visible; set { _visible = value; NavBar?.PerformLayout(); } }
        private bool _visible = true;
        /// <summary>
        /// GroupStyle and SmallImage are only stored. This stub never draws a group image or any
        /// items, whereas the DevExpress nav bar shows the group image in its caption and lays out
        /// the group's items according to the group style.
        /// </summary>
        public NavBarGroupStyle GroupStyle { get; set; }
        public int GroupClientHeight { get; set; } = -1;
        public Image SmallImage { get; set; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();

        public NavBarGroupControlContainer ControlContainer
        {
            get => _container;
            set
            {
                _container = value;
                if (value != null)
                    value.OwnerGroup = this;
                NavBar?.PerformLayout();
            }
        }

        public virtual bool Expanded
        {
            get => _expanded;
            set
            {
                if (_expanded == value)
                    return;
                _expanded = value;
                NavBar?.OnGroupExpandedChanged(this);
            }
        }
    }

    public class NavGroupCollection : IEnumerable<NavBarGroup>
    {
        private readonly NavBarControl _navBar;
        private readonly List<NavBarGroup> _groups = new List<NavBarGroup>();

        internal NavGroupCollection(NavBarControl navBar)
        {
            _navBar = navBar;
        }

        public event CollectionChangeEventHandler CollectionChanged;

        public int Count => _groups.Count;
        public NavBarGroup this[int index] => _groups[index];

        public int IndexOf(NavBarGroup group) => _groups.IndexOf(group);

        private void Changed(CollectionChangeAction action, NavBarGroup group)
        {
            _navBar.PerformLayout();
            CollectionChanged?.Invoke(this, new CollectionChangeEventArgs(action, group));
        }

        public NavBarGroup Add(NavBarGroup group)
        {
            group.NavBar = _navBar;
            _groups.Add(group);
            Changed(CollectionChangeAction.Add, group);
            return group;
        }

        public NavBarGroup Add() => Add(new NavBarGroup());

        public void AddRange(NavBarGroup[] groups)
        {
            foreach (NavBarGroup group in groups)
                Add(group);
        }

        public void Remove(NavBarGroup group)
        {
            _groups.Remove(group);
            Changed(CollectionChangeAction.Remove, group);
        }

        public void Clear()
        {
            _groups.Clear();
            Changed(CollectionChangeAction.Refresh, null);
        }

        /// <summary>Moves the group at one index to another.</summary>
        public void Move(int fromIndex, int toIndex)
        {
            NavBarGroup group = _groups[fromIndex];
            _groups.RemoveAt(fromIndex);
            _groups.Insert(Math.Min(toIndex, _groups.Count), group);
            Changed(CollectionChangeAction.Refresh, null);
        }

        public IEnumerator<NavBarGroup> GetEnumerator() => _groups.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class NavBarAppearances
    {
        public AppearanceObject GroupHeader { get; } = new AppearanceObject();
        public AppearanceObject GroupHeaderActive { get; } = new AppearanceObject();
        /// <summary>
        /// No background is ever painted from this appearance here, unlike DevExpress, which fills
        /// the nav bar's background with it.
        /// </summary>
        public AppearanceObject Background { get; } = new AppearanceObject();
    }

    public class OptionsNavPane
    {
        public int ExpandedWidth { get; set; }
        public bool ShowExpandButton { get; set; } = true;
    }

    public class NavBarGroupEventArgs : EventArgs
    {
        public NavBarGroupEventArgs(NavBarGroup group)
        {
            Group = group;
        }

        public NavBarGroup Group { get; }
    }

    public delegate void NavBarGroupEventHandler(object sender, NavBarGroupEventArgs e);

    /// <summary>The nav bar (see the file header).</summary>
    public class NavBarControl : Control, ISupportInitialize
    {
        private readonly List<(NavBarGroup Group, Rectangle Caption)> _captions = new List<(NavBarGroup, Rectangle)>();
        private int _updateCount;

        public NavBarControl()
        {
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint, true);
            Groups = new NavGroupCollection(this);
            LookAndFeel = new UserLookAndFeel(this);
        }

        public event CustomDrawNavBarElementEventHandler CustomDrawGroupCaption;
        public event NavBarGroupEventHandler GroupExpanded;
        public event NavBarGroupEventHandler GroupCollapsed;

        public NavGroupCollection Groups { get; }
        public NavBarAppearances Appearance { get; } = new NavBarAppearances();
        public OptionsNavPane OptionsNavPane { get; } = new OptionsNavPane();
        /// <summary>
        /// LookAndFeel is only held and never affects painting, while in DevExpress the
        /// look-and-feel settings, such as a skin, decide how the nav bar is drawn.
        /// </summary>
        public UserLookAndFeel LookAndFeel { get; }
        public BaseViewInfoRegistrator View { get; set; } = new BaseViewInfoRegistrator();
        public NavBarGroup ActiveGroup { get; set; }
        public bool SkipLayoutGroupsInUpdate { get; set; }

        private int CaptionHeight => Font.Height + 12;

        internal void OnGroupExpandedChanged(NavBarGroup group)
        {
            (group.Expanded ? GroupExpanded : GroupCollapsed)?.Invoke(this, new NavBarGroupEventArgs(group));
            PerformLayout();
            Invalidate();
        }

        public void BeginUpdate() => _updateCount++;

        public void EndUpdate()
        {
            if (_updateCount > 0 && --_updateCount == 0)
            {
                PerformLayout();
                Invalidate();
            }
        }

        public void BeginInit() => BeginUpdate();
        public void EndInit() => EndUpdate();

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            PerformLayout();
        }

        /// <summary>Places the captions and the containers of expanded groups one under another.</summary>
        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            if (_updateCount > 0)
                return;
            _captions.Clear();
            int y = 0;
            foreach (NavBarGroup group in Groups.Where(g => g.Visible))
            {
                _captions.Add((group, new Rectangle(0, y, ClientSize.Width, CaptionHeight)));
                y += CaptionHeight;
                NavBarGroupControlContainer container = group.ControlContainer;
                if (container == null)
                    continue;
                if (container.Parent != this)
                    Controls.Add(container);
                container.Visible = group.Expanded;
                if (!group.Expanded)
                    continue;
                int height = group.GroupClientHeight > 0 ? group.GroupClientHeight
                           : container.Controls.Count > 0 ? container.Controls.Cast<Control>().Max(c => c.Bottom) + container.Padding.Bottom : container.Height;
                container.SetBounds(0, y, ClientSize.Width, height);
                y += height;
            }
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            using (var cache = new GraphicsCache(e.Graphics))
            {
                ObjectPainter painter = View.CreateGroupPainter(this);
                foreach (var (group, bounds) in _captions)
                {
                    var info = new NavGroupInfoArgs(cache, group, bounds, new Rectangle(bounds.Right - 20, bounds.Top + (bounds.Height - 12) / 2, 14, 14));
                    var args = new CustomDrawNavBarElementEventArgs(cache, info, Appearance.GroupHeader) { Caption = group.Caption };
                    CustomDrawGroupCaption?.Invoke(this, args);
                    if (!args.Handled)
                        painter.DrawObject(info);
                }
            }
        }

        public NavBarHitInfo CalcHitInfo(Point point)
        {
            var hit = new NavBarHitInfo { HitPoint = point };
            foreach (var (group, bounds) in _captions)
                if (bounds.Contains(point))
                {
                    hit.Group = group;
                    hit.InGroupCaption = true;
                }
            if (hit.Group == null)
                hit.Group = Groups.FirstOrDefault(g => g.ControlContainer != null && g.ControlContainer.Visible && g.ControlContainer.Bounds.Contains(point));
            return hit;
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            NavBarHitInfo hit = CalcHitInfo(e.Location);
            if (!hit.InGroupCaption)
                return;
            ActiveGroup = hit.Group;
            hit.Group.Expanded = !hit.Group.Expanded;
        }
    }
}

namespace DevExpress.XtraTab.ViewInfo
{
    public class ViewInfoTabPageChangedEventArgs : EventArgs
    {
        public ViewInfoTabPageChangedEventArgs(IXtraTabPage prevPage, IXtraTabPage page)
        {
            PrevPage = prevPage;
            Page = page;
        }

        public IXtraTabPage PrevPage { get; }
        public IXtraTabPage Page { get; }
    }

    public class ViewInfoTabPageChangingEventArgs : ViewInfoTabPageChangedEventArgs
    {
        public ViewInfoTabPageChangingEventArgs(IXtraTabPage prevPage, IXtraTabPage page) : base(prevPage, page) { }

        public bool Cancel { get; set; }
    }

    /// <summary>The header of one page: its bounds, text bounds and appearance.</summary>
    public class BaseTabPageViewInfo
    {
        internal BaseTabPageViewInfo(XtraTabPage page, AppearanceObject appearance)
        {
            Page = page;
            PaintAppearance = appearance;
        }

        public XtraTabPage Page { get; }
        public Rectangle Bounds { get; set; }
        public Rectangle Text { get; set; }
        public AppearanceObject PaintAppearance { get; }
    }

    public class BaseTabRowViewInfo
    {
        public List<BaseTabPageViewInfo> Pages { get; } = new List<BaseTabPageViewInfo>();
    }

    /// <summary>The header rows of a tab control; CalcHPageSize gives each page header's size.</summary>
    public class BaseTabHeaderViewInfo
    {
        public BaseTabHeaderViewInfo(BaseTabControlViewInfo viewInfo)
        {
            ViewInfo = viewInfo;
        }

        public BaseTabControlViewInfo ViewInfo { get; }
        public List<BaseTabRowViewInfo> Rows { get; } = new List<BaseTabRowViewInfo>();
        public Rectangle Bounds { get; internal set; }

        protected virtual Size CalcHPageSize(BaseTabPageViewInfo info)
        {
            Font font = info.PaintAppearance.GetFont();
            Size text = TextRenderer.MeasureText(info.Page.Text ?? string.Empty, font);
            return new Size(text.Width + 16, text.Height + 12);
        }

        /// <summary>Lays the visible pages' headers out in one row from the left.</summary>
        internal void Calc(Graphics g, Rectangle bounds)
        {
            // The visible headers are always placed in a single row from the left and are never
            // wrapped or scrolled, whereas a DevExpress tab control can put its headers on several
            // lines or scroll them.
            Rows.Clear();
            var row = new BaseTabRowViewInfo();
            int x = bounds.Left, height = 0;
            foreach (XtraTabPage page in ViewInfo.TabControl.TabPages.Where(p => p.PageVisible))
            {
                var info = new BaseTabPageViewInfo(page, ViewInfo.TabControl.HeaderAppearance(page));
                Size size = CalcHPageSize(info);
                info.Bounds = new Rectangle(x, bounds.Top, size.Width, size.Height);
                Size text = TextRenderer.MeasureText(page.Text ?? string.Empty, info.PaintAppearance.GetFont());
                info.Text = new Rectangle(x + (size.Width - text.Width) / 2, bounds.Top + (size.Height - text.Height) / 2, text.Width, text.Height);
                row.Pages.Add(info);
                x += size.Width;
                height = Math.Max(height, size.Height);
            }
            Rows.Add(row);
            Bounds = new Rectangle(bounds.Left, bounds.Top, bounds.Width, height);
        }
    }

    public class BaseTabControlViewInfo
    {
        internal BaseTabControlViewInfo(XtraTabControl tabControl)
        {
            TabControl = tabControl;
        }

        public XtraTabControl TabControl { get; }
        public BaseTabHeaderViewInfo HeaderInfo { get; internal set; }
    }
}

namespace DevExpress.XtraTab.Drawing
{
    using DevExpress.XtraTab.ViewInfo;

    public class TabDrawArgs
    {
        internal TabDrawArgs(GraphicsCache cache, BaseTabControlViewInfo viewInfo)
        {
            Cache = cache;
            ViewInfo = viewInfo;
        }

        public GraphicsCache Cache { get; }
        public Graphics Graphics => Cache.Graphics;
        public BaseTabControlViewInfo ViewInfo { get; }
    }

    /// <summary>Draws a tab control's header: each page's header background and text.</summary>
    public class BaseTabPainter
    {
        public BaseTabPainter(IXtraTab tabControl)
        {
            TabControl = tabControl;
        }

        public IXtraTab TabControl { get; }

        internal void Draw(TabDrawArgs e) => DrawHeader(e);

        protected virtual void DrawHeader(TabDrawArgs e)
        {
            foreach (BaseTabRowViewInfo row in e.ViewInfo.HeaderInfo.Rows)
                foreach (BaseTabPageViewInfo page in row.Pages)
                {
                    if (page.PaintAppearance.Options.UseBackColor && page.PaintAppearance.BackColor.A > 0)
                        e.Cache.FillRectangle(page.PaintAppearance.BackColor, page.Bounds);
                    else if (page.Page == e.ViewInfo.TabControl.SelectedTabPage)
                        e.Cache.FillRectangle(SystemColors.Window, page.Bounds);
                    DrawHeaderPageText(e, page);
                }
        }

        protected virtual void DrawHeaderPageText(TabDrawArgs e, BaseTabPageViewInfo pInfo)
        {
            Color fore = pInfo.PaintAppearance.ForeColor.IsEmpty ? SystemColors.ControlText : pInfo.PaintAppearance.ForeColor;
            TextRenderer.DrawText(e.Graphics, pInfo.Page.Text, pInfo.PaintAppearance.GetFont(), pInfo.Text, pInfo.Page.PageEnabled ? fore : SystemColors.GrayText, TextFormatFlags.NoPadding);
        }
    }

    public class FlatTabPainter : BaseTabPainter
    {
        public FlatTabPainter(IXtraTab tabControl) : base(tabControl) { }
    }
}

namespace DevExpress.XtraTab.Registrator
{
    using DevExpress.XtraTab.Drawing;
    using DevExpress.XtraTab.ViewInfo;

    /// <summary>A paint style: its name, painter and header view info.</summary>
    public class BaseViewInfoRegistrator
    {
        public virtual string ViewName => "Default";

        public virtual BaseTabPainter CreatePainter(IXtraTab tabControl) => new BaseTabPainter(tabControl);

        public virtual BaseTabHeaderViewInfo CreateHeaderViewInfo(BaseTabControlViewInfo viewInfo) => new BaseTabHeaderViewInfo(viewInfo);
    }

    public class FlatViewInfoRegistrator : BaseViewInfoRegistrator
    {
        public override string ViewName => "Flat";

        public override BaseTabPainter CreatePainter(IXtraTab tabControl) => new FlatTabPainter(tabControl);
    }

    public class PaintStyleCollection : List<BaseViewInfoRegistrator>
    {
        public static PaintStyleCollection DefaultPaintStyles { get; } = new PaintStyleCollection { new BaseViewInfoRegistrator(), new FlatViewInfoRegistrator() };

        public BaseViewInfoRegistrator this[string name] => this.LastOrDefault(r => r.ViewName == name);

        public new void Add(BaseViewInfoRegistrator registrator)
        {
            RemoveAll(r => r.ViewName == registrator.ViewName);
            base.Add(registrator);
        }
    }
}

namespace DevExpress.XtraTab
{
    using DevExpress.XtraTab.Registrator;
    using DevExpress.XtraTab.ViewInfo;

    public interface IXtraTab
    {
        XtraTabPageCollection TabPages { get; }
    }

    public interface IXtraTabPage
    {
        string Text { get; }
    }

    public class TabPageChangedEventArgs : EventArgs
    {
        public TabPageChangedEventArgs(XtraTabPage prevPage, XtraTabPage page)
        {
            PrevPage = prevPage;
            Page = page;
        }

        public XtraTabPage PrevPage { get; }
        public XtraTabPage Page { get; }
    }

    public delegate void TabPageChangedEventHandler(object sender, TabPageChangedEventArgs e);

    public class TabPageChangingEventArgs : TabPageChangedEventArgs
    {
        public TabPageChangingEventArgs(XtraTabPage prevPage, XtraTabPage page) : base(prevPage, page) { }

        public bool Cancel { get; set; }
    }

    public delegate void TabPageChangingEventHandler(object sender, TabPageChangingEventArgs e);

    public class PageAppearance
    {
        public AppearanceObject Header { get; } = new AppearanceObject();
        public AppearanceObject HeaderActive { get; } = new AppearanceObject();
        public AppearanceObject HeaderHotTracked { get; } = new AppearanceObject();
        public AppearanceObject HeaderDisabled { get; } = new AppearanceObject();
        public AppearanceObject PageClient { get; } = new AppearanceObject();
    }

    /// <summary>A page of a tab control: a panel with a header text.</summary>
    public class XtraTabPage : Panel, IXtraTabPage
    {
        private bool _pageVisible = true;
        private bool _pageEnabled = true;

        public XtraTabPage()
        {
            Dock = DockStyle.Fill;
        }

        public XtraTabControl TabControl => Parent as XtraTabControl;
        public PageAppearance Appearance { get; } = new PageAppearance();
        /// <summary>
        /// ImageOptionsImage and Tooltip are only stored. No image is drawn in the header and no
        /// tooltip appears on hover, both of which a DevExpress tab page does.
        /// </summary>
        public Image ImageOptionsImage { get; set; }
        public string Tooltip { get; set; }

        public bool PageVisible { get => _pageVisible; set { _pageVisible = value; TabControl?.OnPagesChanged(); } }
        public bool PageEnabled { get => _pageEnabled; set { _pageEnabled = value; TabControl?.Invalidate(); } }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            TabControl?.Invalidate();
        }
    }

    public class XtraTabPageCollection : IEnumerable<XtraTabPage>
    {
        private readonly XtraTabControl _owner;
        private readonly List<XtraTabPage> _pages = new List<XtraTabPage>();

        internal XtraTabPageCollection(XtraTabControl owner)
        {
            _owner = owner;
        }

        public int Count => _pages.Count;
        public XtraTabPage this[int index] => _pages[index];

        public int IndexOf(XtraTabPage page) => _pages.IndexOf(page);

        public bool Contains(XtraTabPage page) => _pages.Contains(page);

        public XtraTabPage Add(string text)
        {
            var page = new XtraTabPage { Text = text };
            Add(page);
            return page;
        }

        public void Add(XtraTabPage page) => Insert(_pages.Count, page);

        public void Insert(int index, XtraTabPage page)
        {
            if (_pages.Contains(page))
                return;
            _pages.Insert(Math.Min(index, _pages.Count), page);
            _owner.Controls.Add(page);
            _owner.OnPagesChanged();
        }

        public void AddRange(XtraTabPage[] pages)
        {
            foreach (XtraTabPage page in pages)
                Add(page);
        }

        public void Remove(XtraTabPage page)
        {
            if (!_pages.Remove(page))
                return;
            _owner.Controls.Remove(page);
            _owner.OnPagesChanged();
        }

        public void Clear()
        {
            foreach (XtraTabPage page in _pages.ToList())
                Remove(page);
        }

        public IEnumerator<XtraTabPage> GetEnumerator() => _pages.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    /// <summary>The tab control (see the file header).</summary>
    public class XtraTabControl : Control, IXtraTab, ISupportInitialize
    {
        private XtraTabPage _selected;
        private BaseTabControlViewInfo _viewInfo;
        private XtraTabPage _hot;

        public XtraTabControl()
        {
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint, true);
            TabPages = new XtraTabPageCollection(this);
            LookAndFeel = new UserLookAndFeel(this);
        }

        public event TabPageChangedEventHandler SelectedPageChanged;
        public event TabPageChangingEventHandler SelectedPageChanging;

        public XtraTabPageCollection TabPages { get; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public PageAppearance AppearancePage { get; } = new PageAppearance();
        /// <summary>
        /// LookAndFeel is held but never consulted, so a skin set here changes nothing, unlike the
        /// DevExpress tab control, whose headers and pages are painted by it.
        /// </summary>
        public UserLookAndFeel LookAndFeel { get; }
        /// <summary>
        /// BorderStyle and BorderStylePage are stored but no border is ever drawn, whereas
        /// DevExpress draws the control's and the page's borders in these styles.
        /// </summary>
        public BorderStyles BorderStyle { get; set; }
        public BorderStyles BorderStylePage { get; set; }
        public DefaultBoolean ShowTabHeader { get => _showTabHeader; set { _showTabHeader = value; PerformLayout(); Invalidate(); } }
        private DefaultBoolean _showTabHeader;
        public DefaultBoolean ShowHeaderFocus { get; set; }
        public bool UseDisabledStatePainter { get; set; } = true;
        public string PaintStyleName { get => _paintStyleName; set { _paintStyleName = value; Invalidate(); } }
        private string _paintStyleName = "Default";

        private BaseViewInfoRegistrator Style => PaintStyleCollection.DefaultPaintStyles[_paintStyleName] ?? PaintStyleCollection.DefaultPaintStyles[0];

        public XtraTabPage SelectedTabPage
        {
            get => _selected;
            set
            {
                if (_selected == value || (value != null && (!TabPages.Contains(value) || !value.PageEnabled)))
                    return;
                XtraTabPage previous = _selected;
                var changing = new ViewInfoTabPageChangingEventArgs(previous, value);
                OnSelectedPageChanging(this, changing);
                if (changing.Cancel)
                    return;
                _selected = value;
                ShowSelected();
                OnSelectedPageChanged(this, new ViewInfoTabPageChangedEventArgs(previous, value));
            }
        }

        public int SelectedTabPageIndex
        {
            get => _selected == null ? -1 : TabPages.IndexOf(_selected);
            set => SelectedTabPage = value >= 0 && value < TabPages.Count ? TabPages[value] : null;
        }

        protected virtual void OnSelectedPageChanging(object sender, ViewInfoTabPageChangingEventArgs e)
        {
            var args = new TabPageChangingEventArgs(e.PrevPage as XtraTabPage, e.Page as XtraTabPage);
            SelectedPageChanging?.Invoke(this, args);
            e.Cancel = args.Cancel;
        }

        protected virtual void OnSelectedPageChanged(object sender, ViewInfoTabPageChangedEventArgs e)
            => SelectedPageChanged?.Invoke(this, new TabPageChangedEventArgs(e.PrevPage as XtraTabPage, e.Page as XtraTabPage));

        internal void OnPagesChanged()
        {
            if (_selected == null || !TabPages.Contains(_selected) || !_selected.PageVisible)
            {
                XtraTabPage first = TabPages.FirstOrDefault(p => p.PageVisible);
                if (first != _selected)
                    SelectedTabPage = first;
            }
            ShowSelected();
            PerformLayout();
            Invalidate();
        }

        private void ShowSelected()
        {
            foreach (XtraTabPage page in TabPages)
                page.Visible = page == _selected;
            _selected?.BringToFront();
            Invalidate();
        }

        internal AppearanceObject HeaderAppearance(XtraTabPage page)
        {
            var appearance = new AppearanceObject();
            appearance.Assign(Appearance);
            foreach (AppearanceObject layer in new[] { AppearancePage.Header, page.Appearance.Header,
                page == _selected ? AppearancePage.HeaderActive : page == _hot ? AppearancePage.HeaderHotTracked : null,
                page == _selected ? page.Appearance.HeaderActive : null, !page.PageEnabled ? AppearancePage.HeaderDisabled : null })
                if (layer != null)
                {
                    if (layer.Options.UseForeColor || !layer.ForeColor.IsEmpty) appearance.ForeColor = layer.ForeColor;
                    if (layer.Options.UseBackColor && !layer.BackColor.IsEmpty) appearance.BackColor = layer.BackColor;
                    if (layer.HasFont) appearance.Font = layer.Font;
                }
            if (!appearance.HasFont)
                appearance.Font = Font;
            return appearance;
        }

        private bool HeaderShown => ShowTabHeader != DefaultBoolean.False;

        private BaseTabControlViewInfo ViewInfoOf(Graphics g)
        {
            _viewInfo = new BaseTabControlViewInfo(this);
            _viewInfo.HeaderInfo = Style.CreateHeaderViewInfo(_viewInfo);
            _viewInfo.HeaderInfo.Calc(g, new Rectangle(0, 0, Width, Height));
            return _viewInfo;
        }

        public override Rectangle DisplayRectangle
        {
            get
            {
                if (!HeaderShown)
                    return ClientRectangle;
                using (Graphics g = CreateGraphics())
                {
                    int header = ViewInfoOf(g).HeaderInfo.Bounds.Height;
                    return new Rectangle(0, header, ClientSize.Width, Math.Max(0, ClientSize.Height - header));
                }
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (!HeaderShown)
                return;
            using (var cache = new GraphicsCache(e.Graphics))
                Style.CreatePainter(this).Draw(new XtraTab.Drawing.TabDrawArgs(cache, ViewInfoOf(e.Graphics)));
        }

        private XtraTabPage PageAt(Point p)
            => _viewInfo?.HeaderInfo.Rows.SelectMany(r => r.Pages).FirstOrDefault(i => i.Bounds.Contains(p))?.Page;

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            XtraTabPage page = PageAt(e.Location);
            if (page != null)
                SelectedTabPage = page;
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            XtraTabPage hot = PageAt(e.Location);
            if (hot != _hot)
            {
                _hot = hot;
                Invalidate();
            }
        }

        public void BeginInit() { }

        public void EndInit() => OnPagesChanged();
    }
}

namespace DevExpress.XtraGauges.Core.Base
{
    public struct PointF2D
    {
        public PointF2D(float x, float y)
        {
            X = x;
            Y = y;
        }

        public float X { get; set; }
        public float Y { get; set; }
    }
}

namespace DevExpress.XtraGauges.Core.Drawing
{
    /// <summary>A solid brush described as "Color:#RRGGBB".</summary>
    public class SolidBrushObject
    {
        public SolidBrushObject(string description)
        {
            string hex = description?.Substring(description.IndexOf('#') + 1) ?? "000000";
            Color = Color.FromArgb(255, Color.FromArgb(Convert.ToInt32(hex, 16)));
        }

        public Color Color { get; }
    }
}

namespace DevExpress.XtraGauges.Core.Model
{
    public enum DigitalBackgroundShapeSetType { Style1, Style2, Style3, Style4, Style5, Style6, Style7, Style8, Style9, Style10, Style11, Style12, Style13, Style14, Style15, Style16 }
}

namespace DevExpress.XtraGauges.Base
{
    public interface IGauge
    {
        string Name { get; set; }
    }
}

namespace DevExpress.XtraGauges.Win.Gauges.Digital
{
    using DevExpress.XtraGauges.Core.Base;
    using DevExpress.XtraGauges.Core.Drawing;
    using DevExpress.XtraGauges.Core.Model;

    public class DigitalAppearance
    {
        public SolidBrushObject ContentBrush { get; set; }
    }

    public class DigitalBackgroundLayerComponent : System.ComponentModel.ISupportInitialize
    {
        public DigitalBackgroundLayerComponent() { }

        // The designer code brackets its settings with these; nothing is deferred.
        public void BeginInit() { }
        public void EndInit() { }

        public DigitalBackgroundLayerComponent(string name)
        {
            Name = name;
        }

        public string Name { get; set; }
        public PointF2D TopLeft { get; set; }
        public PointF2D BottomRight { get; set; }
        public DigitalBackgroundShapeSetType ShapeType { get; set; }
        public int ZOrder { get; set; }
    }

    /// <summary>A digital display of its text.</summary>
    public class DigitalGauge : Base.IGauge, System.ComponentModel.ISupportInitialize
    {
        private string _text = string.Empty;

        public void BeginInit() { }
        public void EndInit() { }

        internal Control Owner { get; set; }

        public string Name { get; set; }
        public Rectangle Bounds { get; set; }
        public int DigitCount { get; set; } = 5;
        /// <summary>
        /// ProportionalStretch is ignored. The text is simply centred in whatever bounds it gets,
        /// while DevExpress keeps the gauge's proportions when it is stretched.
        /// </summary>
        public bool ProportionalStretch { get; set; } = true;
        public DigitalAppearance AppearanceOn { get; } = new DigitalAppearance();
        public DigitalAppearance AppearanceOff { get; } = new DigitalAppearance();
        /// <summary>
        /// These layers, with their corner points, shape type and ZOrder, are kept but never
        /// painted, whereas DevExpress draws each background layer behind the digits.
        /// </summary>
        public List<DigitalBackgroundLayerComponent> BackgroundLayers { get; } = new List<DigitalBackgroundLayerComponent>();

        public string Text
        {
            get => _text;
            set
            {
                _text = value ?? string.Empty;
                Owner?.Invalidate();
            }
        }

        internal void Draw(Graphics g, Rectangle bounds)
        {
            g.FillRectangle(new SolidBrush(AppearanceOff.ContentBrush?.Color ?? Color.FromArgb(64, 64, 64)), bounds);
            // Points and symbols share the digits' cells on a real display, so a longer text ("36.9 °C") is shown whole.
            string text = _text.PadLeft(DigitCount);
            // The digits are drawn with a bold monospace system font sized to 60 percent of the
            // bounds' height, so a 40-pixel-high gauge gets a 24-pixel font. This differs from
            // DevExpress, which renders each digit as lit and unlit segment shapes.
            using (var font = new Font(FontFamily.GenericMonospace, Math.Max(6, bounds.Height * 0.6f), FontStyle.Bold, GraphicsUnit.Pixel))
                TextRenderer.DrawText(g, text, font, bounds, AppearanceOn.ContentBrush?.Color ?? Color.White, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
        }
    }
}

namespace DevExpress.XtraGauges.Win
{
    using DevExpress.XtraGauges.Base;
    using DevExpress.XtraGauges.Win.Gauges.Digital;

    public class GaugeCollection : List<IGauge>
    {
        private readonly GaugeControl _owner;

        internal GaugeCollection(GaugeControl owner)
        {
            _owner = owner;
        }

        public new void AddRange(IEnumerable<IGauge> gauges)
        {
            foreach (IGauge gauge in gauges)
            {
                if (gauge is DigitalGauge digital)
                    digital.Owner = _owner;
                Add(gauge);
            }
            _owner.Invalidate();
        }
    }

    /// <summary>Draws its gauges.</summary>
    public class GaugeControl : Control, ISupportInitialize
    {
        public GaugeControl()
        {
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint | ControlStyles.SupportsTransparentBackColor, true);
            Gauges = new GaugeCollection(this);
        }

        public GaugeCollection Gauges { get; }
        public bool AutoLayout { get; set; } = true;
        /// <summary>
        /// BorderStyle is stored only, and no border is drawn around the gauge control as
        /// DevExpress would.
        /// </summary>
        public BorderStyles BorderStyle { get; set; }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            foreach (DigitalGauge gauge in Gauges.OfType<DigitalGauge>())
                gauge.Draw(e.Graphics, AutoLayout || gauge.Bounds.IsEmpty ? ClientRectangle : gauge.Bounds);
        }

        public void BeginInit() { }
        public void EndInit() => Invalidate();
    }
}
