

/*
 * Payload records for Basic Analyzer mask images, each extending JobImagePayloadLite with the
 * serializable task result state of one color channel or of the phase channel.
 */
using Solletra.IncuCyte.Models.Domain.Analysis.BasicAnalyzer.Tasks;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Vessels;
using Solletra.IncuCyte.Models.Domain.Users;

namespace Solletra.IncuCyte.Models.Domain.Analysis.BasicAnalyzer.Images.Payloads
{
   public class BaColorImagePayload : JobImagePayloadLite
   {
      public BaColorChannelTaskResultState TaskResult;
   }

   public class BaPhaseImagePayload : JobImagePayloadLite
   {
      public BaPhaseChannelTaskResultState TaskResult;
   }
}
