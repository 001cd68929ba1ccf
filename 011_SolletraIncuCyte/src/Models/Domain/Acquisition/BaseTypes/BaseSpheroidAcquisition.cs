namespace Solletra.IncuCyte.Models.Domain.Acquisition.BaseTypes
{
    using System.Collections.Generic;
    using System.Linq;
    using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
    using Solletra.IncuCyte.Models.Domain.Images;
    using Solletra.IncuCyte.Models.Domain.Images.DeepView;
    using Solletra.IncuCyte.Models.Domain.Images.ImageStacks.ImageStackTypes;
    using Solletra.IncuCyte.Models.Domain.Jobs;

    /// <summary>
    /// This base type contains all of the logic reguarding "Spheroid" aba aset acquisitions.
    /// This consolidates the common code between spheroid and gfp spheroid and hopefully 
    /// provides a foundation for future spheroid / gfp spheroid additions.
    /// </summary>
    public abstract class BaseSpheroidAcquisition : SubSwellAcquisitionType
    {
        /// <summary>Returns Basic Anlayzer.</summary>
        public override IEnumerable<JobType> InternalDeviceJobTypes
        {
            get
            {
                // The basic analyzer is always yielded first, ahead of every supported job type,
                // so callers that take the first element get it.
                yield return JobTypeCode.BasicAnalyzer.ToJobType();
                // The list is read lazily, so a change to SupportedJobTypes shows up the next time
                // this is enumerated.
                foreach (JobType supported in SupportedJobTypes)
                {
                    yield return supported;
                }
            }
        }

        /// <summary>None currently require the spheroid license, so just ignore this for now.</summary>
        public override IEnumerable<JobType> SupportedJobTypesRequiringExplicitLicenses
        {
            get
            {
                // This yields an empty sequence, not null, so callers can enumerate it without a
                // null check.
                yield break;
            }
        }

        /// <summary>
        /// In the past this has returned false for spheroid, but now with 2020B we are differentiating 
        /// between the "license code" and license type code.
        /// </summary>
        public override bool RequiresLicense => true;

        /// <summary>Returns true, as was the behavior before 2020B.</summary>
        public override bool SupportsPrintingMarks => true;

        /// <summary>Returns true, as was the behavior before 2020B.</summary>
        public override bool CollectsBrightfield => true;

        /// <summary>Returns appropriate image stack type.</summary>
        /// <returns>We're defaulting to spheroid's image stack. Derived types should override.</returns>
        public override ImageStackTypeProper GetImageStackTypeProper()
        {
            return new SpheroidImageStackType();
        }

        /// <summary>Returns IncuCyte.Images.Phases.BrightFieldSinglePlane.ImageChannelDescription.</summary>
        public override string PhaseChannelDescription => IncuCyteConstants.Images.Phases.BrightFieldSinglePlane.ImageChannelDescription;

        /// <summary>
        /// Common code that syncs settings in the ConfigManager based on the ProcDef that have  to do with
        /// phase and color. Historically this data was present in both structures but did not always remain
        /// in sync.
        /// </summary>
        /// <param name="configManager">The config manager to "align".</param>
        /// <param name="pdef">The ProcDef to defer to.</param>
        public override void AlignChannelConfigsWithProcdef(DvEngineChannelConfigManager configManager, ProcDef pdef)
        {
            // Handle Phase aligment.
            DvEnginePhaseChannelConfiguration phaseChannel = configManager.PhaseConfigList.ChannelConfigs.Where(p => p.ImageType.TypeCode == ScanVesselImageTypeCode.BrightFieldSinglePlane).FirstOrDefault();
            // A config list with no bright-field single-plane channel is left as it is; only
            // channels that already exist are switched on or off.
            if (phaseChannel != null)
            {
                phaseChannel.On = pdef.AnalyzesPhase;
            }

            // Each colour channel is matched by its colour code, and the first match wins. Any
            // other channel with the same code keeps its current On value.
            DvEngineColorChannelConfiguration color1 = configManager.ColorConfigList.ChannelConfigs.Where(p => p.ImageType.ColorTypeCode == ScanVesselColorImageTypeCode.Color1).FirstOrDefault();
            if (color1 != null)
            {
                color1.On = pdef.AnalyzesColor1;
            }

            DvEngineColorChannelConfiguration color2 = configManager.ColorConfigList.ChannelConfigs.Where(p => p.ImageType.ColorTypeCode == ScanVesselColorImageTypeCode.Color2).FirstOrDefault();
            if (color2 != null)
            {
                color2.On = pdef.AnalyzesColor2;
            }

            DvEngineColorChannelConfiguration color3 = configManager.ColorConfigList.ChannelConfigs.Where(p => p.ImageType.ColorTypeCode == ScanVesselColorImageTypeCode.Color3).FirstOrDefault();
            if (color3 != null)
            {
                color3.On = pdef.AnalyzesColor3;
            }
        }

        /// <summary>
        /// Determines if the list of acquisition types are "compatible" with this one within the "LCA image set".
        /// Business rules are that a spheroid can only be co-analyzed with other spheroids.
        /// </summary>
        /// <param name="typecodes">The typecodes of the other ProcDefs.</param>
        /// <returns>True if compatible.</returns>
        public override bool IsCompatibleInProcDefImageStackSetWith(IEnumerable<AcquisitionTypeCode> typecodes)
        {
            // An empty set counts as compatible, so the first ProcDef added to a set is always
            // accepted.
            if (!typecodes.Any())
            {
                return true;
            }

            // Every code has to map to a spheroid type. A single non-spheroid makes the counts
            // differ, so the result is false. The sequence is enumerated twice.
            return typecodes.Count(t => t.ToAcquisitionType().IsSpheroid()) == typecodes.Count();
        }
    }
}
