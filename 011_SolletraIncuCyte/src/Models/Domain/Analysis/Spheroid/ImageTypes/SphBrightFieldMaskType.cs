/*
 * Describes the bright-field object mask of a spheroid job: its type code, names, file-name part,
 * default blend color and the tooltip text for one detected object. The tooltip always lists
 * filter state, area and eccentricity. It adds per-channel mean and integrated intensity only when
 * the version hook allows bright-field color metrics and the definition analyzes phase. Invasion
 * subclasses reuse it through the protected constructor and override that hook.
 */
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Jobs;
using System;
using System.Collections.Generic;
using Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.SegmentBrightField;
using Solletra.IncuCyte.Models.Domain.Jobs.ImageTypes;
using Solletra.IncuCyte.Models.Domain.Jobs.JobImages;
using Solletra.IncuCyte.Models.Domain.Analysis.AlysChannelTypes;
using Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.Images;
using System.Drawing;
using Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.Jobs;
using Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.Growth.Jobs;


namespace Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.ImageTypes
{
    /// <summary>
    /// Spheroid BrightField Mask Type
    /// </summary>
    public class SphBrightFieldMaskType : SphMaskType<ISphBfObject, ISphBfMetrics>
    {
        /// <summary>
        /// Uses the plain Brightfield channel and reads from the single-plane bright-field source
        /// image type.
        /// </summary>
        public SphBrightFieldMaskType() : this(AlysChannelTypeCode.Brightfield.ToBrightFieldAlysChannelType()) { }

        /// <summary>
        /// Derived mask types pass their own bright-field channel here; the source image type stays
        /// single-plane bright field.
        /// </summary>
        protected SphBrightFieldMaskType(BrightFieldAlysChannelType act) : base(act, ScanVesselImageTypeCode.BrightFieldSinglePlane.ToScanVesselImageType()) { }

        public override JobImageTypeCode TypeCode { get { return JobImageTypeCode.SphBrightFieldMask; } }

        public override string FriendlyName { get { return AlysChannelType.FriendlyName + " Mask"; } }

        /// <summary>
        /// Falls back to an empty string when the channel has no friendly name. FriendlyName above
        /// would then be just " Mask", because string concatenation treats null as empty.
        /// </summary>
        public override string DisplayName { get { return AlysChannelType.FriendlyName ?? ""; } }

        protected override AlysJobImage CreateAlysJobImageForAsSavedExport(IJobImageFactory factory, JobTaskIdentifier i)
        {
            return new SphBrightFieldMask(factory.Services, i, this);
        }

        public override string FileNameImageTypeComponent { get { return "SphBfLabels"; } }

        public override Color BlenderColorDefault { get { return IncuCyteConstants.Analysis.Sph.Colors.BrightFieldMaskDefault; } }

        /// <summary>
        /// Override point for subclasses; by default, whether color metrics appear depends on the
        /// job version.
        /// </summary>
        protected virtual bool GetBrightFieldColorMetricsAble(int jobVersion)
        { return SphJob.GetBrightFieldColorMetricsAble(jobVersion); }

        protected override string FormatObjectInfoIntoTooltip(ISphBfObject o, ProcDef pd, int jobVersionId)
        {
            bool hasBfColorMetrics = GetBrightFieldColorMetricsAble(jobVersionId);

            // Stays empty for objects that passed; the Trim below then removes the blank first
            // line this would leave.
            var filteredO = "";
            if (!o.Passed)
            { filteredO = FilteredOutDescription; }

            var area     = "  Area: {0}  µm²".FormatSafe(o.Area.ToFormattedString());
            var eccent   = "  Eccentricity: {0}".FormatSafe(o.Eccentricity.ToFormattedString());

            var objTypeInfo = new List<string> {filteredO, area, eccent};

            // Both conditions must hold. If either fails, the tooltip has exactly the three base
            // entries.
            if ( hasBfColorMetrics && pd.AnalyzesPhase)
            {
                // Each analyzed core color channel adds two lines, named and labelled with units
                // taken from the cube color that the channel's source maps to.
                foreach (var item in pd.AnalyzedCoreColorChannels)
                {
                    var cc = item.GetSourceImageChannelType(pd).CubeColor(pd.Cube);
                    var cName = pd.JobType.GetCubeColorDisplayName(cc);
                    var cUnits = pd.JobType.GetCubeColorDisplayUnits(cc);

                    var mean = item.GetBfColorMeanIntensity(o);
                    var integrated = item.GetBfColorIntegratedIntensity(o);
                    var meanInt = "  " + cName + " Mean Intensity: " + mean.ToFormattedString() + " " + cUnits;
                    var intInt  = "  " + cName + " Integrated Intensity: " + integrated.ToFormattedString() + " " + cUnits;

                    objTypeInfo.Add(meanInt);
                    objTypeInfo.Add(intInt);
                }
            }

            // For a passed object, the join starts with a newline. Trim removes it along with the
            // first line's indent, and the leading two spaces put that indent back. The result is
            // "  Area: …" on the first line and "  Eccentricity: …" on the next.
            var objInfo = "  " + string.Join(Environment.NewLine, objTypeInfo).Trim();

            return objInfo;
        }
    }
}
