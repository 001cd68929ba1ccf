using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraNavBar;
using DevExpress.XtraNavBar.ViewInfo;

namespace Solletra.IncuCyte.Win.VesselViewing.BlenderControls
{
    /// <summary>
    /// A helper class to decorate the blender control navbar with drawing custom
    /// user controls and passing mouse events to the user controls for custom navbar 
    /// object handling
    /// </summary>
    public class BlenderControlManager : NavBarControl
    {
        #region Fields

        /// <summary>
        /// The nav bar control being decorated
        /// </summary>
        private NavBarControl _navBar;

        /// <summary>
        /// signal for custom draw event reentancy
        /// </summary>
        private bool _isLocked;

        #endregion Fields

        #region BlenderControlManager Methods

        /// <summary>
        /// initializes an instance of BlenderControlManager
        /// </summary>
        /// <param name="navBar">(NavBarControl) nav bar to decorate with custom user controls</param>
        public BlenderControlManager(NavBarControl navBar)
        {
            // The manager subscribes to the decorated bar's events rather than its own, so all
            // drawing and input handling acts on _navBar, not on this instance.
            _navBar = navBar;
            _navBar.CustomDrawGroupCaption += navBar_CustomDrawGroupCaption;
            _navBar.MouseMove += _navBar_MouseMove;
            _navBar.MouseUp += _navBar_MouseUp;
            _navBar.MouseDown += _navBar_MouseDown;
            _navBar.MouseClick += _navBar_MouseClick;
            _navBar.MouseLeave += _navBar_MouseLeave;
            _navBar.Groups.CollectionChanged += Groups_CollectionChanged;
        }

        /// <summary>
        /// Reorders the bar's groups: groups with no image type come first, sorted by image stack
        /// channel number, then the image-typed groups, sorted by group offset and then by channel
        /// index.
        /// </summary>
        public void SetBlenderControlOrderSet()
        {
            NavGroupCollection groups = _navBar.Groups;

            var orderedGroups = new List<NavBarGroup>();
            // Only EditableBlenderControlBase groups are collected, so any other kind of group
            // keeps whatever position is left after the moved groups take indices 0 to n-1.
            orderedGroups.AddRange(groups.AllImageTypeLessOrderedGroups());

            orderedGroups.AddRange(groups.AllImageTypeOrderedGroups());

            // BeginUpdate and EndUpdate wrap the moves so the bar repaints once at the end instead
            // of once for each move.
            _navBar.BeginUpdate();
            for (int i = 0; i < orderedGroups.Count(); i++)
            {
                var group = orderedGroups[i];
                // Each group is looked up again before it is moved, because earlier moves shift
                // indices. For example, a group found at index 3 that belongs at 0 moves to 0, and
                // everything from 0 to 2 shifts down by one.
                groups.Move(groups.IndexOf(group), i);
            }
            _navBar.EndUpdate();
        }

        #endregion BlenderControlManager Methods

        #region Methods

        private void Groups_CollectionChanged(object sender, System.ComponentModel.CollectionChangeEventArgs e)
        {
            if (e.Action != System.ComponentModel.CollectionChangeAction.Add)
                return;
        }

        /// <summary>
        /// handles mouse button interactions with the custom control
        /// </summary>
        /// <param name="sender">(object) mouse event sender</param>
        /// <param name="e">(MouseEventArgs) mouse event arguments</param>
        private IBlenderControl HandleMouseButtonInteraction(object sender, MouseEventArgs e)
        {
            // Button events only count when they land on a group caption, which is the area where
            // the custom header is drawn.
            NavBarHitInfo hi = ((NavBarControl)sender).CalcHitInfo(e.Location);

            if (hi.InGroupCaption)
            {
                return hi.Group as IBlenderControl;
            }
            return null;
        }

