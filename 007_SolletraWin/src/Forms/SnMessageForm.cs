/*
 * Builds the message window only through its static Create methods. These call Setup and then add
 * details or an opt-out box, and each step recomputes the layout with ArrangeControls. The _has…
 * flags record which optional parts exist, and _showDetails whether the details pane is open.
 * ArrangeControls reads these flags to set visibility, place every control from top to bottom and
 * size the window. The buttons are built from DialogResult values, with the Accept and Cancel keys
 * chosen from that set, and the opt-out state is reported through a callback once the window
 * closes.
 */
using System;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DevExpress.Mvvm;
using DevExpress.XtraEditors;

namespace Solletra.Win.Forms
{
    /// <summary>
    /// The program's message window: an icon, the message, optional details that the user can
    /// show, an optional "do not show again" box, and the buttons that MessageButton names. The
    /// button pressed is the DialogResult.
    /// </summary>
    public class SnMessageForm : SnFormBase
    {
        private PictureBox _iconPictureBox;
        private Label _messageLabel;
        private TextBox _detailsTextBox;
        private CheckBox _optOutCheckBox;
        private readonly System.Collections.Generic.List<SimpleButton> _buttons = new System.Collections.Generic.List<SimpleButton>();
        private SimpleButton _detailsButton;
        /// <summary>
        /// Null unless the window was made with CreateForOptOut.
        /// </summary>
        private Action<bool> _onOptOutSet;
        private bool _hasIcon;
        private bool _hasDetails;
        /// <summary>
        /// Starts false, so the details stay collapsed until the user presses the button.
        /// </summary>
        private bool _showDetails;
        private bool _hasOptOut;

        /// <summary>
        /// Private, so every window goes through a Create method and is set up before it is shown.
        /// </summary>
        private SnMessageForm()
        {
        }

        public static SnMessageForm CreateForMessage(string content, string title, MessageButton buttons, MessageIcon icon)
        {
            var form = new SnMessageForm();
            form.Setup(content, title, buttons, icon);
            return form;
        }

        public static SnMessageForm CreateForDetails(string content, string details, string title, MessageIcon icon)
        {
            return CreateForDetails(content, details, title, MessageButton.OK, icon);
        }

        public static SnMessageForm CreateForDetails(string content, string details, string title, MessageButton buttons, MessageIcon icon)
        {
            var form = CreateForMessage(content, title, buttons, icon);
            form.SetDetails(details);
            return form;
        }

        /// <summary>onOptOutSet receives the state of the opt-out box when the window closes.</summary>
        public static SnMessageForm CreateForOptOut(string content, string title, Action<bool> onOptOutSet, bool initialOptOutState, MessageButton buttons, MessageIcon icon)
        {
            var form = CreateForMessage(content, title, buttons, icon);
            form._onOptOutSet = onOptOutSet;
            form._optOutCheckBox.Checked = initialOptOutState;
            // The flag is set before ArrangeControls, so the layout makes room for the box.
            form._hasOptOut = true;
            form.ArrangeControls();
            return form;
        }

        public string Message => _messageLabel.Text;

        public string Details => _detailsTextBox.Text;

        /// <summary>
        /// The coordinates here are only starting points: ArrangeControls moves and resizes these
        /// controls afterwards.
        /// </summary>
        protected override void InitializeComponent()
        {
            _iconPictureBox = new PictureBox { Location = new Point(12, 12), Size = new Size(32, 32), SizeMode = PictureBoxSizeMode.Zoom };
            _messageLabel = new Label { Location = new Point(56, 12), MaximumSize = new Size(440, 0) };
            _detailsTextBox = new TextBox { Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Both, WordWrap = false, Visible = false, Size = new Size(440, 120) };
            _optOutCheckBox = new CheckBox { Text = "Do not show this message again", AutoSize = true, Visible = false };
            _detailsButton = new SimpleButton { Text = "Show Details", Size = new Size(90, 24), Visible = false };
            _detailsButton.Click += (s, e) => ToggleDetails();
            Controls.AddRange(new Control[] { _iconPictureBox, _messageLabel, _detailsTextBox, _optOutCheckBox, _detailsButton });
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MinimizeBox = false;
            MaximizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
        }

        private void Setup(string content, string title, MessageButton buttons, MessageIcon icon)
        {
            Text = title ?? string.Empty;
            // Markup is stripped first, and a null content becomes an empty message.
            _messageLabel.Text = PlainText(content);
            Icon systemIcon = SystemIconFor(icon);
            _iconPictureBox.Image = systemIcon?.ToBitmap();
            // A MessageIcon with no matching system icon leaves no icon and moves the text to the
            // left margin.
            _hasIcon = systemIcon != null;
            switch (buttons)
            {
                case MessageButton.OKCancel:
                    AddButtons(DialogResult.OK, DialogResult.Cancel);
                    break;
                case MessageButton.YesNo:
                    AddButtons(DialogResult.Yes, DialogResult.No);
                    break;
                case MessageButton.YesNoCancel:
                    AddButtons(DialogResult.Yes, DialogResult.No, DialogResult.Cancel);
                    break;
                // Any other value, including MessageButton.OK, gives a single OK button.
                default:
                    AddButtons(DialogResult.OK);
                    break;
            }
            ArrangeControls();
        }

        private void SetDetails(string details)
        {
            _detailsTextBox.Text = details ?? string.Empty;
            _hasDetails = !string.IsNullOrEmpty(details);
            ArrangeControls();
        }

