
/*
 * Pairs the cube that was expected with the one that was detected, each rebuilt from its state,
 * along with whether the lamphouse matched.
 */
namespace Solletra.IncuCyte.Models.Devices.Optics
{
	public class ExpectedAndDetectedCube
	{
		public Cube ExpectedCube { get; private set; }
		public Cube DetectedCube { get; private set; }
		public bool LamphouseMatched { get; private set; }

		public ExpectedAndDetectedCube(CubeState expectedState, CubeState detectedState, bool lamphouseMatched)
		{
			// Both states must be non-null. A null cs in the second constructor throws before this
			// check runs.
			SnAssert.NotNull(expectedState, detectedState);

			ExpectedCube = new Cube(expectedState);
			DetectedCube = new Cube(detectedState);
			LamphouseMatched = lamphouseMatched;
		}

		public ExpectedAndDetectedCube(ExpectedAndDetectedCubeState cs) : this(cs.ExpectedCubeState, 
																				cs.DetectedCubeState, 
																				cs.LamphouseMatched)
		{ }

		/// <summary>
		/// Only the IDs are compared, so two cubes with equal IDs count as the same cube even when
		/// their other data differs.
		/// </summary>
		public bool DetectedDifferentCube => ExpectedCube.ID != DetectedCube.ID;
		public bool DetectedDifferentCubeOrLamphouse => DetectedDifferentCube || !LamphouseMatched;
	}
}
