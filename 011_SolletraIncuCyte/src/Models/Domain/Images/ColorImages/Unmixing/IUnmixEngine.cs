using System.Collections.Generic;
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Models.Domain.Images.ColorImages.ChannelTypes;

namespace Solletra.IncuCyte.Models.Domain.Images.ColorImages.Unmixing {
	/// <summary>
	/// if we have a 2 color channel system, the you can both Color1 and Color2 to an application
	/// as a single unmixer can not split Color1 into 2 colors
	/// </summary>
	public interface IUnmixEngine {
		/// <summary>
		/// Works out which input channels must be loaded to produce the desired channels after
		/// unmixing.
		/// </summary>
		IEnumerable<ColorChannelTypeCode> GetRequiredUnmixInputs (
			IEnumerable<VesselUnmixPairState> unmixes,
			IEnumerable<ColorChannelTypeCode> desiredChannels
		);

		/// <summary>
		/// requiredImages should match what GetRequiredUnmixInputs returned for the same unmixes
		/// and desired channels.
		/// </summary>
		IEnumerable<UnmixImageContext> GetUnmixed (
			IEnumerable<UnmixImageContext> requiredImages,
			IEnumerable<VesselUnmixPairState> unmixes,
			IEnumerable<ColorChannelTypeCode> desiredChannels,
			OpticsConfig opticsConfig
		);
	}
}
