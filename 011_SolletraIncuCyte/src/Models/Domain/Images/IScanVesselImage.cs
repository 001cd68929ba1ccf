/*
 * A scan vessel image that redeclares ImageType and Info with new, using scan vessel types, and
 * adds its proc def use config and stage position.
 */
namespace Solletra.IncuCyte.Models.Domain.Images {
	public interface IScanVesselImage : IPrimaryImage, IIncuCyteImage {
		new ScanVesselImageType ImageType { get; }

		new ScanVesselImageInfo Info { get; }

		ProcDefImageUseConfig ProcDefUseConfig { get; }

		string StagePosition { get; }
	}
}
