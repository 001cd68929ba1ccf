/*
 * Hosts one analysis-specific procedure-definition editor inside a scrollable panel and passes the
 * IProcDefEditor contract through to it. LoadContext builds that editor from the ProcDef's job
 * type and hands it this host's title, flyout and collapse settings. It then puts the editor into
 * the panel, rewires its change events to this control's own events, and expands its first
 * available segment. The query members read from the current editor, so LoadContext must run
 * before them. A control loaded while disabled expands its first segment again once it becomes
 * enabled.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using Solletra.IncuCyte.Apis;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Jobs.ProcDefs.ImageStacks;
using Solletra.IncuCyte.Models.Domain.Users;
using Solletra.IncuCyte.Win.Analysis.Models.AnalysisTypes;
using Solletra.IncuCyte.Win.Controls;

namespace Solletra.IncuCyte.Win.Jobs
{
    public class ProcDefEditor : IcControlBase, IProcDefEditor
    {
        #region Fields

        bool _readOnly;
        string _procDefName;
        /// <summary>
        /// Editor now shown in the panel and whose events are forwarded; null until the first
        /// LoadContext.
        /// </summary>
        IProcDefEditor _currEditor;
        IImageStackGridApi _api;

        private System.ComponentModel.IContainer components;
        private XtraScrollableControl xtraScrollableControl1;

        #endregion

        public ProcDefEditor()
        {
            AutoSizeMode = AutoSizeMode.GrowOnly;
            AutoSize = true;
            Dock = DockStyle.Fill;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Arms a one-time expansion for the next time the control turns enabled, since
            // expanding while disabled may not take effect.
            ExpandFirstSegmentOnLoad = true;
        }

        protected override void OnEnabledChanged(EventArgs e)
        {
            base.OnEnabledChanged(e);
            // The flag is cleared before expanding, so later enable toggles do not collapse the
            // user's choice back to the first segment.
            if (Enabled && ExpandFirstSegmentOnLoad)
            {
                ExpandFirstSegmentOnLoad = false;
                ExpandFirstAvailableSegment();
            }
        }

        public bool ExpandFirstSegmentOnLoad { get; set; }

        public void LoadContext(ProcDef procDef, IImageStackGridApi api,
            bool allowObjNamesEdit, bool allWell, bool showCollapseButton, bool isReadOnly, int? jobVersion = null)
        {
            _api = api;
            _readOnly = procDef.ReadOnly;
            _procDefName = procDef.Name;
            // The job type picks the concrete editor; the current user and device ownership are
            // read from the api here, so api must not be null.
            var procDefEditor = CreateProcDefEditor(procDef, allowObjNamesEdit, allWell, _api.CurrentUser(),
                showCollapseButton, isReadOnly, _api.IsSolletraOwnedDevice(), jobVersion);

            // The host's settings are copied at this moment, so set ShowTitleElement, FlyoutPanel
            // and CollapseTriggered before calling LoadContext; later changes are not passed on.
            SetProcDefEditorControlState(procDefEditor as IProcDefEditor);
            SetSpecificEditor(procDefEditor, procDef.JobType.ToString());
            ExpandFirstAvailableSegment();
        }

        private void SetProcDefEditorControlState(IProcDefEditor procDefEditor)
        {
            if (procDefEditor != null)
            {
                // Resetting first leaves exactly this host's callback attached, even if the same
                // editor is configured twice.
                procDefEditor.CollapseTriggered = null;
                // The delegate held by CollapseTriggered at this moment is added, not the property
                // itself.
                procDefEditor.CollapseTriggered += CollapseTriggered;
                procDefEditor.ShowTitleElement = ShowTitleElement;
                procDefEditor.FlyoutPanel = FlyoutPanel;
            }
        }

        internal int GetSpecificWidth()
        {
            // The first child is the scroll panel added in InitializeComponent, so this normally
            // returns the panel's width and falls back to this control's width only when there are
            // no children.
            return Controls.Count > 0
                ? Controls[0].Width
                : Width;
        }

        /// <summary>
        /// The new editor is subscribed and shown before the old one is unsubscribed, so after the
        /// swap only the new editor's changes reach this control's events.
        /// </summary>
        void SetSpecificEditor(Control editor, string label)
        {
            ((IProcDefEditor)editor).ChannelsChanged += ProcDefEditor_ChannelsChanged;
            ((IProcDefEditor)editor).ProcDefChanged += ProcDefEditor_ProcDefChanged;
            editor.Dock = DockStyle.Fill;

            xtraScrollableControl1.Controls.Clear();
            xtraScrollableControl1.Controls.Add(editor);

            if (_currEditor != null)
            {
                _currEditor.ChannelsChanged -= ProcDefEditor_ChannelsChanged;
                _currEditor.ProcDefChanged -= ProcDefEditor_ProcDefChanged;
            }
            _currEditor = (IProcDefEditor)editor;
        }

        void ProcDefEditor_ProcDefChanged(bool resetPreview)
        {
            ProcDefChanged(resetPreview);
        }

        void ProcDefEditor_ChannelsChanged()
        {
            ChannelsChanged();
        }

        Control CreateProcDefEditor(ProcDef procDef, bool allowObjNamesEdit, bool allWell, User currentUser,
            bool showCollapseButton, bool isReadOnly, bool isSolletraOwnedDevice, int? jobVersion)
        {
            return procDef.JobType.ToAlysTypeWin().CreateProcDefEditor(procDef, allowObjNamesEdit, allWell, currentUser, showCollapseButton, isReadOnly, isSolletraOwnedDevice, jobVersion);
        }

        /// <summary>
        /// Only the panel is emptied; _currEditor and its subscriptions stay, so the delegating
        /// members still answer from the removed editor.
        /// </summary>
        public void Clear()
        {
            xtraScrollableControl1.Controls.Clear();
        }

        #region IProcDefEditor

        public ProcDef ProcDef
        {
            get
            {
                if (_currEditor != null)
                {
                    return _currEditor.ProcDef;
                }

                // Thrown when no editor has been loaded yet.
                throw new UnexpectedCaseException();
            }
        }

        public bool ValidPreview()
        {
            return _currEditor.ValidPreview();
        }

        public bool ValidSave()
        {
            return _currEditor.ValidSave();
        }

        public bool PhaseNeedsTraining()
        {
            return _currEditor.PhaseNeedsTraining();
        }

        public bool ShowTitleElement { get; set; } = true; // exposed via IProcDefEditor, defaults to true

        public PhaseRetrainingResponse GetPhaseRetrainingResponse()
        {
            return _currEditor.GetPhaseRetrainingResponse();
        }

        public List<Tuple<bool, string>> GetTagPairs()
        {
            return _currEditor.GetTagPairs();
        }

        public static bool TagNamesAreUnique(List<Tuple<bool, string>> tagPairs)
        {
            // Pairs with a false flag or a blank name are dropped first; for example (false,"x")
            // and (true,"x") never count as a duplicate because only the second is checked.
            var nonEmptyTagPairs = tagPairs.Where(x => x.Item1 && !string.IsNullOrWhiteSpace(x.Item2));

            return !nonEmptyTagPairs
                .Select(x => x.Item2)
                .AnyCaseInsensitiveDuplicates();
        }

        public bool TagNamesAreUnique()
        {
            return TagNamesAreUnique(GetTagPairs());
        }

        public IProcDefEditor CurrentEditor
        {
            get { return _currEditor; }
        }

        /// <summary>
        /// Both events start with a no-op handler so the forwarding methods can raise them without
        /// a null check.
        /// </summary>
        public event Action ChannelsChanged = () => { };

        public event Action<bool> ProcDefChanged = u => { };

        public ProcDefImageStackSet PhaseTrainingStackSet
        {
            get { return _currEditor.PhaseTrainingStackSet; }
        }

        public FlyoutPanel FlyoutPanel { get; set; }
        public Action CollapseTriggered { get; set; }
        public void ExpandFirstAvailableSegment(bool maintainLastExpandedState = true)
        {
            // Does nothing until an editor has been loaded; the flag is passed straight to the
            // editor.
            if (CurrentEditor == null) return;

            CurrentEditor.ExpandFirstAvailableSegment(maintainLastExpandedState);
        }


        /// <summary>
        /// This host has no validation of its own and does not ask the current editor, so both
        /// checks always return false.
        /// </summary>
        public bool HasPreValidationIssues()
        {
            return false;
        }

        public bool HasOtherValidationIssues()
        {
            return false;
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Builds a dark, borderless scroll panel that fills the control with AutoScroll off;
        /// specific editors are later docked inside it.
        /// </summary>
        protected override void InitializeComponent()
        {
            this.xtraScrollableControl1 = new XtraScrollableControl();
            this.SuspendLayout();
            // 
            // xtraScrollableControl1
            // 
            this.xtraScrollableControl1.Appearance.BackColor = Color.FromArgb(51, 56, 59);
            this.xtraScrollableControl1.Appearance.Options.UseBackColor = true;
            this.xtraScrollableControl1.AutoScroll = false;
            this.xtraScrollableControl1.Dock = DockStyle.Fill;
            this.xtraScrollableControl1.Location = new Point(0, 0);
            this.xtraScrollableControl1.LookAndFeel.Style = LookAndFeelStyle.UltraFlat;
            this.xtraScrollableControl1.LookAndFeel.UseDefaultLookAndFeel = false;
            this.xtraScrollableControl1.Margin = new Padding(0);
            this.xtraScrollableControl1.Name = "xtraScrollableControl1";
            this.xtraScrollableControl1.Size = new Size(0, 0);
            this.xtraScrollableControl1.TabIndex = 0;
            // 
            // ProcDefEditor
            // 
            this.Appearance.BackColor = Color.FromArgb(51, 56, 59);
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleMode = AutoScaleMode.None;
            this.Controls.Add(this.xtraScrollableControl1);
            this.Margin = new Padding(0);
            this.Name = "ProcDefEditor";
            this.Size = new Size(0, 0);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
