// Stand-in for DevExpress.Utils tool tips: a controller that shows a super tip (title, text and
// image items) in a small window next to the control under the mouse.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DevExpress.Utils.Win;

namespace DevExpress.Utils
{
    /// <summary>
    /// Shows hints as plain text in a borderless, top-most form placed 12 by 16 pixels right of and
    /// below the cursor. A super tip is flattened to its items' text with tag-like markup removed,
    /// so no title styling, item image, icon, beak, shadow or rounded frame is drawn, unlike
    /// DevExpress, which renders these. The controller hooks the mouse events of each control given
    /// a tip and shows or hides the one window from them, and an auto-pop timer hides it again.
    /// </summary>
    public enum ToolTipIconType { None, Application, Asterisk, Error, Exclamation, Hand, Information, Question, Warning, WindLogo, Custom, Stop }

    public enum ToolTipIconSize { Small, Large }

    public enum ToolTipType { Default, Standard, SuperTip, Flyout }

    public enum ToolTipLocation { Default, BottomLeft, BottomCenter, BottomRight, TopLeft, TopCenter, TopRight, LeftTop, LeftCenter, LeftBottom, RightTop, RightCenter, RightBottom, Fixed }

    public abstract class BaseToolTipItem
    {
        public DefaultBoolean AllowHtmlText { get; set; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();

        internal abstract string PlainText { get; }
    }

    public class ToolTipItem : BaseToolTipItem
    {
        public string Text { get; set; }
        public Image Image { get; set; }
        public int LeftIndent { get; set; }

        internal override string PlainText => Text == null ? string.Empty : Regex.Replace(Text, "<[^>]+>", string.Empty);
    }

    public class ToolTipTitleItem : ToolTipItem { }

    public class ToolTipSeparatorItem : BaseToolTipItem
    {
        internal override string PlainText => string.Empty;
    }

    public class ToolTipItemCollection : IEnumerable<BaseToolTipItem>
    {
        private readonly List<BaseToolTipItem> _items = new List<BaseToolTipItem>();

        public int Count => _items.Count;
        public BaseToolTipItem this[int index] => _items[index];

        public BaseToolTipItem Add(BaseToolTipItem item)
        {
            _items.Add(item);
            return item;
        }

        public ToolTipItem Add(string text) => (ToolTipItem)Add(new ToolTipItem { Text = text });

        public ToolTipTitleItem AddTitle(string text) => (ToolTipTitleItem)Add(new ToolTipTitleItem { Text = text });

        public ToolTipSeparatorItem AddSeparator() => (ToolTipSeparatorItem)Add(new ToolTipSeparatorItem());

        public void Clear() => _items.Clear();

        public IEnumerator<BaseToolTipItem> GetEnumerator() => _items.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class SuperToolTipSetupArgs
    {
        /// <summary>The icon a super tip shows by default.</summary>
        public static ToolTipIconType DefaultImageTypeIcon => ToolTipIconType.Information;

        public ToolTipTitleItem Title { get; } = new ToolTipTitleItem();
        public ToolTipItem Contents { get; } = new ToolTipItem();
        public ToolTipTitleItem Footer { get; } = new ToolTipTitleItem();
    }

    public class SuperToolTip
    {
        public ToolTipItemCollection Items { get; } = new ToolTipItemCollection();
        public DefaultBoolean AllowHtmlText { get; set; }
        public int DistanceBetweenItems { get; set; } = 2;
        public bool FixedTooltipWidth { get; set; } = true;
        public int MaxWidth { get; set; } = 210;

        public bool IsEmpty => Items.Count == 0;

        public void Setup(SuperToolTipSetupArgs args)
        {
            Items.Clear();
            if (!string.IsNullOrEmpty(args.Title.Text) || args.Title.Image != null)
                Items.Add(new ToolTipTitleItem { Text = args.Title.Text, Image = args.Title.Image });
            if (!string.IsNullOrEmpty(args.Contents.Text) || args.Contents.Image != null)
                Items.Add(new ToolTipItem { Text = args.Contents.Text, Image = args.Contents.Image });
            if (!string.IsNullOrEmpty(args.Footer.Text))
            {
                Items.AddSeparator();
                Items.Add(new ToolTipTitleItem { Text = args.Footer.Text });
            }
        }

        public override string ToString() => string.Join(Environment.NewLine, Items.Select(i => i.PlainText).Where(t => t.Length > 0));
    }