        /// <summary>
        /// marks mouse events
        /// </summary>
        /// <param name="sender">(object) mouse event sender</param>
        /// <param name="e">(MouseEventArgs) mouse event arguments</param>
        private IBlenderControl HandleMouseMoveInteraction(object sender, MouseEventArgs e)
        {
            // Every custom group receives the move so that groups the pointer has left can clear
            // their hover state.
            foreach (var obj in _navBar.Groups)
            {
                var groupAsCustom = obj as IBlenderControl;
                if (groupAsCustom != null)
                {
                    groupAsCustom.MouseMoved(e, _navBar);
                }
            }

            // Unlike the button handler, this does not require a caption hit, so any group under
            // the pointer is returned.
            NavBarHitInfo hi = ((NavBarControl)sender).CalcHitInfo(e.Location);
            if (hi != null)
            {
                return hi.Group as IBlenderControl;
            }
            return null;
        }

        #endregion Methods

        #region Event Handlers

        /// <summary>
        /// mouse button press type event handler
        /// </summary>
        /// <param name="sender">(object) click event sender</param>
        /// <param name="e">(MouseEventArgs) click event arguments</param>
        private void _navBar_MouseClick(object sender, MouseEventArgs e)
        {
            var blenderControl = HandleMouseButtonInteraction(sender, e);
            if (blenderControl == null)
                return;

            // The cast yields null for plain MouseEventArgs; TryToHandleInput then does nothing
            // and the click is not marked handled.
            TryToHandleInput(e as DXMouseEventArgs, blenderControl.MouseClicked);
        }

        /// <summary>
        /// nav bar mouse down event handler
        /// </summary>
        /// <param name="sender">(object) mouse event sender</param>
        /// <param name="e">(MouseEventArgs) mouse event arguments</param>
        private void _navBar_MouseDown(object sender, MouseEventArgs e)
        {
            var blenderControl = HandleMouseButtonInteraction(sender, e);
            if (blenderControl == null)
                return;

            TryToHandleInput(e as DXMouseEventArgs, blenderControl.MouseButtonDown);
            // Repaints so a pressed state shows in the custom-drawn header.
            _navBar.Invalidate();
        }

        /// <summary>
        /// nav bar mouse up event handler
        /// </summary>
        /// <param name="sender">(object) mouse event sender</param>
        /// <param name="e">(MouseEventArgs) mouse event arguments</param>
        private void _navBar_MouseUp(object sender, MouseEventArgs e)
        {
            var blenderControl = HandleMouseButtonInteraction(sender, e);
            if (blenderControl == null)
                return;

            TryToHandleInput(e as DXMouseEventArgs, blenderControl.MouseButtonUp);
            _navBar.Invalidate();
        }

        /// <summary>
        /// nav bar mouse move event handler
        /// </summary>
        /// <param name="sender">(object) mouse event sender</param>
        /// <param name="e">(MouseEventArgs) mouse event arguments</param>
        private void _navBar_MouseMove(object sender, MouseEventArgs e)
        {
            var blenderControl = HandleMouseMoveInteraction(sender, e);
            if (blenderControl != null)
            {
                // The group under the pointer is sent the move a second time, after the loop in
                // HandleMouseMoveInteraction has already sent it once.
                blenderControl.MouseMoved(e, _navBar);
            }
            // blanket invalidate on all mouse-move events for the navbar, 
            // gets around problem of events like down Key-press can also change the
            // nav bar and not cause a repaint in some cases
            _navBar.Invalidate();
        }

        /// <summary>
        /// nav bar mouse leave event handler
        /// </summary>
        /// <param name="sender">(object) mouse event sender</param>
        /// <param name="e">(EventArgs) event arguments</param>
        private void _navBar_MouseLeave(object sender, EventArgs e)
        {
            foreach (var obj in _navBar.Groups)
            {
                var groupAsCustom = obj as IBlenderControl;
                if (groupAsCustom != null)
                {
                    groupAsCustom.MouseLeft(_navBar);
                }
            }
        }

        /// <summary>
        /// Input handling method to call a method to satisfy the e interface - allows an input
        /// to be marked as handled or not and performs the callout operation
        /// </summary>
        /// <param name="e">(DXMouseEventArgs) event arguments to handle</param>
        /// <param name="method">(Func) method to run for mouse input</param>
        private void TryToHandleInput(DXMouseEventArgs e, Func<MouseEventArgs, bool> method)
        {
            if (e == null)
                return;

            // If the control returns true, the bar's default handling is suppressed, for example
            // the expand or collapse on a caption click.
            e.Handled = method(e);
        }

