/*
 * A WinForms control that shows one analysis job. It has summary labels, a notes memo and a
 * processing-errors grid that share one tab area, a scan-time list that drives a vessel sector
 * view, and an editor for the job's processing definition. LoadContext stores the API and the job,
 * then fills every child control while _loading is set, so that filling them programmatically does
 * not raise NotesChanged or ProcDefChanged. Picking a scan time looks up that time's scan pattern
 * and redraws the sector view. The two tab buttons swap which content is visible and raise
 * TabPageSelectionChanged, and the host can then read ShowCopyGridButton.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Solletra.IncuCyte.Apis;
using Solletra.IncuCyte.Win.Controls;
using Solletra.Win.Controls;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Users;
using Solletra.IncuCyte.Models.Domain.VesselWares;
using Solletra.IncuCyte.Models.Domain.Vessels;
using Solletra.Win;
using Solletra.Win.Controls;

namespace Solletra.IncuCyte.Win.MainViews.Jobs
{
    public class AlysJobDetailsControl : IcControlBase
    {
        public event Action NotesChanged;
        public event Action ProcDefChanged;
        /// <summary>
        /// Computed on each read: trimmed, with XML-invalid characters filtered out, so the host
        /// gets text ready to save rather than the raw memo contents.
        /// </summary>
        public string Notes { get { return ( _notesTextBox.Text.Trim().FilterOutCharsInvalidForXml()); } }
        public Solletra.IncuCyte.Win.Jobs.IProcDefEditor CurrentProcDefEditor
        {
            get { return _procDefEditor.CurrentEditor; }
        }

        /// <summary>
        /// True only while LoadContext runs; both change handlers check it so that loading a job is
        /// not reported as a user edit.
        /// </summary>
        bool _loading;
        IAlysJobDetailsApi _api;
        JobDetails _jobDetails;


        public void CopyGridToClipboard()
        {
            _procErrorsGridView.CopyGridToClipboard();
        }

        #region Constructor And Such

        /// <summary>
        /// Defaults the grid control to the settings desired for this Control.
        /// </summary>

        public AlysJobDetailsControl()
        {
            // Turns off the find panel that would otherwise stay visible over the small errors
            // grid.
            _procErrorsGridView.OptionsFind.AlwaysVisible = false;
            // Caps typed notes at the shared job-notes length limit.
            _notesTextBox.Properties.MaxLength = IncuCyteConstants.JobNotesLength;
            _notesTextBox.TextChanged += _notes_TextChanged;
            _procDefEditor.ProcDefChanged += _procDefEditor_ProcDefChanged;
            _dateTimePicker.SelectionChanged += _dateTimePicker_SelectionChanged;
            
            // Replaces the designer appearance of each tab button (which had UseDefinedAppearances
            // false) with the shared normal, inactive, disabled and hover colours.
            InitializeTabButton( _notesSimpleButton );
            InitializeTabButton( _processingErrorsSimpleButton );

        }

        private void InitializeTabButton(SnSelectableUltraFlatButton button)
        {
            button.UseDefinedAppearances = true;

            button.Appearance.BackColor = SolletraWinConstants.BackColorNormal;
            button.Appearance.Font = SolletraWinConstants.Button.Font;
            button.Appearance.ForeColor = SolletraWinConstants.InactiveTextColor;
            button.AppearanceDisabled.ForeColor = SolletraWinConstants.DisabledTextColor;
            button.AppearanceHovered.ForeColor = System.Drawing.Color.White;
            button.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
        }

        /// <summary>
        /// The picker is single-select, so at most the first selected scan time matters; with
        /// nothing selected the sector view is left as it was. The handler reads _jobDetails, so it
        /// depends on LoadContext having run.
        /// </summary>
        void _dateTimePicker_SelectionChanged()
        {
            var selectedScanDateTime = _dateTimePicker.SelectedScanDateTimes.FirstOrDefault();
            if ( selectedScanDateTime == null )
            {
                return;
            }

            var scanPattern = _jobDetails.JobDetailsVesselSpec.GetJobScanPattern( selectedScanDateTime );
            UpdateSectorSelector( scanPattern );
        }

        /// <summary>
        /// True only when the errors grid has at least one row and its tab is selected. For
        /// example, a job with errors while the Notes tab is shown gives false.
        /// </summary>
        public bool ShowCopyGridButton
        {
            get
            {
                return
                    HasAnyProcessingErrors && IsProcErrorsTabPageSelected;
            }
        }

        bool HasAnyProcessingErrors
        {
            get { return (_procErrorsGridView.RowCount > 0); }
        }

        bool IsProcErrorsTabPageSelected
        {
            get { return _processingErrorsSimpleButton.Selected; }
        }

        #region Events relevant to handling tab button selection events

        public event Action TabPageSelectionChanged;

        #endregion

        #endregion

        /// <summary>
        /// Triggers the ProcDefChanged event when the ProcDef value have changed.
        /// </summary>
        void _procDefEditor_ProcDefChanged(bool resetPreview)
        {
            // Forwards the editor's change only when someone is subscribed and no load is in
            // progress; the resetPreview flag is not passed on.
            if ((ProcDefChanged != null) && (!_loading))
                ProcDefChanged();
        }

        /// <summary>
        /// Triggers the NotesChanged event when the notes have changed.
        /// </summary>
        void _notes_TextChanged(object sender, EventArgs e)
        {
            if ((NotesChanged != null) && (!_loading))
                NotesChanged();
        }

        #region Loading and Events


        /// <summary>
        /// Loads the control with its data.
        /// </summary>
        public void LoadContext(IAlysJobDetailsApi api, JobDetails jobDetails)
        {
            // The flag is set before SetJobDetails because assigning the notes text and loading
            // the editor can fire the change handlers.
            _loading = true;

            _api = api;
            _jobDetails = jobDetails;

            SetJobDetails();
            _loading = false;
        }

        void SetJobDetails()
        {
            SnAssert.NotNull(_jobDetails);

            _completedAt.Text = _jobDetails.CompletedAt.ToString();
            _createdAt.Text = _jobDetails.CreatedAt.ToString();
            _jobIDLabel.Text = _jobDetails.JobID.ToString();
            _jobType.Text = _jobDetails.Type.ToString();
            _analyzesFutureScans.Text = _jobDetails.IsOpenEnded.ToYesNo();
            _tasks.Text = _jobDetails.TasksCount.ToString();

            // Notes are read-only unless the current user has at least LimitedUser permission (above Guest).
            var isReadOnly = !_api.CurrentUser().PermissionLevel.HasAtleastPermission(UserPermissionLevelTypeCode.LimitedUser);
            // Applies the read-only look and state before the text is assigned.
            _notesTextBox.ApplyStandardLookAndFeel( isReadOnly );
            _notesTextBox.Text = _jobDetails.Notes.RestoreWebServiceNewLines();

            // Chooses the starting tab. With any job errors, the errors grid is bound and shown;
            // otherwise the grid is unbound and Notes is shown.
            if (_jobDetails.JobErrors.Any())
            {
                _procErrorsGridControl.DataSource = _jobDetails.JobErrors;
                // With rows present the empty-grid message is blanked; the else branch sets a "No
                // Processing Errors" message instead.
                _procErrorsGridView.EmptyTextString = "";
                // Columns are sized to the bound error rows, so this must follow the DataSource
                // assignment.
                _procErrorsGridView.BestFitColumns();

                _processingErrorsSimpleButton.Selected = true;
                _procErrorsGridControl.Visible = true;
                _notesSimpleButton.Selected = false;
                _notesTextBox.Visible = false;
            }
            else
            {
                _procErrorsGridControl.DataSource = null;
                _procErrorsGridView.EmptyTextString = "No Processing Errors";

                _processingErrorsSimpleButton.Selected = false;
                _procErrorsGridControl.Visible = false;
                _notesSimpleButton.Selected = true;
                _notesTextBox.Visible = true;
            }

            var vesselSpec = _jobDetails.JobDetailsVesselSpec;
            var firstScannedAt = _api.VesselFirstScannedAt( _jobDetails.VesselID );
            // Only scan times whose scan pattern has at least one swell are offered. For example,
            // with three scan times where one pattern is empty, the picker lists two.
            var applicableScanTimes = _jobDetails.JobDetailsVesselSpec.ScanDateTimes.Where( sdt => _jobDetails.JobDetailsVesselSpec.GetJobScanPattern( sdt ).Swells.Any() );
            _dateTimePicker.LoadContext( applicableScanTimes, firstScannedAt, null );
            _vesselSectorSelectionControl.Vessel = vesselSpec;

            // Edit rights depend on the current user and on the job's creator ID, so different
            // users can see the same job as editable or not.
            var isAllowedToEdit = _api.CurrentUser().CanEditProcDef( _jobDetails.CreatorID );

            _procDefEditor.LoadContext( _jobDetails.ProcDef, _api.ImageStackGridApi(), isAllowedToEdit, true, false, true, _jobDetails.Version.ID );
            _procDefEditor.ExpandFirstAvailableSegment( false );
            _procDefEditor.Dock = DockStyle.Fill;
        }

        /// <summary>
        /// Rebuilds the sector view for one scan pattern. The available sectors are cleared and
        /// refilled from the pattern's swells first, and only then are selected swells missing from
        /// the new set dropped, so a selection that also exists in the new pattern survives.
        /// Invalidate forces a repaint with the override.
        /// </summary>
        void UpdateSectorSelector(ScanPattern scanPattern)
        {
            SnAssert.NotNull(scanPattern);

            _vesselSectorSelectionControl.AvailableSectors.Clear();
            _vesselSectorSelectionControl.ScanPatternOverride = scanPattern;

            _vesselSectorSelectionControl.AvailableSectors.AddRange(scanPattern.Swells);
            _vesselSectorSelectionControl.SelectedSwells.RemoveAll(s => !_vesselSectorSelectionControl.AvailableSectors.Contains(s));

            _vesselSectorSelectionControl.Invalidate();
        }

        /// <summary>
        /// Deselects the errors button and shows the memo in place of the grid, then tells the host
        /// so it can re-check ShowCopyGridButton.
        /// </summary>
        private void _notesSimpleButton_Click(object sender, EventArgs e)
        {
            _processingErrorsSimpleButton.Selected = false;

            _procErrorsGridControl.Visible = false;
            _notesTextBox.Visible = true;

            if (TabPageSelectionChanged != null)
            {
                TabPageSelectionChanged();
            }
        }

        /// <summary>
        /// The mirror of the Notes click: it hides the memo, shows the errors grid and notifies the
        /// host.
        /// </summary>
        private void _processingErrorsSimpleButton_Click(object sender, EventArgs e)
        {
            _notesSimpleButton.Selected = false;

            _notesTextBox.Visible = false;
            _procErrorsGridControl.Visible = true;

            if (TabPageSelectionChanged != null)
            {
                TabPageSelectionChanged();
            }
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout. A 3-row, 2-column table of summary labels sits at the top. Below it
        /// come the scan-time list and a sector view that is disabled, so it only displays. The
        /// notes and errors tab area sits at the bottom, and the definition group is docked right
        /// at a fixed 308-pixel width.
        /// </summary>
        protected override void InitializeComponent()
        {
            var columnDefinition1 = new DevExpress.XtraLayout.ColumnDefinition();
            var columnDefinition2 = new DevExpress.XtraLayout.ColumnDefinition();
            var rowDefinition1 = new DevExpress.XtraLayout.RowDefinition();
            var rowDefinition2 = new DevExpress.XtraLayout.RowDefinition();
            var rowDefinition3 = new DevExpress.XtraLayout.RowDefinition();
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(AlysJobDetailsControl));
            this._procDef = new DevExpress.XtraEditors.GroupControl();
            this._procDefEditor = new Solletra.IncuCyte.Win.Jobs.ProcDefEditor();
            this._jobSummaryGroupBox = new Solletra.IncuCyte.Win.Controls.SnGroupBox();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this._analyzesFutureScans = new DevExpress.XtraEditors.LabelControl();
            this._tasks = new DevExpress.XtraEditors.LabelControl();
            this._jobType = new DevExpress.XtraEditors.LabelControl();
            this._completedAt = new DevExpress.XtraEditors.LabelControl();
            this._jobIDLabel = new DevExpress.XtraEditors.LabelControl();
            this._createdAt = new DevExpress.XtraEditors.LabelControl();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this._analysisTypeLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this._analysisIDLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this._analysisVersionLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this._createdAtLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this._finishedAtLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this._imageNoLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.label7 = new DevExpress.XtraEditors.LabelControl();
            this._vesselSectorSelectionControl = new Solletra.IncuCyte.Win.VesselSwellSelectionControl();
            this._procErrorsGridControl = new Solletra.IncuCyte.Win.Controls.CustomGridControl();
            this._procErrorsGridView = new Solletra.IncuCyte.Win.Controls.CustomGridView();
            this._notesTextBox = new DevExpress.XtraEditors.MemoEdit();
            this._dateTimePicker = new Solletra.IncuCyte.Win.Controls.SnDateTimePicker();
            this._notesAndErrorsPanel = new DevExpress.XtraEditors.PanelControl();
            this._tabContentPanel = new DevExpress.XtraEditors.PanelControl();
            this._tabPanel = new System.Windows.Forms.Panel();
            this._notesSimpleButton = new Solletra.Win.Controls.SnSelectableUltraFlatButton();
            this._processingErrorsSimpleButton = new Solletra.Win.Controls.SnSelectableUltraFlatButton();
            ((System.ComponentModel.ISupportInitialize)(this._procDef)).BeginInit();
            this._procDef.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._jobSummaryGroupBox)).BeginInit();
            this._jobSummaryGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._analysisTypeLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._analysisIDLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._analysisVersionLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._createdAtLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._finishedAtLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._imageNoLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._vesselSectorSelectionControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._procErrorsGridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._procErrorsGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._notesTextBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._notesAndErrorsPanel)).BeginInit();
            this._notesAndErrorsPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._tabContentPanel)).BeginInit();
            this._tabContentPanel.SuspendLayout();
            this._tabPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // _procDef
            // 
            this._procDef.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this._procDef.Controls.Add(this._procDefEditor);
            this._procDef.Dock = System.Windows.Forms.DockStyle.Right;
            this._procDef.Location = new System.Drawing.Point(543, 0);
            this._procDef.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this._procDef.LookAndFeel.UseDefaultLookAndFeel = false;
            this._procDef.LookAndFeel.UseWindowsXPTheme = true;
            this._procDef.Margin = new System.Windows.Forms.Padding(0);
            this._procDef.MaximumSize = new System.Drawing.Size(308, 0);
            this._procDef.MinimumSize = new System.Drawing.Size(308, 160);
            this._procDef.Name = "_procDef";
            this._procDef.Size = new System.Drawing.Size(308, 678);
            this._procDef.TabIndex = 4;
            this._procDef.Text = "Analysis Definition";
            this._procDef.UseDisabledStatePainter = false;
            // 
            // _procDefEditor
            // 
            this._procDefEditor.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this._procDefEditor.AutoScroll = true;
            this._procDefEditor.AutoSize = true;
            this._procDefEditor.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._procDefEditor.CollapseTriggered = null;
            this._procDefEditor.ExpandFirstSegmentOnLoad = true;
            this._procDefEditor.FlyoutPanel = null;
            this._procDefEditor.Location = new System.Drawing.Point(2, 2);
            this._procDefEditor.Margin = new System.Windows.Forms.Padding(0);
            this._procDefEditor.Name = "_procDefEditor";
            this._procDefEditor.ShowTitleElement = true;
            this._procDefEditor.Size = new System.Drawing.Size(0, 0);
            this._procDefEditor.TabIndex = 1;
            // 
            // _jobSummaryGroupBox
            // 
            this._jobSummaryGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._jobSummaryGroupBox.AppearanceCaption.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(66)))), ((int)(((byte)(69)))));
            this._jobSummaryGroupBox.AppearanceCaption.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._jobSummaryGroupBox.AppearanceCaption.ForeColor = System.Drawing.Color.White;
            this._jobSummaryGroupBox.AppearanceCaption.Options.UseBackColor = true;
            this._jobSummaryGroupBox.AppearanceCaption.Options.UseFont = true;
            this._jobSummaryGroupBox.AppearanceCaption.Options.UseForeColor = true;
            this._jobSummaryGroupBox.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this._jobSummaryGroupBox.Controls.Add(this.layoutControl1);
            this._jobSummaryGroupBox.HeaderHeight = 32;
            this._jobSummaryGroupBox.Location = new System.Drawing.Point(3, 0);
            this._jobSummaryGroupBox.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this._jobSummaryGroupBox.LookAndFeel.UseDefaultLookAndFeel = false;
            this._jobSummaryGroupBox.Margin = new System.Windows.Forms.Padding(0);
            this._jobSummaryGroupBox.Name = "_jobSummaryGroupBox";
            this._jobSummaryGroupBox.Padding = new System.Windows.Forms.Padding(2);
            this._jobSummaryGroupBox.Size = new System.Drawing.Size(539, 147);
            this._jobSummaryGroupBox.TabIndex = 0;
            this._jobSummaryGroupBox.Text = "Analysis Details";
            this._jobSummaryGroupBox.UseDisabledStatePainter = false;
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this._analyzesFutureScans);
            this.layoutControl1.Controls.Add(this._tasks);
            this.layoutControl1.Controls.Add(this._jobType);
            this.layoutControl1.Controls.Add(this._completedAt);
            this.layoutControl1.Controls.Add(this._jobIDLabel);
            this.layoutControl1.Controls.Add(this._createdAt);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(4, 41);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new System.Drawing.Size(531, 102);
            this.layoutControl1.TabIndex = 20;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // _analyzesFutureScans
            // 
            this._analyzesFutureScans.Appearance.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._analyzesFutureScans.Appearance.Options.UseFont = true;
            this._analyzesFutureScans.Location = new System.Drawing.Point(408, 69);
            this._analyzesFutureScans.Name = "_analyzesFutureScans";
            this._analyzesFutureScans.Padding = new System.Windows.Forms.Padding(20, 0, 0, 0);
            this._analyzesFutureScans.Size = new System.Drawing.Size(116, 16);
            this._analyzesFutureScans.StyleController = this.layoutControl1;
            this._analyzesFutureScans.TabIndex = 19;
            this._analyzesFutureScans.Text = "[analyzes future]";
            // 
            // _tasks
            // 
            this._tasks.Appearance.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._tasks.Appearance.Options.UseFont = true;
            this._tasks.Location = new System.Drawing.Point(408, 37);
            this._tasks.Name = "_tasks";
            this._tasks.Padding = new System.Windows.Forms.Padding(20, 0, 0, 0);
            this._tasks.Size = new System.Drawing.Size(60, 16);
            this._tasks.StyleController = this.layoutControl1;
            this._tasks.TabIndex = 17;
            this._tasks.Text = "[tasks]";
            // 
            // _jobType
            // 
            this._jobType.Appearance.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._jobType.Appearance.Options.UseFont = true;
            this._jobType.Appearance.Options.UseTextOptions = true;
            this._jobType.Appearance.TextOptions.HotkeyPrefix = DevExpress.Utils.HKeyPrefix.None;
            this._jobType.Location = new System.Drawing.Point(148, 5);
            this._jobType.Name = "_jobType";
            this._jobType.Size = new System.Drawing.Size(54, 16);
            this._jobType.StyleController = this.layoutControl1;
            this._jobType.TabIndex = 7;
            this._jobType.Text = "[job type]";
            // 
            // _completedAt
            // 
            this._completedAt.Appearance.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._completedAt.Appearance.Options.UseFont = true;
            this._completedAt.Location = new System.Drawing.Point(148, 69);
            this._completedAt.Name = "_completedAt";
            this._completedAt.Size = new System.Drawing.Size(97, 16);
            this._completedAt.StyleController = this.layoutControl1;
            this._completedAt.TabIndex = 5;
            this._completedAt.Text = "[completed time]";
            // 
            // _jobIDLabel
            // 
            this._jobIDLabel.Appearance.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._jobIDLabel.Appearance.Options.UseFont = true;
            this._jobIDLabel.Location = new System.Drawing.Point(408, 5);
            this._jobIDLabel.Name = "_jobIDLabel";
            this._jobIDLabel.Padding = new System.Windows.Forms.Padding(20, 0, 0, 0);
            this._jobIDLabel.Size = new System.Drawing.Size(59, 16);
            this._jobIDLabel.StyleController = this.layoutControl1;
            this._jobIDLabel.TabIndex = 11;
            this._jobIDLabel.Text = "[job id]";
            // 
            // _createdAt
            // 
            this._createdAt.Appearance.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._createdAt.Appearance.Options.UseFont = true;
            this._createdAt.Location = new System.Drawing.Point(148, 37);
            this._createdAt.Name = "_createdAt";
            this._createdAt.Size = new System.Drawing.Size(80, 16);
            this._createdAt.StyleController = this.layoutControl1;
            this._createdAt.TabIndex = 3;
            this._createdAt.Text = "[created time]";
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.AppearanceItemCaption.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.layoutControlGroup1.AppearanceItemCaption.Options.UseFont = true;
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this._analysisTypeLayoutControlItem,
            this._createdAtLayoutControlItem,
            this._finishedAtLayoutControlItem,
            this._imageNoLayoutControlItem,
            this._analysisVersionLayoutControlItem,
            this._analysisIDLayoutControlItem});
            this.layoutControlGroup1.LayoutMode = DevExpress.XtraLayout.Utils.LayoutMode.Table;
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.OptionsItemText.TextToControlDistance = 5;
            columnDefinition1.SizeType = System.Windows.Forms.SizeType.AutoSize;
            columnDefinition1.Width = 250D;
            columnDefinition2.SizeType = System.Windows.Forms.SizeType.Percent;
            columnDefinition2.Width = 100D;
            this.layoutControlGroup1.OptionsTableLayoutGroup.ColumnDefinitions.AddRange(new DevExpress.XtraLayout.ColumnDefinition[] {
            columnDefinition1,
            columnDefinition2});
            rowDefinition1.Height = 32D;
            rowDefinition1.SizeType = System.Windows.Forms.SizeType.Absolute;
            rowDefinition2.Height = 32D;
            rowDefinition2.SizeType = System.Windows.Forms.SizeType.Absolute;
            rowDefinition3.Height = 32D;
            rowDefinition3.SizeType = System.Windows.Forms.SizeType.Absolute;
            this.layoutControlGroup1.OptionsTableLayoutGroup.RowDefinitions.AddRange(new DevExpress.XtraLayout.RowDefinition[] {
            rowDefinition1,
            rowDefinition2,
            rowDefinition3});
            this.layoutControlGroup1.Size = new System.Drawing.Size(531, 102);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // _analysisTypeLayoutControlItem
            // 
            this._analysisTypeLayoutControlItem.Control = this._jobType;
            this._analysisTypeLayoutControlItem.Location = new System.Drawing.Point(0, 0);
            this._analysisTypeLayoutControlItem.Name = "_analysisTypeLayoutControlItem";
            this._analysisTypeLayoutControlItem.Size = new System.Drawing.Size(250, 32);
            this._analysisTypeLayoutControlItem.Text = "Analysis Type";
            this._analysisTypeLayoutControlItem.TextSize = new System.Drawing.Size(138, 16);
            // 
            // _analysisIDLayoutControlItem
            // 
            this._analysisIDLayoutControlItem.Control = this._jobIDLabel;
            this._analysisIDLayoutControlItem.Location = new System.Drawing.Point(250, 0);
            this._analysisIDLayoutControlItem.Name = "_analysisIDLayoutControlItem";
            this._analysisIDLayoutControlItem.OptionsTableLayoutItem.ColumnIndex = 1;
            this._analysisIDLayoutControlItem.Padding = new DevExpress.XtraLayout.Utils.Padding(15, 5, 5, 5);
            this._analysisIDLayoutControlItem.Size = new System.Drawing.Size(281, 32);
            this._analysisIDLayoutControlItem.Text = "Analysis ID";
            this._analysisIDLayoutControlItem.TextSize = new System.Drawing.Size(138, 16);
            // 
            // _analysisVersionLayoutControlItem
            // 
            this._analysisVersionLayoutControlItem.Control = this._analyzesFutureScans;
            this._analysisVersionLayoutControlItem.Location = new System.Drawing.Point(250, 64);
            this._analysisVersionLayoutControlItem.Name = "_analysisVersionLayoutControlItem";
            this._analysisVersionLayoutControlItem.OptionsTableLayoutItem.ColumnIndex = 1;
            this._analysisVersionLayoutControlItem.OptionsTableLayoutItem.RowIndex = 2;
            this._analysisVersionLayoutControlItem.Padding = new DevExpress.XtraLayout.Utils.Padding(15, 5, 5, 5);
            this._analysisVersionLayoutControlItem.Size = new System.Drawing.Size(281, 38);
            this._analysisVersionLayoutControlItem.Text = "Analyze Future Scans";
            this._analysisVersionLayoutControlItem.TextSize = new System.Drawing.Size(138, 16);
            // 
            // _createdAtLayoutControlItem
            // 
            this._createdAtLayoutControlItem.Control = this._createdAt;
            this._createdAtLayoutControlItem.Location = new System.Drawing.Point(0, 32);
            this._createdAtLayoutControlItem.Name = "_createdAtLayoutControlItem";
            this._createdAtLayoutControlItem.OptionsTableLayoutItem.RowIndex = 1;
            this._createdAtLayoutControlItem.Size = new System.Drawing.Size(250, 32);
            this._createdAtLayoutControlItem.Text = "Created";
            this._createdAtLayoutControlItem.TextSize = new System.Drawing.Size(138, 16);
            // 
            // _finishedAtLayoutControlItem
            // 
            this._finishedAtLayoutControlItem.Control = this._completedAt;
            this._finishedAtLayoutControlItem.Location = new System.Drawing.Point(0, 64);
            this._finishedAtLayoutControlItem.Name = "_finishedAtLayoutControlItem";
            this._finishedAtLayoutControlItem.OptionsTableLayoutItem.RowIndex = 2;
            this._finishedAtLayoutControlItem.Size = new System.Drawing.Size(250, 38);
            this._finishedAtLayoutControlItem.Text = "Completed";
            this._finishedAtLayoutControlItem.TextSize = new System.Drawing.Size(138, 16);
            // 
            // _imageNoLayoutControlItem
            // 
            this._imageNoLayoutControlItem.Control = this._tasks;
            this._imageNoLayoutControlItem.Location = new System.Drawing.Point(250, 32);
            this._imageNoLayoutControlItem.Name = "_imageNoLayoutControlItem";
            this._imageNoLayoutControlItem.OptionsTableLayoutItem.ColumnIndex = 1;
            this._imageNoLayoutControlItem.OptionsTableLayoutItem.RowIndex = 1;
            this._imageNoLayoutControlItem.Padding = new DevExpress.XtraLayout.Utils.Padding(15, 5, 5, 5);
            this._imageNoLayoutControlItem.Size = new System.Drawing.Size(281, 32);
            this._imageNoLayoutControlItem.Text = "Images Analyzed";
            this._imageNoLayoutControlItem.TextSize = new System.Drawing.Size(138, 16);
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(4, 202);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(87, 13);
            this.label7.TabIndex = 22;
            this.label7.Text = "Processing Scope:";
            // 
            // _vesselSectorSelectionControl
            // 
            this._vesselSectorSelectionControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._vesselSectorSelectionControl.BirdsEye = ((System.Drawing.RectangleF)(resources.GetObject("_vesselSectorSelectionControl.BirdsEye")));
            this._vesselSectorSelectionControl.Enabled = false;
            this._vesselSectorSelectionControl.IsScanPatternManagerUse = false;
            this._vesselSectorSelectionControl.Location = new System.Drawing.Point(133, 149);
            this._vesselSectorSelectionControl.Name = "_vesselSectorSelectionControl";
            this._vesselSectorSelectionControl.ScanPatternColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this._vesselSectorSelectionControl.ScanPatternOutlineColor = System.Drawing.Color.Empty;
            this._vesselSectorSelectionControl.ScanPatternOverride = null;
            this._vesselSectorSelectionControl.ScanPatternOverrideImageSites = null;
            this._vesselSectorSelectionControl.SelectedSectorColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(156)))), ((int)(((byte)(233)))));
            this._vesselSectorSelectionControl.ShowRightClickContextMenu = false;
            this._vesselSectorSelectionControl.Size = new System.Drawing.Size(405, 338);
            this._vesselSectorSelectionControl.SwellFillColor = System.Drawing.Color.Empty;
            this._vesselSectorSelectionControl.SwellOutlineColor = System.Drawing.Color.Empty;
            this._vesselSectorSelectionControl.TabIndex = 24;
            this._vesselSectorSelectionControl.TabStop = false;
            this._vesselSectorSelectionControl.Tooltip = "";
            this._vesselSectorSelectionControl.VesselColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(221)))), ((int)(((byte)(221)))));
            this._vesselSectorSelectionControl.VesselFillType = Solletra.IncuCyte.Models.Domain.VesselWares.Drawing.VesselTypeFillType.Solid;
            this._vesselSectorSelectionControl.VesselGradientBrush = null;
            this._vesselSectorSelectionControl.VesselHatchBrush = null;
            this._vesselSectorSelectionControl.VesselLabelColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this._vesselSectorSelectionControl.VesselOutlineColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(221)))), ((int)(((byte)(221)))));
            this._vesselSectorSelectionControl.VesselTextureBitmap = null;
            // 
            // _procErrorsGridControl
            // 
            this._procErrorsGridControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this._procErrorsGridControl.ExpandColumnCaption = "";
            this._procErrorsGridControl.Location = new System.Drawing.Point(0, 0);
            this._procErrorsGridControl.MainView = this._procErrorsGridView;
            this._procErrorsGridControl.Name = "_procErrorsGridControl";
            this._procErrorsGridControl.ReverseScrollWheel = false;
            this._procErrorsGridControl.Size = new System.Drawing.Size(538, 143);
            this._procErrorsGridControl.TabIndex = 0;
            this._procErrorsGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this._procErrorsGridView});
            // 
            // _procErrorsGridView
            // 
            this._procErrorsGridView.ActionButtonEnabled = false;
            this._procErrorsGridView.ActionButtonImage = null;
            this._procErrorsGridView.ActionTooltip = null;
            this._procErrorsGridView.AllowActionButtonSkinning = true;
            this._procErrorsGridView.AllowsDelete = false;
            this._procErrorsGridView.AllowsGrouping = false;
            this._procErrorsGridView.AllowsMultiSelect = false;
            this._procErrorsGridView.Appearance.HeaderPanel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this._procErrorsGridView.Appearance.HeaderPanel.Options.UseFont = true;
            this._procErrorsGridView.Appearance.HeaderPanel.Options.UseTextOptions = true;
            this._procErrorsGridView.Appearance.HeaderPanel.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this._procErrorsGridView.Appearance.HeaderPanel.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this._procErrorsGridView.AutoRefreshEnabled = false;
            this._procErrorsGridView.AutoRefreshInterval = 10000D;
            this._procErrorsGridView.DeleteTooltip = null;
            this._procErrorsGridView.EmptyTextString = "No items exist in this view";
            this._procErrorsGridView.GridControl = this._procErrorsGridControl;
            this._procErrorsGridView.GrouperSorter = null;
            this._procErrorsGridView.GroupingTooltip = null;
            this._procErrorsGridView.HasAction = false;
            this._procErrorsGridView.Name = "_procErrorsGridView";
            this._procErrorsGridView.OptionsFind.AllowFindPanel = false;
            this._procErrorsGridView.OptionsView.ShowGroupPanel = false;
            this._procErrorsGridView.RefreshButtonTooltip = null;
            this._procErrorsGridView.SearchControlTooltip = null;
            this._procErrorsGridView.SelectedItem = null;
            this._procErrorsGridView.ShowEmptyText = false;
            this._procErrorsGridView.ShowFindOptions = false;
            // 
            // _notesTextBox
            // 
            this._notesTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this._notesTextBox.Location = new System.Drawing.Point(0, 0);
            this._notesTextBox.Margin = new System.Windows.Forms.Padding(0);
            this._notesTextBox.Name = "_notesTextBox";
            this._notesTextBox.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Flat;
            this._notesTextBox.Properties.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this._notesTextBox.Size = new System.Drawing.Size(538, 143);
            this._notesTextBox.TabIndex = 0;
            // 
            // _dateTimePicker
            // 
            this._dateTimePicker.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this._dateTimePicker.IsMultiSelect = false;
            this._dateTimePicker.Location = new System.Drawing.Point(4, 150);
            this._dateTimePicker.Name = "_dateTimePicker";
            this._dateTimePicker.PickerMode = Solletra.IncuCyte.Win.Controls.DateTimePickerMode.List;
            this._dateTimePicker.Size = new System.Drawing.Size(121, 337);
            this._dateTimePicker.TabIndex = 27;
            // 
            // _notesAndErrorsPanel
            // 
            this._notesAndErrorsPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._notesAndErrorsPanel.Appearance.BackColor = System.Drawing.Color.Transparent;
            this._notesAndErrorsPanel.Appearance.Options.UseBackColor = true;
            this._notesAndErrorsPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this._notesAndErrorsPanel.Controls.Add(this._tabContentPanel);
            this._notesAndErrorsPanel.Controls.Add(this._tabPanel);
            this._notesAndErrorsPanel.Location = new System.Drawing.Point(4, 493);
            this._notesAndErrorsPanel.Name = "_notesAndErrorsPanel";
            this._notesAndErrorsPanel.Size = new System.Drawing.Size(538, 182);
            this._notesAndErrorsPanel.TabIndex = 28;
            // 
            // _tabContentPanel
            // 
            this._tabContentPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._tabContentPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this._tabContentPanel.Controls.Add(this._procErrorsGridControl);
            this._tabContentPanel.Controls.Add(this._notesTextBox);
            this._tabContentPanel.Location = new System.Drawing.Point(0, 40);
            this._tabContentPanel.Name = "_tabContentPanel";
            this._tabContentPanel.Padding = new System.Windows.Forms.Padding(0, 0, 0, 2);
            this._tabContentPanel.Size = new System.Drawing.Size(538, 145);
            this._tabContentPanel.TabIndex = 32;
            // 
            // _tabPanel
            // 
            this._tabPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._tabPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(66)))), ((int)(((byte)(69)))));
            this._tabPanel.Controls.Add(this._notesSimpleButton);
            this._tabPanel.Controls.Add(this._processingErrorsSimpleButton);
            this._tabPanel.Location = new System.Drawing.Point(-2, -2);
            this._tabPanel.Name = "_tabPanel";
            this._tabPanel.Size = new System.Drawing.Size(543, 40);
            this._tabPanel.TabIndex = 31;
            // 
            // _notesSimpleButton
            // 
            this._notesSimpleButton.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(188)))), ((int)(((byte)(189)))), ((int)(((byte)(191)))));
            this._notesSimpleButton.Appearance.Font = new System.Drawing.Font("Arial", 10F);
            this._notesSimpleButton.Appearance.Options.UseBackColor = true;
            this._notesSimpleButton.Appearance.Options.UseFont = true;
            this._notesSimpleButton.AppearanceHovered.ForeColor = System.Drawing.Color.White;
            this._notesSimpleButton.AppearanceHovered.Options.UseForeColor = true;
            this._notesSimpleButton.AutoWidthInLayoutControl = true;
            this._notesSimpleButton.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this._notesSimpleButton.ImageOptions.Image = Solletra.IncuCyte.Win.Properties.Resources.TextBox_32x32;
            this._notesSimpleButton.Location = new System.Drawing.Point(152, 1);
            this._notesSimpleButton.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
            this._notesSimpleButton.LookAndFeel.UseDefaultLookAndFeel = false;
            this._notesSimpleButton.Margin = new System.Windows.Forms.Padding(0);
            this._notesSimpleButton.Name = "_notesSimpleButton";
            this._notesSimpleButton.Selected = false;
            this._notesSimpleButton.Size = new System.Drawing.Size(104, 38);
            this._notesSimpleButton.TabIndex = 9;
            this._notesSimpleButton.Text = "Notes";
            this._notesSimpleButton.UseDefinedAppearances = false;
            this._notesSimpleButton.Click += new System.EventHandler(this._notesSimpleButton_Click);
            // 
            // _processingErrorsSimpleButton
            // 
            this._processingErrorsSimpleButton.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(188)))), ((int)(((byte)(189)))), ((int)(((byte)(191)))));
            this._processingErrorsSimpleButton.Appearance.Font = new System.Drawing.Font("Arial", 10F);
            this._processingErrorsSimpleButton.Appearance.Options.UseBackColor = true;
            this._processingErrorsSimpleButton.Appearance.Options.UseFont = true;
            this._processingErrorsSimpleButton.AppearanceHovered.ForeColor = System.Drawing.Color.White;
            this._processingErrorsSimpleButton.AppearanceHovered.Options.UseForeColor = true;
            this._processingErrorsSimpleButton.AutoWidthInLayoutControl = true;
            this._processingErrorsSimpleButton.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this._processingErrorsSimpleButton.ImageOptions.Image = Solletra.IncuCyte.Win.Properties.Resources.ErrorExclamation_32x32;
            this._processingErrorsSimpleButton.Location = new System.Drawing.Point(0, 1);
            this._processingErrorsSimpleButton.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
            this._processingErrorsSimpleButton.LookAndFeel.UseDefaultLookAndFeel = false;
            this._processingErrorsSimpleButton.Margin = new System.Windows.Forms.Padding(0);
            this._processingErrorsSimpleButton.Name = "_processingErrorsSimpleButton";
            this._processingErrorsSimpleButton.Selected = false;
            this._processingErrorsSimpleButton.Size = new System.Drawing.Size(150, 38);
            this._processingErrorsSimpleButton.TabIndex = 8;
            this._processingErrorsSimpleButton.Text = "Processing Errors";
            this._processingErrorsSimpleButton.UseDefinedAppearances = false;
            this._processingErrorsSimpleButton.Click += new System.EventHandler(this._processingErrorsSimpleButton_Click);
            // 
            // AlysJobDetailsControl
            // 
            this.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this._notesAndErrorsPanel);
            this.Controls.Add(this._dateTimePicker);
            this.Controls.Add(this._vesselSectorSelectionControl);
            this.Controls.Add(this.label7);
            this.Controls.Add(this._procDef);
            this.Controls.Add(this._jobSummaryGroupBox);
            this.Name = "AlysJobDetailsControl";
            this.Size = new System.Drawing.Size(851, 678);
            ((System.ComponentModel.ISupportInitialize)(this._procDef)).EndInit();
            this._procDef.ResumeLayout(false);
            this._procDef.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._jobSummaryGroupBox)).EndInit();
            this._jobSummaryGroupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._analysisTypeLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._analysisIDLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._analysisVersionLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._createdAtLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._finishedAtLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._imageNoLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._vesselSectorSelectionControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._procErrorsGridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._procErrorsGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._notesTextBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._notesAndErrorsPanel)).EndInit();
            this._notesAndErrorsPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._tabContentPanel)).EndInit();
            this._tabContentPanel.ResumeLayout(false);
            this._tabPanel.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private IContainer components;
        private SnGroupBox _jobSummaryGroupBox;
        private LabelControl _completedAt;
        private LabelControl _createdAt;
        private GroupControl _procDef;
        private Solletra.IncuCyte.Win.Jobs.ProcDefEditor _procDefEditor;
        private LabelControl _jobType;
        private LabelControl _jobIDLabel;
        private LabelControl label7;
        /// <summary>
        /// Disabled in the designer; its contents change only through UpdateSectorSelector and the
        /// Vessel assignment in SetJobDetails.
        /// </summary>
        private VesselSwellSelectionControl _vesselSectorSelectionControl;
        private LabelControl _analyzesFutureScans;
        private LabelControl _tasks;
        private CustomGridControl _procErrorsGridControl;
        private CustomGridView _procErrorsGridView;
        /// <summary>
        /// Holds the notes as loaded from the job; the Notes property returns its cleaned-up text.
        /// </summary>
        private MemoEdit _notesTextBox;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlItem _analysisTypeLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem _analysisIDLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem _analysisVersionLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem _createdAtLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem _finishedAtLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem _imageNoLayoutControlItem;
        private SnDateTimePicker _dateTimePicker;
        private PanelControl _notesAndErrorsPanel;
        private System.Windows.Forms.Panel _tabPanel;
        private SnSelectableUltraFlatButton _notesSimpleButton;
        private SnSelectableUltraFlatButton _processingErrorsSimpleButton;
        private PanelControl _tabContentPanel;

    }
}
