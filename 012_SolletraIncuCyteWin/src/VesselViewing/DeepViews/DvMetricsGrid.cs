/*
 * Shows the selected metric's data in a grid, with a toggle that switches between expanded and
 * condensed rows. LoadContext stores the UI state and subscribes to its vessel and metric change
 * events. Those events, the toggle and LoadContext itself all call Bind, which swaps the data
 * source and rebuilds the columns.
 */
using DevExpress.Utils;
using DevExpress.XtraGrid.Views.Base;
using Solletra.IncuCyte.Win.Controls;
using Solletra.Win.Controls;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Solletra.IncuCyte.Win.VesselViewing.DeepViews
{
    public class DvMetricsGrid : System.Windows.Forms.UserControl
    {
        private DeepViewUIState _uiState;
        private IContainer components;
        private CustomGridControl _metricsGrid;
        private CustomGridView _gridView;
        private SnRoundToggleSwitchControl _expandedDataToggle;

        public DvMetricsGrid()
        {
            InitializeComponent();
        }

        public void LoadContext(DeepViewUIState uiState)
        {
            _uiState = uiState;
            _uiState.VesselChanged += new Action(_uiState_VesselChanged);
            _uiState.SelectedMetricChanged += new Action(_uiState_SelectedMetricChanged);
            Bind();
        }

        private void _uiState_SelectedMetricChanged()
        {
            Bind();
        }

        private void _uiState_VesselChanged()
        {
            Bind();
        }

        private void Bind()
        {
            // Before LoadContext runs, or while no metric is selected, the grid keeps whatever it
            // last showed.
            if (_uiState == null || _uiState.SelectedMetric == null)
            {
                return;
            }

            var metric = _uiState.SelectedMetric.GetMetric();
            // The toggle starts unchecked ("Condensed"), so the first bind shows CondensedData.
            if (_expandedDataToggle.Checked)
            {
                _metricsGrid.DataSource = metric.ExpandedData;
            }
            else
            {
                _metricsGrid.DataSource = metric.CondensedData;
            }
            // The columns are rebuilt from the new data source so that none from the previous
            // source remain, and are then sized to fit their content.
            _gridView.PopulateColumns();
            _gridView.BestFitColumns();
        }

        private void _expandedDataToggle_CheckedChanged()
        {
            Bind();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            _metricsGrid = new CustomGridControl();
            _gridView = new CustomGridView();
            _expandedDataToggle = new SnRoundToggleSwitchControl();
            ((ISupportInitialize)_metricsGrid).BeginInit();
            ((ISupportInitialize)_gridView).BeginInit();
            SuspendLayout();
            //
            // _metricsGrid
            //
            _metricsGrid.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            _metricsGrid.Location = new Point(0, 40);
            _metricsGrid.MainView = _gridView;
            _metricsGrid.Margin = new Padding(0);
            _metricsGrid.Name = "_metricsGrid";
            _metricsGrid.ReverseScrollWheel = false;
            _metricsGrid.Size = new Size(430, 326);
            _metricsGrid.TabIndex = 8;
            _metricsGrid.ViewCollection.AddRange(new BaseView[] { _gridView });
            //
            // _gridView
            //
            _gridView.Appearance.HeaderPanel.Font = new Font("Tahoma", 8.25f, FontStyle.Bold);
            _gridView.Appearance.HeaderPanel.Options.UseFont = true;
            _gridView.Appearance.HeaderPanel.Options.UseTextOptions = true;
            _gridView.Appearance.HeaderPanel.TextOptions.HAlignment = HorzAlignment.Center;
            _gridView.Appearance.HeaderPanel.TextOptions.WordWrap = WordWrap.Wrap;
            _gridView.ColumnPanelRowHeight = 25;
            _gridView.EmptyTextString = "No items exist in this view";
            _gridView.GridControl = _metricsGrid;
            _gridView.GrouperSorter = null;
            _gridView.Name = "_gridView";
            _gridView.OptionsFind.AlwaysVisible = true;
            _gridView.SelectedItem = null;
            _gridView.ShowEmptyText = false;
            //
            // _expandedDataToggle
            //
            _expandedDataToggle.Anchor = AnchorStyles.Top;
            _expandedDataToggle.BackColor = Color.Gray;
            _expandedDataToggle.Checked = false;
            _expandedDataToggle.CheckedColor = Color.Red;
            _expandedDataToggle.CheckedText = "Full";
            _expandedDataToggle.ForeColor = Color.White;
            _expandedDataToggle.Location = new Point(128, 0);
            _expandedDataToggle.Name = "_expandedDataToggle";
            _expandedDataToggle.Size = new Size(135, 37);
            _expandedDataToggle.TabIndex = 9;
            _expandedDataToggle.ToggleColor = Color.WhiteSmoke;
            _expandedDataToggle.UncheckedColor = Color.Black;
            _expandedDataToggle.UncheckedText = "Condensed";
            _expandedDataToggle.CheckedChanged += new Action(_expandedDataToggle_CheckedChanged);
            //
            // DvMetricsGrid
            //
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.None;
            BackColor = Color.Gray;
            Controls.Add(_expandedDataToggle);
            Controls.Add(_metricsGrid);
            Name = "DvMetricsGrid";
            Size = new Size(430, 366);
            ((ISupportInitialize)_metricsGrid).EndInit();
            ((ISupportInitialize)_gridView).EndInit();
            ResumeLayout(false);
        }
    }
}
