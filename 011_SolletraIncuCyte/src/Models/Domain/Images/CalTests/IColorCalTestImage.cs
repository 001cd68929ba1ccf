namespace Solletra.IncuCyte.Models.Domain.Images.CalTests {
	/// <summary>
	/// A fluorescence image taken by a calibration test, shown by the blender as a colour channel.
	/// </summary>
	public interface IColorCalTestImage : ICalTestImage, IBlenderColorImage {
	}
}
