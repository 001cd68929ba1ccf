/*
 * Looks up process-definition image stacks by ID in any sequence.
 */
using System.Collections.Generic;
using System.Linq;

namespace Solletra.IncuCyte.Models.Domain.Jobs.ProcDefs.ImageStacks {
	public static class ProcDefImageStackExtensions {

		/// <summary>
		/// Returns the first stack whose ID matches, or null when none does; any later stacks with
		/// the same ID are ignored.
		/// </summary>
		public static ProcDefImageStack FindById(this IEnumerable<ProcDefImageStack> stacks, int imageStackID) {
			return stacks.Where(stack => stack.ID == imageStackID).FirstOrDefault();
		}

		public static bool ContainsImageStack(this IEnumerable<ProcDefImageStack> stacks, int imageStackID) {
			return stacks.FindById(imageStackID) != null;
		}
	}
}