        /// <summary>
        /// navbar custom drawing handler
        /// </summary>
        /// <param name="sender">(object) draw event sender</param>
        /// <param name="e">(GroupCaption) drawing event arguments</param>
        private void navBar_CustomDrawGroupCaption(object sender, CustomDrawNavBarElementEventArgs e)
        {
            // Creating and drawing with the group painter can raise this event again; the flag
            // stops that nested call.
            if (_isLocked)
                return;

            try
            {
                _isLocked = true;

                var painter = _navBar.View.CreateGroupPainter(_navBar);
                var info = e.ObjectInfo as NavGroupInfoArgs;
                // Clearing the button bounds keeps the default painter from drawing the expand
                // button, so the custom controls have that space.
                info.ButtonBounds = Rectangle.Empty;
                painter.DrawObject(info);

                var customGroup = info.Group as IBlenderControl;
                if (customGroup != null)
                {
                    // The custom header is drawn on top of the default caption background, so this
                    // must come after painter.DrawObject.
                    customGroup.DrawControl(e, info.Bounds);
                }
                // Marks the event handled so the bar does not also draw its own caption over this
                // one.
                e.Handled = true;
            }
            finally
            {
                // Reset in finally so that an exception during drawing does not leave every later
                // caption undrawn.
                _isLocked = false;
            }
        }
        #endregion Event Handlers

    }

    public static class GroupExtensions
    {
        public static void ForEach(this NavGroupCollection coll, Action<NavBarGroup> action)
        {
            foreach (NavBarGroup g in coll)
            {
                // Null entries are skipped and never passed to the action.
                if (g != null)
                {
                    action.Invoke(g);
                }
            }
        }

        public static IEnumerable<NavBarGroup> AllImageTypeLessOrderedGroups(this NavGroupCollection groups)
        {
            var noImageTypeCxtrlsList = new List<EditableBlenderControlBase>();
            foreach (var item in groups)
            {
                var ctrl = item as EditableBlenderControlBase;
                if (ctrl != null)
                {
                    if (ctrl.FullBlenderControl.ImageType == null)
                    {
                        noImageTypeCxtrlsList.Add(ctrl);
                    }
                }
            }

            // OrderBy is a stable sort, so controls with equal channel numbers keep their order
            // from the collection.
            var sorted = noImageTypeCxtrlsList.OrderBy(x => x.FullBlenderControl.ImageStackChannelNumber);
            return sorted;
        }

        public static IEnumerable<NavBarGroup> AllImageTypeOrderedGroups(this NavGroupCollection groups)
        {
            var imageTypeCxtrlsList = new Dictionary<int, List<EditableBlenderControlBase>>();
            var orderedCxtrls = new List<NavBarGroup>();
            foreach (var item in groups)
            {
                var ctrl = item as EditableBlenderControlBase;
                if (ctrl != null)
                {
                    if (ctrl.FullBlenderControl.ImageType != null)
                    {

                        int index = 0;
                        // The image type's group offset is the primary sort key; controls that
                        // share an offset are grouped together.
                        index = ctrl.FullBlenderControl.ImageType.ImageTypeBlenderGroupOffset0;
                        if (!imageTypeCxtrlsList.ContainsKey(index))
                        {
                            imageTypeCxtrlsList.Add(index, new List<EditableBlenderControlBase>());
                        }
                        imageTypeCxtrlsList[index].Add(ctrl);
                    }
                }
            }

            // The keys are sorted ascending, so a lower offset places that whole set of groups
            // earlier in the bar.
            foreach (var groupNum in imageTypeCxtrlsList.Keys.OrderBy(x => x).ToList())
            {
                var groupList = imageTypeCxtrlsList[groupNum];
                orderedCxtrls.AddRange(
                    groupList.OrderBy(x => x.FullBlenderControl.ImageType.BlenderChannelIndex0).
                        ToList());
            }

            return orderedCxtrls;
        }
    }
}
