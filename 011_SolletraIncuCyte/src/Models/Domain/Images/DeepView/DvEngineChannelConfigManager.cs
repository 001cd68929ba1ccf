/*
 * Keeps the per-channel display settings a DeepView engine needs for one scan vessel, in seven
 * lists (phase, color, mask, labeled, key-value, Bs and scaled color) plus a mask set
 * configuration. LoadContext binds a UI state and creates any missing lists. It then gives the
 * vessel to the color-based lists, adds configs for acquisition images, job outputs and derived
 * images, and finally decides which channels start on and which are hidden. The engine-facing
 * properties reduce each list to its visible configs in channel-ID order, and the ByEngineID
 * lookups index those same filtered lists. Edits reach listeners through the events, and
 * ConfigsUpdated writes color maps, phase settings and mask styles back to user preferences.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Solletra.IncuCyte.Drawing.DeepView;
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Models.Domain.Acquisition;
using Solletra.IncuCyte.Models.Domain.Analysis.Chemotaxis.ImageTypes;
using Solletra.IncuCyte.Models.Domain.Analysis.OrganoidQC;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.VesselViewing;
using Solletra.IncuCyte.Models.Domain.Images.AcquisitionTypes.Chemotaxis;
using Solletra.IncuCyte.Models.Domain.Images.ColorImages;
using Solletra.IncuCyte.Models.Domain.Images.PhaseImages.SinglePlanes;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.JobImages.Backgrounds;
using Newtonsoft.Json;
using Solletra.Drawing;
using Solletra.IncuCyte.Models.Domain.Analysis.ATP.ImageTypes;
using Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.Gating.ImageTypes;

namespace Solletra.IncuCyte.Models.Domain.Images.DeepView {

    public class DvEngineChannelConfigManager {
        /// <summary>
        /// Supplies the vessel, job, view flags and user preferences to nearly every member. It is
        /// null until LoadContext runs, and as a private field without JsonProperty it is not
        /// serialized, so a deserialized manager must be given it again.
        /// </summary>
        private IDeepViewUiState _state;

        [JsonProperty]
        bool imageChannelsExpanded = true;

        /// <summary>
        /// These four flags hold the last AnalyzesPhase and AnalyzesColor1..3 values taken from a
        /// preview ProcDef. They are persisted, so a reloaded manager can still tell whether a
        /// later ProcDef changes which channels are analyzed.
        /// </summary>
        [JsonProperty]
        bool previewProcDefPhaseOn = false;
        [JsonProperty]
        bool previewProcDefC1On = false;
        [JsonProperty]
        bool previewProcDefC2On = false;
        [JsonProperty]
        bool previewProcDefC3On = false;
        /// <summary>
        /// Raised by SetPreviewProcDefChannels when any of the four flags changes, and read by
        /// LoadInitialChannelsOnOff. Nothing in this class sets it back to false, and it is not
        /// serialized, so it starts false after deserialization.
        /// </summary>
        [JsonIgnore]
        bool _newPreviewProcDef = false;

        /// <summary>
        /// True only when InitConfigsIfNull had to create the phase list, meaning no saved
        /// configuration existed. During that LoadContext it makes LoadInitialChannelsOnOff choose
        /// start-up channels and makes AddNewImprovedImages copy state onto derived configs outside
        /// preview. LoadContext clears it at the end.
        /// </summary>
        [JsonIgnore]
        private bool _isFirstBindConfigList = false;

        // autoscale mode is now user pref specific to color lut preset
        DvAutoScaleModeCode _autoScaleMode;

        /// <summary>
        /// Each list holds one kind of channel config. An image type is routed to its list by
        /// IImageType.GetConfigListForType, and a list that is missing after deserialization is
        /// created in InitConfigsIfNull.
        /// </summary>
        [JsonProperty]
        public DvEnginePhaseChannelConfigList PhaseConfigList { get; private set; }

        [JsonProperty]
        public DvEngineColorChannelConfigList ColorConfigList { get; private set; }

        [JsonProperty]
        public DvEngineMaskChannelConfigList MaskConfigList { get; private set; }

        [JsonProperty]
        public DvEngineLabledChannelConfigList LabledConfigList { get; private set; }

        [JsonProperty]
        public DvEngineKeyValueMaskConfigList KeyValueConfigList { get; private set; }

        [JsonProperty]
        public DvEngineBsChannelConfigList BsConfigList { get; private set; }

        /// <summary>
        /// Uses the same list type as ColorConfigList but is kept apart: GetConfigForColormap
        /// searches it second, and RequestScaleValuesForColormap sends its configs through
        /// RequestScaledAutoscaleRange.
        /// </summary>
        [JsonProperty]
        public DvEngineColorChannelConfigList ScaledColorConfigList { get; private set; }

        [JsonProperty]
        bool spectralUnmixingExpanded = false;

        /// <summary>
        /// Initializes the state and ensures channel configs are initialized.
        /// </summary>
        /// <param name="state"></param>
        public void LoadContext(IDeepViewUiState state) {
            SnAssert.NotNull(state, state.ScanVessel);
            _state = state;
            // Order matters. All lists must exist before UpdateConfigsWithVessel and
            // CreateInitialConfigurations touch them, and CreateInitialConfigurations reads
            // _isFirstBindConfigList, which is cleared only after it returns.
            InitConfigsIfNull();
            UpdateConfigsWithVessel();
            CreateInitialConfigurations();

            // Cleared here so that later public calls such as LoadInitialChannelsOnOff don't apply
            // the first-bind defaults again and overwrite the user's on/off choices.
            _isFirstBindConfigList = false;
        }


        /// <summary>
        /// TypeNameHandling.All writes a $type entry for every object, so the polymorphic lists and
        /// image types are restored as their concrete classes. PreserveReferencesHandling.Objects
        /// writes $id/$ref pairs, so an object shared by several configs stays shared after a round
        /// trip instead of being duplicated.
        /// </summary>
        private static JsonSerializerSettings GetDefaultJsonSettings() {
            return new JsonSerializerSettings() {
                TypeNameHandling = TypeNameHandling.All,
                ReferenceLoopHandling = ReferenceLoopHandling.Serialize,
                PreserveReferencesHandling = PreserveReferencesHandling.Objects,
            };
        }

        public string SerializeToString() {
            return JsonConvert.SerializeObject(this, GetDefaultJsonSettings());
        }

        /// <summary>
        /// Must use the same settings as SerializeToString, or the $type and $ref entries would not
        /// be read back. The result has no _state, so call LoadContext before using most members.
        /// </summary>
        public static DvEngineChannelConfigManager FromSerializedString(string serialized) {
            return JsonConvert.DeserializeObject<DvEngineChannelConfigManager>(serialized,     GetDefaultJsonSettings());
        }

        /// <summary>
        /// Each event starts with an empty delegate, so it can be raised without a null check even
        /// when nothing is subscribed.
        /// </summary>
        public event Action AutoScaleValuesUpdated = delegate { };
        public event Action ConfigsChanged = delegate { };
        public event Action ConfigsNeedRebindForDefaults = delegate { };

        /// <summary>
        /// Only raises ConfigsNeedRebindForDefaults; it changes no config and saves nothing.
        /// </summary>
        public void ConfigDefaultsSet() {
            ConfigsNeedRebindForDefaults();
        }

        /// <summary>
        /// Listeners run before the preferences are written. Any change a ConfigsChanged handler
        /// makes to a config is therefore saved as well.
        /// </summary>
        public void ConfigsUpdated() {
            ConfigsChanged();
            SaveConfigsToUserPreferences();
        }

        /// <summary>
        /// Writes every list back to user preferences, hidden configs included, since no loop
        /// filters on Hidden. Mask, labeled and key-value configs all go through
        /// SaveMaskPreferences. The blend mode is saved once for the whole mask set.
        /// </summary>
        private void SaveConfigsToUserPreferences() {
            foreach (var phaseConfig in PhaseConfigList.ChannelConfigs) {
                // Phase settings are handed to the vessel's acquisition type together with the
                // image type and preferences, rather than written to UserPrefs directly.
                SavePhasePreferences(phaseConfig, _state.ScanVessel.AcquisitionType());
            }
            foreach (var colorConfig in ColorConfigList.ChannelConfigs) {
                SaveColorPreferences(colorConfig);
            }

            foreach (var maskConfig in MaskConfigList.ChannelConfigs) {
                SaveMaskPreferences(maskConfig);
            }
            foreach (var labeledConfig in LabledConfigList.ChannelConfigs) {
                SaveMaskPreferences(labeledConfig);
            }
            foreach (var keyValConfigConfig in KeyValueConfigList.ChannelConfigs) {
                SaveMaskPreferences(keyValConfigConfig);
            }
            if (MaskSetConfiguration != null) {
                _state.UserPrefs.SetMaskBlendMode(MaskSetConfiguration.BlendMode.ToString());
            }

            foreach (var colorConfig in BsConfigList.ChannelConfigs) {
                SaveBsPreferences(colorConfig);
            }
            foreach (var colorConfig in ScaledColorConfigList.ChannelConfigs) {
                SaveColorPreferences(colorConfig);
            }
        }

        private void SavePhasePreferences(DvEnginePhaseChannelConfiguration p, AcquisitionType at) {
            at.SavePhaseConfigToUserPrefs(p.ImageType, _state.UserPrefs, p.PhaseConfig);
        }
        /// <summary>
        /// Color and Bs configs save only their color map, keyed by the image type's FriendlyName.
        /// Ranges and autoscale modes are not written here.
        /// </summary>
        private void SaveColorPreferences(DvEngineColorChannelConfiguration c) {
            _state.UserPrefs.SetColorMapCode(c.ImageType.FriendlyName, c.ColorConfig.ColorMap);
        }
        private void SaveBsPreferences(DvEngineBsChannelConfiguration c) {
            _state.UserPrefs.SetColorMapCode(c.ImageType.FriendlyName, c.ColorConfig.ColorMap);
        }
        /// <summary>
        /// Subpopulation gating masks are keyed by their UserPrefPrefix and return early. Other
        /// masks are keyed by MaskFriendlyName and are skipped when ImageType is null. Outline mode
        /// is stored as a bool that is true only for OutlineModeCode.Yes, and the width is cast to
        /// int.
        /// </summary>
        private void SaveMaskPreferences(DvEngineMaskChannelConfiguration m) {
            var sgType = m.RawImageType as SubPopGatingDisplayMaskImageType;
            if (sgType != null) {
                _state.UserPrefs.SetMaskTypeOutlines(sgType.UserPrefPrefix, m.MaskConfig.OutlineMode == OutlineModeCode.Yes);
                _state.UserPrefs.SetMaskTypeOutlineWidth(sgType.UserPrefPrefix, (int)m.MaskConfig.OutlineWidth);
                _state.UserPrefs.SetColor(sgType.UserPrefPrefix, m.MaskConfig.Color);
                return;
            }
            if (m.ImageType == null)
                return;
            _state.UserPrefs.SetMaskTypeOutlines(m.MaskFriendlyName, m.MaskConfig.OutlineMode == OutlineModeCode.Yes);
            _state.UserPrefs.SetMaskTypeOutlineWidth(m.MaskFriendlyName, (int)m.MaskConfig.OutlineWidth);
            _state.UserPrefs.SetColor(m.MaskFriendlyName, m.MaskConfig.Color);
        }

        public String GetScaledImageTooltip(Cube cube, DvObjectToolTipInfo tts) {
            StringBuilder sb = new StringBuilder();
            // Reports only the first visible scaled config that is on, even if several are on. The
            // method returns null when none qualifies.
            DvEngineColorChannelConfiguration trConfig = ScaledColorConfigList.ChannelConfigs.Cast<DvEngineColorChannelConfiguration>().Where(c => !c.Hidden && c.ColorConfig.On).FirstOrDefault();
            if (trConfig != null) {
                return trConfig.ImageType.FormatColorMouseOver(cube, _state.ScanVessel.AcquisitionType(), tts, trConfig.ChannelID, _state.View.IsCalTestMode);
            } else
                return null;
        }

        /// <summary>
        /// The image type itself adds the config to the right list, and true means a new config was
        /// created. Follow-up defaults apply only to a new config. In preview, a new mask takes the
        /// job ProcDef's preview defaults. In calibration-test mode, a new color config gets
        /// autoscale None.
        /// </summary>
        public bool AddConfigForImageTypeIfNew(IImageType iType) {
            var ret = iType.AddImageTypeIfAbsent(this, _state.ScanVessel.AcquisitionType());
            
            if (ret && iType.IsMask && _state.View.IsPreviewMode) {
                var pdef = _state.Job.ProcDef;
                var conf = GetConfigurationForImageType(iType);

                pdef.SetPreviewMaskDefaults(iType, conf);
            }
            if (_state.View.IsCalTestMode && ret && iType.IsColor) {
                var conf = GetConfigurationForImageType(iType) as DvEngineColorChannelConfiguration;
                if (conf != null) {
                    conf.DvAutoScaleMode = DvAutoScaleModeCode.None;
                }
            }
            return ret;
        }

        /// <summary>
        /// Searches color configs before scaled ones and returns the first that is on and has a
        /// color map other than None, or null. Example: if Color1 is on with map None and a scaled
        /// config is on with a map, the scaled one is returned.
        /// </summary>
        public DvEngineColorChannelConfiguration GetConfigForColormap() {
            foreach (var c in ColorConfigList.ChannelConfigs) {
                if (c.ColorConfig.ColorMap != ColorMapCode.None && c.On) {
                    return c;
                }
            }
            foreach (var c in ScaledColorConfigList.ChannelConfigs) {
                if (c.ColorConfig.ColorMap != ColorMapCode.None && c.On) {
                    return c;
                }
            }
            return null;
        }

        /// <summary>
        /// Asks the engine for autoscale ranges only for configs that are on, use Vessel autoscale
        /// and have a color map. Each request is keyed by the scan ID and the config's ChannelID.
        /// Convert.ToUInt32 throws OverflowException for a negative scanID or ChannelID.
        /// </summary>
        public void RequestScaleValuesForColormap (IDvEngine engine, int scanID) {
            UInt32 sid = Convert.ToUInt32(scanID);
            foreach (var c in ColorConfigList.ChannelConfigs) {
                if (c.On && c.DvAutoScaleMode == DvAutoScaleModeCode.Vessel 
                    && c.ColorConfig.ColorMap != ColorMapCode.None) {
                    engine.RequestAutoscaleRange(new DvChannelScanSpec(
                        new DvScanID(sid),
                        Convert.ToUInt32(c.ChannelID)
                        ));
                }
            }
            // Scaled configs use the engine's separate scaled request but the same selection rule
            // as the color loop above.
            foreach (var c in ScaledColorConfigList.ChannelConfigs) {
                if (c.On && c.DvAutoScaleMode == DvAutoScaleModeCode.Vessel
                    && c.ColorConfig.ColorMap != ColorMapCode.None) {
                    engine.RequestScaledAutoscaleRange(new DvChannelScanSpec(
                        new DvScanID(sid),
                        Convert.ToUInt32(c.ChannelID)
                        ));
                }
            }            
        }

        /// <summary>
        /// The type picks its own list, and the match uses EqualTypes rather than reference
        /// equality, so a newly built image type that equals a stored one still finds the stored
        /// config. A null type or no match returns null.
        /// </summary>
        public DvEngineChannelConfiguration GetConfigurationForImageType (IImageType iType) {
            if (iType == null)
                return null;
            return iType.GetConfigListForType(this).GetConfigs().Where(l => l.ImageType.EqualTypes(iType)).FirstOrDefault();
        }

        /// <summary>
        /// The casts to object force a reference comparison, so only the very same image type
        /// instance with this ChannelID matches. An equal but distinct type object finds nothing.
        /// </summary>
        public DvEngineChannelConfiguration GetConfigurationForImageTypeAndIndex(ImageType iType, int channelIndex)
        {
            return iType.GetConfigListForType(this).GetConfigs().Where(l => (object)l.ImageType == (object)iType && l.ChannelID == channelIndex).FirstOrDefault();
        }

        /// <summary>
        /// Fixed visiting order used by preview hiding, SetUserPrefs and EnabledConfigsCount.
        /// MaskSetConfiguration is not a list and is not visited.
        /// </summary>
        private IEnumerable<IDvEngineChannelConfigList> AllLists {
            get {
                yield return PhaseConfigList;
                yield return ColorConfigList;
                yield return MaskConfigList;
                yield return LabledConfigList;
                yield return KeyValueConfigList;
                yield return BsConfigList;
                yield return ScaledColorConfigList;
            }
        }

        /// <summary>
        /// Only the three color-based lists take the vessel. The null checks let this run on lists
        /// that were never created, although LoadContext creates them all first.
        /// </summary>
        private void UpdateConfigsWithVessel() {
            if (ColorConfigList != null)
                ColorConfigList.UpdateVessel(_state.ScanVessel);
            if (BsConfigList != null)
                BsConfigList.UpdateVessel(_state.ScanVessel);
            if (ScaledColorConfigList != null)
                ScaledColorConfigList.UpdateVessel(_state.ScanVessel);            
        }

        /// <summary>
        /// Alignment is done entirely by the acquisition type, which receives this manager and the
        /// ProcDef.
        /// </summary>
        public void AlignWithProcDefDefaults(ProcDef pdef, AcquisitionType type) {
            type.AlignChannelConfigsWithProcdef(this, pdef);
        }

        /// <summary>
        /// Creates only the lists that are missing, so lists restored from a saved string keep
        /// their configs. New lists read the current preferences, and the color-based lists and the
        /// mask set also take the vessel or job. A missing phase list is taken as the sign of a
        /// first bind.
        /// </summary>
        private void InitConfigsIfNull() {
            if (PhaseConfigList == null) {
                PhaseConfigList = new DvEnginePhaseChannelConfigList(_state.UserPrefs);
                _isFirstBindConfigList = true; // will not be set to false by procdef\
                // this may cause problem if LoadContext() is called twice
            }
            if (ColorConfigList == null)
                ColorConfigList = new DvEngineColorChannelConfigList(_state.ScanVessel, _state.Job, _state.UserPrefs);
            if (MaskConfigList == null)
                MaskConfigList = new DvEngineMaskChannelConfigList(_state.UserPrefs);
            if (LabledConfigList == null)
                LabledConfigList = new DvEngineLabledChannelConfigList(_state.UserPrefs);
            if (KeyValueConfigList == null)
                KeyValueConfigList = new DvEngineKeyValueMaskConfigList(_state.UserPrefs);
            if (MaskSetConfiguration == null)
                MaskSetConfiguration = new DvEngineMaskSetConfiguration(_state.UserPrefs, _state.Job);
            if (BsConfigList == null)
                BsConfigList = new DvEngineBsChannelConfigList(_state.ScanVessel, _state.Job, _state.UserPrefs);
            if (ScaledColorConfigList == null)
                ScaledColorConfigList = new DvEngineColorChannelConfigList(_state.ScanVessel, _state.Job, _state.UserPrefs);
        }

        /// <summary>
        /// Any one of the four analysis flags differing from the stored preview flag counts as a
        /// change.
        /// </summary>
        private bool HasProcDefChannelsChanged(ProcDef pdef) {
            return (
                pdef.AnalyzesPhase != previewProcDefPhaseOn ||
                pdef.AnalyzesColor1 != previewProcDefC1On ||
                pdef.AnalyzesColor2 != previewProcDefC2On ||
                pdef.AnalyzesColor3 != previewProcDefC3On );
        }

        /// <summary>
        /// A null ProcDef, or one with the same four flags, leaves everything unchanged. Otherwise
        /// the flags are copied and _newPreviewProcDef is raised for the next
        /// LoadInitialChannelsOnOff. Example: stored phase on and C1 off, and a ProcDef analyzing
        /// both, marks a change and stores C1 on.
        /// </summary>
        public void SetPreviewProcDefChannels(ProcDef pdef) {
            if (pdef != null && HasProcDefChannelsChanged(pdef)) {
                _newPreviewProcDef = true;
                previewProcDefPhaseOn = pdef.AnalyzesPhase;
                previewProcDefC1On = pdef.AnalyzesColor1;
                previewProcDefC2On = pdef.AnalyzesColor2;
                previewProcDefC3On = pdef.AnalyzesColor3;
            }
        }

        /// <summary>
        /// Runs two independent passes. The first runs in preview after a changed ProcDef: the
        /// first phase config and every Color1..3 config follow the ProcDef. The second runs on a
        /// first bind and picks start-up defaults for bright field and ATP ratio.
        /// </summary>
        public void LoadInitialChannelsOnOff() {
            if (_newPreviewProcDef && _state.View.IsPreviewMode) {
                var phaseCfgs = PhaseConfigList.ChannelConfigs;
                var colCfgs = ColorConfigList.ChannelConfigs;
                if (phaseCfgs != null && phaseCfgs.Any()) {
                    phaseCfgs.ElementAt(0).On = previewProcDefPhaseOn;
                }

                foreach (var c in colCfgs) {
                    if (c.ImageType.ChannelType.IsColor1) {
                        // A color config turns on only if its channel is analyzed and it is a
                        // single-plane acquisition or a top image. Example: with Color1 analyzed,
                        // a Color1 config that is neither single-plane nor top is switched off.
                        c.On = previewProcDefC1On && (c.ImageType.IsColorSinglePlaneAcq || c.ImageType.IsTop);
                    }
                    else if (c.ImageType.ChannelType.IsColor2) {
                        c.On = previewProcDefC2On && (c.ImageType.IsColorSinglePlaneAcq || c.ImageType.IsTop);
                    }
                    else if (c.ImageType.ChannelType.IsColor3) {
                        c.On = previewProcDefC3On && (c.ImageType.IsColorSinglePlaneAcq || c.ImageType.IsTop);
                    }
                }
            }
            
            if (_isFirstBindConfigList) {
                //show brightfield if acq
                var bfield = PhaseConfigList.ChannelConfigs.Where(p => p.ImageType is BrightFieldSinglePlaneImageType).FirstOrDefault();
                if (bfield != null) {
                    (PhaseConfigList.ChannelConfigs.Where(p => p.ImageType is CorrectedBrightFieldImageType).FirstOrDefault()
                        ?? bfield).On = true;
                    var turnoffothers = PhaseConfigList.ChannelConfigs.Where(p => !p.Equals(bfield)).FirstOrDefault();
                    if (turnoffothers != null)
                        turnoffothers.On = false;
                }
                //show atp ratio
                var atpratio = ColorConfigList.ChannelConfigs.Where(atp => atp.ImageType is AtpRatioImageType).FirstOrDefault();
                if (atpratio != null) {
                    BsConfigList.ChannelConfigs.ToList().ForEach(cc => cc.On = false);

                    ((ScaledColorConfigList.ChannelConfigs.Where(atp => atp.ImageType is AtpRatioCorrectedImageType).FirstOrDefault())
                        ?? atpratio).On = true;
                }
            }
        }

        /// <summary>
        /// Steps run in order: acquisition types, then job outputs other than chemotaxis preproc
        /// and corrected bright field, then derived images, then on/off defaults, then preview
        /// hiding. Derived images come after the others because they copy state from the source
        /// configs that must already exist.
        /// </summary>
        private void CreateInitialConfigurations() {
            var iTypes = _state.ScanVessel.ImageChannels.CreateScanVesselImageTypes();

            var hasColors = iTypes.Where(t => t.IsColor).Any();

            List<IImageType> jTypes = new List<IImageType>();
            List<ColorBackgroundImageType> bsTypes = new List<ColorBackgroundImageType>();
            bool newConfigsAdded = false;

            // A vessel with any color type never keeps autoscale None. In preview the getter
            // already returns Swell, so this write happens only outside preview.
            if (hasColors && ColorChannelAutoscale == DvAutoScaleModeCode.None) {
                ColorChannelAutoscale = DvAutoScaleModeCode.Vessel;
            }

            // add configs for acquisition images
            foreach (var t in iTypes) {
                if (IsNotADeepviewImageType(t))
                    continue;
                // The |= keeps the flag true once any acquisition config is added. Job outputs
                // added later do not affect ChannelConfigAdded.
                newConfigsAdded |= AddConfigForImageTypeIfNew(t);
            }

            ChannelConfigAdded = newConfigsAdded;

            if (_state.Job != null) {
                jTypes.AddRange(_state.Job.CreateJobImageTypes());
                jTypes.AddRange(_state.Job.CreateKeyValMaskTypes());

                // Bs image types are created only when at least one of the job's
                // AnalyzesC1/C2/C3WithBackSub flags is set; otherwise bsTypes stays empty.
                if (_state.Job.AnalyzesC1WithBackSub || _state.Job.AnalyzesC2WithBackSub || _state.Job.AnalyzesC3WithBackSub) 
                    bsTypes.AddRange(_state.Job.CreateBsImageTypes());

                // add configs for job outputs
                List<IImageType> jobTypes = jTypes.Where(c =>
                       !(c is ChemoColorPreProcImageType) //chemotaxis preproc color images
                    && !(c is CorrectedBrightFieldImageType))  // handled after preproc
                    .ToList(); // remove preproc color images, corr bf until last to order correctly
                List<ChemoColorPreProcImageType> preProcJobTypes = jTypes
                    .Where(c => c is ChemoColorPreProcImageType)
                    .Select(c => c as ChemoColorPreProcImageType)
                    .ToList();
                foreach (var t in jobTypes) {
                    AddConfigForImageTypeIfNew(t);
                }
                // Labeled configs whose type is not among this job's output types are hidden, and
                // matching ones are shown again. List.Contains compares with the type's Equals,
                // not EqualTypes.
                foreach (var l in LabledConfigList.ChannelConfigs) {
                    l.Hidden = !jobTypes.Contains(l.ImageType);
                }

                // Null when the job has no corrected bright-field output, and AddNewImprovedImages
                // then skips it.
                var corrBf = jTypes.Where(c => c is CorrectedBrightFieldImageType).FirstOrDefault();

                AddNewImprovedImages(bsTypes, preProcJobTypes, corrBf);
            }

            // Runs with or without a job. Without one, jTypes and bsTypes are empty, so the
            // preview pass treats every job and Bs config as absent.
            LoadInitialChannelsOnOff();
            PreviewBackSubPreprocAlignment(jTypes, iTypes, bsTypes);
        }

        /// <summary>
        /// Collects the same job output and key-value mask types that CreateInitialConfigurations
        /// gathers. Returns an empty list when there is no job.
        /// </summary>
        private List<IImageType> GetJobImagesFromJob() {
            List<IImageType> jTypes = new List<IImageType>();
            if (_state.Job != null) {
                jTypes.AddRange(_state.Job.CreateJobImageTypes());
                jTypes.AddRange(_state.Job.CreateKeyValMaskTypes());
            }
            return jTypes;
        }

        /// <summary>
        /// only in preview: configs not among the given types are hidden;
        /// without a job: any bs or preproc image that is on is hidden and its base color turned on
        /// with a job: any background true inherits color configurations
        /// </summary>
        /// <param name="jTypes"></param>
        /// <param name="types"></param>
        /// <param name="bsTypes"></param>
        private void PreviewBackSubPreprocAlignment(List<IImageType> jTypes, IEnumerable<ScanVesselImageType> types, List<ColorBackgroundImageType> bsTypes) {
            if (!_state.View.IsPreviewMode)
                return;

            // A config is hidden only when its type is missing from all three collections: job
            // types, acquisition types and Bs types. Each query below lists the configs missing
            // from one collection, and the intersection keeps those missing from all three.
            // Example: without a job, a Color1 config whose type was acquired stays visible.
            foreach (var c in AllLists) {
                List<DvEngineChannelConfiguration> allconfigs = c.GetConfigs().ToList();
                var jobConfigs = allconfigs.Where(x => !jTypes.Contains(x.ImageType));
                var acqConfigs = allconfigs.Where(x => !types.Contains(x.ImageType));
                var bsConfigs = allconfigs.Where(x => !bsTypes.Contains(x.ImageType));

                var interset = new HashSet<DvEngineChannelConfiguration>(jobConfigs);
                interset.IntersectWith(acqConfigs);
                interset.IntersectWith(bsConfigs);

                c.HideConfig(interset.ToList());
            }

            // Without a job, any Bs or chemotaxis preproc config that is on is hidden, and its
            // source color config is turned on instead. The source is found by converting the
            // color config's type code and comparing it with MySourceImageTypeCode.
            if (_state.Job == null) {
                foreach (var b in BsConfigList.ChannelConfigs) {
                    if (b.On) {
                        var preFilteredColor = ColorConfigList.ChannelConfigs
                            .Where(c => c.ImageType.ColorTypeCode.ToScanVesselImageTypeCode() == b.ImageType.MySourceImageTypeCode)
                            .FirstOrDefault();
                        if (preFilteredColor != null) {
                            preFilteredColor.ColorConfig.On = true;
                            b.Hidden = true;
                        }
                    }
                }
                foreach (var c in ColorConfigList.ChannelConfigs) {
                    var chemoIt = c.ImageType as ChemoColorPreProcImageType;
                    if (chemoIt != null && c.On) {
                        var acqColor = ColorConfigList.ChannelConfigs
                            .Where(col => !(col.ImageType is ChemoColorPreProcImageType) && col.ImageType.ColorTypeCode.ToScanVesselImageTypeCode() == chemoIt.MySourceImageTypeCode)
                            .FirstOrDefault();
                        if (acqColor != null) {
                            acqColor.ColorConfig.On = true;
                            c.Hidden = true;
                        }
                    }
                }
            } else { // if a job is loaded and any bs is on,
                // For visible Bs configs, the Bs image takes over if either it or its base color
                // was on, and the base color is then switched off, so one channel is not shown
                // twice. Example: color on and Bs off gives Bs on and color off.
                foreach (var bs in BsConfigList.ChannelConfigs.Where(c => c.BackSubOn && !c.Hidden).ToList()) {
                    // color is off OR has different color value -> use bs value
                    var baseColor = ColorConfigList.ChannelConfigs
                        .Where(col => col.ImageType.ColorTypeCode == bs.ImageType.MySourceImageTypeCode.ToColorImageTypeCode())
                        .FirstOrDefault();
                    if (baseColor != null) {
                        bs.On = baseColor.On || bs.On;
                        // bs is on and has same color value -> use bs value (ie: color off)
                        if(bs.On) baseColor.On = false;
                    }
                }
                // Hidden Bs configs work the other way. The base color turns on if either was on,
                // and the Bs config is always turned off.
                foreach (var bs in BsConfigList.ChannelConfigs.Where(c => c.BackSubOn && c.Hidden).ToList()) {
                    // color is off OR has different color value -> use bs value
                    var baseColor = ColorConfigList.ChannelConfigs
                        .Where(col => col.ImageType.ColorTypeCode == bs.ImageType.MySourceImageTypeCode.ToColorImageTypeCode())
                        .FirstOrDefault();
                    if (baseColor != null) {
                        baseColor.On = baseColor.On || bs.On;
                        // color is on and has same color value -> use color value (ie: bs off)
                        bs.On = false;
                    }
                }
                // Visible chemotaxis preproc configs take over from their acquisition color by the
                // same rule as visible Bs configs.
                foreach (var chemoObj in ColorConfigList.ChannelConfigs.Where(p => p.ImageType is ChemoColorPreProcImageType && p.BackSubOn && !p.Hidden).ToList()) {
                    // color is off OR has different color value -> use bs value
                    var baseColor = ColorConfigList.ChannelConfigs
                        .Where(col => 
                            col.ImageType.ColorTypeCode.ToScanVesselImageTypeCode() == ((ChemoColorPreProcImageType)chemoObj.ImageType).MySourceImageTypeCode)
                        .FirstOrDefault();
                    if (baseColor != null) {
                        chemoObj.On = baseColor.On || chemoObj.On; ;
                        if (chemoObj.On) baseColor.On = false;
                    }
                }
                // For hidden preproc configs the base color wins. It ends on if either was on, and
                // the preproc config is turned off whenever that happens.
                foreach (var chemoObj in ColorConfigList.ChannelConfigs.Where(p => p.ImageType is ChemoColorPreProcImageType && p.BackSubOn && p.Hidden).ToList()) {
                    // color is off OR has different color value -> use bs value
                    var baseColor = ColorConfigList.ChannelConfigs
                        .Where(col => 
                            col.ImageType.ColorTypeCode.ToScanVesselImageTypeCode() == 
                            ((ChemoColorPreProcImageType)chemoObj.ImageType).MySourceImageTypeCode)
                        .FirstOrDefault();
                    if (baseColor != null) {
                        baseColor.On = baseColor.On || chemoObj.On; ;
                        if (baseColor.On) chemoObj.On = false;
                    }
                }
            }
        }

        /// <summary>
        /// Adds configs for derived images and copies the expanded state and on/off from each
        /// image's source config. When the derived config ends up on, the source is switched off.
        /// Outside preview on a first bind, this copying also runs for derived configs that already
        /// existed.
        /// </summary>
        private void AddNewImprovedImages (List<ColorBackgroundImageType> bsTypes, List<ChemoColorPreProcImageType> preProcJobTypes, IImageType cType) {
            // add configs for background corrected job outputs
            foreach (var bs in bsTypes) {
                if (AddConfigForImageTypeIfNew(bs) || (!_state.View.IsPreviewMode && _isFirstBindConfigList) ) {
                    // this is when you have just added the BS image -- the job was already acconuted for
                    // background sub toggled would call bindconfig so this wont get called
                    var bsJustAddedConfig = GetConfigurationForImageType(bs); // this is BS and thus should be on/off based on acq, but hidden
                    // The color source is the first color config whose converted type code equals
                    // the Bs type's MySourceImageTypeCode. With no match, nothing is copied.
                    var colorConfig = ColorConfigList.ChannelConfigs
                        .Where(col => col.ImageType.ColorTypeCode.ToScanVesselImageTypeCode() == bs.MySourceImageTypeCode)
                        .FirstOrDefault();
                    if (bsJustAddedConfig != null && colorConfig != null) {
                        bsJustAddedConfig.Expanded = colorConfig.Expanded;
                        bsJustAddedConfig.On = colorConfig.On;
                        if (bsJustAddedConfig.On)
                            colorConfig.On = false;
                    }
                }
            }

            // add preproc configs for chemotaxis image outputs
            foreach (var handleChemoPreProc in preProcJobTypes) {
                // Uses the same rule as the Bs loop, with the source found from the preproc
                // image's MySourceImageTypeCode.
                if (AddConfigForImageTypeIfNew(handleChemoPreProc) 
                    || ( !_state.View.IsPreviewMode && _isFirstBindConfigList) ) {
                    var preProcJustAddedConfig = GetConfigurationForImageType (handleChemoPreProc); // this is BS and thus should be on/off based on acq, but hidden
                    var colorConfig = ColorConfigList.ChannelConfigs
                        .Where(col => col.ImageType.ColorTypeCode.ToScanVesselImageTypeCode() == ((ChemoColorPreProcImageType)preProcJustAddedConfig.ImageType).MySourceImageTypeCode).FirstOrDefault();
                    if (preProcJustAddedConfig != null && colorConfig != null) {
                        preProcJustAddedConfig.Expanded = colorConfig.Expanded;
                        preProcJustAddedConfig.On = colorConfig.On;
                        if (preProcJustAddedConfig.On)
                            colorConfig.On = false;
                    }
                }
            }

            // add post proc configs
            if (cType != null && AddConfigForImageTypeIfNew(cType)) {
                var corBfJustAddedConfig = GetConfigurationForImageType(cType);
                var phaseConfig = PhaseConfigList.ChannelConfigs.Where(p => p.ImageType.TypeCode == ScanVesselImageTypeCode.BrightFieldSinglePlane).FirstOrDefault();
                if (phaseConfig != null) {
                    corBfJustAddedConfig.Expanded = phaseConfig.Expanded;
                    corBfJustAddedConfig.On = phaseConfig.On;
                    if (corBfJustAddedConfig.On)
                        phaseConfig.On = false;
                }
            }
        }

        /// <summary>
        /// Chemotaxis acquisition pore masks are the only acquisition types skipped when configs
        /// are built.
        /// </summary>
        private bool IsNotADeepviewImageType(ScanVesselImageType t) {
            return t is ChemoAcquisitionPoreMaskType;
        }

        /// <summary>
        /// Gathers the ChannelIDs of every labeled config whose type equals a type in EmbeddedIn,
        /// in EmbeddedIn order. Several matches for one type add every ID, and no match leaves
        /// SourceIndexes empty.
        /// </summary>
        public DvKeyValueMaskDescription CreateKeyValDescriptionForType(IDvKeyValueMaskImageType it) {
            List<UInt32> sourceInd = new List<uint>();
            foreach (var embed in it.EmbeddedIn) {
                var channelIds = LabledConfigList.ChannelConfigs.Where(l => l.ImageType.EqualTypes(embed)).Select(l => (uint) l.ChannelID);
                sourceInd.AddRange(channelIds);                
            }
            DvKeyValueMaskDescription ret = new DvKeyValueMaskDescription {
                KeyValue = it.LabledImageKey,
                SourceIndexes = sourceInd,
            };
            return ret;
        }

        /// <summary>
        /// The source index is the ChannelID of the color config for the Bs type's source color.
        /// First throws InvalidOperationException when that config is absent, so the source color
        /// config must exist first.
        /// </summary>
        public DvBsColorDescription CreateBsDescriptionForType(ColorBackgroundImageType colorBackgroundImageType) {
            ColorImageType sourceType = colorBackgroundImageType.MySourceImageTypeCode.ToColorImageTypeCode().ToColorImageType();
            DvBsColorDescription ret = new DvBsColorDescription {
                SourceIndex = (uint) ColorConfigList.ChannelConfigs.Where(l => l.ImageType.EqualTypes(sourceType)).Select(l => (uint)l.ChannelID).First()
            };
            return ret;
        }

        /// <summary>
        /// Like the Bs description, but the source is PartnerImageType, and First throws if no
        /// color config matches it.
        /// </summary>
        public DvScaledColorDescription CreateScaledDescriptionForType(IDvScaledColorImageType it) {
            var source = it.PartnerImageType;
            DvScaledColorDescription ret = new DvScaledColorDescription {
                SourceIndex = (uint)ColorConfigList.ChannelConfigs.Where(l => l.ImageType.EqualTypes(source)).Select(l => (uint)l.ChannelID).First()
            };
            return ret;
        }

        /// <summary>
        /// Hands the new preferences to all seven lists. MaskSetConfiguration is not among them and
        /// keeps its own.
        /// </summary>
        public void SetUserPrefs(IncuCyteUserPreferences userPrefs) {
            foreach (var l in AllLists) {
                l.SetUserPrefs(userPrefs);
            }
        }

        /// <summary>
        /// Engine lists hold only visible configs in channel-ID order, and a position in these
        /// lists is the engine ID used by the ByEngineID lookups. Each read builds a new list.
        /// </summary>
        [JsonIgnore]
        public List<DvPhaseChannelConfig> PhaseConfigsForEngine {
            get {
                return PhaseConfigList.GetOrderedListByChannelID()
                    .Where(p => !p.Hidden)
                    .Select(p => p.PhaseConfig)
                    .ToList();
            }
        }
        [JsonIgnore]
        private List<DvEngineColorChannelConfiguration> ColorConfigsUsedByEngine {
            get {
                return ColorConfigList.GetOrderedListByChannelID()
                    .Where(p => !p.Hidden)
                    .ToList();
            }
        }

        [JsonIgnore]
        public List<DvEngineColorChannelConfiguration> ColorSwellAutoScaleModeConfigs {
            get {
                return ColorConfigList.GetOrderedListByChannelID()
                    .Where(l => !l.Hidden && l.DvAutoScaleMode == DvAutoScaleModeCode.Swell)
                    .ToList();
            }
        }

        [JsonIgnore]
        public List<DvEngineColorChannelConfiguration> ColorConfigsWithAutoScaleModeChanges {
            get {
                return ColorConfigList.GetOrderedListByChannelID()
                    .Where(l => !l.Hidden && l.HasAutoScaleModeChanges)
                    .ToList();
            }
        }

        [JsonIgnore]
        public List<DvColorChannelConfig> ColorConfigsForEngine {
            get {
                return ColorConfigsUsedByEngine
                    .Select(p => p.ColorConfig)
                    .ToList();
            }
        }

        /// <summary>
        /// engineID is a position among visible color configs, not a ChannelID. Example: with
        /// channel 0 hidden and channels 1 and 2 visible, engine ID 0 is channel 1. Only the upper
        /// bound is checked; a negative ID reaches the list indexer, which throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        public DvEngineColorChannelConfiguration GetColorConfigByEngineID(int engineID) {
            if(engineID >= ColorConfigsUsedByEngine.Count) {
                throw new UnexpectedCaseException(String.Format("Color image not found from engine ID: {0}", engineID));
            }
            return ColorConfigsUsedByEngine[engineID];
        }

        /// <summary>
        /// Counts positions among visible scaled color configs, with the same bound check as the
        /// color lookup.
        /// </summary>
        public DvEngineColorChannelConfiguration GetScaledColorConfigByEngineID(int engineID) {
            if (engineID >= ScaledColorConfigsUsedByEngine.Count) {
                throw new UnexpectedCaseException(String.Format("Color image not found from engine ID: {0}", engineID));
            }
            return ScaledColorConfigsUsedByEngine[engineID];
        }

        [JsonIgnore]
        public List<DvMaskChannelConfig> MaskConfigsForEngine {
            get {
                return MaskConfigList.GetOrderedListByChannelID()
                    .Where(p => !p.Hidden)
                    .Select(p => p.MaskConfig)
                    .ToList();
            }
        }

        [JsonIgnore]
        public List<DvMaskChannelConfig> LabeledConfigsForEngine {
            get {
                return LabledConfigList.GetOrderedListByChannelID()
                    .Where(p => !p.Hidden)
                    .Select(p => p.MaskConfig)
                    .ToList();
            }
        }
        [JsonIgnore]
        private List <DvEngineMaskChannelConfiguration> LabeledConfigsUsedByEngine {
            get {
                return LabledConfigList.GetOrderedListByChannelID()
                    .Where(p => !p.Hidden)
                    .ToList();
            }
        }
        /// <summary>
        /// Counts positions among visible labeled configs in channel-ID order, as used by
        /// GetMaskToolTips.
        /// </summary>
        public DvEngineMaskChannelConfiguration GetLabeledConfigByEngineID(int engineID) {
            if (engineID >= LabeledConfigsUsedByEngine.Count) {
                throw new UnexpectedCaseException(String.Format("Labeled image not found from engine ID: {0}", engineID));
            }
            return LabeledConfigsUsedByEngine[engineID];
        }

        [JsonIgnore]
        public List<DvMaskChannelConfig> KeyValueConfigsForEngine {
            get {
                return KeyValueConfigList.GetOrderedListByChannelID()
                    .Where(p => !p.Hidden)
                    .Select(p => p.MaskConfig)
                    .ToList();
            }
        }

        [JsonIgnore]
        public List<DvEngineBsChannelConfiguration> BsConfigsWithAutoScaleModeChanges {
            get {
                return BsConfigList.GetOrderedListByChannelID()
                    .Where(l => !l.Hidden && l.HasAutoScaleModeChanges)
                    .ToList();
            }
        }

        [JsonIgnore]
        public List<DvEngineBsChannelConfiguration> BsSwellAutoScaleModeConfigs {
            get {
                return BsConfigList.GetOrderedListByChannelID()
                    .Where(l => !l.Hidden && l.DvAutoScaleMode == DvAutoScaleModeCode.Swell)
                    .ToList();
            }
        }
        [JsonIgnore]
        public List<DvColorChannelConfig> BsConfigsForEngine {
            get {
                return BsConfigsUsedByEngine
                    .Select(p => p.ColorConfig)
                    .ToList();
            }
        }
        [JsonIgnore]
        public List<DvColorChannelConfig> ScaledConfigsForEngine {
            get {
                return ScaledColorConfigsUsedByEngine                    
                    .Select(p => p.ColorConfig)
                    .ToList();
            }
        }
        [JsonIgnore]
        private List<DvEngineColorChannelConfiguration> ScaledColorConfigsUsedByEngine {
            get {
                return ScaledColorConfigList.GetOrderedListByChannelID()
                    .Where(p => !p.Hidden)
                    .ToList();
            }
        }

        [JsonIgnore]
        private List<DvEngineBsChannelConfiguration> BsConfigsUsedByEngine {
            get {
                return BsConfigList.GetOrderedListByChannelID()
                    .Where(p => !p.Hidden)
                    .ToList();
            }
        }

        /// <summary>
        /// Counts positions among visible Bs configs, as used by the Bs tooltips.
        /// </summary>
        public DvEngineBsChannelConfiguration GetBsConfigByEngineID(int engineID) {
            if(engineID >= BsConfigsUsedByEngine.Count) {
                throw new UnexpectedCaseException(String.Format("BS image not found from engine ID: {0}", engineID));
            }
            return BsConfigsUsedByEngine[engineID];
        }

        public DvEngineMaskSetConfiguration MaskSetConfiguration { get; private set; }

    

        /// <summary>
        /// Stores an engine-reported range on the config and raises AutoScaleValuesUpdated. The two
        /// overloads differ only in config type.
        /// </summary>
        internal void UpdateColorAutoscale(DvEngineColorChannelConfiguration conf, DvColorRange vals) {
            conf.ColorConfig.Range = vals;
            AutoScaleValuesUpdated();
        }

        internal void UpdateColorAutoscale(DvEngineBsChannelConfiguration conf, DvColorRange vals) {
            conf.ColorConfig.Range = vals;
            AutoScaleValuesUpdated();
        }

        // autoscale mode is now user pref specific to color lut preset; cannot be 'none' for simplicity
        [JsonIgnore]
        public DvAutoScaleModeCode ColorChannelAutoscale {
            // Preview always reports Swell without reading preferences. Otherwise the acquisition
            // type resolves the preference, given the last value set through this property as its
            // fallback argument.
            get {
                // preview channel configuration has to load and save state (including autoscale mode),
                // in order to remain separate.  this leads to a limitation by design that is easy to fix.
                // stitching (or other?) acq channel configs can get dirty autoscale in preview mode.
                if (_state.View.IsPreviewMode) {
                    return DvAutoScaleModeCode.Swell;
                }
                return _state.ScanVessel.AcquisitionType().GetAutoScaleModePref(_state.UserPrefs, _autoScaleMode);
            }

            set {
                // None is rejected. The value is written to preferences through the acquisition
                // type and also kept in _autoScaleMode, which is not serialized.
                SnAssert.IsTrue(value != DvAutoScaleModeCode.None);
                _state.ScanVessel.AcquisitionType().SetAutoScaleModePref(_state.UserPrefs, value);
                _autoScaleMode = value;
            }
        }

        [JsonProperty]
        public bool ImageChannelsExpanded { get { return imageChannelsExpanded; } set { imageChannelsExpanded = value; } }

        [JsonProperty]
        public bool SpectralUnmixingExpanded { get { return spectralUnmixingExpanded; } set { spectralUnmixingExpanded = value; } }

        [JsonProperty]
        public bool LegendOverlayOn { get; set; }

        [JsonProperty]
        public bool MeasuringOverlayOn { get; set; }

        /// <summary>
        /// Returns false before LoadContext, while _state is still null.
        /// </summary>
        public bool IsPreviewMode { get { return _state?.View.IsPreviewMode ?? false; } }
        /// <summary>
        /// Counts configs with On set across all seven lists, hidden configs included.
        /// </summary>
        public int EnabledConfigsCount {
            get {
                int ct = 0;
                foreach(var l in AllLists) {
                    var count = l.GetConfigs().Where(conf => conf.On)
                        .Select(conf => ct).Count();
                    ct += count;
                }
                return ct;
            }

        }

        /// <summary>
        /// True when the last LoadContext added a config for at least one acquisition image type.
        /// </summary>
        [JsonProperty]
        public bool ChannelConfigAdded { get; private set; }

        /// <summary>
        /// Trims the text and follows it with a blank line.
        /// </summary>
        private void AppendToolTip(string tooltip, StringBuilder sb) {
            var useTooltip = tooltip.Trim();
            sb.AppendLine(useTooltip);
            sb.AppendLine();
        }

        /// <summary>
        /// Returns tooltips channel by channel in the order 1, 2, 3. Each batch covers that
        /// channel's acquisition color, chemotaxis top and bottom types, and two background job
        /// types.
        /// </summary>
        public IEnumerable<string> GetColorTooltip(Cube cube, DvObjectToolTipInfo tts) {
            List<string> ret = new List<string>();
            ret.AddRange(
                GetColorTooltip(cube, tts, ScanVesselColorImageTypeCode.Color1, ScanVesselColorImageTypeCode.ChemoColor1Top, ScanVesselColorImageTypeCode.ChemoColor1Bottom,
                JobImageTypeCode.Color1BackgroundSinglePlane, JobImageTypeCode.ChemoColor1TopBackground));
            ret.AddRange(
                GetColorTooltip(cube, tts, ScanVesselColorImageTypeCode.Color2, ScanVesselColorImageTypeCode.ChemoColor2Top, ScanVesselColorImageTypeCode.ChemoColor2Bottom,
                JobImageTypeCode.Color2BackgroundSinglePlane, JobImageTypeCode.ChemoColor2TopBackground));
            ret.AddRange(
                GetColorTooltip(cube, tts, ScanVesselColorImageTypeCode.Color3, ScanVesselColorImageTypeCode.ChemoColor3Top, ScanVesselColorImageTypeCode.ChemoColor3Bottom,
                JobImageTypeCode.Color3BackgroundSinglePlane, JobImageTypeCode.ChemoColor3TopBackground));
            return ret;
        }

        /// <summary>
        /// Deferred iterator: nothing runs until the result is enumerated. Color configs pass their
        /// ChannelID and the calibration-test flag. Bs configs instead pass their engine index,
        /// their position among visible Bs configs, and no calibration flag.
        /// </summary>
        private IEnumerable<string> GetColorTooltip(Cube cube, DvObjectToolTipInfo tts,
            ScanVesselColorImageTypeCode cType, ScanVesselColorImageTypeCode cPreProcT, ScanVesselColorImageTypeCode cPreProcB,
            JobImageTypeCode bType, JobImageTypeCode chemoBackground) {
            StringBuilder ret = new StringBuilder();

            var configs = ColorConfigList.ChannelConfigs.Cast<DvEngineColorChannelConfiguration>()
                .Where(c => !c.Hidden && c.ColorConfig.On && 
                    (c.ImageType.ColorTypeCode == cType || 
                        c.ImageType.ColorTypeCode == cPreProcT || 
                        c.ImageType.ColorTypeCode == cPreProcB
                        )).ToList();
            foreach (var c in configs) {
                yield return c.ImageType.FormatColorMouseOver(cube, _state.ScanVessel.AcquisitionType(), tts, c.ChannelID, _state.View.IsCalTestMode);
            }

            int bsEngineIndex = 0;
            // BsConfigsUsedByEngine builds a new filtered list on every access, so this loop
            // rebuilds it for each bound check and index.
            while (bsEngineIndex < BsConfigsUsedByEngine.Count) {
                var c = BsConfigsUsedByEngine[bsEngineIndex];
                if (c.ColorConfig.On) {
                    if (c.ImageType.TypeCode == bType || c.ImageType.TypeCode == chemoBackground) {
                        yield return c.ImageType.FormatColorMouseOver(cube, _state.ScanVessel.AcquisitionType(), tts, bsEngineIndex);
                    }
                }
                bsEngineIndex++;
            }
            
        }

        /// <summary>
        /// Uses only the first visible ATP ratio config that is on, and returns null when there is
        /// none.
        /// </summary>
        public string GetAtpRatioImageTooltip(Cube cube, DvObjectToolTipInfo tts) {
            StringBuilder ret = new StringBuilder();

            var config = ColorConfigList.ChannelConfigs.Cast<DvEngineColorChannelConfiguration>()
                .Where(c => !c.Hidden && c.ColorConfig.On && c.ImageType is AtpRatioImageType)
                .FirstOrDefault();
            if (config != null)
                return config.ImageType.FormatColorMouseOver(cube, _state.ScanVessel.AcquisitionType(), tts, config.ChannelID, _state.View.IsCalTestMode);

            return null;
        }

        /// <summary>
        /// Yields nothing without a job. Labeled tooltips are looked up by engine index among
        /// visible labeled configs, each headed by the object name resolved from the ProcDef
        /// context. Key-value configs are visited in list order, hidden ones included, and a null
        /// tooltip becomes an empty string.
        /// </summary>
        public IEnumerable<string> GetMaskToolTips(DvObjectToolTipInfo tts, IProcDefObjectNameContext context) {
            if (_state.Job == null) {
                yield break;
            }

            StringBuilder ret = new StringBuilder();

            for (int labeledConfigIndex = 0; labeledConfigIndex < LabeledConfigsUsedByEngine.Count; ++labeledConfigIndex) {
                var c = LabeledConfigsUsedByEngine[labeledConfigIndex];
                if (!c.Hidden && c.MaskConfig.On) {
                    var idx = labeledConfigIndex;
                    var newToolTip = tts.GetLabeledToolTip(idx, c.ImageType.TypeCode);
                    yield return c.ImageType.ResolveObjectNameWithProcDef(context) + Environment.NewLine + newToolTip;
                }
            }
            foreach (var c in KeyValueConfigList.ChannelConfigs) {
                if (c.MaskConfig.On) {
                    var newToolTip = tts.GetKeyValueTooltip(c);
                    yield return newToolTip ?? "";
                }
            }
        }

        /// <summary>
        /// The answer comes from SnDev.DoDeveloperBehavior alone, whatever code is passed.
        /// </summary>
        public static bool CanSelectColorMap(ScanVesselImageTypeCode code) {
            return SnDev.DoDeveloperBehavior();
        }
    }
}
