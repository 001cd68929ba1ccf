/*
 * Describes the color-1 top-plane chemotaxis label mask. The constructor binds the C1 analysis
 * channel to the ChemoColor1Top scan image. The overrides supply the "Top" label, the top flag,
 * the export image, the file-name part, the object table and the default blend color for the
 * ChemoColorMaskType base.
 */
using System.Drawing;
using Solletra.IncuCyte.Models.Domain.Analysis.AlysChannelTypes;
using Solletra.IncuCyte.Models.Domain.Analysis.Chemotaxis.Images;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.JobImages;

namespace Solletra.IncuCyte.Models.Domain.Analysis.Chemotaxis.ImageTypes
{
    public class ChemoColor1TopMaskType : ChemoColorMaskType
    {
        public ChemoColor1TopMaskType()
            : base(AlysChannelTypeCode.C1.ToColorAlysChannelType(),
                ScanVesselImageTypeCode.ChemoColor1Top.ToScanVesselImageType())
        { }

        public override JobImageTypeCode TypeCode => JobImageTypeCode.ChemoColor1TopMask;

        public override string TopOrBottom
            => "Top";

        public override bool IsTop => true;

        /// <summary>
        /// During analyze-as-saved export, wraps the factory's services and the task identifier in
        /// a ChemoColor1TopMask.
        /// </summary>
        protected override AlysJobImage CreateAlysJobImageForAsSavedExport(IJobImageFactory factory,
            JobTaskIdentifier i)
            => new ChemoColor1TopMask(factory.Services, i);

        public override string FileNameImageTypeComponent
            => "ChemoC1TLabels";


        public override string JobjectTableName
            => "ChemoColor1TopObjects";

        public override Color BlenderColorDefault
            => IncuCyteConstants.Analysis.Chemo.Colors.C1TopMask;
    }
}