    public class ToolTipControllerShowEventArgs : EventArgs
    {
        public SuperToolTip SuperTip { get; set; }
        public string ToolTip { get; set; }
        public string Title { get; set; }
        public DefaultBoolean AllowHtmlText { get; set; }
        /// <summary>
        /// Never read: the hint always goes beside the cursor, whatever location is asked for.
        /// DevExpress, by contrast, places the hint by this value.
        /// </summary>
        public ToolTipLocation ToolTipLocation { get; set; }
        public ToolTipType ToolTipType { get; set; }
        public ToolTipIconType IconType { get; set; }
        public ToolTipIconSize IconSize { get; set; }
        public Control SelectedControl { get; set; }
        public bool Show { get; set; } = true;
    }

    public delegate void ToolTipControllerBeforeShowEventHandler(object sender, ToolTipControllerShowEventArgs e);

    /// <summary>The standard icon of a tool tip icon type, in the small or large size.</summary>
    public class ToolTipControllerImage
    {
        private readonly ToolTipControllerShowEventArgs _args;

        public ToolTipControllerImage(ToolTipControllerShowEventArgs args)
        {
            _args = args;
        }

        /// <summary>
        /// ShowHint never draws this icon, so IconType and IconSize change no hint the controller
        /// shows. DevExpress, by contrast, shows the icon in the hint.
        /// </summary>
        public Icon GetIcon()
        {
            Icon icon;
            switch (_args.IconType)
            {
                case ToolTipIconType.Application: icon = SystemIcons.Application; break;
                case ToolTipIconType.Asterisk: icon = SystemIcons.Asterisk; break;
                case ToolTipIconType.Error: icon = SystemIcons.Error; break;
                case ToolTipIconType.Exclamation: icon = SystemIcons.Exclamation; break;
                case ToolTipIconType.Hand:
                case ToolTipIconType.Stop: icon = SystemIcons.Hand; break;
                case ToolTipIconType.Question: icon = SystemIcons.Question; break;
                case ToolTipIconType.Warning: icon = SystemIcons.Warning; break;
                case ToolTipIconType.WindLogo: icon = SystemIcons.WinLogo; break;
                default: icon = SystemIcons.Information; break;
            }
            int size = _args.IconSize == ToolTipIconSize.Large ? 32 : 16;
            return new Icon(icon, size, size);
        }
    }

    /// <summary>
    /// Shows the super tip or text set for a control when the mouse rests on it, and hides it when
    /// the mouse leaves or is pressed on it (a click may open a modal dialog, after which the
    /// control gets no MouseLeave), when the control's window closes (no MouseLeave either) or the
    /// auto-pop delay runs out. A press also keeps the hover pending from before it from showing
    /// the hint, until the mouse moves on again or leaves.
    /// </summary>
    public class ToolTipController : Component
    {
        public static ToolTipController DefaultController { get; } = new ToolTipController();

        private readonly Dictionary<Control, SuperToolTip> _superTips = new Dictionary<Control, SuperToolTip>();
        private readonly Timer _autoPopTimer = new Timer();
        private ToolTipControllerBaseWindow toolWindow;
        private Control _pressedControl;
        private Point _pressedAt;
        private Control _hintControl;

        public ToolTipController()
        {
            _autoPopTimer.Tick += (s, e) => OnAutoPopTimerTick(s, e);
        }

        public ToolTipController(IContainer container) : this()
        {
            container?.Add(this);
        }

        public event ToolTipControllerBeforeShowEventHandler BeforeShow;

        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public AppearanceObject AppearanceTitle { get; } = new AppearanceObject();
        public ToolTipType ToolTipType { get; set; }
        public bool AllowHtmlText { get; set; }
        public int AutoPopDelay { get; set; } = 5000;
        /// <summary>
        /// InitialDelay and ReshowDelay are stored but never read. A hint appears when the control
        /// raises MouseHover, after the system hover time, unlike DevExpress, which waits
        /// InitialDelay before showing it.
        /// </summary>
        public int InitialDelay { get; set; } = 500;
        public int ReshowDelay { get; set; } = 100;
        public bool Active { get; set; } = true;
        public bool Rounded { get; set; }
        /// <summary>
        /// Rounded, ShowBeak, ShowShadow and SuperTipMaxWidth are only stored. The hint window is
        /// always a plain rectangle that sizes itself to its label.
        /// </summary>
        public bool ShowBeak { get; set; }
        public bool ShowShadow { get; set; } = true;
        public int SuperTipMaxWidth { get; set; }

        public void SetSuperTip(Control control, SuperToolTip superTip)
        {
            if (control == null)
                return;
            if (!_superTips.ContainsKey(control))
            {
                control.MouseHover += Control_MouseHover;
                control.MouseLeave += Control_MouseLeave;
                control.MouseDown += Control_MouseDown;
                control.MouseMove += Control_MouseMove;
                control.Disposed += (s, e) => _superTips.Remove(control);
                control.HandleDestroyed += (s, e) => { if (control == _hintControl) HideHint(); };
            }
            _superTips[control] = superTip;
        }

