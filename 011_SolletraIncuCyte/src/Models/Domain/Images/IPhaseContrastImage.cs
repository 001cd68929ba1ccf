using Solletra.IncuCyte.Models.Domain.Images.PhaseImages;

namespace Solletra.IncuCyte.Models.Domain.Images {
	/// <summary>
	/// A phase (or bright-field) scan vessel image, shown by the blender as its phase channel.
	/// </summary>
	public interface IPhaseContrastImage : IScanVesselImage, IBlenderPhaseImage {
		new PhaseContrastImageType ImageType { get; }
	}
}
