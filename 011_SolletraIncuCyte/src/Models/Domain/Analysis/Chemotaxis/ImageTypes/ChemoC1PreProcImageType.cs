/*
 * Three abstract bases give the background-subtracted (preprocessed) image types for colors 1, 2
 * and 3 their display names. Each concrete subclass supplies TopOrBottom, and the base splices it
 * into the name.
 */
using Solletra.IncuCyte.Models.Domain.Analysis.AlysChannelTypes;
using Solletra.IncuCyte.Models.Domain.Analysis.Chemotaxis.Images;
using Solletra.IncuCyte.Models.Domain.Analysis.Chemotaxis.Tasks;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Images.AcquisitionTypes.Chemotaxis;
using Solletra.IncuCyte.Models.Domain.Images.ColorImages;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.JobImages;

namespace Solletra.IncuCyte.Models.Domain.Analysis.Chemotaxis.ImageTypes
{
   public abstract class ChemoC1PreProcImageType : ChemoColorPreProcImageType
   {
      #region overrides

      /// <summary>
      /// The name is rebuilt on every read, so a subclass that returns "Bottom" gets "Chemo Color1
      /// Bottom Background Subtracted".
      /// </summary>
      public override string FriendlyName => "Chemo Color1 " + TopOrBottom +  " Background Subtracted";
      #endregion overrides
   }

   public abstract class ChemoC2PreProcImageType : ChemoColorPreProcImageType
   {
      #region overrides

      public override string FriendlyName => "Chemo Color2 " + TopOrBottom + " Background Subtracted";
      #endregion overrides
   }

   public abstract class ChemoC3PreProcImageType : ChemoColorPreProcImageType
   {
      #region overrides

      public override string FriendlyName => "Chemo Color3 " + TopOrBottom + " Background Subtracted";

      #endregion overrides
   }
}