        public SuperToolTip GetSuperTip(Control control) => control != null && _superTips.TryGetValue(control, out var tip) ? tip : null;

        public void SetToolTip(Control control, string text)
        {
            var tip = new SuperToolTip();
            tip.Items.Add(text);
            SetSuperTip(control, tip);
        }

        public void ShowHint(ToolTipControllerShowEventArgs args) => ShowHint(args, Cursor.Position);

        public void ShowHint(ToolTipControllerShowEventArgs args, Point screenLocation)
        {
            if (!Active)
                return;
            OnBeforeShow(args);
            if (!args.Show)
                return;
            string text = args.SuperTip != null ? args.SuperTip.ToString() : args.ToolTip;
            if (string.IsNullOrEmpty(text) && !string.IsNullOrEmpty(args.Title))
                text = args.Title;
            else if (!string.IsNullOrEmpty(args.Title))
                text = args.Title + Environment.NewLine + text;
            if (string.IsNullOrEmpty(text))
                return;
            // A hint shown with no control named goes with the control it shows the super tip of.
            _hintControl = args.SelectedControl ?? _superTips.FirstOrDefault(p => p.Value != null && p.Value == args.SuperTip).Key;
            if (toolWindow == null || toolWindow.IsDisposed)
                toolWindow = new ToolTipControllerBaseWindow();
            toolWindow.ShowText(text, Appearance, screenLocation + new Size(12, 16));
            _autoPopTimer.Interval = Math.Max(1, AutoPopDelay);
            _autoPopTimer.Start();
        }

        public void ShowHint(string text) => ShowHint(new ToolTipControllerShowEventArgs { ToolTip = text });

        public void HideHint()
        {
            _autoPopTimer.Stop();
            if (toolWindow != null && !toolWindow.IsDisposed)
                toolWindow.Hide();
        }

        protected virtual void OnBeforeShow(ToolTipControllerShowEventArgs e) => BeforeShow?.Invoke(this, e);

        protected virtual void OnAutoPopTimerTick(object sender, EventArgs e) => HideHint();

        private void Control_MouseHover(object sender, EventArgs e)
        {
            var control = (Control)sender;
            if (control == _pressedControl)
                return;
            // No hint over a dropped-down list: the hint's window would close it.
            if ((control as ComboBox ?? control.Controls.OfType<ComboBox>().FirstOrDefault())?.DroppedDown == true)
                return;
            if (_superTips.TryGetValue(control, out SuperToolTip tip))
                ShowHint(new ToolTipControllerShowEventArgs { SuperTip = tip, SelectedControl = control, ToolTipType = ToolTipType });
        }

        private void Control_MouseLeave(object sender, EventArgs e)
        {
            _pressedControl = null;
            HideHint();
        }

        private void Control_MouseDown(object sender, MouseEventArgs e)
        {
            _pressedControl = (Control)sender;
            _pressedAt = Control.MousePosition;
            HideHint();
        }

        private void Control_MouseMove(object sender, MouseEventArgs e)
        {
            // Mono and Windows also send a move where the mouse was released or stays: that one does not count.
            if (Control.MousePosition != _pressedAt)
                _pressedControl = null;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                _autoPopTimer.Dispose();
                toolWindow?.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}

namespace DevExpress.Utils.Win
{
    /// <summary>The borderless window a tool tip is shown in.</summary>
    public class ToolTipControllerBaseWindow : Form
    {
        private readonly Label _label = new Label { AutoSize = true, Padding = new Padding(4) };

        public ToolTipControllerBaseWindow()
        {
            FormBorderStyle = FormBorderStyle.None;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.Manual;
            TopMost = true;
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            BackColor = SystemColors.Info;
            Controls.Add(_label);
        }

        protected override bool ShowWithoutActivation => true;

        internal void ShowText(string text, AppearanceObject appearance, Point location)
        {
            _label.Text = text;
            _label.ForeColor = appearance.Options.UseForeColor ? appearance.ForeColor : SystemColors.InfoText;
            if (appearance.Options.UseFont)
                _label.Font = appearance.Font;
            Location = location;
            if (!Visible)
            {
                // Mono's Form.Show focuses the form it shows whatever ShowWithoutActivation says, and so took the
                // focus (with the wheel and keys) from the control under the tip; a disabled form it leaves unfocused.
                Enabled = false;
                Show();
                Enabled = true;
            }
        }
    }
}
