/*
 * Drives a drop-down button that starts or cancels previews. Three actions (preview current,
 * preview all, cancel) share one popup menu, and the selected action supplies the button's text
 * and the handler that runs when the button itself is clicked. Callers switch between idle and
 * previewing states through SetMode. It decides which actions the menu lists, binds one to the
 * button, and then adjusts the drop-down arrow. Each action forwards a menu click to the same
 * handler the button runs, so both paths do the same work.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using Solletra.IncuCyte.Win.Controls;
using Solletra.Win;

namespace Solletra.IncuCyte.Win.Jobs.ProcDefs
{
    /// <summary>
    /// A menu item that also carries the click handler the drop-down button runs while this action
    /// is the selected one.
    /// </summary>
    public class StartPreviewWithStatusControlAction : BarButtonItem
    {
        private bool _selected;

        public StartPreviewWithStatusControlAction(BarManager barManager, string text, System.EventHandler handler)
            : base(barManager, text)
        {
            this.EventHandler = handler;
            this.ItemClick += PreviewControlAction_ItemClick;
        }

        void PreviewControlAction_ItemClick(object sender, ItemClickEventArgs e)
        {
            // A menu pick invokes the same handler the button calls, passing the menu's sender and
            // ItemClickEventArgs.
            this.EventHandler(sender, e);
        }

        public System.EventHandler EventHandler { get; private set; }

        public bool Visible
        {
            get
            {
                return this.IsVisible();
            }
            set
            {
                this.SetVisible(value);
            }
        }

        public bool Selected
        {
            get
            {
                return _selected;
            }
            set
            {
                _selected = value;
                // A selected action is hidden from the menu because it already sits on the button;
                // setting Selected to false makes it visible again.
                this.Visible = !_selected;
            }
        }

        public bool Available
        {
            // True when the action is either listed in the menu or bound to the button.
            get { return this.Visible || Selected; }
        }
    }

    public class StartPreviewWithStatusControlActionList : List<StartPreviewWithStatusControlAction>
    {
        /// <summary>
        /// The action whose handler is currently attached to the button's Click event; null until
        /// the first selection.
        /// </summary>
        private StartPreviewWithStatusControlAction _selected;

        public void SelectAction(StartPreviewWithStatusControlAction actionToSelect, DropDownButton button)
        {
            // Actions outside the list are ignored and leave the button unchanged.
            if (!this.Contains(actionToSelect))
                return;

            actionToSelect.Selected = true;
            button.Text = actionToSelect.Caption;

            // Removing the previous handler first keeps exactly one handler on Click. Reselecting
            // the same action removes and re-adds its handler, so it still runs once per click.
            if (_selected != null)
                button.Click -= _selected.EventHandler;
            button.Click += actionToSelect.EventHandler;
            _selected = actionToSelect;
        }
    }

    public class StartPreviewWithStatusControlButtonManager
    {
        private const string _CancelText = "Cancel";
        private const string _PreviewAllText = "Preview All";
        private const string _PreviewCurrentText = "Preview Current";
        private BarManager _barManager;
        private DropDownButton _button;
        private StartPreviewWithStatusControlActionList _actionList = new StartPreviewWithStatusControlActionList();
        private StartPreviewWithStatusControlAction _previewCurrentMenuItem;
        private StartPreviewWithStatusControlAction _previewAllMenuItem;
        private StartPreviewWithStatusControlAction _cancelMenuItem;
        private PopupMenu _buttonMenu;

        public StartPreviewWithStatusControlButtonManager(DropDownButton button, StartPreviewWithStatusControlAction previewCurrent, StartPreviewWithStatusControlAction previewAll, StartPreviewWithStatusControlAction cancelPreview, BarManager barManager)
        {
            SnAssert.NotNull(button);
            _button = button;
            _barManager = barManager;

            _buttonMenu = new PopupMenu();
            _previewCurrentMenuItem = previewCurrent;
            _previewAllMenuItem = previewAll;
            _cancelMenuItem = cancelPreview;

            _buttonMenu.AddItem(_previewCurrentMenuItem);
            _buttonMenu.AddItem(_previewAllMenuItem);
            _buttonMenu.AddItem(_cancelMenuItem);

            _actionList.Add(_previewCurrentMenuItem);
            _actionList.Add(_previewAllMenuItem);
            _actionList.Add(_cancelMenuItem);

            // Starts idle with both previews allowed. The SelectAction that follows rebinds
            // Preview Current, which SetMode already chose, and the remove-then-add leaves a
            // single handler.
            SetMode(true, true, false, false);
            _actionList.SelectAction(_previewCurrentMenuItem, _button);

            _button.DropDownControl = _buttonMenu;
            _button.ActAsDropDown = true;
            _button.DropDownArrowStyle = DropDownArrowStyle.Default;
            _button.MenuManager = _barManager;
        }

        public void SetBarManagerForm(Control c)
        {
            _barManager.Form = c;
        }

        public void SetMode(bool enablePreviewAll, bool enablePreviewCurrent, bool previewing, bool cancelling)
        {
            // cancelling is not part of Enabled: with only cancelling true, the button shows
            // Cancel but is disabled.
            _button.Enabled = enablePreviewAll | enablePreviewCurrent | previewing;
            if (previewing || cancelling)
            {
                _previewAllMenuItem.Visible = false;
                _previewCurrentMenuItem.Visible = false;
                _cancelMenuItem.Visible = true;
                // Cancel is made visible and then selected, which hides it again, so no menu item
                // is visible in this state.
                _actionList.SelectAction(_cancelMenuItem, _button);
            }
            else
            {
                _cancelMenuItem.Visible = false;
                _previewAllMenuItem.Visible = enablePreviewAll;
                _previewCurrentMenuItem.Visible = enablePreviewCurrent;

                // Selecting after the visibility assignments matters because SelectAction hides
                // the chosen item. With both previews enabled, the menu ends up offering only
                // Preview All while Preview Current sits on the button.
                if (enablePreviewCurrent)
                    _actionList.SelectAction(_previewCurrentMenuItem, _button);
                else
                    _actionList.SelectAction(_previewAllMenuItem, _button);
            }

            ManageButton();
        }

        private void ManageButton()
        {
            // If any action is still listed in the menu, the arrow style is Default; otherwise it
            // is Show. While previewing, all three actions are hidden, which gives Show.
            bool visible = _actionList.Where(a => a.Visible).Any();
            _button.DropDownArrowStyle = visible ? DropDownArrowStyle.Default : DropDownArrowStyle.Show;
        }
    }
}
