/*
 * Busy-state scopes. A constructor disables one control or a set of controls and switches the
 * cursor through CursorChangeRestorer. Dispose(true) restores the cursor, re-enables only controls
 * that were enabled at construction, then focuses an optional control. The finalizer path
 * (userCalled false) restores nothing and only reaches the base Dispose. Both classes derive from
 * the empty ControlDisableEnablerBase, so callers can hold either one as a single type.
 */
using Solletra.Win.Forms.Collections;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Solletra.Win.Forms
{
    public class ControlDisableEnablerBase : DisposableBase { }
    public class ControlDisableEnabler : ControlDisableEnablerBase
    {

        Control Control;
        /// <summary>
        /// Captured before the control is disabled, so Dispose leaves a control disabled if it was
        /// already disabled.
        /// </summary>
        bool ControlInitialyEnabled;
        CursorChangeRestorer CursorMgr;
        Control FocusOnRestore;

        public ControlDisableEnabler(Control c)
            : this(c, null, CursorChangeRestorer.DefaultCursor) { }


        public ControlDisableEnabler(Control c, Cursor desiredCursor)
            : this(c, null, desiredCursor) { }

        public ControlDisableEnabler(Control c, Control aFocusOnRestore)
            : this(c, aFocusOnRestore, CursorChangeRestorer.DefaultCursor) { }

        public ControlDisableEnabler(Control c, Control aFocusOnRestore, Cursor desiredCursor)
        {

            SnAssert.NotNull(c, desiredCursor);

            Control = c;
            ControlInitialyEnabled = Control.Enabled;

            FocusOnRestore = aFocusOnRestore;

            // The control is disabled before the cursor changes; the cursor is restored first on
            // Dispose.
            Control.Enabled = false;
            CursorMgr = new CursorChangeRestorer(desiredCursor);
        }

        /// <summary>
        /// Runs its steps only once and only on an explicit dispose. Each step skips a target that
        /// has already been disposed. Focus comes last because a control cannot take focus while it
        /// is still disabled.
        /// </summary>
        protected override void Dispose(bool userCalled)
        {
            if (!IsDisposed)
            {
                if (userCalled)
                {
                    if (!CursorMgr.IsDisposed)
                    {
                        CursorMgr.Restore();
                    }
                    if (!Control.IsDisposed && ControlInitialyEnabled)
                    {
                        Control.Enabled = true;
                    }
                    if (FocusOnRestore != null && !FocusOnRestore.IsDisposed)
                    {
                        FocusOnRestore.Focus();
                    }
                }
            }
            base.Dispose(userCalled);
        }
    }

    public class ControlSetDisableEnabler : ControlDisableEnablerBase
    {

        /// <summary>
        /// Maps each control to its Enabled state as read during construction; Dispose re-enables
        /// only the entries holding true.
        /// </summary>
        Dictionary<Control, bool> InitiallyEnabledByControl;

        CursorChangeRestorer CursorMgr;

        Control FocusOnReenable;

        public ControlSetDisableEnabler(IEnumerable<Control> aDisableSet, Control aFocusOnReenable)
            : this(aDisableSet, aFocusOnReenable, CursorChangeRestorer.DefaultCursor) { }

        public ControlSetDisableEnabler(Control.ControlCollection aDisableSet, Control aFocusOnReenable)
            : this(ToControlList(aDisableSet), aFocusOnReenable, CursorChangeRestorer.DefaultCursor) { }

        /// <summary>
        /// Control.ControlCollection is only non-generic IEnumerable, so it is copied into a List
        /// to reach the IEnumerable&lt;Control&gt; constructor.
        /// </summary>
        private static List<Control> ToControlList(Control.ControlCollection controls)
        {
            var controlList = new List<Control>();

            for (var i = 0; i < controls.Count; i++)
            {
                controlList.Add(controls[i]);
            }
            return controlList;
        }

        public ControlSetDisableEnabler(IEnumerable<Control> aDisableSet, Control aFocusOnReenable, Cursor aDesiredCursor)
        {

            // A null set counts as empty, so only the cursor change and the focus take effect.
            if (aDisableSet == null)
            {
                aDisableSet = new Control[0];
            }

            InitiallyEnabledByControl = new Dictionary<Control, bool>();
            foreach (Control c in aDisableSet)
            {
                InitiallyEnabledByControl[c] = c.Enabled;
                // Only controls that are enabled get disabled; ones already disabled stay as they
                // are and are recorded as false.
                if (c.Enabled) { c.Enabled = false; }
            }

            FocusOnReenable = aFocusOnReenable;
            CursorMgr = new CursorChangeRestorer(aDesiredCursor);
        }

        public ControlSetDisableEnabler(ControlSet aDisableSet, Control aFocusOnReenable)
            : this(aDisableSet, aFocusOnReenable, CursorChangeRestorer.DefaultCursor) { }

        public ControlSetDisableEnabler(ControlSet aDisableSet, Control aFocusOnRestore, Cursor aDesiredCursor)
            : this(aDisableSet.Controls, aFocusOnRestore, aDesiredCursor)
        {
        }

        protected override void Dispose(bool userCalled)
        {
            if (!IsDisposed)
            {
                if (userCalled)
                {
                    if (!CursorMgr.IsDisposed)
                    {
                        CursorMgr.Restore();
                    }
                    // Controls disposed since construction are skipped instead of being touched.
                    foreach (var pair in InitiallyEnabledByControl)
                    {
                        var c = pair.Key;
                        var enabled = pair.Value;
                        if (!c.IsDisposed && enabled)
                        {
                            c.Enabled = true;
                        }
                    }
                    if (FocusOnReenable != null && !FocusOnReenable.IsDisposed)
                    {
                        FocusOnReenable.Focus();
                    }
                }
            }
            base.Dispose(userCalled);
        }
        }

}
