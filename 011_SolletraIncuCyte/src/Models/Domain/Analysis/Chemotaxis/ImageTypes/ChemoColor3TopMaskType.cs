/*
 * Describes the label-mask image that chemotaxis analysis produces for color 3 on the top plane.
 * The constructor ties it to the C3 analysis channel and to the color 3 top scan image. The
 * overrides give its file-name part, object table name, default blend color and as-saved export
 * image.
 */
using System.Drawing;
using Solletra.IncuCyte.Models.Domain.Analysis.AlysChannelTypes;
using Solletra.IncuCyte.Models.Domain.Analysis.Chemotaxis.Images;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.JobImages;

namespace Solletra.IncuCyte.Models.Domain.Analysis.Chemotaxis.ImageTypes
{
   public class ChemoColor3TopMaskType : ChemoColorMaskType
   {
      #region overrides

      /// <summary>
      /// The channel code here is plain C3, while the bottom counterpart uses C3Bottom.
      /// </summary>
      public ChemoColor3TopMaskType() : base( AlysChannelTypeCode.C3.ToColorAlysChannelType(), ScanVesselImageTypeCode.ChemoColor3Top.ToScanVesselImageType() )
      { }

      public override JobImageTypeCode TypeCode => JobImageTypeCode.ChemoColor3TopMask;

      public override string TopOrBottom => "Top";
      public override bool IsTop => true;

      protected override AlysJobImage CreateAlysJobImageForAsSavedExport( IJobImageFactory factory, JobTaskIdentifier i )
      {
         return new ChemoColor3TopMask( factory.Services, i );
      }

      public override string FileNameImageTypeComponent => "ChemoC3TLabels";
      public override string JobjectTableName => "ChemoColor3TopObjects";
      public override Color BlenderColorDefault => IncuCyteConstants.Analysis.Chemo.Colors.C3TopMask;
      #endregion overrides
   }
}
