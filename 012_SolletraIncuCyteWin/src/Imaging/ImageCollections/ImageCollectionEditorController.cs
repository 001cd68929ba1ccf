/*
 * Links a stack-selector control to a scrollable DeepView blending control while a processing
 * definition is being edited. When the selector reports a new stack, the controller builds a
 * preview vessel, an optional preview job and a scan-pattern time range, then loads them into the
 * blending control. LoadContext must run first so the image-stack-set selector is filled.
 * SetProcSetupController must also be called before any stack changes, because preview results are
 * fetched through that controller. Channel configs are realigned to the proc def defaults when its
 * job type differs from the last load, when a channel selection change was flagged, or when
 * loading added a channel config.
 */
using System.Collections.Generic;
using System.Drawing.Imaging;
using System.Linq;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Win.Analysis.Previews.Controls;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Images.ColorImages.Unmixing;
using Solletra.IncuCyte.Models.Domain.Images.DeepView;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.JobImages;
using Solletra.IncuCyte.Models.Domain.Jobs.ProcDefs.ImageStacks;
using Solletra.IncuCyte.Models.Domain.Jobs.Previewing;
using Solletra.IncuCyte.Models.Domain.Scans;
using Solletra.IncuCyte.Models.Domain.VesselViewing;
using Solletra.IncuCyte.Models.Domain.Vessels;
using Solletra.IncuCyte.Models.Domain.VesselWares;
using Solletra.IncuCyte.Apis;
using Solletra.IncuCyte.Models;
using Solletra.IncuCyte.Win.Jobs.ProcDefs;
using Solletra.IncuCyte.Win.Jobs.ProcDefs.ImageStacks;
using Solletra.IncuCyte.Win.VesselViewing;
using Solletra.IncuCyte.Win.VesselViewing.DeepViews;
using Solletra.IncuCyte.Win.VesselViewing.DeepViews.DvModes;
using Solletra.IncuCyte.Win.Jobs;

namespace Solletra.IncuCyte.Win.Imaging.ImageCollections {
    public class ImageCollectionEditorController : DisposableBase {
        public event System.Action BlenderStale = () => { };
        public ProcDefImageStackSet ProcDefImageStackSet;
        private PreviewerControl _previewControl;
        /// <summary>
        /// Proc def used in the last blending load; its JobType is compared with the next one to
        /// decide whether channel defaults are reapplied.
        /// </summary>
        private ProcDef _lastInitializedProcDef;
        /// <summary>
        /// Last stack reported by the selector, including null; GetSelectedStack returns it.
        /// </summary>
        private ImageStack _currentStack;

        public ImageCollectionEditorController(Jobs.ProcDefs.ImageStackSetSelectorControl imageStackSetSelectorControl, ImageStackSelectorControl imageStackSelectorControl
                                           , ScrollableDvControlFormControl imageBlendingControl, PreviewerControl pControl) {
            this.ImageStackSetSelectorControl_InProcDefEditorOnly = imageStackSetSelectorControl;
            _imageStackSelectorControl = imageStackSelectorControl;
            _imageBlendingControl = imageBlendingControl;
            _previewControl = pControl;

            // This event is the only path by which the blending control gets reloaded from this
            // class.
            _imageStackSelectorControl.SelectedStackChanged += _imageStackSelectorControl_SelectedStackChanged;
            
        }

        public void SetDefaultBlenderChannels(bool color1, bool color2, bool phase) {
        }

        private void _imageStackSelectorControl_SelectedStackChanged(ProcDefImageStackSet set, ImageStack stack
                                                                     , IProcDefObjectNameContext pdef, IDeepViewDemoApi api, ProcDef procdef, ProcDefImageStack selectedPdis, string vesselLabel) {

            // True for the first stack; otherwise DoesNewStackRequireRebind decides.
            bool needsRebind = false;
            if (_currentStack != null) {
                needsRebind = DoesNewStackRequireRebind(stack);
            } else {
                needsRebind = true;
            }

            // Stored before loading, so GetSelectedStack reflects the new selection even when it
            // is null.
            _currentStack = stack;

            InitializestackSetForDv(stack, api, set, procdef, selectedPdis, vesselLabel);

            if (_currentStack == null) return;

            // Throws UnexpectedCaseException when the controller was constructed without a set
            // selector control.
            if (ImageStackSetSelectorControl_InProcDefEditorOnly != null) {
                var ss = ImageStackSetSelectorControl_InProcDefEditorOnly.SelectedImageStackSet;
            } else {
                throw new UnexpectedCaseException();
            }
        }

