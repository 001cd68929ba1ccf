/*
 * Holds two cube colors in a fixed order and can fill in whichever ones are missing from a cube.
 */
namespace Solletra.IncuCyte.Models.Devices.Optics
{
	public class CubeColorOrderedPair
	{
		public CubeColor ColorA;
		public CubeColor ColorB;

		public void EnsureBothSet(Cube c)
		{
			SnAssert.NotNull(c);
			// Filling in requires the cube to have at least two colors. Otherwise the assertion
			// fails.
			SnAssert.IsTrue(c.Colors.Has2Colors);

			if (ColorA != null &&
				ColorB != null)
				return;

			if (ColorA == null && ColorB == null)
			{
				// When neither color is set, the cube's own Color1 and Color2 are used, in that
				// order.
				ColorA = c.Colors.Color1;
				ColorB = c.Colors.Color2;
				return;
			}
			if (ColorA == null)
			{
				// When one color is already set, the missing one becomes the cube's other color.
				ColorA = c.GetOtherCubeColor(ColorB);
				return;
			}
			if (ColorB == null)
			{
				ColorB = c.GetOtherCubeColor(ColorA);
				return;
			}
		}
	}
}
