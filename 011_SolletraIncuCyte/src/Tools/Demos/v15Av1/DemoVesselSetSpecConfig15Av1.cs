/*
 * Plain holder of three public boolean flags, each false by default.
 */
namespace Solletra.IncuCyte.Tools.Demos.v15Av1
{
	public class DemoVesselSetSpecConfig15Av1
	{
		public bool z0_1524;

		public bool z2_1084;
		public bool z2_1099;
	}
}
