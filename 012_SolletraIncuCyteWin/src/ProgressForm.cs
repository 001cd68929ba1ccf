using System;
using System.Drawing;
using System.Windows.Forms;

using DevExpress.XtraEditors;

namespace Solletra.IncuCyte.Win
{
    /// <summary>
    /// A small progress window: a caption label, a read-only line telling the current item, a
    /// progress bar and a cancel button. A derived form calls InitializeComponent of this class
    /// from its PreInitialize and then lays the controls out in its own InitializeComponent. The
    /// update methods may be called from a worker thread; they run on the form's thread.
    /// </summary>
    public class ProgressForm : XtraForm
    {
        protected LabelControl label;
        protected TextEdit textBox;
        protected ProgressBarControl progressBar;
        protected SimpleButton btnCancel;

        public ProgressForm()
        {
            PreInitialize();
            InitializeComponent();
        }

        protected virtual void PreInitialize()
        {
        }

        protected virtual void InitializeComponent()
        {
            label = new LabelControl { Location = new Point(12, 9), AutoSizeMode = LabelAutoSizeMode.None };
            textBox = new TextEdit();
            textBox.Properties.ReadOnly = true;
            progressBar = new ProgressBarControl();
            btnCancel = new SimpleButton { Text = "Cancel", Size = new Size(75, 23) };

            SuspendLayout();
            Controls.Add(label);
            Controls.Add(textBox);
            Controls.Add(progressBar);
            Controls.Add(btnCancel);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ResumeLayout(false);
        }

        /// <summary>The caption above the progress; shown only while it holds text.</summary>
        public void SetLabelText(string text)
        {
            OnFormThread(() =>
            {
                label.Text = text;
                label.Visible = !string.IsNullOrEmpty(text);
            });
        }

        public void SetTextBoxText(string text)
        {
            OnFormThread(() => textBox.Text = text);
        }

        public void ChangeProgressBar(int minimum, int maximum, int value)
        {
            OnFormThread(() =>
            {
                progressBar.Properties.Minimum = minimum;
                progressBar.Properties.Maximum = maximum;
                progressBar.Position = Math.Max(minimum, Math.Min(maximum, value));
            });
        }

        /// <summary>One step on, never past the maximum.</summary>
        public void IncrementProgressBarValue()
        {
            OnFormThread(() => progressBar.Position = Math.Min(progressBar.Properties.Maximum, progressBar.Position + 1));
        }

        private void OnFormThread(Action action)
        {
            if (InvokeRequired)
            {
                BeginInvoke(action);
            }
            else
            {
                action();
            }
        }
    }
}
