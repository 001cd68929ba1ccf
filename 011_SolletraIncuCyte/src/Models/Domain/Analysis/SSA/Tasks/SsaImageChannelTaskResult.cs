using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Jobs.SegmentMask;
using Solletra.IncuCyte.Models.Domain.Jobs.Shared;

namespace Solletra.IncuCyte.Models.Domain.Analysis.SSA.Tasks {
	/// <summary>
	/// Disposable base for per-channel SSA task results.
	/// </summary>
	public abstract class SsaImageChannelTaskResult : DisposableBase {



	}
}
