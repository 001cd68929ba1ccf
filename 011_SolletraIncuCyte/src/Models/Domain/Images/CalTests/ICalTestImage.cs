namespace Solletra.IncuCyte.Models.Domain.Images.CalTests {
	/// <summary>
	/// An image taken by a calibration test.
	/// </summary>
	public interface ICalTestImage : IIncuCyteImage {
	}
}
