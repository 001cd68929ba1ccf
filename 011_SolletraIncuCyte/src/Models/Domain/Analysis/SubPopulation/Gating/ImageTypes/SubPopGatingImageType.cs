/*
 * Defines two mask image types for sub-population gating. SubPopGatingClassMaskImageType is an
 * analysis job mask for the SubPopGating job, built on the phase channel and the phase
 * single-plane scan image. It supplies the names, colour and file component used for that mask,
 * and formats a hover tooltip from an ISubPopObject's pass state, area, eccentricity and texture.
 * SubPopGatingDisplayMaskImageType is a key-valued mask type, one instance per label key. Its
 * identity is its friendly name plus key; it registers in the manager's key-value config list,
 * shows in the channel-mask blend group and reports itself as embedded in a
 * SubPopGatingMaskImageType.
 */
using System.Linq;
using System.Collections.Generic;
using Solletra.IncuCyte.Models.Domain.Analysis.AlysChannelTypes;
using Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.SegmentPhase;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Images.DeepView;
using Solletra.IncuCyte.Models.Domain.Images.ImageTypes;
using Solletra.IncuCyte.Models.Domain.Acquisition;
using Solletra.IncuCyte.Drawing.DeepView.Controls;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.Gating.Tasks;
using Solletra.IncuCyte.Models.Domain.Graphing;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.ImageTypes;
using Solletra.IncuCyte.Models.Domain.Jobs.JobImages;
using Newtonsoft.Json;

namespace Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.Gating.ImageTypes
{
    /// <summary>
    /// The base is given the phase analysis channel and the phase single-plane scan image type, so
    /// this mask is tied to phase acquisitions only.
    /// </summary>
    class SubPopGatingClassMaskImageType : AlysJobMaskType<ISubPopObject, SubPopGatingMetrics>
    {
        public SubPopGatingClassMaskImageType() : base(AlysChannelTypeCode.Phase.ToAlysChannelType(), ScanVesselImageTypeCode.PhaseSinglePlane.ToScanVesselImageType())
        {
        }

        public override IEnumerable<JobType> JobTypes
        {
            // Yields exactly one job type, SubPopGating.
            get { yield return JobTypeCode.SubPopGating.ToJobType(); }
        }

        public override string UserPrefPrefix
        {
            get
            {
                // Built from FriendlyName, so it currently reads "SubPop Gating Class Mask".
                // Renaming FriendlyName therefore changes the user-preference keys.
                return "SubPop " + FriendlyName;
            }
        }

        public override bool IsSinglePlaneAcq => true;
        public override bool ContainsKeepoutMask => true;

        public static ScanVesselImageTypeCode SourceImageType_Delete => ScanVesselImageTypeCode.PhaseSinglePlane;

        public override JobImageTypeCode TypeCode
        {
            get { return JobImageTypeCode.SubPopGatingPhaseMask; }
        }

        public override string FriendlyName
        {
            get { return "Gating Class Mask"; }
        }

        /// <summary>
        /// Set aside for historical reasons.
        /// </summary>
        protected override AlysJobImage CreateAlysJobImageForAsSavedExport(IJobImageFactory factory, JobTaskIdentifier i)
        {
            //Single plane asq
            throw new IcNotExpectedFunctionalityException();
        }

        public override string FileNameImageTypeComponent => "SubPopGatingLabels";

        public override System.Drawing.Color BlenderColorDefault => IncuCyteConstants.SubPopPhaseMaskImageDefaultColor;

        //This is just a workaround because GatingMask multi type doesn't pass its job type to
        // FormatObjectInfoIntoTooltip
        protected override string FormatObjectInfoIntoTooltip(ISubPopObject o, ProcDef pd, int jobVersionId)
        {
            // Stays empty for objects that passed; only filtered-out objects get
            // FilteredOutDescription as a first line.
            string objState = "";
            if (!o.Passed)
            {
                objState = FilteredOutDescription;
            }

            var area = string.Format("  Area: {0}  µm²", o.Area.ToFormattedString());
            var eccentricity = string.Format("  Eccentricity: {0}", o.Eccentricity.ToFormattedString());
            var texture = string.Format("  Texture: {0}", o.Texture.ToFormattedString());

            var lines = new List<string> {objState, area, eccentricity, texture };
            // Joining and then trimming drops the blank first line left by a passed object, but it
            // also strips the first real line's two leading spaces; the "  " prefix puts them
            // back. Example: a passed object joins to "\n  Area: ...\n  Eccentricity: ..." and
            // ends as "  Area: ...\n  Eccentricity: ...".
            var tooltip = "  " + string.Join(System.Environment.NewLine, lines).Trim();

            return tooltip;
        }
    }


