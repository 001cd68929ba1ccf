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
        private FlowLayoutPanel _buttonPanel;
        private SimpleButton _detailsButton;
        private Action<bool> _onOptOutSet;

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
            form._optOutCheckBox.Visible = true;
            return form;
        }

        public string Message => _messageLabel.Text;

        public string Details => _detailsTextBox.Text;

        protected override void InitializeComponent()
        {
            _iconPictureBox = new PictureBox { Location = new Point(12, 12), Size = new Size(32, 32), SizeMode = PictureBoxSizeMode.Zoom };
            _messageLabel = new Label { Location = new Point(56, 12), AutoSize = true, MaximumSize = new Size(440, 0) };
            _detailsTextBox = new TextBox { Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Both, WordWrap = false, Visible = false, Size = new Size(440, 120) };
            _optOutCheckBox = new CheckBox { Text = "Do not show this message again", AutoSize = true, Visible = false };
            _buttonPanel = new FlowLayoutPanel { FlowDirection = FlowDirection.RightToLeft, AutoSize = true, WrapContents = false };
            _detailsButton = new SimpleButton { Text = "Show Details", Size = new Size(90, 24), Visible = false };
            _detailsButton.Click += (s, e) => ToggleDetails();
            Controls.AddRange(new Control[] { _iconPictureBox, _messageLabel, _detailsTextBox, _optOutCheckBox, _buttonPanel, _detailsButton });
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MinimizeBox = false;
            MaximizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
        }

        private void Setup(string content, string title, MessageButton buttons, MessageIcon icon)
        {
            Text = title ?? string.Empty;
            _messageLabel.Text = PlainText(content);
            Icon systemIcon = SystemIconFor(icon);
            _iconPictureBox.Image = systemIcon?.ToBitmap();
            _iconPictureBox.Visible = systemIcon != null;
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
                default:
                    AddButtons(DialogResult.OK);
                    break;
            }
            ArrangeControls();
        }

        private void SetDetails(string details)
        {
            _detailsTextBox.Text = details ?? string.Empty;
            _detailsButton.Visible = !string.IsNullOrEmpty(details);
            ArrangeControls();
        }

        private void AddButtons(params DialogResult[] results)
        {
            foreach (DialogResult result in results)
            {
                var button = new SimpleButton { Text = result.ToString(), DialogResult = result, Size = new Size(80, 24) };
                _buttonPanel.Controls.Add(button);
                if (result == DialogResult.OK || result == DialogResult.Yes)
                    AcceptButton = button;
                if (result == DialogResult.Cancel || (result == DialogResult.OK && results.Length == 1) || (result == DialogResult.No && results.Length == 2))
                    CancelButton = button;
            }
        }

        private void ToggleDetails()
        {
            _detailsTextBox.Visible = !_detailsTextBox.Visible;
            _detailsButton.Text = _detailsTextBox.Visible ? "Hide Details" : "Show Details";
            ArrangeControls();
        }

        /// <summary>Stacks the message, the details, the opt-out box and the buttons, and sizes the window to them.</summary>
        private void ArrangeControls()
        {
            int left = _iconPictureBox.Visible ? 56 : 12;
            _messageLabel.Left = left;
            int y = Math.Max(_messageLabel.Bottom, _iconPictureBox.Visible ? _iconPictureBox.Bottom : 0) + 12;
            int width = Math.Max(320, _messageLabel.Right + 12);
            if (_detailsTextBox.Visible)
            {
                _detailsTextBox.Location = new Point(left, y);
                y = _detailsTextBox.Bottom + 8;
                width = Math.Max(width, _detailsTextBox.Right + 12);
            }
            if (_optOutCheckBox.Visible)
            {
                _optOutCheckBox.Location = new Point(left, y);
                y = _optOutCheckBox.Bottom + 8;
            }
            Size buttons = _buttonPanel.GetPreferredSize(Size.Empty);
            width = Math.Max(width, buttons.Width + _detailsButton.Width + 36);
            _buttonPanel.Location = new Point(width - buttons.Width - 12, y);
            _detailsButton.Location = new Point(12, y + 3);
            ClientSize = new Size(width, y + buttons.Height + 12);
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            base.OnFormClosed(e);
            _onOptOutSet?.Invoke(_optOutCheckBox.Checked);
        }

        /// <summary>Line breaks of the HTML the messages may hold become new lines; other tags are dropped.</summary>
        private static string PlainText(string content)
        {
            string text = Regex.Replace(content ?? string.Empty, @"<\s*br\s*/?\s*>", Environment.NewLine, RegexOptions.IgnoreCase);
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
                    return null;
            }
        }
    }
}
