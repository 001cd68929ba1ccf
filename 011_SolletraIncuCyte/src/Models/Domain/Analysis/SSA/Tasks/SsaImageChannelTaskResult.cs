/*
 * Declares an empty abstract base type for SSA image-channel task results, deriving from
 * DisposableBase.
 */
using Solletra.IncuCyte.Models.Domain.Images;

namespace Solletra.IncuCyte.Models.Domain.Analysis.SSA.Tasks {
	public abstract class SsaImageChannelTaskResult : DisposableBase {



	}
}
