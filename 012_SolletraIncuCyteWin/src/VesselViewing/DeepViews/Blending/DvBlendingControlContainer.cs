/*
 * Builds and hosts the accordion of blend controls for a deep view of one scanned vessel: image
 * channels, job-derived corrected and preprocessing images, mask groups and, where supported, a
 * spectral unmixing editor. LoadContext must run first to store the api, search job, vessel id and
 * UI state and to hook the state's config manager. LoadVessel then fetches the vessel scan and
 * builds the controls once, while ForceRebind rebuilds them. Image types call back into the
 * factory methods here to create their controls, and BindControlCorrectly places each control's
 * accordion element at the root or inside the image-channel or mask group. Config-manager events
 * push config values back into the controls, and expand changes raise ExpandedChanged.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Mvvm;
using DevExpress.Utils;
using DevExpress.XtraBars.Navigation;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Mask;
using Solletra.IncuCyte.Apis;
using Solletra.IncuCyte.Client.Models.Vessels;
using Solletra.IncuCyte.Client.Mvvm.ViewModels.Common;
using Solletra.IncuCyte.Drawing.DeepView.Controls;
using Solletra.IncuCyte.Models.Domain.Analysis.ATP.ImageTypes;
using Solletra.IncuCyte.Models.Domain.Analysis.Chemotaxis.ImageTypes;
using Solletra.IncuCyte.Models.Domain.Analysis.OrganoidQC;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.Gating;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Images.AcquisitionTypes.Chemotaxis;
using Solletra.IncuCyte.Models.Domain.Images.ColorImages;
using Solletra.IncuCyte.Models.Domain.Images.DeepView;
using Solletra.IncuCyte.Models.Domain.Images.PhaseImages;
using Solletra.IncuCyte.Models.Domain.Images.PhaseImages.SinglePlanes;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.ImageTypes;
using Solletra.IncuCyte.Models.Domain.Jobs.JobImages.AllWells;
using Solletra.IncuCyte.Models.Domain.Scans;
using Solletra.IncuCyte.Models.Domain.Vessels;
using Solletra.IncuCyte.Win.VesselViewing.BlenderControls.Rollups;
using Solletra.IncuCyte.Win.VesselViewing.DeepViews.RollUps;
using Solletra.IncuCyte.Win.Vessels.DeepViews;

namespace Solletra.IncuCyte.Win.VesselViewing.DeepViews.Blending
{
    public class DvBlendingControlContainer : BlenderAccordionControl, IDvBlendControlFactory, IDvFlyoutControlContainer
    {
        private int _vesselId;
        private IDeepViewDemoApi _api;
        private SearchJob _searchJob;
        private ScanVessel _vessel;
        private IDvJob _job;
        /// <summary>
        /// Holds every blend control built for the current vessel; it is replaced on each rebuild
        /// and read by the config refresh, height and rename paths.
        /// </summary>
        private DvBlendControlList _controlList;
        /// <summary>
        /// Set by LoadContext; the members below read it without a null check, so LoadContext has
        /// to come before LoadVessel and the factory methods.
        /// </summary>
        private DeepViewUIState _uiState;
        private List<DvImageCollectionSelectionInfo> _selectionInfos;
        /// <summary>
        /// Group element that collects the ColorImage-group controls; it is recreated on each
        /// rebuild.
        /// </summary>
        private DvColorAutoscaleModeControl _imageChannels;
        /// <summary>
        /// Group element that collects every mask-group control; it is only created when a job is
        /// present.
        /// </summary>
        private DvMaskSetBlendControl _masks;
        /// <summary>
        /// Created only when the vessel collects two colors and its acquisition type supports
        /// spectral unmixing.
        /// </summary>
        private DvColorUnmixEditor _unmix;
        private IContainer components;

        /// <summary>
        /// Reads _uiState, so it is only valid after LoadContext; it is passed to the color, ratio
        /// and corrected controls.
        /// </summary>
        private bool IsPreview => _uiState.View.IsPreviewMode;

        #region Events

        /// <summary>
        /// Starts as an empty delegate, so it can be raised without a null check; it fires on
        /// expand changes, on clicks inside the two groups and after each rebuild.
        /// </summary>
        public event Action ExpandedChanged = () => { };

        #endregion
        
        #region Initialization

        /// <summary>
        /// Wires the drawing, click and expand handlers once; the Disposed handler undoes the
        /// messenger registration and config-manager hooks that LoadContext makes.
        /// </summary>
        public DvBlendingControlContainer()
        {
            InitializeComponent();
            ContextButtonsOptions.NormalStateOpacity = 1;
            CustomDrawElement += DvBlendingControlContainer_CustomDrawElement;
            Disposed += DvBlendingControlContainer_Disposed;
            ElementClick += DvBlendingControlContainer_ElementClick;
            ExpandStateChanged += DvBlendingControlContainer_ExpandStateChanged;
            DistanceBetweenRootGroups = 0;
            // Painting everything in WM_PAINT with double buffering limits flicker while the
            // custom-drawn elements repaint.
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
        }

        /// <summary>
        /// Listeners hear of the change first, then both group controls get UpdateConfig; the
        /// null-conditional calls cover expand events that come before the first build.
        /// </summary>
        private void DvBlendingControlContainer_ExpandStateChanged(object sender, ExpandStateChangedEventArgs e)
        {
            ExpandedChanged();
            UpdateConfigs();
        }

        private void DvBlendingControlContainer_ElementClick(object sender, ElementClickEventArgs e)
        {
            // Non-user-changeable elements that disallow expand clicks mark the click handled, so
            // the accordion does not toggle them; every other element behaves as usual.
            if (e.Element is NonUserChangableAccordionElement accordian)
            {
                if (!accordian.AllowExpandClick)
                    e.Handled = true;
            }
        }

        private void DvBlendingControlContainer_CustomDrawElement(object sender, CustomDrawElementEventArgs e)
        {
            // Only non-user-changeable elements draw themselves; all others keep the default
            // drawing.
            if(!(e.ObjectInfo.Element is NonUserChangableAccordionElement element))
                return;
            element.CustomDraw(e);
        }

        private void DvBlendingControlContainer_Disposed(object sender, EventArgs e)
        {
            // Matches the Register call in LoadContext, so a disposed container gets no more
            // procedure-definition name updates.
            Messenger.Default.Unregister<ProcDef>(this,
                MessageIdentifiers.AnalysisDefinitionObjectNameUpdate,
                OnAnalysisDefinitionObjectNameUpdate);
            UnhookConfigManager();
        }


        

        #endregion
        
        #region Context

        /// <summary>
        /// Stores the context and moves the event hooks from any earlier config manager to the new
        /// state's one. The control list is kept across calls unless it is missing or forceRebind
        /// is set; no accordion elements are built here.
        /// </summary>
        public void LoadContext(int vesselId, 
            DeepViewUIState state,
            IDeepViewDemoApi api,
            SearchJob job,
            bool forceRebind)
        {
            _api = api;
            _searchJob = job;
            _vesselId = vesselId;
            SnAssert.NotNull(state);
            // Has to run before _uiState is replaced, because UnhookConfigManager reads the old
            // state's config manager.
            UnhookConfigManager();
            _uiState = state;

            _uiState.ConfigManager.AutoScaleValuesUpdated += ConfigManager_AutoScaleValuesUpdated;
            _uiState.ConfigManager.ConfigsNeedRebindForDefaults += ConfigManager_RebindForPreviewDefaults;

            // A fresh list is empty, so the next LoadVessel gets past the Any() check in
            // InitializeFromVesselAndJob and rebuilds.
            if (_controlList == null || forceRebind)
            {
                _controlList = new DvBlendControlList(_uiState.ConfigManager);
            }

            // Multiple lets several groups stay expanded at the same time.
            ExpandElementMode = ExpandElementMode.Multiple;

            Messenger.Default.Register<ProcDef>(this,
                MessageIdentifiers.AnalysisDefinitionObjectNameUpdate,
                OnAnalysisDefinitionObjectNameUpdate);
        }

        /// <summary>
        /// Takes the vessel as scanned at the picked time, with the deep view's job, and builds
        /// the blend controls for it if there are none yet. A null time changes nothing.
        /// </summary>
        public void LoadVessel(RelativeDateTimeWrapper dt)
        {
            // Also does nothing before LoadContext has supplied an api.
            if (dt == null || _api == null)
                return;
            _vessel = _api.GetScanVessel(_vesselId, dt.ScanDateTime);
            // A mode that loads vessels shows the one picked, with the analysis job it was opened
            // on; the others (preview, cal tests) keep the vessel their caller loaded.
            if (_uiState.View.SupportsVesselLoading)
            {
                // With no search job the context gets a null job; the chip size falls back to a
                // default ImageSize when the state has none.
                _uiState.LoadContext(new DeepViewUIStateContext(_vessel, _api.CurrentUser(),
                    _searchJob == null ? null : _api.GetJob(_searchJob.JobID, _vessel), _uiState.ChipSize ?? new ImageSize(), null));
                _uiState.CurrentRelativeTimeString = dt.RelativeTime;
            }
            // The job is read back from the UI state, so in modes without vessel loading it is
            // whatever the caller's context set.
            _job = _uiState.Job;
            // False leaves an already built control list in place; only ForceRebind passes true.
            InitializeFromVesselAndJob(false);
        }

        /// <summary>
        /// Acts only when the renamed definition has the same ID as the current job's definition; a
        /// null anywhere along that chain ignores the message. Gating definitions go to the
        /// SubPopGatingProcDef overload of UpdateText.
        /// </summary>
        private void OnAnalysisDefinitionObjectNameUpdate(ProcDef procDef)
        {
            if (_uiState?.Job?.ProcDef?.ID == null ||
                procDef.ID == null ||
                _uiState.Job.ProcDef.ID != procDef.ID.Value)
            {
                return;
            }

            // Only DvMaskBlendControl instances are renamed; controls of other types are filtered
            // out by OfType.
            var masks = _controlList.Controls.OfType<DvMaskBlendControl>().ToList();

            var gatingProcDef = procDef as SubPopGatingProcDef;

            foreach (var mask in masks)
            {
                if (gatingProcDef != null)
                {
                    mask.UpdateText(gatingProcDef);
                }
                else
                {
                    mask.UpdateText(procDef);
                }
            }
        }

        /// <summary>
        /// Both config-manager events lead to the same refresh of every control from the current
        /// configs.
        /// </summary>
        private void ConfigManager_RebindForPreviewDefaults()
        {
            UpdateFromConfigs();
        }

        /// <summary>
        /// Does nothing when no state or config manager is set yet, as on the first LoadContext.
        /// </summary>
        private void UnhookConfigManager()
        {
            if (_uiState?.ConfigManager == null)
                return;
            _uiState.ConfigManager.AutoScaleValuesUpdated -= ConfigManager_AutoScaleValuesUpdated;
            _uiState.ConfigManager.ConfigsNeedRebindForDefaults -= ConfigManager_RebindForPreviewDefaults;
        }

        public void UpdateSelectionInfos(List<DvImageCollectionSelectionInfo> selectionInfos)
        {
            _selectionInfos = selectionInfos;
        }

        private void ConfigManager_AutoScaleValuesUpdated()
        {
            UpdateFromConfigs();
        }

        private void UpdateConfigs()
        {
            _imageChannels?.UpdateConfig(_uiState.ConfigManager);
            _masks?.UpdateConfig(_uiState.ConfigManager);
        }


        /// <summary>
        /// Each control refreshes from the config manager; when the event arrives off the UI
        /// thread, each refresh is queued with BeginInvoke so it runs on the control's thread and
        /// this loop does not wait for it.
        /// </summary>
        private void UpdateFromConfigs()
        {

            foreach (var c in _controlList.Controls)
            {
                if (InvokeRequired)
                {
                    BeginInvoke(new Action(()=> c.UpdateFromConfig(_uiState.ConfigManager)));
                }
                else
                {
                    c.UpdateFromConfig(_uiState.ConfigManager);
                }
            }
        }

        /// <summary>
        /// Builds the whole control set: it tears down the old elements, creates the image-channel
        /// group, splits preprocessing types out of the job types, puts bright field first, adds
        /// one control per type, then the mask groups and the optional unmix editor, and finally
        /// binds everything into the accordion. Without force it returns as soon as the list holds
        /// any control.
        /// </summary>
        private void InitializeFromVesselAndJob(bool force)
        {
            if (_controlList.Controls.Any() && !force)
                return;
            // UpdateConfig runs on the old groups before they are disposed below.
            UpdateConfigs();
            Controls.Clear();
            _controlList = new DvBlendControlList(_uiState.ConfigManager);
            _imageChannels?.DisposeElements();
            _masks?.DisposeElements();
            CleanUpElements(Elements);
            if (_masks != null)
            {
                _masks.Dispose();
                _masks = null;
            }

            var isWell = _vessel.VesselType().IsWellVesselType;
            var types = _vessel.ImageChannels.CreateScanVesselImageTypes().ToList();
            // Preview mode narrows the scan types to the ones the acquisition type offers for
            // preview.
            if (_uiState.View.IsPreviewMode)
            {
                types = _vessel.AcquisitionType().GetPreviewImageTypes(types);
            }

            // True only outside preview, when some type is a color type and the vessel is a well
            // vessel; the flag goes to the new image-channel group.
            var isUnregisteredColor = !_uiState.View.IsPreviewMode
                                      && types.Where(s => s.IsColor).Any()
                                      && _vessel.VesselType().IsWellVesselType;

            // The click handler comes off the old group before that group is replaced.
            if (_imageChannels != null)
                _imageChannels.ElementClick -= SubElementClick;
            _imageChannels = new DvColorAutoscaleModeControl(isUnregisteredColor);
            _imageChannels.ElementClick += SubElementClick;
            _controlList.Add(_imageChannels);

            var preProcs = new List<JobImageType>();
            var jobTypes = new List<JobImageType>();
            var kvmasks = new List<IDvKeyValueMaskImageType>();
            var isDualPlane = false;
            // Without a job there are no job types, key-value masks or preprocessing types, and
            // dual-plane stays false.
            if (_job != null)
            {
                isDualPlane = _job.JobType.IsDualPlaneAnalysis;
                jobTypes = _job.CreateJobImageTypes().ToList();
                kvmasks = _job.CreateKeyValMaskTypes().ToList();
                // Preprocessing types come from one of three sources: the Bs types when the job
                // offers improved images and analyzes any channel with BackSub, else the
                // chemotaxis color preproc types, and for jobs without improved images the
                // corrected bright-field types. Types moved into preProcs are removed from
                // jobTypes, so they get no control of their own.
                if (_job.OffersImprovedImages)
                {
                    if (_job.AnalyzesC1WithBackSub || _job.AnalyzesC2WithBackSub || _job.AnalyzesC3WithBackSub)
                    {
                        preProcs.AddRange(_job.CreateBsImageTypes());
                    }
                    else
                    {
                        var chemPreProcs = jobTypes.Where(jt => jt is ChemoColorPreProcImageType);
                        preProcs.AddRange(chemPreProcs);
                        jobTypes.RemoveAll(x => chemPreProcs.Contains(x));
                    }
                }
                else
                {
                    var board = jobTypes.Where(jt => jt is CorrectedBrightFieldImageType);
                    preProcs.AddRange(board);
                    jobTypes.RemoveAll(x => board.Contains(x));
                }
            }

  
            // Moves the first bright-field single-plane type to the front so its control is
            // created first; for example [green, red, bright field] becomes [bright field, green,
            // red].
            var firstType = types.Where(i => i is BrightFieldSinglePlaneImageType)
                .FirstOrDefault();
            if (firstType != null)
            {
                var index = types.IndexOf(firstType);
                types.RemoveAt(index);
                types.Insert(0, firstType);
            }

            // corrected is the first ColorImage-group job type, which may itself be the ATP ratio
            // corrected type; atpcorrected is the first one of that type in the group, or null.
            var corrected = jobTypes
                .Where(jt => jt.ControlGroup == DvBlendControlGroup.ColorImage)
                .FirstOrDefault();
            var atpcorrected = jobTypes
                .Where(jt => jt.ControlGroup == DvBlendControlGroup.ColorImage)
                .Where(jt => jt is AtpRatioCorrectedImageType)
                .FirstOrDefault();

            if (corrected != null)
            {
                // _job is not null here, because jobTypes is only filled when a job exists.
                _controlList.Add(corrected.CreateDvBlendingControl(this, _job.ProcDef, _vessel.VesselType().IsSectorVesselType, atpcorrected));
            }



            // Each remaining scan type builds its own control through this factory and gets the
            // preprocessing types and dual-plane flag; chemotaxis pore mask types are skipped.
            foreach (var rest in types)
            {
                if (IsNotADeepviewImageType(rest))
                    continue;
                _controlList.Add(rest.CreateDvBlendingControl(this, preProcs, isDualPlane));
            }

            // Mask groups are added in display order: plain and overlap masks, key-value masks,
            // phase masks by channel sort order, fluorescence masks by sort order, then
            // fluorescence particle masks.
            if (_job != null)
            {
                if (_masks != null)
                    _masks.ElementClick -= SubElementClick;
                // Without a job _masks stays null after the teardown above, so no mask controls
                // are built.
                _masks = new DvMaskSetBlendControl();
                _masks.ElementClick += SubElementClick;
                _controlList.Add(_masks);
                foreach (var maskType in jobTypes
                                         .Where(j => j.ControlGroup == DvBlendControlGroup.Masks || j.ControlGroup == DvBlendControlGroup.OverlapMasks))
                {
                    _controlList.Add(maskType.CreateDvBlendingControl(this, _job.ProcDef));
                }

                foreach (var kv in kvmasks
                    .Where(kt => kt.ControlGroup == DvBlendControlGroup.Masks))
                {
                    _controlList.Add(kv.CreateDvBlendingControl(this, _job.ProcDef));
                }


                // phase alys masks
                foreach (var maskType in jobTypes
                    .Where(j => j.ControlGroup == DvBlendControlGroup.PhaseAlysMasks)
                    .Cast<AlysJobMaskType>()
                    .OrderBy(x => x.AlysChannelType.SortOrder))
                {
                    _controlList.Add(
                        maskType.CreateDvBlendingControl(this, _job.ProcDef));
                }


                // fluor alys masks

                foreach (var fType in jobTypes
                             .Where(p => p.ControlGroup == DvBlendControlGroup.FluorAlysMasks)
                             .OfType<AlysJobMaskType>()
                             .OrderBy(f => f.AlysChannelType.SortOrder)
                             .ToList())
                {
                    var control = fType.CreateDvBlendingControl(this, _job.ProcDef);
                    _controlList.Add(control);
                }

                foreach (var kv in kvmasks
                    .Where(kt => kt.ControlGroup == DvBlendControlGroup.FluorParticleMasks))
                {
                    _controlList.Add(kv.CreateDvBlendingControl(this, _job.ProcDef));
                }


            }

            // Selection, selection-mode and preview views get a read-only data source; otherwise
            // the editor edits the job's unmixing when a job exists, else the scan vessel's.
            if (_vessel.ImageChannels.Colors.Collects2Colors && _vessel.AcquisitionType().SupportsSpectralUnmixing)
            {
                _unmix = new DvColorUnmixEditor(_uiState);
                UnmixEditorDataSource dataSource;
                if (_uiState.ImageCollectionSelectionMode.Enabled
                    || _uiState.View.IsSelectionMode
                    || _uiState.View.IsPreviewMode)
                {
                    dataSource = new ScanVesselReadOnlyUnmixEditorDataSource(_vessel);
                }
                else if (_job != null)
                {
                    dataSource = new JobUnmixEditorDataSource(_vessel,
                        _job);
                }
                else
                {
                    dataSource = new ScanVesselUnmixEditorDataSource(_vessel);
                }

                _unmix.LoadContext(_api.UnmixEditorApi(),
                    dataSource,
                    _vessel);
                _unmix.UpdateExpandState(_uiState.ConfigManager);
                // Keeps the UI state's unsaved-unmix flag in step with the editor.
                _unmix.UnmixNeedsSavingChanged += (unmixChanges) =>
                {
                    _uiState.HasUnsavedUnmixChanges = unmixChanges.HasUnsavedUnmixChanges;
                };
                _controlList.Add(_unmix);
            }
            // Binding runs once all controls exist, so both groups are filled and sized once;
            // ExpandedChanged then tells listeners the content was rebuilt.
            BindControlListToMe();
            ExpandedChanged();
        }

        /// <summary>
        /// Clicks inside the two group controls are passed on as ExpandedChanged.
        /// </summary>
        private void SubElementClick(object sender, ElementClickEventArgs e)
        {
            ExpandedChanged();
        }

        public void ForceRebind()
        {
            InitializeFromVesselAndJob(true);
        }

        /// <summary>
        /// Chemotaxis pore mask types are the only scan types that get no blend control.
        /// </summary>
        private bool IsNotADeepviewImageType(ScanVesselImageType t)
        {
            if (t is ChemoAcquisitionPoreMaskType)
                return true;

            return false;
        }



        private void CleanUpElements(AccordionControlElementCollection elements)
        {
            if (elements == null)
                return;
            // Loops until the collection is empty, relying on Dispose to take each element out of
            // the collection.
            while (elements.Any())
            {
                elements.First().Dispose();
            }
        }

        /// <summary>
        /// Places every control that provides an accordion element, then refreshes both groups from
        /// the config manager and sizes them to their contents.
        /// </summary>
        private void BindControlListToMe()
        {
            foreach (var elem in _controlList.Controls.Where(c => c is IProvidesAccordionElement)
                .Select(c => c as IProvidesAccordionElement)
                .ToArray())
            {
                BindControlCorrectly(elem);
            }

            _imageChannels?.UpdateFromConfig(_uiState.ConfigManager);
            _imageChannels?.SizeForContents();
            _masks?.UpdateFromConfig(_uiState.ConfigManager);
            _masks?.SizeForContents();

        }

        /// <summary>
        /// Image and Hidden controls go to the accordion root, ColorImage controls into the
        /// image-channel group, and every mask kind into the mask group; any other group throws.
        /// AddControlToElement runs after placement in each case.
        /// </summary>
        public void BindControlCorrectly(IProvidesAccordionElement element)
        {
            switch (element.BlendControlGroup)
            {
                case DvBlendControlGroup.Image:
                case DvBlendControlGroup.Hidden:
                    Elements.Add(element.AccordionElement);
                    break;
                case DvBlendControlGroup.ColorImage:
                    _imageChannels.AddElement(element);
                    break;
                case DvBlendControlGroup.Masks:
                case DvBlendControlGroup.OverlapMasks:
                case DvBlendControlGroup.PhaseAlysMasks:
                case DvBlendControlGroup.FluorAlysMasks:
                case DvBlendControlGroup.FluorParticleMasks:
                    _masks.AddElement(element);
                    break;
                default: 
                    throw new UnexpectedCaseException("Unknown element type");
            }
            element.AddControlToElement();
        }
        #endregion

        public IDvBlendControl CreatePhaseControl(PhaseContrastImageType iType)
        {
            return new DvPhaseBlendControl(iType);
        }

        /// <summary>
        /// Color, ratio and improved controls pass a manual scale choice on to the UI state as an
        /// autoscale range request for that image type.
        /// </summary>
        public IDvBlendControl CreateColorControl(ColorImageType iType)
        {
            // The subtitle comes from the vessel's optics cube and acquisition type.
            var subtitle = iType.GetDisplayName(_vessel.OpticsConfig.Cube, _vessel.AcquisitionType());
            var ctrl = new DvColorBlendControl(iType, subtitle, _uiState.View.IsCalTestMode, _vessel.VesselType().IsWellVesselType, IsPreview);
            ctrl.ManualScaleSelected += ManualScaleSelected;
            return ctrl;
        }

        public IDvBlendControl CreateRatioControl(AtpRatioImageType iType)
        {
            var ctrl = new DvRatioBlendControl(iType, false, _vessel.VesselType().IsWellVesselType, IsPreview);
            ctrl.ManualScaleSelected += ManualScaleSelected;
            return ctrl;
        }

        public IDvBlendControl CreateCorrectedBrightFieldControl(BrightFieldSinglePlaneImageType iType, CorrectedBrightFieldImageType cType)
        {
            return new DvCorrectedBrightFieldBlendControl(iType, cType,
                IncuCyteConstants.DeepView.DvBlenderControls.CorrectedTerminology, _uiState.ConfigManager,
                _vessel.VesselType().IsWellVesselType, IsPreview);
        }
        /// <summary>
        /// The subtitle uses the cube color of the ratio type's channel; plain and scaled manual
        /// scale choices go to separate UI state requests.
        /// </summary>
        public IDvBlendControl CreateCorrectedRatioControl(AtpRatioImageType iType, AtpRatioCorrectedImageType cType)
        {
            var subtitle = _vessel.AcquisitionType().GetCubeColorDisplayName(iType.ChannelType.CubeColor(_vessel.OpticsConfig.Cube));
            var ctrl = new DvColorImprovedBlendControl(iType, subtitle, cType,
                IncuCyteConstants.DeepView.DvBlenderControls.CorrectedTerminology, _uiState.ConfigManager,
                _vessel.VesselType().IsWellVesselType, IsPreview);
            ctrl.ManualScaleSelected += ManualScaleSelected;
            ctrl.ScaledManualScaleSelected += ScaledManualScaleSelected;
            return ctrl;
        }

        private void ManualScaleSelected(IImageType iType)
        {
            _uiState.RequestAutoScaleRange(iType);
        }

        private void BsManualScaleSelected(IImageType iType)
        {
            _uiState.RequestBsAutoScaleRange(iType);
        }

        private void ScaledManualScaleSelected(IImageType iType)
        {
            _uiState.RequestScaledAutoScaleRange(iType);
        }

        /// <summary>
        /// Here the second event requests the Bs autoscale range instead of the scaled one.
        /// </summary>
        public IDvBlendControl CreateColorImprovedControl(ColorImageType iType, JobImageType jType)
        {
            var subtitle = iType.GetDisplayName(_vessel.OpticsConfig.Cube, _vessel.AcquisitionType());
            var ctrl = new DvColorImprovedBlendControl(iType, subtitle, jType,
                IncuCyteConstants.DeepView.DvBlenderControls.SubtractBackgroundTerminology, _uiState.ConfigManager,
                _vessel.VesselType().IsWellVesselType, IsPreview);
            ctrl.ManualScaleSelected += ManualScaleSelected;
            ctrl.BsManualScaleSelected += BsManualScaleSelected;
            return ctrl;
        }

        public IDvBlendControl CreateMaskControl(IImageType iType, ProcDef pdef, DvBlendControlGroup blendControlGroup)
        {
            // Mask controls take the preview flag straight from the view.
            return new DvMaskBlendControl(iType, pdef, _uiState.View.IsPreviewMode, blendControlGroup);
        }

        public IDvBlendControl CreateAllWellMaskControl(AllWellKeepoutMaskImageType iType)
        {
            return new DvKeepoutBlendControl(iType);
        }

        public IDvBlendControl CreateOutlinedMaskControl(IImageType iType)
        {
            return new DvOutlinedMaskBlendControl(iType);
        }

        /// <summary>
        /// Adds up each control's current height plus the bottom margin of its element's content
        /// container when there is one; heights 40 and 120 with margins 4 and 0 give 164. The
        /// foreach casts every control to IProvidesAccordionElement, so each control in the list
        /// has to implement it.
        /// </summary>
        public int GetBestHeight()
        {
            var result = 0;
            foreach (IProvidesAccordionElement control in _controlList.Controls)
            {
                if (control?.AccordionElement?.ContentContainer != null)
                {
                    result += control.AccordionElement.ContentContainer.Margin.Bottom;
                }
                result += control.CurrentHeight;

            }

            return result;
        }

        /// <summary>
        /// Meets the flyout container interface by taking the blender element from the given list.
        /// </summary>
        public AccordionControlElement GetAccordionElement(IDvFlyoutAccordionElementList elems)
        {
            return elems.BlenderElement;
        }

        /// <summary>
        /// Disposes the component container only; event unhooking happens in the Disposed handler.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Every accordion, group and item state uses the same dark background, and group headers
        /// use 12 pt Arial.
        /// </summary>
        private void InitializeComponent()
        {
            ((ISupportInitialize)this).BeginInit();
            SuspendLayout();
            Appearance.AccordionControl.BackColor = Color.FromArgb(51, 56, 59);
            Appearance.AccordionControl.Options.UseBackColor = true;
            Appearance.Group.Hovered.BackColor = Color.FromArgb(51, 56, 59);
            Appearance.Group.Hovered.Options.UseBackColor = true;
            Appearance.Group.Normal.BackColor = Color.FromArgb(51, 56, 59);
            Appearance.Group.Normal.Font = new Font("Arial", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
            Appearance.Group.Normal.Options.UseBackColor = true;
            Appearance.Group.Normal.Options.UseFont = true;
            Appearance.Group.Pressed.BackColor = Color.FromArgb(51, 56, 59);
            Appearance.Group.Pressed.Options.UseBackColor = true;
            Appearance.ItemWithContainer.Disabled.BackColor = Color.FromArgb(51, 56, 59);
            Appearance.ItemWithContainer.Disabled.Options.UseBackColor = true;
            Appearance.ItemWithContainer.Hovered.BackColor = Color.FromArgb(51, 56, 59);
            Appearance.ItemWithContainer.Hovered.Options.UseBackColor = true;
            Appearance.ItemWithContainer.Normal.BackColor = Color.FromArgb(51, 56, 59);
            Appearance.ItemWithContainer.Normal.Options.UseBackColor = true;
            Appearance.ItemWithContainer.Pressed.BackColor = Color.FromArgb(51, 56, 59);
            Appearance.ItemWithContainer.Pressed.Options.UseBackColor = true;
            ((ISupportInitialize)this).EndInit();
            ResumeLayout(false);
        }
    }
}
