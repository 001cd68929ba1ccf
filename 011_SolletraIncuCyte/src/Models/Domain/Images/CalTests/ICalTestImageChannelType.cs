/*
 * A cal test image channel: its type code, a description, and its cube colour for a given cube.
 */
using Solletra.IncuCyte.Models.Devices.Optics;

namespace Solletra.IncuCyte.Models.Domain.Images.CalTests {
	public interface ICalTestImageChannelType{
		CalTestImageTypeCode ImageType{get;}
		string Description ();
		CubeColor CubeColor (Cube c);
	}
}
