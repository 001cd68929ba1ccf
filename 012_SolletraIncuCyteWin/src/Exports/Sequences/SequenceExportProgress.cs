/*
 * Shows a two-bar progress window for exporting image sequences and reports back to the exporter
 * through ISequenceExportProgressReporter. The exporter calls UpdateProgress while it works, then
 * one Finished overload or ErrorAbort. Each of these may arrive off the UI thread and is re-posted
 * to it with BeginInvoke before touching controls. The six-argument UpdateProgress stores
 * sequence-level state in fields that the three-argument overload reads to draw the overall bar.
 * Closing the window unregisters it from FormWindowService and, for archive or demo sessions,
 * releases the session descriptor.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Solletra;
using Solletra.IncuCyte;
using Solletra.IncuCyte.Exports;
using Solletra.IncuCyte.Exports.Sequences;
using Solletra.IncuCyte.Win.Mvvm.Services.Common;
using Solletra.IncuCyte.Win.Properties;
using Solletra.Win.Controls;
using Solletra.IncuCyte.Win.Forms;
using DevExpress.Mvvm;
using DevExpress.XtraEditors;
using Solletra.IncuCyte.Client.Mvvm.Services.Messaging;
namespace Solletra.IncuCyte.Win.Exports.Sequences
{
    /// <summary>
    /// Responsible for displaying a progress form.
    /// </summary>
    public class SequenceExportProgress : IcFormBase, ISequenceExportProgressReporter
    {
        /// <summary>
        /// Scale factor for both bars. Positions are frame or sequence counts times 1000, so a
        /// partly done sequence moves the overall bar in fine steps rather than whole sequences.
        /// </summary>
        private const int _fineGrained = 1000;
        /// <summary>
        /// _lastSequence, _sequenceCount and _overallStatus are written by the six-argument
        /// UpdateProgress and read by the three-argument one. Until the first six-argument call
        /// they are 0, 0 and empty.
        /// </summary>
        private int _lastSequence;
        private int _sequenceCount;
        private System.ComponentModel.IContainer components;
        private LabelControl _movieInfo;
        private ProgressBarControl _overallBar;
        private ProgressBarControl _individualBar;
        private LabelControl _overallInfo;
        private LabelControl labelControl1;
        private SnSimpleButton _cancelButton;
        private string _overallStatus = "";
        
        public string TrackedItemDescription {get{return "exporting";}}

        public SessionType SessionType { get; private set; }

        public string SessionDescriptor { get; private set; }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="aSessionType"></param>
        /// <param name="aSessionDescriptor"></param>
        public SequenceExportProgress(SessionType aSessionType, string aSessionDescriptor)
        {
            SessionType = aSessionType;
            SessionDescriptor = aSessionDescriptor;
            InitializeStyles();
        }
        

        /// <summary>
        /// Sets up the progress bar (colours etc).
        /// </summary>
        private void InitializeStyles()
        {
            _individualBar.ApplyStandardLookAndFeel();
            _overallBar.ApplyStandardLookAndFeel();
            _cancelButton.ApplyStandardLookAndFeel(null, true);
        }
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Paired with the Unregister call in OnFormClosed.
            FormWindowService<SequenceExportProgress>.Register(this);
        }
        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            FormWindowService<SequenceExportProgress>.Unregister(this);
            // For archive or demo sessions, the descriptor passed to the constructor is handed
            // back to the GUI context once the form closes, whichever path closed it.
            if (SessionType.IsArchiveOrDemo)
                MainForm.Current.GuiContext.ArchiveSessionDescriptorReleased(SessionDescriptor);
            base.OnFormClosed(e);
        }
        /// <summary>
        /// Notifies the caller that the user wants to cancel the conversion.
        /// </summary>
        public event SequenceCancelDelegate CancelRequested;
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }
        private void cancelClick(object sender, EventArgs e)
        {
            var msg = "Are you sure you want to cancel?";
            // CancelRequested is raised only if the user confirms and a handler is attached; the
            // form itself stays open.
            var result = ServiceContainer.Default.GetRequiredService<IGeneralMessageService>().AreYouSure(this, msg.ToString(), "Confirm Cancel");
            if (result)
                if (CancelRequested != null)
                    CancelRequested(this);
        }
        public void UpdateProgress(int currentFrame, int currentSequenceFrameCount, string frameStatus, int currentSequence, int sequenceCount, string overallStatus)
        {
            // These fields are written on the caller's thread, before the call below may be
            // re-posted to the UI thread.
            _lastSequence = currentSequence;
            _sequenceCount = sequenceCount;
            _overallStatus = overallStatus;
            UpdateProgress(currentFrame, currentSequenceFrameCount, frameStatus);
        }
        private delegate void UpdateProgressDelegate(int currentFrame, int currentSequenceFrameCount, string frameStatus);
        public void UpdateProgress(int currentFrame, int currentSequenceFrameCount, string frameStatus)
        {
            if (InvokeRequired)
            {
                // Re-posts the call to the UI thread and returns at once, so the caller does not
                // wait for the bars to update.
                BeginInvoke(new UpdateProgressDelegate(UpdateProgress), currentFrame, currentSequenceFrameCount, frameStatus);
                return;
            }
            _individualBar.Properties.Minimum = 0;
            // Example: frame 50 of a 200-frame sequence sets this bar's maximum to 200000 and its
            // position to 50000.
            _individualBar.Properties.Maximum = currentSequenceFrameCount * _fineGrained;
            _individualBar.Position = currentFrame * _fineGrained;
            _movieInfo.Text = frameStatus;

            var ff = (float) currentFrame/(float) currentSequenceFrameCount;
            _overallBar.Properties.Minimum = 0;
            _overallBar.Properties.Maximum = _sequenceCount * _fineGrained;
            // Whole sequences done plus the fraction of the current one. With _lastSequence 2,
            // _sequenceCount 4 and frame 50 of 200, ff is 0.25 and the position is 2000 + 250 =
            // 2250 of 4000.
            _overallBar.Position = _lastSequence * _fineGrained + (int)(ff * _fineGrained);
            _overallInfo.Text = _overallStatus;

            var aFloat = (float) _overallBar.Position/(float) (_overallBar.Properties.Maximum);
            // Continuing the example, 2250 / 4000 is 0.5625, shown as "Export Progress: 56%".
            Text = string.Format("Export Progress: {0:0}%", aFloat*100.0f);
        }

        private delegate void MultiFinishedDelegate(int sequenceCount, string folderPath, List<SequenceExportErrorFrame> skippedFrames);
        /// <summary>
        /// Used when several sequences were exported into one folder. sequenceCount and
        /// skippedFrames go only to the completion message, and folderPath is what gets opened.
        /// </summary>
        public void Finished(int sequenceCount, string folderPath, List<SequenceExportErrorFrame> skippedFrames)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new MultiFinishedDelegate(Finished), sequenceCount, folderPath, skippedFrames);
                return;
            }

            //If user doesn't want to see the message boxes, skip the next lines
            if (Settings.Default.ShowMovieMessageBoxes)
            {
                // Multi-image: it was a folder.
                var answer = ServiceContainer.Default.GetRequiredService<IImageExportMessageService>().MultiMovieExportComplete(this, sequenceCount, skippedFrames);
                // A true answer opens the export folder through the shell. With message boxes
                // turned off in settings, nothing is shown or opened.
                if (answer)
                {
                    try
                    {
                        // A failure to open the folder is only traced, so the form still closes
                        // below.
                        System.Diagnostics.Process.Start(folderPath);
                    }
                    catch (Exception ex)
                    {
                        SnTrace.WriteLine(ex);
                    }
                }
            }
            // Closes whether or not the message was shown, which runs the cleanup in OnFormClosed.
            Close();
        }

        private delegate void SingleFinishedDelegate(string filename, List<SequenceExportErrorFrame> skippedFrames);
        /// <summary>
        /// Single-file counterpart of the folder overload above; on a true answer, filename is
        /// opened instead of a folder.
        /// </summary>
        public void Finished(string filename, List<SequenceExportErrorFrame> skippedFrames)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new SingleFinishedDelegate(Finished), filename, skippedFrames);
                return;
            }
            //If i don't want the messages just skip this stuff
            if (Settings.Default.ShowMovieMessageBoxes)
            {                
                // Single image: it was a file
                var answer = ServiceContainer.Default.GetRequiredService<IImageExportMessageService>().MovieExportComplete(this, skippedFrames);
                if (answer)
                {
                    try
                    {
                        // As with the folder overload, a failure to open the exported file is
                        // traced and otherwise ignored.
                        System.Diagnostics.Process.Start(filename);
                    }
                    catch (Exception ex)
                    {
                        SnTrace.WriteLine(ex);
                    }
                }
            }
            Close();
        }

        private delegate void ErrorDelegate(string filename);
        public void ErrorAbort(string message)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new ErrorDelegate(ErrorAbort), message);
                return;
            }
            // The error is shown with this form as owner, and the form closes only after that call
            // returns.
            ServiceContainer.Default.GetRequiredService<IImageExportMessageService>().ExportError(this, message);
            Close();
        }

        protected override void InitializeComponent()
        {
            this._movieInfo = new LabelControl();
            this._overallBar = new ProgressBarControl();
            this._individualBar = new ProgressBarControl();
            this._overallInfo = new LabelControl();
            this.labelControl1 = new LabelControl();
            this._cancelButton = new SnSimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this._overallBar.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._individualBar.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // _movieInfo
            // 
            this._movieInfo.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this._movieInfo.Appearance.BackColor = SystemColors.Control;
            this._movieInfo.Appearance.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this._movieInfo.Appearance.Options.UseBackColor = true;
            this._movieInfo.Appearance.Options.UseFont = true;
            this._movieInfo.ImeMode = ImeMode.NoControl;
            this._movieInfo.Location = new Point(12, 117);
            this._movieInfo.Name = "_movieInfo";
            this._movieInfo.Size = new Size(0, 16);
            this._movieInfo.TabIndex = 0;
            // 
            // _overallBar
            // 
            this._overallBar.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this._overallBar.Location = new Point(12, 72);
            this._overallBar.Name = "_overallBar";
            this._overallBar.Properties.AutoHeight = true;
            this._overallBar.Properties.FlowAnimationEnabled = true;
            this._overallBar.Properties.ProgressViewStyle = DevExpress.XtraEditors.Controls.ProgressViewStyle.Solid;
            this._overallBar.Properties.ShowTitle = true;
            this._overallBar.Size = new Size(378, 16);
            this._overallBar.TabIndex = 4;
            // 
            // _individualBar
            // 
            this._individualBar.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this._individualBar.Location = new Point(12, 140);
            this._individualBar.Name = "_individualBar";
            this._individualBar.Properties.AutoHeight = true;
            this._individualBar.Properties.FlowAnimationEnabled = true;
            this._individualBar.Properties.ProgressViewStyle = DevExpress.XtraEditors.Controls.ProgressViewStyle.Solid;
            this._individualBar.Properties.ShowTitle = true;
            this._individualBar.Size = new Size(378, 16);
            this._individualBar.TabIndex = 2;
            // 
            // _overallInfo
            // 
            this._overallInfo.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this._overallInfo.Appearance.BackColor = SystemColors.Control;
            this._overallInfo.Appearance.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this._overallInfo.Appearance.Options.UseBackColor = true;
            this._overallInfo.Appearance.Options.UseFont = true;
            this._overallInfo.ImeMode = ImeMode.NoControl;
            this._overallInfo.Location = new Point(12, 49);
            this._overallInfo.Name = "_overallInfo";
            this._overallInfo.Size = new Size(0, 16);
            this._overallInfo.TabIndex = 6;
            // 
            // labelControl1
            // 
            this.labelControl1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.labelControl1.Appearance.BackColor = Color.Transparent;
            this.labelControl1.Appearance.Font = new Font("Arial", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.labelControl1.Appearance.Options.UseBackColor = true;
            this.labelControl1.Appearance.Options.UseFont = true;
            this.labelControl1.ImeMode = ImeMode.NoControl;
            this.labelControl1.Location = new Point(12, 12);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new Size(113, 18);
            this.labelControl1.TabIndex = 8;
            this.labelControl1.Text = "Export Progress";
            // 
            // _cancelButton
            // 
            this._cancelButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this._cancelButton.Location = new Point(164, 178);
            this._cancelButton.Name = "_cancelButton";
            this._cancelButton.Size = new Size(75, 23);
            this._cancelButton.TabIndex = 9;
            this._cancelButton.Text = "Cancel";
            this._cancelButton.Click += new EventHandler(this.cancelClick);
            // 
            // SequenceExportProgress
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.ClientSize = new Size(402, 213);
            this.Controls.Add(this._cancelButton);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this._overallInfo);
            this.Controls.Add(this._individualBar);
            this.Controls.Add(this._overallBar);
            this.Controls.Add(this._movieInfo);
            this.FormBorderEffect = FormBorderEffect.Default;
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
            this.LookAndFeel.UseDefaultLookAndFeel = false;
            this.MaximizeBox = false;
            this.Name = "SequenceExportProgress";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "[set in code]";
            ((System.ComponentModel.ISupportInitialize)(this._overallBar.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._individualBar.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }

}
