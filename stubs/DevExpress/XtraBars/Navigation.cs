// Stand-in for DevExpress.XtraBars.Navigation frames: a NavigationFrame holds pages (panels) and
// shows the selected one filling it; selecting another page raises SelectedPageChanging (which
// can cancel) and SelectedPageChanged. Transitions only hold their settings.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraBars.Navigation
{
    /// <summary>
    /// Pages switch at once by visibility, and the frame settings of this class are never read; the
    /// DevExpress navigation frame uses them to time an animated transition between pages.
    /// </summary>
    public class TransitionAnimationProperties
    {
        public int FrameInterval { get; set; }
        public int FrameCount { get; set; }
    }

    /// <summary>A page of a frame: a panel with a caption.</summary>
    public class NavigationPageBase : Panel
    {
        public NavigationPageBase()
        {
            Dock = DockStyle.Fill;
        }

        public string Caption { get; set; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
    }

    public class NavigationPage : NavigationPageBase
    {
    }

    public class SelectedPageChangedEventArgs : EventArgs
    {
        public SelectedPageChangedEventArgs(NavigationPageBase oldPage, NavigationPageBase page)
        {
            OldPage = oldPage;
            Page = page;
        }

        public NavigationPageBase OldPage { get; }
        public NavigationPageBase Page { get; }
    }

    public delegate void SelectedPageChangedEventHandler(object sender, SelectedPageChangedEventArgs e);

    public class SelectedPageChangingEventArgs : CancelEventArgs
    {
        public SelectedPageChangingEventArgs(NavigationPageBase oldPage, NavigationPageBase page)
        {
            OldPage = oldPage;
            Page = page;
        }

        public NavigationPageBase OldPage { get; }
        public NavigationPageBase Page { get; }
    }

    public delegate void SelectedPageChangingEventHandler(object sender, SelectedPageChangingEventArgs e);

    public class NavigationPageCollection : IEnumerable<NavigationPageBase>
    {
        private readonly NavigationFrame _frame;

        internal NavigationPageCollection(NavigationFrame frame)
        {
            _frame = frame;
        }

        internal List<NavigationPageBase> Items { get; } = new List<NavigationPageBase>();

        public int Count => Items.Count;
        public NavigationPageBase this[int index] => Items[index];

        public void Add(NavigationPageBase page) => _frame.AddPage(page);

        public void AddRange(NavigationPageBase[] pages)
        {
            foreach (NavigationPageBase page in pages)
                Add(page);
        }

        public void Remove(NavigationPageBase page) => _frame.RemovePage(page);

        public void Clear()
        {
            foreach (NavigationPageBase page in Items.ToList())
                _frame.RemovePage(page);
        }

        public NavigationPageBase FindFirst(Predicate<NavigationPageBase> match) => Items.FirstOrDefault(p => match(p));

        public IEnumerator<NavigationPageBase> GetEnumerator() => Items.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    /// <summary>Shows one of its pages at a time (see the file header).</summary>
    public class NavigationFrame : Control, ISupportInitialize
    {
        private NavigationPageBase _selected;

        public NavigationFrame()
        {
            Pages = new NavigationPageCollection(this);
            Appearance.Changed += (s, e) => { if (Appearance.Options.UseBackColor && Appearance.BackColor.A == 255) BackColor = Appearance.BackColor; };
        }

        public event SelectedPageChangedEventHandler SelectedPageChanged;
        public event SelectedPageChangingEventHandler SelectedPageChanging;

        public NavigationPageCollection Pages { get; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public DefaultBoolean AllowTransitionAnimation { get; set; }
        public TransitionAnimationProperties TransitionAnimationProperties { get; } = new TransitionAnimationProperties();

        public NavigationPageBase SelectedPage
        {
            get => _selected;
            set
            {
                if (_selected == value)
                    return;
                if (value != null && !Pages.Items.Contains(value))
                    AddPage(value);
                var changing = new SelectedPageChangingEventArgs(_selected, value);
                SelectedPageChanging?.Invoke(this, changing);
                if (changing.Cancel)
                    return;
                NavigationPageBase old = _selected;
                _selected = value;
                foreach (NavigationPageBase page in Pages)
                    page.Visible = page == value;
                value?.BringToFront();
                SelectedPageChanged?.Invoke(this, new SelectedPageChangedEventArgs(old, value));
            }
        }

        public int SelectedPageIndex
        {
            get => Pages.Items.IndexOf(_selected);
            set => SelectedPage = value >= 0 && value < Pages.Count ? Pages[value] : null;
        }

        public void AddPage(NavigationPageBase page)
        {
            if (Pages.Items.Contains(page))
                return;
            Pages.Items.Add(page);
            page.Dock = DockStyle.Fill;
            page.Visible = page == _selected;
            Controls.Add(page);
        }

        /// <summary>Adds a page holding the control, filling it.</summary>
        public NavigationPage AddPage(Control control)
        {
            var page = new NavigationPage();
            control.Dock = DockStyle.Fill;
            page.Controls.Add(control);
            AddPage(page);
            return page;
        }

        internal void RemovePage(NavigationPageBase page)
        {
            if (!Pages.Items.Remove(page))
                return;
            Controls.Remove(page);
            if (_selected == page)
                SelectedPage = Pages.Items.LastOrDefault();
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            if (e.Control is NavigationPageBase page && !Pages.Items.Contains(page))
                AddPage(page);
        }

        public void BeginInit() { }

        public void EndInit()
        {
            if (_selected == null && Pages.Count > 0)
                foreach (NavigationPageBase page in Pages)
                    page.Visible = false;
        }
    }
}
