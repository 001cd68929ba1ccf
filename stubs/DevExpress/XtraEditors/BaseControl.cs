// Stand-in for DevExpress.XtraEditors base controls: BaseControl paints through its view info and
// painter; BaseEdit holds an EditValue and its repository item (Properties) and raises the change
// events. Editors that edit text, numbers, dates or a choice host the matching Windows Forms
// control (see Editors.cs).
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Drawing;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.ViewInfo;

namespace DevExpress.XtraEditors
{
    /// <summary>Tool tip text, super tip and controller shared by the controls of this stand-in.</summary>
    internal sealed class ToolTipBinding
    {
        private readonly Control _owner;
        private string _toolTip;
        private SuperToolTip _superTip;
        private ToolTipController _controller;

        internal ToolTipBinding(Control owner)
        {
            _owner = owner;
        }

        internal Control[] Targets { get; set; }

        internal string ToolTip { get => _toolTip; set { _toolTip = value; Update(); } }
        internal SuperToolTip SuperTip { get => _superTip; set { _superTip = value; Update(); } }
        internal ToolTipController Controller { get => _controller; set { _controller = value; Update(); } }

        private void Update()
        {
            SuperToolTip tip = _superTip;
            if (tip == null && !string.IsNullOrEmpty(_toolTip))
            {
                tip = new SuperToolTip();
                tip.Items.Add(_toolTip);
            }
            var controller = _controller ?? ToolTipController.DefaultController;
            foreach (Control target in Targets ?? new[] { _owner })
                controller.SetSuperTip(target, tip);
        }
    }

    /// <summary>A control of this stand-in that draws itself through its painter when it has one.</summary>
    public abstract class BaseControl : Control, ISupportInitialize
    {
        private BaseStyleControlViewInfo _viewInfo;
        private BorderStyles _borderStyle;
        internal readonly ToolTipBinding ToolTips;

        protected BaseControl()
        {
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint | ControlStyles.SupportsTransparentBackColor, true);
            LookAndFeel = new UserLookAndFeel(this);
            LookAndFeel.StyleChanged += OnLookAndFeelChanged;
            ToolTips = new ToolTipBinding(this);
        }

        [DefaultValue(null)]
        public string ToolTip { get => ToolTips.ToolTip; set => ToolTips.ToolTip = value; }

        [DefaultValue(null)]
        public SuperToolTip SuperTip { get => ToolTips.SuperTip; set => ToolTips.SuperTip = value; }

        [DefaultValue(null)]
        public ToolTipController ToolTipController { get => ToolTips.Controller; set => ToolTips.Controller = value; }

        public ToolTipIconType ToolTipIconType { get; set; }
        public string ToolTipTitle { get; set; }
        public bool ShowToolTips { get; set; } = true;

        public virtual UserLookAndFeel LookAndFeel { get; }

        public object StyleController { get; set; }

        protected bool IsDesignMode => DesignMode;

        public virtual BorderStyles BorderStyle { get => _borderStyle; set { _borderStyle = value; Invalidate(); } }

        /// <summary>The painter that draws the control; null for controls that host a Windows Forms control.</summary>
        protected virtual BaseControlPainter Painter => null;

        protected internal virtual BaseStyleControlViewInfo ViewInfo => _viewInfo ?? (_viewInfo = CreateViewInfo());

        protected virtual BaseStyleControlViewInfo CreateViewInfo() => new BaseStyleControlViewInfo(this);

        public virtual Size CalcBestSize() => GetPreferredSize(Size.Empty);

        /// <summary>Repaints the control when its look and feel changes.</summary>
        protected virtual void OnLookAndFeelChanged(object sender, EventArgs e) => Invalidate();

        public virtual void BeginInit() { }

        public virtual void EndInit() => Invalidate();

