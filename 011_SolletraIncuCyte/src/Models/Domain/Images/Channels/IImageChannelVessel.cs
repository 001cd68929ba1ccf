using Solletra.IncuCyte.Models.Domain.Acquisition;
using Solletra.IncuCyte.Models.Domain.VesselWares;

namespace Solletra.IncuCyte.Models.Domain.Images.Channels
{
	/// <summary>
	/// Met by scan vessels and cal tests. Needed to configure images.
	/// </summary>
	public interface IImageChannelVessel
		{
		AcquisitionType AcquisitionType();
		VesselType VesselType();
		}
}
