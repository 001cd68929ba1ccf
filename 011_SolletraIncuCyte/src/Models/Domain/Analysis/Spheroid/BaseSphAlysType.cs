/*
 * Shared JobType base for spheroid analyses, fixing its capability flags to single-plane work with
 * a bright-field phase channel. Image types are derived from a SphBaseProcDef's per-color flags:
 * background-subtraction images for colors analyzed with background subtraction, and one mask for
 * each color that makes a mask. Background images and histograms are read back per color from
 * results that implement IBaseSphTaskResult. Derived types can extend CreateJobImageTypes by
 * appending this base's output to their own.
 */
using Solletra.IncuCyte.Models.Domain.Analysis.Creation;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.ImageTypes;
using Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.Tasks;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Images.Channels;
using Solletra.IncuCyte.Models.Domain.Images.Channels.Selections;
using Solletra.IncuCyte.Models.Domain.Images.DeepView;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.JobImages.AllWells;
using Solletra.IncuCyte.Models.Domain.Jobs.JobImages.Backgrounds;
using Solletra.IncuCyte.Models.Domain.Planes;
using Solletra.IncuCyte.Models.Domain.Scans;
using Solletra.Validation;
using System.Collections.Generic;
using Solletra.Drawing.DataBackedImages;

namespace Solletra.IncuCyte.Models.Domain.Analysis.Spheroid
{
    public abstract class BaseSphAlysType : JobType
    {
        public override string PhaseChannelDescription => IncuCyteConstants.Images.Phases.BrightFieldSinglePlane.ImageChannelDescription;

        /// <summary>
        /// The acquisition type is not consulted; the answer comes from HasAnyOnImageChannels
        /// alone.
        /// </summary>
        public override bool HasRequiredImageChannels(IEnumerable<IImageChannel> channels, Acquisition.AcquisitionTypeCode atc)
        {
            return HasAnyOnImageChannels(channels);
        }

        public override DescribedBooleanResult HasRequiredImageChannels(ImageChannelSelections imgChannels, Devices.Optics.Cube cube)
        {
            // The cube is ignored; the selections are reduced to yes/no flags for the three colors
            // and phase, and HasRequiredImageChannelsAny checks those flags.
            BasicChannelSelections basicChannelSelections = GetBasicChannelSelections(imgChannels);
            return HasRequiredImageChannelsAny(basicChannelSelections.C1Yes, basicChannelSelections.C2Yes, 
                basicChannelSelections.C3Yes, basicChannelSelections.PhaseYes);
        }

        public override bool SupportsCustomMetrics => false;

        public override bool IsRetrainingRequired(int trainedVersionID, int versionID)
        {
            return false; // Spheroids can upconvert just fine.
        }

        public override bool SupportsPhaseForProcessing => true;
        public override bool SupportsColorsForProcessing => true;
        public override bool RequiresLicense => false;
        public override bool SupportsPhaseTraining => false;
        public override PhaseModelType DefaultPhaseModelType => null;
        public override bool IsTopHatAvailable => true;

        /// <summary>
        /// Returns true for any list of licensed job types, in line with RequiresLicense being
        /// false.
        /// </summary>
        public override bool IsValidJobType(IEnumerable<JobType> licensedJobTypes)
        {
            return true;
        }

        public override bool IsDualPlaneAnalysis => false;
        /// <summary>
        /// As an iterator, the cast and the assertion run only when the result is first enumerated,
        /// not when the method is called. Types come in color order: for example, a proc def that
        /// background-subtracts C1 and C3 yields two types, C1 first and then C3. The job is not
        /// used.
        /// </summary>
        public override IEnumerable<ColorBackgroundImageType> CreateBsImageTypes(Job job, ProcDef pdef)
        {
            SphBaseProcDef procDef = pdef as SphBaseProcDef;
            SnAssert.NotNull(procDef);
            if (procDef.AnalyzesC1WithBackSub)
            {
                yield return new C1BackgroundSinglePlaneImageType();
            }
            if (procDef.AnalyzesC2WithBackSub)
            {
                yield return new C2BackgroundSinglePlaneImageType();
            }
            if (procDef.AnalyzesC3WithBackSub)
            {
                yield return new C3BackgroundSinglePlaneImageType();
            }
        }

        public override IEnumerable<IDvKeyValueMaskImageType> CreateKeyValMaskTypes(ProcDef pdef, ScanVessel sv)
        {
            // Yields one keepout mask for all-well acquisitions and an empty sequence otherwise;
            // the proc def is not used.
            if (sv.AcquisitionType().AllWell)
            {
                yield return new AllWellKeepoutMaskImageType();
            }
        }

        public override Fi16ImageList GetBackgroundDataFromResult(JobTaskResult result, ColorBackgroundImageType imageType, ProcDef pdef)
        {
            IBaseSphTaskResult sphResult = result as IBaseSphTaskResult;
            // A result of another kind gives null rather than an exception; a matching result
            // paired with an image type that is none of the three colors throws.
            if (sphResult == null)
            {
                return null;
            }

            if (imageType.IsColor1)
            {
                return sphResult.TaskResults.Color1.Background;
            }
            else if (imageType.IsColor2)
            {
                return sphResult.TaskResults.Color2.Background;
            }
            else if (imageType.IsColor3)
            {
                return sphResult.TaskResults.Color3.Background;
            }

            throw new UnexpectedCaseException("Unknown background image type");
        }

        public override List<uint> GetBsSwellHistogramFromResult(
            JobTaskResult result,
            ColorBackgroundImageType colorBackgroundImageType,
            ProcDef procDef)
        {
            // Same dispatch as the background lookup: null for results of another kind, the
            // histogram of the first matching color otherwise, and UnexpectedCaseException when no
            // color matches.
            IBaseSphTaskResult sphResult = result as IBaseSphTaskResult;
            if (sphResult == null)
            {
                return null;
            }

            if (colorBackgroundImageType.IsColor1)
            {
                return sphResult.TaskResults.Color1.BackgroundSubHistogram;
            }
            else if (colorBackgroundImageType.IsColor2)
            {
                return sphResult.TaskResults.Color2.BackgroundSubHistogram;
            }
            else if (colorBackgroundImageType.IsColor3)
            {
                return sphResult.TaskResults.Color3.BackgroundSubHistogram;
            }

            throw new UnexpectedCaseException("Unknown background image type");
        }

        /// <summary>
        /// Lazily yields one mask type per color whose flag is set, in C1, C2, C3 order;
        /// SphInvAlysType appends these after its own bright-field masks.
        /// </summary>
        public override IEnumerable<JobImageType> CreateJobImageTypes(ProcDef pdef, Job job)
        {
            SphBaseProcDef procDef = pdef as SphBaseProcDef;
            SnAssert.NotNull(procDef);

            if (procDef.AnalyzesC1MakesMask)
            {
                yield return new SphColor1MaskType();
            }
            if (procDef.AnalyzesC2MakesMask)
            {
                yield return new SphColor2MaskType();
            }
            if (procDef.AnalyzesC3MakesMask)
            {
                yield return new SphColor3MaskType();
            }
        }

        /// <summary>
        /// Offers only the single plane, in line with IsDualPlaneAnalysis being false.
        /// </summary>
        public override IEnumerable<IcPlane> SupportedPlanes
        {
            get
            {
                yield return IcPlaneCode.Single.ToIcPlane();
            }
        }
    }
}
