/*
 * Shows the image channel step of the analysis wizard, which hosts three channel selection
 * controls. LoadContext makes one of them visible: the one returned by the job type's AlysTypeWin
 * mapping. That mapping also builds the selections and the step description, so LoadContext must
 * run before GetSelections, StepDescription or IsOkToProceedMessaged. Only the basic control's
 * overlap and selection events are forwarded to listeners.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Mvvm;
using Solletra;
using Solletra.IncuCyte.Apis;
using Solletra.IncuCyte.Client.Mvvm.Services.Messaging;
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Models.Domain.Analysis.Creation;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Scans;
using Solletra.IncuCyte.Models.Domain.Vessels;
using Solletra.IncuCyte.Win.Analysis.Creation.Views.SelectImageChannels;
using Solletra.IncuCyte.Win.Analysis.Models.AnalysisTypes;

namespace Solletra.IncuCyte.Win.Analysis.Creation.Views
{
    public class SelectImageChannelsWizardStepControl : UserControl, IAnalysisCreationWizardStepControl
    {
        private IContainer components;
        private BasicChannelSelectionControl _basicChannelSelectionControl;
        private AngChannelSelectionControl _angChannelSelectionControl;
        private NtChannelSelectionControl _ntChannelSelectionControl;

        /// <summary>
        /// Event forwarding is wired once here, so it holds across repeated LoadContext calls.
        /// </summary>
        public SelectImageChannelsWizardStepControl()
        {
            InitializeComponent();
            _basicChannelSelectionControl.OverlapChanged += _basicChannelSelectionControl_OverlapChanged;
            _basicChannelSelectionControl.SelectionChanged += _basicChannelSelectionControl_SelectionChanged;
        }

        public event EventHandler OverlapChanged;
        protected virtual void OnOverlapChanged()
        {
            OverlapChanged?.Invoke(this, EventArgs.Empty);
        }

        public event EventHandler SelectionChanged;
        protected virtual void OnSelectionChanged()
        {
            SelectionChanged?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// These fields are set by LoadContext and stay null until then.
        /// </summary>
        private JobType JobType;
        private Cube _cube;
        private IAnalysisCreationWizardApi _api;
        private AlysTypeWin _jtwin;

        public void LoadContext(
            ScanVessel v,
            JobType jt,
            ImageChannelSelections previousSelections,
            IAnalysisCreationWizardApi api)
        {
            // Only the vessel and job type are asserted. The vessel must also be a Vessel for the
            // cast that reads its optics cube.
            SnAssert.NotNull(v, jt);
            JobType = jt;
            _cube = ((Vessel)v).OpticsConfig.Cube;
            _api = api;

            // All three controls are hidden first, so only the one chosen by the mapping is shown.
            // That control is then enabled and moved to (20, 5).
            _basicChannelSelectionControl.Visible = false;
            _angChannelSelectionControl.Visible = false;
            _ntChannelSelectionControl.Visible = false;

            _jtwin = JobType.ToAlysTypeWin();

            var control = _jtwin.LoadContext(
                v, previousSelections,
                _basicChannelSelectionControl,
                _angChannelSelectionControl,
                _ntChannelSelectionControl);

            control.Enabled = control.Visible = true;
            control.Location = new System.Drawing.Point(20, 5);
        }

        /// <summary>
        /// Reads the basic control even when another control is the one shown.
        /// </summary>
        public bool IsOverlap => _basicChannelSelectionControl.Overlap;

        /// <summary>
        /// Counts the analyze flags that are true; for example, colors 1 and 3 checked gives 2.
        /// </summary>
        public int SelectedColorCount
        {
            get
            {
                var booleans = new[]
                    {
                        _basicChannelSelectionControl.AnalyzeColor1,
                        _basicChannelSelectionControl.AnalyzeColor2,
                        _basicChannelSelectionControl.AnalyzeColor3
                    };

                return booleans.Where(isAnalyzed => isAnalyzed).Count();
            }
        }

        /// <summary>
        /// The mapping is given all three controls and builds the selections from them.
        /// </summary>
        public ImageChannelSelections GetSelections()
        {
            return _jtwin.GetImageChannelSelections(
                _basicChannelSelectionControl,
                _angChannelSelectionControl,
                _ntChannelSelectionControl);
        }

        private void _basicChannelSelectionControl_OverlapChanged(object sender, EventArgs e)
        {
            OnOverlapChanged();
        }

        private void _basicChannelSelectionControl_SelectionChanged(object sender, EventArgs e)
        {
            OnSelectionChanged();
        }

        public string StepTitle => "Image Channels";

        public string StepDescription => _jtwin.LaunchAlysJobSelectImageChannelsDescription(_cube);

        /// <summary>
        /// HandleKolFeatures runs with the API before the required channels are checked against the
        /// vessel's cube. When the result's Value is false, the result goes to the message service
        /// and false is returned.
        /// </summary>
        public bool IsOkToProceedMessaged()
        {
            var selections = GetSelections();

            JobType.HandleKolFeatures(_api);
            var descRslt = JobType.HasRequiredImageChannels(selections, _cube);
            if (!descRslt.Value)
            {
                ServiceContainer.Default
                    .GetRequiredService<IAnalysisJobMessageService>(ServiceSearchMode.PreferLocal)
                    .MissingRequiredProcDefImageChannels(this, descRslt);
                return false;
            }

            return true;
        }

        public bool IsOkToGoBackMessaged() => true;

        public bool IsOkToCloseMessaged() => true;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer positions are only the starting layout, since LoadContext moves the visible
        /// control to (20, 5).
        /// </summary>
        private void InitializeComponent()
        {
            this._ntChannelSelectionControl = new NtChannelSelectionControl();
            this._angChannelSelectionControl = new AngChannelSelectionControl();
            this._basicChannelSelectionControl = new BasicChannelSelectionControl();
            this.SuspendLayout();
            // 
            // _ntChannelSelectionControl
            // 
            this._ntChannelSelectionControl.BackColor = Color.Transparent;
            this._ntChannelSelectionControl.Location = new Point(12, 328);
            this._ntChannelSelectionControl.Name = "_ntChannelSelectionControl";
            this._ntChannelSelectionControl.Size = new Size(783, 373);
            this._ntChannelSelectionControl.TabIndex = 6;
            // 
            // _angChannelSelectionControl
            // 
            this._angChannelSelectionControl.BackColor = Color.Transparent;
            this._angChannelSelectionControl.Location = new Point(421, 66);
            this._angChannelSelectionControl.Name = "_angChannelSelectionControl";
            this._angChannelSelectionControl.Size = new Size(682, 224);
            this._angChannelSelectionControl.TabIndex = 5;
            // 
            // _basicChannelSelectionControl
            // 
            this._basicChannelSelectionControl.BackColor = Color.Transparent;
            this._basicChannelSelectionControl.Location = new Point(12, 54);
            this._basicChannelSelectionControl.Name = "_basicChannelSelectionControl";
            this._basicChannelSelectionControl.Size = new Size(349, 245);
            this._basicChannelSelectionControl.TabIndex = 4;
            // 
            // SelectImageChannelsWizardStepControl
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.None;
            this.Controls.Add(this._ntChannelSelectionControl);
            this.Controls.Add(this._angChannelSelectionControl);
            this.Controls.Add(this._basicChannelSelectionControl);
            this.Name = "SelectImageChannelsWizardStepControl";
            this.Size = new Size(1167, 681);
            this.ResumeLayout(false);
        }
    }
}
