/*
 * Holds one image density and its bounding size; ImageSiteEngine fills these with a total site
 * count and an x-by-y site extent.
 */
using Solletra.Drawing.Sizes;

namespace Solletra.IncuCyte.Models.Domain.Images.Rules
{
	public class ValidImageDensity
	{
		public ValidImageDensity(int density, SnSize boundingSize)
		{
			this.Density = density;
			this.BoundingSize = boundingSize;
		}

		public int Density { get; private set; }

		public SnSize BoundingSize { get; private set; }
	}
}
