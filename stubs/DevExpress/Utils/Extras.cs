// Stand-in for further DevExpress.Utils pieces: transitions (a transition manager freezes a
// control while it changes and shows the new state at the end; the effects only hold their
// settings), the stack panel (a FlowLayoutPanel), the flyout panel's host control, workspace
// managers, behavior managers, key shortcuts, context-item and location enums and the
// serializable appearance that editor buttons take.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils.Animation;

namespace DevExpress.Data.Utils
{
    public enum EasingMode { EaseIn, EaseOut, EaseInOut }
}

namespace DevExpress.Utils
{
    public enum Locations { Default, Left, Right, Top, Bottom }

    public enum ContextItemPanel { Center, Header, Footer }

    public enum ContextItemPosition { Near, Center, Far }

    public enum ContextItemVisibility { Auto, Visible, Hidden }

    public enum GroupElementLocation { Default, BeforeText, AfterText }

    /// <summary>An appearance as a designer stores it for an editor button.</summary>
    public class SerializableAppearanceObject : AppearanceObject
    {
    }

    /// <summary>A keyboard shortcut.</summary>
    public class KeyShortcut
    {
        public KeyShortcut() : this(Keys.None) { }

        public KeyShortcut(Keys key)
        {
            Key = key;
        }

        public static KeyShortcut Empty { get; } = new KeyShortcut();

        public Keys Key { get; }
        public bool IsExist => Key != Keys.None;

        public override string ToString() => Key == Keys.None ? string.Empty : new KeysConverter().ConvertToString(Key);
    }

    /// <summary>The object a tool tip is shown for, with its text.</summary>
    public class ToolTipControlInfo
    {
        public ToolTipControlInfo() { }

        public ToolTipControlInfo(object obj, string text)
        {
            Object = obj;
            Text = text;
        }

        public object Object { get; set; }
        public string Text { get; set; }
        public string Title { get; set; }
        public SuperToolTip SuperTip { get; set; }
    }

    public class FlyoutPanelEventArgs : CancelEventArgs
    {
    }

    public delegate void FlyoutPanelEventHandler(object sender, FlyoutPanelEventArgs e);

    /// <summary>The content area of a flyout panel.</summary>
    public class FlyoutPanelControl : XtraEditors.PanelControl
    {
        public FlyoutPanel FlyoutPanel { get; set; }
    }

    /// <summary>Switches the content of its target control, with a transition.</summary>
    public class WorkspaceManager : Component
    {
        public WorkspaceManager() { }

        public WorkspaceManager(IContainer container) : this()
        {
            container?.Add(this);
        }

        public Control TargetControl { get; set; }
        public BaseTransition TransitionType { get; set; }
    }
}

namespace DevExpress.Utils.Behaviors
{
    /// <summary>Holds the behaviors attached to controls.</summary>
    public class BehaviorManager : Component, ISupportInitialize
    {
        public BehaviorManager() { }

        public BehaviorManager(IContainer container) : this()
        {
            container?.Add(this);
        }

        public void BeginInit() { }
        public void EndInit() { }
    }
}

namespace DevExpress.Utils.Layout
{
    public enum StackPanelLayoutDirection { LeftToRight, TopDown, RightToLeft, BottomUp }

    /// <summary>Places its controls one after another in its layout direction.</summary>
    public class StackPanel : FlowLayoutPanel, ISupportInitialize
    {
        public StackPanel()
        {
            WrapContents = false;
        }

        public StackPanelLayoutDirection LayoutDirection
        {
            get => FlowDirection == FlowDirection.TopDown ? StackPanelLayoutDirection.TopDown : FlowDirection == FlowDirection.BottomUp ? StackPanelLayoutDirection.BottomUp
                 : FlowDirection == FlowDirection.RightToLeft ? StackPanelLayoutDirection.RightToLeft : StackPanelLayoutDirection.LeftToRight;
            set => FlowDirection = value == StackPanelLayoutDirection.TopDown ? FlowDirection.TopDown : value == StackPanelLayoutDirection.BottomUp ? FlowDirection.BottomUp
                 : value == StackPanelLayoutDirection.RightToLeft ? FlowDirection.RightToLeft : FlowDirection.LeftToRight;
        }

        public void BeginInit() { }
        public void EndInit() { }

