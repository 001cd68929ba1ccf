/*
 * Describes the invading-cells bright-field mask of spheroid invasion jobs. It reuses the
 * bright-field tooltip but has its own channel, file-name part, type code and blend color. It
 * always allows the bright-field color-metric lines.
 */
using Solletra.IncuCyte.Models.Domain.Analysis.AlysChannelTypes;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.ImageTypes;


using System.Drawing;

namespace Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.Invasion.ImageTypes
{
    /// <summary>
    /// Spheroid BrightField Mask Type
    /// </summary>
    public class SphInvInvadingCellsBrightFieldMaskType : SphBrightFieldMaskType
    {
        public SphInvInvadingCellsBrightFieldMaskType() : base(AlysChannelTypeCode.InvadingCellsBrightfield.ToBrightFieldAlysChannelType()) { }

        public override string FileNameImageTypeComponent { get { return "SphInvInvCellsBfLabels"; } }

        public override JobImageTypeCode TypeCode { get { return JobImageTypeCode.SphInvadingCellObjectMask; } }

        public override Color BlenderColorDefault { get { return IncuCyteConstants.Analysis.Sph.Colors.InvadingCellMaskColorDefault; } }

        /// <summary>
        /// Version is ignored here. Color intensity lines then depend only on whether the
        /// definition analyzes phase.
        /// </summary>
        protected override bool GetBrightFieldColorMetricsAble(int jobVersion)
        {
            return true;
        }
    }
}
