/*
 * Describes the color-1 bottom-plane chemotaxis label mask. The constructor binds the C1Bottom
 * analysis channel to the ChemoColor1Bottom scan image. The overrides supply the plane label,
 * export image, file-name part, object table and default blend color that the ChemoColorMaskType
 * base uses.
 */
using System.Drawing;
using Solletra.IncuCyte.Models.Domain.Analysis.AlysChannelTypes;
using Solletra.IncuCyte.Models.Domain.Analysis.Chemotaxis.Images;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.JobImages;

namespace Solletra.IncuCyte.Models.Domain.Analysis.Chemotaxis.ImageTypes
{
    public class ChemoColor1BottomMaskType : ChemoColorMaskType
    {
        public ChemoColor1BottomMaskType()
            : base(AlysChannelTypeCode.C1Bottom.ToColorAlysChannelType(),
                ScanVesselImageTypeCode.ChemoColor1Bottom.ToScanVesselImageType())
        { }

        public override JobImageTypeCode TypeCode => JobImageTypeCode.ChemoColor1BottomMask;

        public override string TopOrBottom
            => "Bottom";

        /// <summary>
        /// During analyze-as-saved export, wraps the factory's services and the task identifier in
        /// a ChemoColor1BottomMask.
        /// </summary>
        protected override AlysJobImage CreateAlysJobImageForAsSavedExport(IJobImageFactory factory,
            JobTaskIdentifier i)
            => new ChemoColor1BottomMask(factory.Services, i);

        public override string FileNameImageTypeComponent
            => "ChemoC1BLabels";


        public override string JobjectTableName
            => "ChemoColor1BottomObjects";

        public override Color BlenderColorDefault
            => IncuCyteConstants.Analysis.Chemo.Colors.C1BottomMask;
    }
}