        private void InitializestackSetForDv(ImageStack currentStack,IDeepViewDemoApi api
                                                                     , ProcDefImageStackSet set, ProcDef pdef, ProcDefImageStack selectedPdis, string vesselLabel) {

            // For a null stack nothing is loaded, and the blending control keeps its previous
            // content.
            if(currentStack == null) return;
            
            PreviewVessel pVess = PreviewVessel.Create(set, currentStack, vesselLabel);
            var unmixes = new List<VesselUnmixPair>();
            // Unmixes come only from the first color image; with no color images the vessel gets
            // an empty list.
            var colorImageToTakeUnmixesFrom = currentStack.Images.AllColors().FirstOrDefault();
            

            if (colorImageToTakeUnmixesFrom != null) {
                unmixes = colorImageToTakeUnmixesFrom.ColorUnmixes.ToList();
            }

            pVess.ColorUnmixes = unmixes;

            PreviewJob pJob = null;
            JobTaskResult currentTaskResult = null;
            var currentPreviewResults = _controller.GetPreviewResult(currentStack);
            // A preview job is built only when a preview result exists and the stack has analysis
            // job images or a preview background in any channel; otherwise pJob and the task
            // result stay null.
            if (currentPreviewResults != null && (currentStack.HasAlysJobImages() || currentPreviewResults.TaskResult.PreviewC1Background != null || currentPreviewResults.TaskResult.PreviewC2Background != null || currentPreviewResults.TaskResult.PreviewC3Background != null))
            {
                currentTaskResult = currentPreviewResults.TaskResult;
                pJob = new PreviewJob(pdef, pVess, currentPreviewResults);
            }
            
            
            DeepViewUIStateContext stateContext = new DeepViewUIStateContext(pVess, api.CurrentUser(), pJob, new ImageSize(), new List<DvImageCollectionSelectionInfo>());

            //rebind deepview
            List<DateTimeScanPatternPair> patterns = new List<DateTimeScanPatternPair>();
            // The first pattern is stamped with the preview vessel's scan time and uses its scan
            // pattern.
            DateTimeScanPatternPair p = new DateTimeScanPatternPair(pVess.ScanTime().ToDateTime(), new ScanPatternState(pVess.ScanPattern()));
            patterns.Add(p);

            // GetValueOrDefault yields DateTime.MinValue when no first scan time is known, so
            // MinValue below means "absent".
            System.DateTime firstScanDate = selectedPdis.StackVessel.DataVessel.FirstScanDateTime.GetValueOrDefault();
            // A second pattern is added at the first scan time only when that time is known and
            // differs. For example, a current scan on day 3 with a first scan on day 1 gives two
            // patterns, while equal times give one.
            if (firstScanDate != System.DateTime.MinValue && p.Time!= firstScanDate) {
                DateTimeScanPatternPair firstPattern = new DateTimeScanPatternPair(firstScanDate, new ScanPatternState(pVess.ScanPattern()));
                patterns.Add(firstPattern);
            }

            TimeRangeScanPatternSet tRangeSet = new TimeRangeScanPatternSet(patterns);

            // Previous config and viewport are carried over only when the blending control already
            // holds UI state; otherwise both stay null.
            string serializedConfigManager = null;
            DvViewportInfo vpi = null;
            if (_imageBlendingControl != null) {
                if (_imageBlendingControl.UiState != null) {
                    // Returns null when HasChannelSelectionChanged is set, so the prior serialized
                    // config is not restored after a channel selection change.
                    serializedConfigManager = GetSerializedConfigManager();
                    vpi = _imageBlendingControl.UiState.ViewPortInfo;
                }
            }
            PreviewDvDataFetcher dataProvider = new PreviewDvDataFetcher(api.DeepViewImageProviderApi(), currentStack, currentTaskResult,
                                                                 pJob, new PreviewHistogramAggregator());
            // Null when no first scan date is known.
            ScanDateTime dateTime = firstScanDate != System.DateTime.MinValue ? new ScanDateTime(firstScanDate) : null;
            _imageBlendingControl.LoadContext(currentStack.Identifier.VesselID, dataProvider, tRangeSet, dateTime, api, new DvPreviewMode(), serializedConfigManager, vpi, false, _previewControl, null, null, stateContext, true, pdef, selectedPdis);
            // Read after LoadContext, because the flag reflects configs added while loading this
            // stack.
            bool channelConfigsChanged = _imageBlendingControl.UiState.ConfigManager.ChannelConfigAdded;
            // Defaults are reapplied on the first load, on a job type change, after a flagged
            // channel selection change, or when loading added a channel config.
            if ((_lastInitializedProcDef == null || _lastInitializedProcDef.JobType != pdef.JobType || HasChannelSelectionChanged) || channelConfigsChanged) {
                //need to do this after has stack loaded.....
                _imageBlendingControl.UiState.ConfigManager.AlignWithProcDefDefaults(pdef, pVess.AcquisitionType());
                _imageBlendingControl.UiState.ConfigManager.ConfigDefaultsSet();
                // Cleared so the next load restores the serialized config again instead of
                // discarding it.
                HasChannelSelectionChanged = false;
            }

            _lastInitializedProcDef = pdef;
            // Called on every completed load, whether or not defaults were reapplied.
            _imageBlendingControl.UiState.ConfigManager.ConfigsUpdated();
        }
        /// <summary>
        /// Set from outside this class. When true, the next load drops the serialized config and
        /// realigns the channel defaults.
        /// </summary>
        public bool HasChannelSelectionChanged { get; set; }
        private string GetSerializedConfigManager() {
            return HasChannelSelectionChanged ? null : _imageBlendingControl.UiState.ConfigManager.SerializeToString();
        }
        
