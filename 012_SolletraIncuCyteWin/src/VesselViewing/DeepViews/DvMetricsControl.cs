/*
 * Lets the user switch an image-metric overlay on or off in a deep view, pick the metric from a
 * drop-down tree, and set its color and opacity, writing each choice into the shared
 * DeepViewUIState. LoadContext supplies that state and the API. It also hooks vessel changes and
 * messenger notifications, and each of these ends in Bind, which rebuilds the metric list from the
 * scan vessel's and the job's metric providers. An edit button opens a modal metrics editor, and
 * power users can Ctrl+click to open a metrics grid in its own window. The messenger registrations
 * are removed when the control is disposed.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Mvvm;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using Solletra.IncuCyte.Apis;
using Solletra.IncuCyte.Client.Mvvm.ViewModels.Common;
using Solletra.IncuCyte.Client.Mvvm.ViewModels.GraphingExporting.Metrics;
using Solletra.IncuCyte.Models.Domain;
using Solletra.IncuCyte.Models.Domain.Analysis;
using Solletra.IncuCyte.Models.Domain.Analysis.Metrics;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs.Colors;
using Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.Gating;
using Solletra.IncuCyte.Models.Domain.Graphing;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Metrics;
using Solletra.IncuCyte.Models.Domain.Metrics.MetricProviders;
using Solletra.IncuCyte.Models.Domain.UIs;
using Solletra.IncuCyte.Rules;
using Solletra.IncuCyte.Win.Controls;
using Solletra.IncuCyte.Win.Properties;
using Solletra.IncuCyte.Win.Vessels.DeepViews;
using Solletra.Mvvm.Services;
using Solletra.Win.Controls;

namespace Solletra.IncuCyte.Win.VesselViewing.DeepViews
{
    public partial class DvMetricsControl : UserControl
    {
        /// <summary>
        /// Stays null until LoadContext; HandleEnabledness and Control_Click check it for null,
        /// while the color and opacity handlers write to it directly.
        /// </summary>
        DeepViewUIState _uiState;
        IDeepViewDemoApi _api;
        /// <summary>
        /// Created in the constructor and replaced in ShowGrid once it has been disposed, for
        /// example after the user closes its window.
        /// </summary>
        DvMetricsGrid _dvMetricsGrid;

        const string _dropDownMouseOver = "Sets the metric to be displayed";
        const string _checkMouseOver = "Select to view image metrics";
        const string _opacityMouseOver = "Sets the opacity of the displayed metric";
        const string _colorMouseOver = "Sets the color of the displayed metric";
        const string _editMetricsMouseOver = "Edit metrics";

        IContainer components;
        DropDownTreeViewControl _metricsTree;
        SnColorPicker _colorPicker;
        SnCheckEdit _displayMetricChk;
        SnSimpleTrackBarControl _overlayWeight;
        Panel _contentPanel;
        LabelControl _opacityLbl;
        SimpleButton _editMetricsSimpleButton;

        public DvMetricsControl()
        {
            InitializeComponent();
            InitializeStyles();
            Click += Control_Click;
            _metricsTree.Click += Control_Click;
            _metricsTree.SelectedNodeChanged += _metricsTree_SelectedNodeChanged;
            _displayMetricChk.CheckedChanged += CheckEdit_CheckedChanged;
            _colorPicker.ColorChanged += _colorPicker_ColorChanged;
            // Starts with the content panel disabled; _uiState is still null here, so no selected
            // metric is written.
            HandleEnabledness(false);
            _dvMetricsGrid = new DvMetricsGrid();
            RecursiveTooltipBinder.Bind(_opacityMouseOver, _overlayWeight);
            _colorPicker.SetSuperTip(_colorMouseOver);
            RecursiveTooltipBinder.Bind(_dropDownMouseOver, _metricsTree);
            _displayMetricChk.SetSuperTip(_checkMouseOver);
            _opacityLbl.SetSuperTip(_opacityMouseOver);
            _editMetricsSimpleButton.SetSuperTip(_editMetricsMouseOver);
            _editMetricsSimpleButton.Click += EditMetrics_Click;
            Disposed += DvMetricsControl_Disposed;
        }

        void DvMetricsControl_Disposed(object sender, EventArgs e)
        {
            Messenger.Default.Unregister<ProcDef>(this, MessageIdentifiers.AnalysisDefinitionObjectNameUpdate, OnAnalysisDefinitionObjectNameUpdate);
            Messenger.Default.Unregister<int>(this, MessageIdentifiers.VesselPlateMapUpdate, OnPlateMapUpdated);
            Messenger.Default.Unregister<Job>(this, MessageIdentifiers.GraphSpecMetricUpdate, OnMetricsUpdated);
        }

        void InitializeStyles()
        {
            _editMetricsSimpleButton.ApplyIconButtonLookAndFeel();
            _opacityLbl.AppearanceDisabled.ForeColor = Color.FromArgb(127, 127, 127);
        }

        public void CollapseGrid()
        {
            _metricsTree.HidePopup();
        }

        /// <summary>
        /// The track bar runs from 1 to 10, so each step is ten percent: a value of 7 stores 70.
        /// </summary>
        void _overlayWeight_ValueChanged(object arg1, EventArgs arg2)
        {
            var trackbarValue = _overlayWeight.Value;
            _uiState.MetricOverlayOpacity_percent = Convert.ToInt32(trackbarValue * 10f);
        }

        void CheckEdit_CheckedChanged(object sender, EventArgs e)
        {
            HandleEnabledness(_displayMetricChk.Checked);
        }

        /// <summary>
        /// Called both when the check box toggles and when the tree selection changes. While the
        /// overlay is enabled, the state holds the selected tree value as the metric to draw;
        /// otherwise it holds null.
        /// </summary>
        void HandleEnabledness(bool enable)
        {
            _contentPanel.Enabled = enable;
            if (_uiState != null)
                _uiState.SelectedMetric = enable ? (ITimePlotMetric)_metricsTree.SelectedDropDownTreeValue : null;
        }

        void _colorPicker_ColorChanged()
        {
            _uiState.MetricOverlayColor = _colorPicker.Color;
        }

        /// <summary>
        /// The metrics grid opens only when a context is loaded, the user is a power user and Ctrl
        /// is held during the click.
        /// </summary>
        void Control_Click(object sender, EventArgs e)
        {
            if (_uiState == null) return;
            if (!MainForm.IsPowerUser) return;
            if (ModifierKeys.HasFlag(Keys.Control)) ShowGrid();
        }

        void ShowGrid()
        {
            // A recreated grid is a new instance without a context, so it is loaded with the
            // current state again.
            if (_dvMetricsGrid.IsDisposed)
            {
                _dvMetricsGrid = new DvMetricsGrid();
                _dvMetricsGrid.LoadContext(_uiState);
            }

            // A new host form is built whenever the grid has no top-level control or is hidden,
            // and the grid fills that form.
            if (_dvMetricsGrid.TopLevelControl == null || !_dvMetricsGrid.Visible)
            {
                var ownerForm = new Form();
                ownerForm.Controls.Add(_dvMetricsGrid);
                _dvMetricsGrid.Dock = DockStyle.Fill;
                ownerForm.Show();
            }
        }

        void _metricsTree_SelectedNodeChanged()
        {
            HandleEnabledness(_displayMetricChk.Checked);
        }

        /// <summary>
        /// _uiState must be assigned before the color picker is set, because setting it raises
        /// ColorChanged, which writes into _uiState.
        /// </summary>
        public void LoadContext(DeepViewUIState uiState, IDeepViewDemoApi api, bool supportsEditMetrics)
        {
            _uiState = uiState;
            _api = api;
            // The edit button appears only if the caller allows editing and the rules permit it
            // for this session type, user and the job's proc def (null when there is no job).
            var canEditMetrics = supportsEditMetrics && ProcDefMetricRules.CanEditMetrics(_api.SessionType(), _uiState.Job?.ProcDef, _uiState.CurrentUser);
            _editMetricsSimpleButton.Visible = canEditMetrics;
            _colorPicker.Color = _uiState.UserPrefs.DvOverlayMetricColor;
            _uiState.VesselChanged += _uiState_VesselChanged;
            _dvMetricsGrid.LoadContext(uiState);
            // The opacity is set before ValueChanged is subscribed, so this first assignment is
            // not written back. Convert.ToInt32 rounds half to even: 75% gives 7.5, which becomes
            // 8, and that would otherwise be stored as 80.
            _overlayWeight.Value = Convert.ToInt32(_uiState.MetricOverlayOpacity_percent / 10f);
            _overlayWeight.ValueChanged += _overlayWeight_ValueChanged;
            Bind();
            Messenger.Default.Register<Job>(this, MessageIdentifiers.GraphSpecMetricUpdate, OnMetricsUpdated);
            Messenger.Default.Register<int>(this, MessageIdentifiers.VesselPlateMapUpdate, OnPlateMapUpdated);
            Messenger.Default.Register<ProcDef>(this, MessageIdentifiers.AnalysisDefinitionObjectNameUpdate, OnAnalysisDefinitionObjectNameUpdate);
        }

        void _uiState_VesselChanged()
        {
            Bind();
        }

        /// <summary>
        /// Rebuilds the tree from all metrics available at the vessel's scan time and keeps the
        /// previous selection if it is still in the tree.
        /// </summary>
        void Bind()
        {
            // Read before Clear, which empties the tree and its selection.
            var curSelection = _metricsTree.SelectedDropDownTreeValue;
            _metricsTree.Clear();

            // This version has no machine-learning job type, whose jobs got no user-defined vessel metrics.
            IMetricProvider userDefinedMetricProvider = new ScanVesselMetricProvider(_uiState.ScanVessel, _uiState.CurrentUser);

            // Image-mark metrics are combined with the user-defined vessel metrics into one source
            // for the scan vessel.
            var metricProvider1 = new ScanVesselImageMarkMetricProvider(_uiState.ScanVessel);
            var scanVesselMetricSource = new CombinedMetricSource(userDefinedMetricProvider, metricProvider1);

            // Stays null when there is no job. The plate map is loaded only in the job case,
            // before the job's provider is created.
            IMetricProvider procDefPlateMetricProvider1 = null;
            if (_uiState.Job != null)
            {
                LoadPlateMap();
                procDefPlateMetricProvider1 = _uiState.Job.CreateMetricProvider(_uiState.UserPrefs);
            }

            // The job's metrics are combined with the vessel's metrics, then baked down to the
            // time-plot metrics for the scan time.
            var bakedDownMetricsSource1 = new BakedDownMetricProvider(new CombinedMetricSource(procDefPlateMetricProvider1, scanVesselMetricSource));
            var allMetricsAtScanTime = bakedDownMetricsSource1.GetTimePlotMetrics(_uiState.ScanVessel.ScanTime());
            // Placeholder custom metrics are removed, so they never appear as choices.
            var metrics = ProcDefMetricRules.FilterOutPlaceholderCustomMetric(allMetricsAtScanTime);
            _metricsTree.LoadContext(metrics, false);
            // Falls back to the first metric, or to null when the list is empty.
            if (curSelection == null || !_metricsTree.ContainsNode(curSelection))
            {
                curSelection = metrics.FirstOrDefault();
            }
            _metricsTree.SetSelectedNode(curSelection);
        }

        /// <summary>
        /// Loads the vessel's stored plate map, if it has one not loaded yet, so metrics can be
        /// grouped by its replicates.
        /// </summary>
        void LoadPlateMap()
        {
            // Does nothing when there is no map reference, when the map is already loaded, or when
            // there is no ID to fetch.
            var mapRef = _uiState.ScanVessel.Documentation().MapRef;
            if (mapRef != null && mapRef.Map == null && mapRef.ID.HasValue)
                mapRef.Load(_api.PlateMapServices().GetPlateMap);
        }

        void EditMetrics_Click(object sender, EventArgs e)
        {
            // The custom metric provider is asserted non-null before it is handed to the editor.
            var metricProvider = _uiState.Job.CreateCustomMetricProvider(_uiState.UserPrefs);
            SnAssert.NotNull(metricProvider);
            EditMetricsViewModel viewMdl = null;
            LoadPlateMap();
            // The windowing service calls this local function with the dialog's view model; it
            // records the view model and sets it up for this job, vessel and API.
            void initializeViewModel(EditMetricsViewModel vm)
            {
                viewMdl = vm;
                viewMdl.InitializeForJobProcDef(_api.GraphExportApi(), metricProvider, _api, _uiState.ScanVessel.ID(), _uiState.Job);
            }

            var result = ServiceContainer.Default.GetRequiredService<IWindowingService>().ShowDialog(_uiState.MessagingView,
                "GraphingExporting.Metrics.EditMetrics", "Edit Metrics", null, null, (Action<EditMetricsViewModel>)initializeViewModel);
            // Only an OK result rebuilds the list and broadcasts the job ID, so other vessel views
            // can refresh their metrics.
            if (result == MessageResult.OK)
            {
                Bind();
                Messenger.Default.Send(_uiState.Job.ID, MessageIdentifiers.VesselViewMetricUpdate);
            }
        }

        void OnMetricsUpdated(Job job)
        {
            // A missing job maps to -1, so updates for any other job ID are ignored. The broadcast
            // metrics are copied into the local proc def before the rebuild.
            if ((_uiState.Job?.ID ?? -1) != job.ID) return;
            _uiState.Job.ProcDef.UpdateMetricsLocal(job.ProcDef.Metrics);
            Bind();
        }

        void OnPlateMapUpdated(int jobID)
        {
            // Rebuilds only for the loaded job, since the plate map affects how metrics are
            // grouped.
            if ((_uiState.Job?.ID ?? -1) != jobID) return;
            Bind();
        }

        void OnAnalysisDefinitionObjectNameUpdate(ProcDef procDef)
        {
            // Returns when either proc def has no ID or the two IDs differ.
            if (_uiState?.Job?.ProcDef?.ID == null || procDef?.ID == null || (_uiState?.Job?.ProcDef?.ID.Value ?? -1) != procDef.ID.Value) { return; }

            // Phase and color object names are copied only when the incoming proc def carries
            // object names; the color names are wrapped in a new ColorObjectNameSet.
            var procDefObjectNames = procDef as IProcDefObjectNameContext;
            if (procDefObjectNames != null)
            {
                _uiState.Job.ProcDef.PhaseObjectName = procDefObjectNames.PhaseObjectName;
                _uiState.Job.ProcDef.ColorObjectNames = new ColorObjectNameSet(procDefObjectNames.ColorObjectNames);
            }

            // Gate threshold names are copied per axis, and only when both proc defs are gating
            // proc defs that have that gate.
            var thisProcDef = _uiState.Job.ProcDef as SubPopGatingProcDef;
            var thatProcDef = procDef as SubPopGatingProcDef;
            if (thisProcDef?.XGate != null)
            {
                if (thatProcDef?.XGate != null)
                {
                    thisProcDef.XGate.GatingLowThresholdName = thatProcDef.XGate.GatingLowThresholdName;
                    thisProcDef.XGate.GatingHighThresholdName = thatProcDef.XGate.GatingHighThresholdName;
                }
            }
            if (thisProcDef?.YGate != null)
            {
                if (thatProcDef?.YGate != null)
                {
                    thisProcDef.YGate.GatingLowThresholdName = thatProcDef.YGate.GatingLowThresholdName;
                    thisProcDef.YGate.GatingHighThresholdName = thatProcDef.YGate.GatingHighThresholdName;
                }
            }

            // Rebuilds so the renamed objects and thresholds appear in the metric names.
            Bind();
        }

        /// <summary>
        /// Releases designer components; the messenger registrations are removed separately in the
        /// Disposed handler.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// The opacity track bar runs from 1 to 10, which covers 10 to 100 percent through the
        /// factor of ten used in _overlayWeight_ValueChanged and LoadContext.
        /// </summary>
        void InitializeComponent()
        {
            _colorPicker = new SnColorPicker();
            _overlayWeight = new SnSimpleTrackBarControl();
            _displayMetricChk = new SnCheckEdit();
            _contentPanel = new Panel();
            _opacityLbl = new LabelControl();
            _metricsTree = new DropDownTreeViewControl();
            _editMetricsSimpleButton = new SimpleButton();
            ((ISupportInitialize)_displayMetricChk.Properties).BeginInit();
            _contentPanel.SuspendLayout();
            SuspendLayout();

            _colorPicker.BackColor = Color.Transparent;
            _colorPicker.Color = Color.Empty;
            _colorPicker.Location = new Point(230, 36);
            _colorPicker.Name = "_colorPicker";
            _colorPicker.Size = new Size(20, 20);
            _colorPicker.TabIndex = 2;

            _overlayWeight.BackColor = Color.FromArgb(51, 56, 59);
            _overlayWeight.Font = new Font("Arial", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            _overlayWeight.ForeColor = Color.WhiteSmoke;
            _overlayWeight.LargeChange = 5;
            _overlayWeight.LineColor = Color.DarkGray;
            _overlayWeight.Location = new Point(85, 33);
            _overlayWeight.Margin = new Padding(3, 4, 3, 4);
            _overlayWeight.Name = "_overlayWeight";
            _overlayWeight.ShowValueInline = false;
            _overlayWeight.ShowValueToolTip = false;
            _overlayWeight.Size = new Size(146, 27);
            _overlayWeight.SuperTip = null;
            _overlayWeight.TabIndex = 4;
            _overlayWeight.ThumbColor = Color.WhiteSmoke;
            _overlayWeight.TickFrequency = 1;
            _overlayWeight.TickStyle = TickStyle.None;
            _overlayWeight.ToolTipController = null;
            _overlayWeight.TrackBarMax = 10;
            _overlayWeight.TrackBarMin = 1;
            _overlayWeight.TrackbarThickness = 2;
            _overlayWeight.TrackbarThumbDiameter = 12;
            _overlayWeight.Value = 1;

            _displayMetricChk.Location = new Point(0, 4);
            _displayMetricChk.Name = "_displayMetricChk";
            _displayMetricChk.Properties.Appearance.BackColor = Color.FromArgb(51, 56, 59);
            _displayMetricChk.Properties.Appearance.Font = new Font("Arial", 12f);
            _displayMetricChk.Properties.Appearance.ForeColor = Color.LightGray;
            _displayMetricChk.Properties.Appearance.Options.UseBackColor = true;
            _displayMetricChk.Properties.Appearance.Options.UseFont = true;
            _displayMetricChk.Properties.Appearance.Options.UseForeColor = true;
            _displayMetricChk.Properties.Caption = "Image Metrics";
            _displayMetricChk.Size = new Size(150, 22);
            _displayMetricChk.TabIndex = 3;

            _contentPanel.Controls.Add(_opacityLbl);
            _contentPanel.Controls.Add(_overlayWeight);
            _contentPanel.Controls.Add(_metricsTree);
            _contentPanel.Controls.Add(_colorPicker);
            _contentPanel.Location = new Point(3, 30);
            _contentPanel.Name = "_contentPanel";
            _contentPanel.Size = new Size(253, 61);
            _contentPanel.TabIndex = 5;

            _opacityLbl.Appearance.Font = new Font("Arial", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            _opacityLbl.Appearance.ForeColor = Color.LightGray;
            _opacityLbl.Location = new Point(3, 37);
            _opacityLbl.Name = "_opacityLbl";
            _opacityLbl.Size = new Size(78, 16);
            _opacityLbl.TabIndex = 5;
            _opacityLbl.Text = "Transparency";

            _metricsTree.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            _metricsTree.BackColor = Color.FromArgb(51, 56, 59);
            _metricsTree.Font = new Font("Arial", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            _metricsTree.ForeColor = Color.LightGray;
            _metricsTree.Location = new Point(3, 5);
            _metricsTree.Name = "_metricsTree";
            _metricsTree.Size = new Size(247, 26);
            _metricsTree.TabIndex = 1;

            _editMetricsSimpleButton.AllowFocus = false;
            _editMetricsSimpleButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            _editMetricsSimpleButton.AutoSize = true;
            _editMetricsSimpleButton.ButtonStyle = BorderStyles.UltraFlat;
            _editMetricsSimpleButton.ImageOptions.Image = Resources.edit_24x24;
            _editMetricsSimpleButton.Location = new Point(227, 0);
            _editMetricsSimpleButton.LookAndFeel.Style = LookAndFeelStyle.UltraFlat;
            _editMetricsSimpleButton.LookAndFeel.UseDefaultLookAndFeel = false;
            _editMetricsSimpleButton.Name = "_editMetricsSimpleButton";
            _editMetricsSimpleButton.ShowFocusRectangle = DefaultBoolean.False;
            _editMetricsSimpleButton.Size = new Size(32, 30);
            _editMetricsSimpleButton.TabIndex = 6;

            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.None;
            BackColor = Color.FromArgb(51, 56, 59);
            Controls.Add(_editMetricsSimpleButton);
            Controls.Add(_contentPanel);
            Controls.Add(_displayMetricChk);
            Name = "DvMetricsControl";
            Size = new Size(259, 91);
            ((ISupportInitialize)_displayMetricChk.Properties).EndInit();
            _contentPanel.ResumeLayout(false);
            _contentPanel.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
