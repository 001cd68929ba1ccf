/*
 * Hosts a scrollable deep-view control as the wizard step where the user picks image stacks from
 * one scan vessel. The public LoadContext unpacks the step context, fetches scan patterns and
 * first-scan data, and loads the inner control with a launch-job selection mode. The selection
 * itself lives in the inner control's UiState as a dictionary keyed by scan time, and this class
 * converts it to and from one flat list. Of the three wizard checks, only proceeding can be
 * refused: it needs a non-empty selection and, if set, the LoadImageStacksOk callback's approval.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using DevExpress.Mvvm;
using Solletra.IncuCyte.Apis;
using Solletra.IncuCyte.Client.Mvvm.Services.Messaging;
using Solletra.IncuCyte.Drawing.DeepView;
using Solletra.IncuCyte.Models.Domain.Scans;
using Solletra.IncuCyte.Models.Domain.Vessels;
using Solletra.IncuCyte.Models.Domain.VesselViewing;
using Solletra.IncuCyte.Models.Domain.VesselWares;
using Solletra.IncuCyte.Win.Analysis.Creation.Contexts;
using Solletra.IncuCyte.Win.VesselViewing;
using Solletra.IncuCyte.Win.VesselViewing.DeepViews;
using Solletra.IncuCyte.Win.VesselViewing.DeepViews.DvModes;

namespace Solletra.IncuCyte.Win.Analysis.Creation.Views
{
    public partial class SelectScanVesselImageStackControl : UserControl, IAnalysisCreationWizardStepControl
    {
        //************************************************************************
        // Fields
        //************************************************************************

        public Func<List<DvImageCollectionSelectionInfo>, bool> LoadImageStacksOk;

        //************************************************************************
        // Constructor
        //************************************************************************

        public SelectScanVesselImageStackControl()
        {
            InitializeComponent();
        }

        //************************************************************************
        // Properties
        //************************************************************************

        public ScrollableDvControlFormControl DvFormControl
        {
            get { return _dvFormControl; }
        }

        //************************************************************************
        // Methods
        //************************************************************************

        public void LoadContext(ISelectScanVesselImageStackWizardStepContext Context)
        { 
            // The mode is always a new DvLaunchJobSelectionMode, and IsProcDefEdit is passed on as
            // forceRebind.
            LoadContext(Context.Api.DeepViewDemoApi(), Context.SelectedScanVessel, new DvLaunchJobSelectionMode(), Context.SerializedConfigManager,
                Context.DvViewportInfo, Context.CurrentImageStackCount, Context.IsProcDefEdit);
        }
        private void LoadContext(IDeepViewDemoApi api, ScanVessel sv, IDvModeView mode, string serializedConfigManager,
            DvViewportInfo viewportInfo,int? currentImageStackCount, bool forceRebind)
        {
            SnAssert.NotNull(api);
            // The fetcher and the scanned pattern set both come from the same image provider API,
            // keyed by the vessel's ID.
            var dataFetcher = new DvDataFetcher(api.DeepViewImageProviderApi());
            var scannedScanPatternSet = api.DeepViewImageProviderApi().GetScannedScanPatterns(sv.ID());
            var firstScanned = api.ImageSiteNavigationAndImageDetailsApi().ImageSiteNavigatorApi().VesselFirstScannedAt(sv.ID());
            _dvFormControl.LoadContext(sv.ID(), dataFetcher, scannedScanPatternSet, firstScanned, api, mode, serializedConfigManager, 
                viewportInfo, false, null, null, sv.ScanTime(), null, forceRebind, null, null);
            if(currentImageStackCount != null)
            {
                // A count of stacks already held is handed to the selection mode before the user
                // starts picking; a null count leaves the mode as loaded.
                _dvFormControl.UiState.ImageCollectionSelectionMode.DecreaseMaxImageSelectionByCurrentSelection(currentImageStackCount.Value);
            }
            // Set only after the inner control has loaded, so it names the vessel currently shown.
            CurrentScanVessel = sv;
        }

        public ScanVessel CurrentScanVessel { get; private set; }

        public void UpdateSelectionInfos(List<DvImageCollectionSelectionInfo> selectionInfos)
        {
            // The inner control is updated first, then the setter below rebuilds the UiState
            // dictionary from the same list.
            _dvFormControl.UpdateSelectionInfos(selectionInfos);
            SelectedImageStackIdentifiers = selectionInfos;
        }

        public void BeforeLajTransition()
        {
            _dvFormControl.BeforeWizardTransition();
        }

        public void AfterLajTransition()
        {
            _dvFormControl.AfterWizardTransition();
        }

        public List<DvImageCollectionSelectionInfo> SelectedImageStackIdentifiers
        {
            get
            {
                // Flattens the scan-time dictionary in its key enumeration order. Each call builds
                // a new list, so changes to the result do not reach UiState. A null dictionary
                // yields an empty list.
                var selectionInfos = _dvFormControl.UiState.SelectionInfos;
                if(selectionInfos != null)
                {
                    var selectedInfos = new List<DvImageCollectionSelectionInfo>();
                    foreach(var scanTime in selectionInfos.Keys)
                    {
                        selectedInfos.AddRange(selectionInfos[scanTime]);
                    }
                    return selectedInfos;
                }
                return new List<DvImageCollectionSelectionInfo>();
            }
            set
            {
                // SelectionInfos must be non-null here because Clear is called on it. Entries are
                // regrouped by their vessel's scan time: for example three infos, two at time A
                // and one at B, give key A with two items and key B with one.
                _dvFormControl.UiState.SelectionInfos.Clear();
                foreach (DvImageCollectionSelectionInfo selectedInfo in value)
                {
                    var scanTime = selectedInfo.ScanVessel.ScanTime();
                    if(!_dvFormControl.UiState.SelectionInfos.Keys.Contains(scanTime))
                    {
                        // A list is created only the first time a scan time is seen, so later
                        // infos with that time are appended rather than replacing it.
                        _dvFormControl.UiState.SelectionInfos[scanTime] =
                            new List<DvImageCollectionSelectionInfo>();
                    }
                    _dvFormControl.UiState.SelectionInfos[scanTime].Add(selectedInfo);
                }
            }
        }

        public DeepViewUIState UiState
        {
            get { return _dvFormControl.UiState; }
        }

        public bool UserUpdatedImageSelection
        {
            get { return _dvFormControl.UiState.ImageSelectionUpdated; }
            set { _dvFormControl.UiState.ImageSelectionUpdated = value; }
        }

        public string StepTitle
        {
            get { return "Image Set Selection"; }
        }

        public string StepDescription
        {
            get { return "Select a representative set of images for previewing and refining the analysis."; }
        }

        public bool IsOkToProceedMessaged()
        {
            // An empty selection shows a message and blocks the step before the callback is
            // consulted.
            if (!SelectedImageStackIdentifiers.Any())
            {
                ServiceContainer.Default.GetRequiredService<IAnalysisJobMessageService>().YouMustSelectAtleastOneImageStack(this);
                return false;
            }
            if (SelectedImageStackIdentifiers == null) return false;
            // An unset callback counts as approval; a set callback can veto by returning false,
            // and it receives the full flattened selection.
            if (!(LoadImageStacksOk?.Invoke(SelectedImageStackIdentifiers) ?? true)) return false;
            return true;
        }

        public bool IsOkToGoBackMessaged()
        {
            return true;
        }

        public bool IsOkToCloseMessaged()
        {
            return true;
        }
    }
}