        internal ObjectState CurrentState
        {
            get
            {
                if (!Enabled)
                    return ObjectState.Disabled;
                ObjectState state = ObjectState.Normal;
                if (ClientRectangle.Contains(PointToClient(Cursor.Position)))
                    state |= ObjectState.Hot;
                if (Capture && MouseButtons != MouseButtons.None)
                    state |= ObjectState.Pressed;
                return state;
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            // A control on a form not shown yet is not painted (Mono paints one whose handle was made).
            if (!Visible)
                return;
            base.OnPaint(e);
            BaseControlPainter painter = Painter;
            if (painter == null)
                return;
            using (var cache = new GraphicsCache(e.Graphics))
            {
                BaseStyleControlViewInfo viewInfo = ViewInfo;
                viewInfo.Bounds = ClientRectangle;
                viewInfo.State = CurrentState;
                viewInfo.CalcViewInfo();
                painter.Draw(new ControlGraphicsInfoArgs(viewInfo, cache, ClientRectangle) { Focused = Focused });
            }
        }

        protected override void OnMouseEnter(EventArgs e) { base.OnMouseEnter(e); Invalidate(); }
        protected override void OnMouseLeave(EventArgs e) { base.OnMouseLeave(e); Invalidate(); }
        protected override void OnEnabledChanged(EventArgs e) { base.OnEnabledChanged(e); Invalidate(); }
    }

    public delegate void ChangingEventHandler(object sender, ChangingEventArgs e);

    /// <summary>
    /// An editor of one value. EditValue is the value; setting it raises EditValueChanging (which
    /// can cancel) and EditValueChanged, and shows it in the editor.
    /// </summary>
    public abstract class BaseEdit : BaseControl
    {
        private object _editValue;
        private RepositoryItem _properties;
        private bool _settingValue;

        protected BaseEdit()
        {
            _properties = CreateRepositoryItem();
            _properties.Attach(this);
        }

        /// <summary>Commits what the user is still typing into EditValue (nothing is pending in most editors).</summary>
        public virtual void FlushPendingEditActions()
        {
        }

        public event EventHandler EditValueChanged;
        public event ChangingEventHandler EditValueChanging;
        public event EventHandler Modified;

        [Browsable(false)]
        public RepositoryItem Properties => _properties;

        public virtual string EditorTypeName => "BaseEdit";

        internal virtual RepositoryItem CreateRepositoryItem()
        {
            var registered = Registrator.EditorRegistrationInfo.Default.Editors[EditorTypeName];
            if (registered?.PropertiesType != null && typeof(RepositoryItem).IsAssignableFrom(registered.PropertiesType))
                return (RepositoryItem)Activator.CreateInstance(registered.PropertiesType);
            return CreateDefaultRepositoryItem();
        }

        internal abstract RepositoryItem CreateDefaultRepositoryItem();

        [Bindable(true)]
        public virtual object EditValue
        {
            get => _editValue;
            set => SetEditValue(value, false);
        }

        public bool IsModified { get; set; }

        /// <summary>The bar manager whose menus the editor's context menu follows.</summary>
        public object MenuManager { get; set; }

        private bool _loaded;

        /// <summary>Called once, when the editor's window is first created.</summary>
        protected virtual void OnLoaded() { }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            if (_loaded)
                return;
            _loaded = true;
            OnLoaded();
        }

        public bool ReadOnly { get => Properties.ReadOnly; set => Properties.ReadOnly = value; }

        /// <summary>Sets the value; fromUser marks it as modified by the user.</summary>
        internal bool SetEditValue(object value, bool fromUser)
        {
            if (_settingValue || Equals(_editValue, value))
                return false;
            var changing = new ChangingEventArgs(_editValue, value);
            EditValueChanging?.Invoke(this, changing);
            if (changing.Cancel)
            {
                ShowEditValue(_editValue);
                return false;
            }
            _editValue = changing.NewValue;
            _settingValue = true;
            try
            {
                ShowEditValue(_editValue);
            }
            finally
            {
                _settingValue = false;
            }
            if (fromUser)
            {
                IsModified = true;
                Modified?.Invoke(this, EventArgs.Empty);
            }
            OnEditValueChanged();
            return true;
        }

        /// <summary>Shows the value in the hosted control (or repaints).</summary>
        internal virtual void ShowEditValue(object value) => Invalidate();

        protected virtual void OnEditValueChanged() => EditValueChanged?.Invoke(this, EventArgs.Empty);

        /// <summary>Applies the repository item's settings to the editor after one of them changed.</summary>
        internal virtual void OnPropertiesChanged() => Invalidate();

        public bool DoValidate()
        {
            var e = new CancelEventArgs();
            OnValidating(e);
            if (!e.Cancel)
                OnValidated(EventArgs.Empty);
            return !e.Cancel;
        }

        public virtual void SelectAll() { }