        /// <summary>
        /// A child anchored to both sides across the layout direction spans the panel, as in
        /// DevExpress (Mono's flow layout gives it the width of the other children, 0 when they
        /// are hidden), also while the panel itself is not shown yet.
        /// </summary>
        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            bool vertical = FlowDirection == FlowDirection.TopDown || FlowDirection == FlowDirection.BottomUp;
            AnchorStyles across = vertical ? AnchorStyles.Left | AnchorStyles.Right : AnchorStyles.Top | AnchorStyles.Bottom;
            foreach (Control child in Controls)
            {
                if ((child.Anchor & across) != across)
                    continue;
                if (vertical && child.Width != ClientSize.Width - child.Margin.Horizontal)
                    child.Width = ClientSize.Width - child.Margin.Horizontal;
                else if (!vertical && child.Height != ClientSize.Height - child.Margin.Vertical)
                    child.Height = ClientSize.Height - child.Margin.Vertical;
            }
        }
    }
}

namespace DevExpress.Utils.Animation
{
    using DevExpress.Data.Utils;

    public enum PushEffectOptions { FromLeft, FromRight, FromTop, FromBottom }

    public enum CoverEffectOptions { FromLeft, FromRight, FromTop, FromBottom }

    public interface IPushAnimationParameters
    {
        PushEffectOptions EffectOptions { get; set; }
    }

    public class AnimationParameters : IPushAnimationParameters
    {
        public Color Background { get; set; }
        public int FrameCount { get; set; }
        public int FrameInterval { get; set; }
        public PushEffectOptions EffectOptions { get; set; }
    }

    public class CoverAnimationParameters : AnimationParameters
    {
        public new CoverEffectOptions EffectOptions { get; set; }
    }

    /// <summary>An effect of a transition (its settings only).</summary>
    public abstract class BaseTransition
    {
    }

    public class PushTransition : BaseTransition
    {
        public AnimationParameters Parameters { get; } = new AnimationParameters();
    }

    public class SlideFadeTransition : BaseTransition
    {
        public AnimationParameters Parameters { get; } = new AnimationParameters();
    }

    public class CoverTransition : BaseTransition
    {
        public CoverAnimationParameters Parameters { get; } = new CoverAnimationParameters();
    }

    public class DissolveTransition : BaseTransition
    {
        public AnimationParameters Parameters { get; } = new AnimationParameters();
    }

    public interface ITransition
    {
        Control Control { get; }
    }

    /// <summary>A control and the effect it changes with.</summary>
    public class Transition : ITransition
    {
        public Control Control { get; set; }
        public BaseTransition TransitionType { get; set; }
        public EasingMode EasingMode { get; set; }
        public bool ShowWaitingIndicator { get; set; }
    }

    public class CustomTransitionEventArgs : EventArgs
    {
        public Rectangle[] Regions { get; set; }
    }

    public delegate void CustomTransitionEventHandler(ITransition transition, CustomTransitionEventArgs e);

    /// <summary>
    /// StartTransition freezes the control (its drawing is suspended) while the caller changes
    /// it; EndTransition shows the new state. IsTransition tells whether one is running.
    /// </summary>
    public class TransitionManager : Component
    {
        private Control _control;

        public TransitionManager() { }

        public TransitionManager(IContainer container) : this()
        {
            container?.Add(this);
        }

        public event CustomTransitionEventHandler CustomTransition;
        public event EventHandler BeforeTransitionStarts;
        public event EventHandler AfterTransitionEnds;

        public List<Transition> Transitions { get; } = new List<Transition>();
        public int FrameInterval { get; set; }
        public int FrameCount { get; set; }
        public bool ShowWaitingIndicator { get; set; }
        public bool IsTransition => _control != null;

        public void StartTransition(Control control)
        {
            if (_control != null)
                EndTransition();
            _control = control;
            BeforeTransitionStarts?.Invoke(this, EventArgs.Empty);
            control.SuspendLayout();
        }

        public void EndTransition()
        {
            Control control = _control;
            if (control == null)
                return;
            _control = null;
            Transition transition = Transitions.FirstOrDefault(t => t.Control == control) ?? new Transition { Control = control };
            CustomTransition?.Invoke(transition, new CustomTransitionEventArgs { Regions = new[] { control.ClientRectangle } });
            control.ResumeLayout(true);
            control.Refresh();
            AfterTransitionEnds?.Invoke(this, EventArgs.Empty);
        }
    }
}
