/*
 * Declares a delegate that maps a ScanVesselImageStackIdentifier to a float value.
 */
using Solletra.IncuCyte.Models.Domain.Images;

namespace Solletra.IncuCyte.Models.Domain.Graphing
{
	public delegate float ValueDelegate(ScanVesselImageStackIdentifier identifier);
}
