/*
 * Describes the label-mask image that chemotaxis analysis produces for color 3 on the bottom
 * plane. The constructor ties it to the C3 bottom analysis channel and to the color 3 bottom scan
 * image. The overrides give its file-name part, its object table name, its default blend color and
 * the image object to build for as-saved export.
 */
using System;
using System.Drawing;
using Solletra.IncuCyte.Models.Domain.Analysis.AlysChannelTypes;
using Solletra.IncuCyte.Models.Domain.Analysis.Chemotaxis.Images;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.JobImages;

namespace Solletra.IncuCyte.Models.Domain.Analysis.Chemotaxis.ImageTypes
{
   public class ChemoColor3BottomMaskType : ChemoColorMaskType
   {
      #region overrides

      public ChemoColor3BottomMaskType() : base( AlysChannelTypeCode.C3Bottom.ToColorAlysChannelType(), ScanVesselImageTypeCode.ChemoColor3Bottom.ToScanVesselImageType())
      { }

      public override JobImageTypeCode TypeCode => JobImageTypeCode.ChemoColor3BottomMask;

      public override string TopOrBottom => "Bottom";
      public override bool IsBottom => true;
      protected override AlysJobImage CreateAlysJobImageForAsSavedExport( IJobImageFactory factory, JobTaskIdentifier i )
      {
         return new ChemoColor3BottomMask( factory.Services, i );
      }

      public override string FileNameImageTypeComponent => "ChemoC3BLabels";
      public override string JobjectTableName => "ChemoColor3BottomObjects";
      public override Color BlenderColorDefault => IncuCyteConstants.Analysis.Chemo.Colors.C3BottomMask;
      #endregion overrides
   }
}
