/*
 * Describes the ATP analysis job type to the rest of the application. It fixes the type's identity
 * strings and capability flags, and it builds the per-job pieces that depend on the proc def and
 * the vessel: background image types, job image types, a previewer and archiving table unions.
 * Both color channels must be present, checked both on collected image channels and on channel
 * selections. Background images and their histograms are read back from an AtpTaskResult, where
 * color 1 maps to the FRET background and any other color to the acceptor background. Configs,
 * task specs and metric providers come from AtpFactory, and proc defs from AtpProcDef.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solletra.Drawing;
using Solletra.Drawing.DataBackedImages;
using Solletra.Validation;
using Solletra.IncuCyte.Models.Devices;
using Solletra.IncuCyte.Models.Devices.BuildTypes;
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Models.Domain.Acquisition;
using Solletra.IncuCyte.Models.Domain.Analysis.ATP.ImageTypes;
using Solletra.IncuCyte.Models.Domain.Analysis.ATP.Previews;
using Solletra.IncuCyte.Models.Domain.Analysis.ATP.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Analysis.Creation;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Analysis.ATP.Jobs;
using Solletra.IncuCyte.Models.Domain.Analysis.ATP.Tasks;
using Solletra.IncuCyte.Models.Domain.Archiving.Jobs.Processing.IncuCyteDBs.TableDefs.Unions;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Images.Channels;
using Solletra.IncuCyte.Models.Domain.Images.Channels.Selections;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.JobImages.Backgrounds;
using Solletra.IncuCyte.Models.Domain.Jobs.ProcDefs.ImageStacks;
using Solletra.IncuCyte.Models.Domain.PlateMaps;
using Solletra.IncuCyte.Models.Domain.Users;
using Solletra.IncuCyte.Models.Domain.Vessels;
using VelveVo.Processing;
using System.Windows.Forms;
using Solletra.IncuCyte.Models.Domain.Jobs.Processing.ProcessingJobs.Specs;
using Solletra.IncuCyte.Models.Domain.Analysis.Metrics;
using Solletra.IncuCyte.Models.Domain.Planes;

namespace Solletra.IncuCyte.Models.Domain.Analysis.ATP
{
    public class AtpAlysType : JobType
    {
        public override JobTypeCode TypeCode
        {
            get
            {
                return JobTypeCode.Atp;
            }
        }
        public override string DisplayName
        {
            get { return "ATP"; }
        }

        public override string DebugName
        {
            get { return "ATP"; }
        }

        public override string BehavioralDescription
        {
            get { return "Quantify and visualize dynamic changes in intracellular ATP levels in mono- or co-culture models over time"; }
        }

        public override JobState CreateNewEmptyJobState()
        {
            return new AtpJobState();
        }

        public override JobTypeFactory Factory
        {
            get { return new AtpFactory(); }
        }

        /// <summary>
        /// Returns available versions for this engine that are compiled into the current executable.
        /// </summary>
        public override IEnumerable<IJobVersion> EngineVersions
        {
            // Select runs lazily, so Convert is applied to every supported version again each time
            // the sequence is enumerated.
            get { return VersionRepository.ATP.SupportedVersions.Select(jv => Convert(jv)); }
        }

        public override PhaseModelType DefaultPhaseModelType
        {
            // The default phase model type comes from the Ba proc-def default constants, not from
            // an ATP-specific constant.
            get { return IncuCyteConstants.Analysis.ProcDefs.Ba.Defaults.PhaseModelType; }
        }

        public override bool RequiresLicense
        {
            get { return false; }
        }

        public override bool SupportsPhaseForProcessing
        {
            get { return true; }
        }

        public override bool SupportsColorsForProcessing
        {
            get { return true; }
        }

        public override bool SupportsPhaseTraining
        {
            get { return true; }
        }

        public override bool IsTopHatAvailable
        {
            get { return true; }
        }

        public override bool IsDualPlaneAnalysis
        {
            get { return false; }
        }

        /// <summary>
        /// Both colors are marked required, which matches the two HasRequiredImageChannels
        /// overloads below that reject any setup missing either color.
        /// </summary>
        public override bool IsColor1Required
        {
            get { return true; }
        }

        public override bool IsColor2Required
        {
            get { return true; }
        }

        protected override bool OverrideAtpCubeColor2NameAndUnits
        {
            get { return false; }
        }

        public override IEnumerable<ColorBackgroundImageType> CreateBsImageTypes(Job job, ProcDef pdef)
        {
            // Because this method is an iterator, the cast and the assertion run only when
            // enumeration starts, not when the method is called.
            var procDef = pdef as AtpProcDef;
            SnAssert.NotNull(procDef);

            // Each analyzed color adds one background type. For example, a proc def that analyzes
            // only color 2 yields just the C2 background type.
            if (procDef.AnalyzesColor1)
            {
                yield return new C1BackgroundSinglePlaneImageType();
            }

            if (procDef.AnalyzesColor2)
            {
                yield return new C2BackgroundSinglePlaneImageType();
            }
        }

        public override IEnumerable<JobImageType> CreateJobImageTypes(ProcDef pdef, Job job)
        {
            // As with the background types, this iterator checks the proc def type only when the
            // caller first enumerates it.
            var atpProcDef = pdef as AtpProcDef;
            SnAssert.NotNull(atpProcDef);

            // The phase mask appears only when phase is analyzed, while the color mask and the
            // ratio image are always produced.
            if (atpProcDef.AnalyzesPhase)
            {
                yield return new AtpPhaseMaskImageType();
            }
            yield return new AtpColorMaskImageType();
            yield return new AtpRatioImageType();

            // Each ?. turns a missing map reference or map into null, and comparing with true
            // treats null as false, so in those cases the corrected ratio image type is left out.
            if (job.Vessel.Documentation().MapRef?.Map?.HasAtLeastOneAtpBindingWellWithAControlWell() == true)
            {
                yield return new AtpRatioCorrectedImageType();
            }
        }

        public override JobPreviewer CreatePreviewer(IPreviewerServices pServices, IScanVesselImageServices sviServices, IJobImageFactory jiFactory, ITaskProcessorFactory tpFactory)
        {
            return new AtpPreviewer(pServices, tpFactory, jiFactory, sviServices);
        }

        public override ArchivingTableDefUnions GetArchivingTableDefUnions()
        {
            return ArchivingTableDefUnions.CreateAtp();
        }

        public override Fi16ImageList GetBackgroundDataFromResult(JobTaskResult result, ColorBackgroundImageType imageType, ProcDef pdef)
        {
            // The as cast yields null for a null result and for a result of another job type, and
            // null is then returned.
            var typedResult = result as AtpTaskResult;
            if (typedResult == null) 
                return null;

            // Only the IsColor1 flag is tested, so any image type that is not color 1 reads the
            // acceptor background.
            return imageType.IsColor1 
                ? typedResult.ChannelTaskResults.Color.FretBackground 
                : typedResult.ChannelTaskResults.Color.AcceptorBackground;
        }

        public override List<uint> GetBsSwellHistogramFromResult(JobTaskResult result, ColorBackgroundImageType colorBackgroundImageType, ProcDef procDef)
        {
            var typedResult = result as AtpTaskResult;
            if (typedResult == null)
                return null;

            // Uses the same color 1 to FRET and otherwise acceptor mapping as
            // GetBackgroundDataFromResult, but returns the background-subtracted histograms.
            return colorBackgroundImageType.IsColor1
                ? typedResult.ChannelTaskResults.Color.FretBackgroundSubHistogram
                : typedResult.ChannelTaskResults.Color.AcceptorBackgroundSubHistogram;
        }

        public override bool SupportsCustomMetrics { get { return true; } }

        private bool HasColor1OnImageChannel(IEnumerable<IImageChannel> channels)
        {
            // Only channels whose GetCollected() is true count. A color 1 channel that exists but
            // was not collected does not satisfy the check.
            return channels.Where(e => e.GetCollected())
                .Any(c => c.ChannelType.IsColor1);
        }

        private bool HasColor2OnImageChannel(IEnumerable<IImageChannel> channels)
        {
            return channels.Where(e => e.GetCollected())
                .Any(c => c.ChannelType.IsColor2);
        }

        public override bool HasRequiredImageChannels(IEnumerable<IImageChannel> channels, AcquisitionTypeCode atc)
        {
            // The acquisition type code is not consulted. Both colors must be collected, so a set
            // with only color 1 collected returns false.
            return HasColor1OnImageChannel(channels) && HasColor2OnImageChannel(channels);
		}

        public override DescribedBooleanResult HasRequiredImageChannels(ImageChannelSelections imgChannels, Cube cube)
        {
            // This overload works on the channel selections rather than on collected channels, and
            // it names the colors in the message using the cube's display names.
            BasicChannelSelections bcs = GetBasicChannelSelections(imgChannels);
            String c1String = GetCubeColorDisplayName(cube.Colors.Color1);
            String c2String = GetCubeColorDisplayName(cube.Colors.Color2);

            // Either color being unselected fails the check. The description joins the friendly
            // name with both color names, and the second string is a short title.
            if (!bcs.C1Yes || !bcs.C2Yes)
            {
                return new DescribedBooleanResult(false, this.FriendlyName + " requires the analysis of " + c1String + " and " + c2String + ".", "Missing required channels");
            }

            return DescribedBooleanResult.CreateSuccessNullDescriptions();
        }

        public override bool IsRetrainingRequired(int trainedVersionID, int versionID)
        {
            // Returns false for every pair of version IDs, so a change of version never forces
            // retraining.
            return false;
        }

        public override bool IsValidJobType(IEnumerable<JobType> licensedJobTypes)
        {
            // Valid whatever licenses are passed, in line with RequiresLicense being false.
            return true;
        }

        public override ProcDef NewProcDef(ProcDefImageStackSet stackSet, String procDefName, User user, ImageChannelSelections channelSelections, BuildType buildType)
        {
            // The channel selections are not passed on. The new AtpProcDef is built from the stack
            // set, name, user and build type only.
            return new AtpProcDef(stackSet, procDefName, user, buildType);
        }

        public override bool HasScaledImageTypes { get { return true; } }

        /// <summary>
        /// Scaled images of this type are drawn with the Magma color map.
        /// </summary>
        public override ColorMapCode ScaledColorMap { get { return ColorMapCode.Magma; } }

        public override IEnumerable<IcPlane> SupportedPlanes
        {
            get 
            { 
                // Only the single plane is offered, which agrees with IsDualPlaneAnalysis
                // returning false.
                yield return IcPlaneCode.Single.ToIcPlane();
            }
        }
    }
}
