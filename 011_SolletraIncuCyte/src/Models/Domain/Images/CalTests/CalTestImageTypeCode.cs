using System.Linq;

namespace Solletra.IncuCyte.Models.Domain.Images.CalTests {
	/// <summary>
	/// Image types extracted from the cal test data base.
	/// This of course implies that cal test images, are not
	/// sequestered for quality control as other diagnostic types
	/// </summary>
	public enum CalTestImageTypeCode {
		/// <summary>
		/// The codes start at 1, so zero is not a valid value.
		/// </summary>
		CalTestPhase = 1,
		CalTestColor = 2,
	};
}
