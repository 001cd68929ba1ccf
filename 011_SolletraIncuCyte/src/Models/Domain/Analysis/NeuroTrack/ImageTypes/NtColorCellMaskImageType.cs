/*
 * Describes the color-neurite cell mask image of a NeuroTrack job: its type code, file name part,
 * default blend color, how its image is created for as-saved export, and the tooltip text for one
 * segmented object. The base constructor gets no source image type; instead GetSourceImageType
 * derives one for each processing definition from that definition's neurite color channel.
 */
using System;
using System.Drawing;
using Solletra.IncuCyte.Models.Domain.Analysis.AlysChannelTypes;
using Solletra.IncuCyte.Models.Domain.Analysis.NeuroTrack.Images;
using Solletra.IncuCyte.Models.Domain.Analysis.NeuroTrack.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Analysis.NeuroTrack.SegmentNeurites;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.JobImages;
using Solletra.IncuCyte.Models.Domain.Jobs.SegmentColor;

namespace Solletra.IncuCyte.Models.Domain.Analysis.NeuroTrack.ImageTypes
{
    public class NtColorCellMaskImageType:NtMaskImageType<IBasicColorObject,INtNeuriteMetrics>
    {
        public NtColorCellMaskImageType() : base(AlysChannelTypeCode.ColorNeurite.ToNtAlysChannelType(), null)
        {
        }

        public override JobImageTypeCode TypeCode
        {
            get { return JobImageTypeCode.NogColorCellMask; }
        }

        /// <summary>
        /// The cast to NtProcDef throws InvalidCastException for any other ProcDef type.
        /// </summary>
        public override Solletra.IncuCyte.Models.Domain.Images.ScanVesselImageType GetSourceImageType(Analysis.ProcDefs.ProcDef pd)
        {
            return ((NtProcDef) pd).NeuritesColorChannelType.GetSinglePlaneImageType();
        }

        protected override AlysJobImage CreateAlysJobImageForAsSavedExport(IJobImageFactory factory,
            JobTaskIdentifier i)
        {
            return new NtColorCellMask(factory.Services, i);
        }

        public override string FileNameImageTypeComponent
        {
            get { return "NtCxCellLabels"; }
        }

        public override Color BlenderColorDefault
        {
            get { return IncuCyteConstants.NtColorCellMaskImageDefaultColor; }
        }

        protected override string FormatObjectInfoIntoTooltip(IBasicColorObject o, Analysis.ProcDefs.ProcDef pd, int jobVersionId)
        {

            var filterStr = "";
            if (!o.Passed)
            {
                filterStr = FilteredOutDescription;
            }


            string area = "  Area: {0}  µm²".FormatSafe(o.Area.ToFormattedString(true, int.MaxValue));


            // Join followed by Trim drops the leading newline when filterStr is empty. A passing
            // object gives "  Area: … µm²". A filtered-out object gives "  " plus
            // FilteredOutDescription, a newline, and then the area line with its own two leading
            // spaces.
            return "  " + string.Join(Environment.NewLine, new[] { filterStr, area }).Trim();
        }
    }
}
