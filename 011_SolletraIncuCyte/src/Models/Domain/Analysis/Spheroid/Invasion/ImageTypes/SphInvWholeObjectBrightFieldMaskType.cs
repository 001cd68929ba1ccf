/*
 * Describes the whole-object bright-field mask of spheroid invasion jobs. It reuses the
 * bright-field tooltip with its own channel, file-name part, blend color and type code. It always
 * allows the bright-field color-metric lines.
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
    public class SphInvWholeObjectBrightFieldMaskType : SphBrightFieldMaskType
    {
        public SphInvWholeObjectBrightFieldMaskType() : base(AlysChannelTypeCode.WholeObjectBrightfield.ToBrightFieldAlysChannelType()) { }

        public override string FileNameImageTypeComponent { get { return "SphInvWhObjectBfLabels"; } }

        public override Color BlenderColorDefault { get { return IncuCyteConstants.Analysis.Sph.Colors.WholeObjectMaskColorDefault; } }

        public override JobImageTypeCode TypeCode { get { return JobImageTypeCode.SphWholeObjectMask; } }

        /// <summary>
        /// Whatever the job version, intensity lines depend only on the definition analyzing phase.
        /// </summary>
        protected override bool GetBrightFieldColorMetricsAble(int jobVersion)
        {
            return true;
        }
    }
}
