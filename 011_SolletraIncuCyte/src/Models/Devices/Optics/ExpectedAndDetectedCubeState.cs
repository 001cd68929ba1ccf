/*
 * A JSON-serializable form of ExpectedAndDetectedCube, read back through that class's state
 * constructor.
 */
using Newtonsoft.Json;

namespace Solletra.IncuCyte.Models.Devices.Optics
{
	public class ExpectedAndDetectedCubeState
	{
		[JsonConstructor]
		public ExpectedAndDetectedCubeState()
		{
		}

		[JsonProperty]
		public CubeState ExpectedCubeState { get; set; }

		[JsonProperty]
		public CubeState DetectedCubeState { get; set; }

		[JsonProperty]
		public  bool LamphouseMatched { get; set; }
	}
}