        private void AddButtons(params DialogResult[] results)
        {
            foreach (DialogResult result in results)
            {
                // The button text is the enum name, for example "OK", "Yes" or "Cancel".
                var button = new SimpleButton { Text = result.ToString(), DialogResult = result, Size = new Size(80, 24) };
                _buttons.Add(button);
                Controls.Add(button);
                // OK and Yes never occur in the same set, so only one button ever becomes
                // AcceptButton.
                if (result == DialogResult.OK || result == DialogResult.Yes)
                    AcceptButton = button;
                // Escape maps to Cancel when present, to the lone OK button, or to No in a Yes/No
                // pair. In Yes/No/Cancel, No is skipped because Length is 3, and Cancel wins.
                if (result == DialogResult.Cancel || (result == DialogResult.OK && results.Length == 1) || (result == DialogResult.No && results.Length == 2))
                    CancelButton = button;
            }
        }

        private void ToggleDetails()
        {
            _showDetails = !_showDetails;
            _detailsButton.Text = _showDetails ? "Hide Details" : "Show Details";
            ArrangeControls();
        }

        /// <summary>Stacks the message, the details, the opt-out box and the buttons, and sizes the window to them.</summary>
        private void ArrangeControls()
        {
            _iconPictureBox.Visible = _hasIcon;
            _detailsButton.Visible = _hasDetails;
            _detailsTextBox.Visible = _hasDetails && _showDetails;
            _optOutCheckBox.Visible = _hasOptOut;
            // 56 is the icon's left edge of 12, plus its width of 32, plus a 12-pixel gap.
            int left = _hasIcon ? 56 : 12;
            _messageLabel.Left = left;
            // Asked with the maximum width, the label wraps its text to it; it is sized here rather than by AutoSize,
            // which on Mono keeps one unwrapped line's height.
            Size message = _messageLabel.GetPreferredSize(_messageLabel.MaximumSize);
            _messageLabel.Size = message;
            // Content starts 12 pixels below whichever is lower, the message or the icon. For
            // example, a 15-pixel label at Top 12 beside the icon gives max(27, 44) + 12 = 56.
            int y = Math.Max(_messageLabel.Top + message.Height, _hasIcon ? _iconPictureBox.Bottom : 0) + 12;
            // 86 per button: 80 wide plus the 6-pixel gap used in the placement loop below.
            int buttonsWidth = _buttons.Count * 86;
            // Width is the largest of 320, the message's right edge plus a margin, and the button
            // row plus the details button. For example, three buttons with details give 258 + 90 +
            // 24 + 12 = 384.
            int width = Math.Max(Math.Max(320, left + message.Width + 12), buttonsWidth + (_hasDetails ? _detailsButton.Width + 24 : 12) + 12);
            if (_hasDetails && _showDetails)
            {
                _detailsTextBox.Location = new Point(left, y);
                y = _detailsTextBox.Bottom + 8;
                // The details box is 440 wide, so at left 56 it forces the width to at least 56 +
                // 440 + 12 = 508.
                width = Math.Max(width, _detailsTextBox.Right + 12);
            }
            if (_hasOptOut)
            {
                _optOutCheckBox.Location = new Point(left, y);
                // Size.Empty asks for the box's natural size.
                y += _optOutCheckBox.GetPreferredSize(Size.Empty).Height + 8;
            }
            // Buttons are placed right to left, starting 12 pixels in from the edge, so the first
            // button added ends up rightmost.
            int x = width - 12;
            foreach (SimpleButton button in _buttons)
            {
                x -= button.Width;
                button.Location = new Point(x, y);
                x -= 6;
            }
            // The details button sits on the button row at the left margin, whether or not it is
            // visible.
            _detailsButton.Location = new Point(12, y);
            // 24 is a button's height and 12 the bottom margin.
            ClientSize = new Size(width, y + 24 + 12);
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            base.OnFormClosed(e);
            // Runs on every close, whatever button or route closed the window, so the callback
            // also receives the box's state after a cancel.
            _onOptOutSet?.Invoke(_optOutCheckBox.Checked);
        }

        /// <summary>Line breaks of the HTML the messages may hold become new lines; other tags are dropped.</summary>
        private static string PlainText(string content)
        {
            // Matches <br>, <br/> and spaced or upper-case forms such as < BR / >.
            string text = Regex.Replace(content ?? string.Empty, @"<\s*br\s*/?\s*>", Environment.NewLine, RegexOptions.IgnoreCase);
            // Only tags starting with these names are removed. Other markup and character entities
            // stay in the text.
            return Regex.Replace(text, @"</?\s*(b|i|u|color|size|href)[^>]*>", string.Empty, RegexOptions.IgnoreCase);
        }

        private static Icon SystemIconFor(MessageIcon icon)
        {
            switch (icon)
            {
                case MessageIcon.Error:
                case MessageIcon.Hand:
                case MessageIcon.Stop:
                    return SystemIcons.Error;
                case MessageIcon.Question:
                    return SystemIcons.Question;
                case MessageIcon.Warning:
                case MessageIcon.Exclamation:
                    return SystemIcons.Warning;
                case MessageIcon.Information:
                case MessageIcon.Asterisk:
                    return SystemIcons.Information;
                default:
                    // This null is what hides the icon in Setup.
                    return null;
            }
        }
    }
}