        /// <summary>
        /// True when any channel config in BsConfigList has the given type code; an empty match
        /// yields false through FirstOrDefault.
        /// </summary>
        private bool CheckIfBsInConfigList(JobImageTypeCode code) {
            return (from n in _imageBlendingControl.UiState.ConfigManager.BsConfigList.ChannelConfigs
                    where n.ImageType.TypeCode == code
                    select true).FirstOrDefault();
        }

        /// <summary>
        /// A null stack never requires a rebind; with no current stack it always does. Otherwise it
        /// does when the image size differs or when the presence of analysis masks changes.
        /// </summary>
        private bool DoesNewStackRequireRebind(ImageStack stack) {
            if(stack== null) return false;
            if(_currentStack == null) return true;
            
            if (!stack.ImageSize.Equals(_currentStack.ImageSize)) return true;
            // Compares presence, not count: 2 masks against 1 gives false, while 1 mask against
            // none gives true.
            if (stack.Images.AllAlysMasks().Any() != _currentStack.Images.AllAlysMasks().Any()) return true;
            
            return false;
        }
        /// <summary>
        /// A non-null proc def reloads the stack selector, selecting the first stack; null clears
        /// the selector.
        /// </summary>
        public void HandleSelectedImageStackSetChanged(ProcDef pdef, IProcDefObjectNameContext objectNameCache) {
            if (pdef != null) {
                _imageStackSelectorControl.LoadContext(pdef, objectNameCache, _clearProcDefPhaseModelOnStacksEdit, ImageStackSelectionMode.First);
            } else {
                _imageStackSelectorControl.ClearContext();
            }
        }

        /// <summary>
        /// The IsDisposed guard stops a second run. The blending control is disposed only on an
        /// explicit Dispose, not from a finalizer.
        /// </summary>
        protected override void Dispose(bool userCalled)  {
            if (IsDisposed) return;
            base.Dispose(userCalled);
            if (userCalled) {
                if (BlendController != null) {
                    BlendController.Dispose();
                }
            }
        }

        public void Blend() {
            UpdateBlendedImage();
        }
        
        private ProcessingDefinitionSetupController _controller;

        public void RebindAfterChange() {

        }

        private void UpdateBlendedImage() {
            
        }
        
        /// <summary>
        /// Supplies the controller that InitializestackSetForDv queries for preview results.
        /// </summary>
        public void SetProcSetupController(ProcessingDefinitionSetupController procSetupController) {
            _controller = procSetupController;
        }

        #region Setup
        
        
        private Jobs.ProcDefs.ImageStackSetSelectorControl ImageStackSetSelectorControl_InProcDefEditorOnly;
        private ImageStackSelectorControl _imageStackSelectorControl;

        private Solletra.IncuCyte.Win.VesselViewing.ScrollableDvControlFormControl _imageBlendingControl;
        private IVesselViewApi _vvApi;
        private IUnmixEditorApi _unmixEditorApi;
        private IAddProcDefImageStackWizardApi _AddProcDefImageStackWizardApi;
        private bool _clearProcDefPhaseModelOnStacksEdit;



        /// <summary>
        /// Stores the APIs and the phase-model flag; that flag is later passed to the stack
        /// selector by HandleSelectedImageStackSetChanged.
        /// </summary>
        public void LoadContext(ProcDef pdef, IProcDefObjectNameContext objectNames, IUnmixEditorApi aUnmixEditorApi, IVesselViewApi iVesselViewApi, IAddProcDefImageStackWizardApi aAddProcDefImageStackWizardApi, bool clearProcDefPhaseModelOnStacksEdit) {
            
            _unmixEditorApi = aUnmixEditorApi;
            _vvApi = iVesselViewApi;
            _AddProcDefImageStackWizardApi = aAddProcDefImageStackWizardApi;
            _clearProcDefPhaseModelOnStacksEdit = clearProcDefPhaseModelOnStacksEdit;

            ImageStackSetSelectorControl_InProcDefEditorOnly.LoadContext(pdef, objectNames);

        }

        #endregion

        #region External API

        public ImageStack GetSelectedStack() {
            return _currentStack;
        }

        #endregion




        /// <summary>
        /// Exposes the same blending control passed to the constructor; Dispose disposes it.
        /// </summary>
        public Solletra.IncuCyte.Win.VesselViewing.ScrollableDvControlFormControl BlendController {
            get { return _imageBlendingControl; }
        }
    }
}
