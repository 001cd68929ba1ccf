/*
 * Finds the first image stack whose identifier and chip info match a process-definition image
 * stack, or returns null.
 */
using System.Collections.Generic;

using Solletra;

using Solletra.IncuCyte.Models.Domain.Jobs.ProcDefs.ImageStacks;

namespace Solletra.IncuCyte.Models.Domain.Images.ImageStacks
{
	public static class ImageStackExtensions
	{
		public static ImageStack GetImageStack(this IEnumerable<ImageStack> istacks, ProcDefImageStack pdefIStack)
		{
			// A null collection or a null target gives null instead of throwing.
			if (istacks != null && pdefIStack != null)
			{
				foreach (ImageStack istack in istacks)
				{
					bool match = ScanVesselImageStackIdentifier.EqualsIdentifierExtended(
						istack.Identifier, istack.ChipInfo,
						pdefIStack.Identifier, pdefIStack.ChipInfo);

					if (match) return istack;
				}
			}

			return null;
		}
	}
}