        public string ErrorText { get; set; }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            Invalidate();
        }

        protected override void OnLostFocus(EventArgs e)
        {
            base.OnLostFocus(e);
            Invalidate();
        }
    }

    /// <summary>An editor that hosts a Windows Forms control filling it, and forwards its input events.</summary>
    public abstract class HostingEdit : BaseEdit
    {
        private Control _inner;

        protected HostingEdit()
        {
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint, false);
            SetStyle(ControlStyles.Selectable | ControlStyles.ContainerControl, true);
        }

        internal Control Inner
        {
            get
            {
                if (_inner == null)
                {
                    _inner = CreateInner();
                    _inner.Dock = DockStyle.Fill;
                    _inner.KeyDown += (s, e) =>
                    {
                        // Mono's Application.DoEvents (the Deep View's repaint timer calls it) hands a key to the box without
                        // dialog-key processing; a Tab the box does not take then moves the focus on, as it does otherwise.
                        if (e.KeyCode == Keys.Tab && !e.Control && !e.Alt && !(_inner is TextBoxBase box && box.AcceptsTab))
                            e.SuppressKeyPress = ProcessDialogKey(e.KeyData);
                        OnKeyDown(e);
                    };
                    _inner.KeyUp += (s, e) => OnKeyUp(e);
                    _inner.KeyPress += (s, e) => OnKeyPress(e);
                    _inner.MouseDown += (s, e) => OnMouseDown(e);
                    _inner.MouseUp += (s, e) => OnMouseUp(e);
                    _inner.MouseMove += (s, e) => OnMouseMove(e);
                    _inner.MouseWheel += (s, e) => OnMouseWheel(e);
                    _inner.Click += (s, e) => OnClick(e);
                    _inner.DoubleClick += (s, e) => OnDoubleClick(e);
                    _inner.Validating += (s, e) => OnValidating(e);
                    Controls.Add(_inner);
                    ToolTips.Targets = new[] { this, _inner };
                    ApplyAppearance();
                }
                return _inner;
            }
        }

        internal abstract Control CreateInner();

        protected override void OnHandleCreated(EventArgs e)
        {
            _ = Inner;
            base.OnHandleCreated(e);
        }

        protected override void OnCreateControl()
        {
            _ = Inner;
            base.OnCreateControl();
        }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            Inner.Focus();
        }

        /// <summary>
        /// Fits the hosted control to each new size: an editor that overrides OnResize without the
        /// base (the library's editors draw themselves) skips the layout OnResize makes.
        /// </summary>
        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            PerformLayout();
        }

        public override string Text { get => Inner.Text; set => Inner.Text = value; }

        internal override void OnPropertiesChanged()
        {
            if (_inner != null)
                ApplyAppearance();
        }

        protected override void OnEnabledChanged(EventArgs e)
        {
            base.OnEnabledChanged(e);
            ApplyAppearance();
        }

        /// <summary>Copies the repository item's appearance of the current state onto the hosted control.</summary>
        internal virtual void ApplyAppearance()
        {
            if (_inner == null)
                return;
            AppearanceObject appearance = Properties.Appearance;
            appearance.ApplyTo(_inner);
            if (!Enabled)
                Properties.AppearanceDisabled.ApplyTo(_inner);
            else if (Properties.ReadOnly && Properties.UseReadOnlyAppearance)
                Properties.AppearanceReadOnly.ApplyTo(_inner);
            if (appearance.Options.UseBackColor && !appearance.BackColor.IsEmpty && appearance.BackColor.A == 255)
                BackColor = appearance.BackColor;
        }
    }
}

namespace DevExpress.XtraEditors.Controls
{
    public enum BorderStyles { Default, NoBorder, Simple, Flat, HotFlat, UltraFlat, Style3D, Office2003 }

    public enum TextEditStyles { Standard, DisableTextEditor, HideTextEditor }

    public enum ProgressViewStyle { Broken, Solid }

    public enum PopupBorderStyles { Default, NoBorder, Simple, Flat, Style3D }

    public enum CheckStyles { Standard, Radio, UserDefined, Custom, Style1, Style2, Style3, Style4, Style5, Style6, Style7, Style8, Style9, Style10, Style11, Style12, Style13, Style14, Style15, Style16 }

    public class ChangingEventArgs : CancelEventArgs
    {
        public ChangingEventArgs(object oldValue, object newValue)
        {
            OldValue = oldValue;
            NewValue = newValue;
        }

        public object OldValue { get; }
        public object NewValue { get; set; }
    }
}