    /// <summary>
    /// Describes one labelled class inside the gating mask. Each instance is keyed by the label
    /// value it matches in the TiffLabeled32 image and carries its own icon, colour, blender slot
    /// and preference key.
    /// </summary>
    public class SubPopGatingDisplayMaskImageType : IDvKeyValueMaskImageType, INotAnIIncuCyteImageImageType
    {
        public SubPopGatingDisplayMaskImageType(int key, int blenderIndex0, System.Drawing.Image icon, string friendlyName, MetricClassification classification, System.Drawing.Color blenderColorDefault, string userPrefKey)
        {
            // Convert.ToUInt32 throws OverflowException for a negative key, so keys must be zero
            // or greater.
            LabledImageKey = System.Convert.ToUInt32(key);
            BlenderChannelIndex0 = blenderIndex0;
            FriendlyName = friendlyName;
            Classification = classification;
            BlenderColorDefault = blenderColorDefault;
            Icon = icon;
            UserPrefKeyCore = userPrefKey;
        }

        [JsonIgnore]
        public string FriendlyName { get; }

        [JsonIgnore]
        public MetricClassification Classification { get; }

        private string UserPrefKeyCore { get; set; }

        /// <summary>
        /// Example: userPrefKey "Class1" gives the prefix "GatingClass1".
        /// </summary>
        [JsonIgnore]
        public string UserPrefPrefix => "Gating" + UserPrefKeyCore;

        [JsonIgnore]
        public bool IsPhaseSinglePlaneAcq => false;
        [JsonIgnore]
        public bool IsColorSinglePlaneAcq => false;

        [JsonIgnore]
        public bool IsMask => true;
        [JsonIgnore]
        public bool IsAlysJobMask => false;
        [JsonIgnore]
        public bool IsSinglePlaneAcqAlysJobMask => false;

        [JsonIgnore]
        public string FileNameImageTypeComponent => "XLabels";

        [JsonIgnore]
        public int BlenderChannelIndex0 { get; private set; }
        [JsonIgnore]
        public System.Drawing.Color BlenderColorDefault { get; private set; }

        [JsonIgnore]
        public bool IsTop => false;
        [JsonIgnore]
        public bool IsBottom => false;

        [JsonIgnore]
        public bool IsSinglePlaneAcq => false;
        [JsonIgnore]
        public ImageFileTypeCode FileTypeOnDisk => ImageFileTypeCode.TiffLabeled32;
        [JsonIgnore]
        public bool IsPhase => false;
        [JsonIgnore]
        public bool IsColor => false;

        public IDvEngineChannelConfigList GetConfigListForType(DvEngineChannelConfigManager manager)
        {
            return manager.KeyValueConfigList;
        }

        /// <summary>
        /// Registers in the key-value list, the same list GetConfigListForType returns. The
        /// acquisition type is not consulted.
        /// </summary>
        public bool AddImageTypeIfAbsent(DvEngineChannelConfigManager manager, AcquisitionType at)
        {
            return manager.KeyValueConfigList.AddIfAbsent(this);
        }

        /// <summary>
        /// Returns false for null or any other type. Two instances count as equal when both
        /// friendly name and label key match; classification, colour, icon and blender index are
        /// ignored.
        /// </summary>
        public bool EqualTypes(IImageType other)
        {
            if (!(other is SubPopGatingDisplayMaskImageType imageType))
            {
                return false;
            }

            return imageType.FriendlyName == this.FriendlyName && imageType.LabledImageKey == this.LabledImageKey;
        }

        public uint LabledImageKey { get; private set; }

        [JsonIgnore]
        public System.Drawing.Image Icon { get; private set; }

        public System.Drawing.Image GetIcon(ProcDef pd)
        {
            return Icon;
        }

        /// <summary>
        /// The as-cast turns any other type into null, which EqualTypes rejects.
        /// </summary>
        public override bool Equals(object obj)
        {
            return EqualTypes(obj as SubPopGatingDisplayMaskImageType);
        }

        /// <summary>
        /// Uses only the label key, so instances that are equal always share a hash. Two instances
        /// with the same key but different names also share a hash while staying unequal.
        /// </summary>
        public override int GetHashCode()
        {
            return IcImageTypeCode.SubPopGatingMask.GetHashCode() + (int)LabledImageKey;
        }

        [JsonIgnore]
        public IEnumerable<JobImageType> EmbeddedIn => new[] { new SubPopGatingMaskImageType() };

        /// <summary>
        /// A class mask sits in the blender group of the gating mask it is embedded in.
        /// </summary>
        [JsonIgnore]
        public int ImageTypeBlenderGroupOffset0 => EmbeddedIn.First().ImageTypeBlenderGroupOffset0;

        /// <summary>
        /// Uses the ChannelMasks group, matching ControlGroup below.
        /// </summary>
        public IDvBlendControl CreateDvBlendingControl(IDvBlendControlFactory factory, ProcDef pdef)
        {
            return factory.CreateMaskControl(this, pdef, DvBlendControlGroup.ChannelMasks);
        }

        public DvBlendControlGroup ControlGroup => DvBlendControlGroup.ChannelMasks;
    }
}
