/*
 * Builds phase or colour cal test images from a stack identifier, each call taking a read-only
 * retry spec.
 */
using Solletra.IO;

namespace Solletra.IncuCyte.Models.Domain.Images.CalTests
{
	public interface ICalTestImageFactory
	{
		IPhaseCalTestImage CreatePhaseCalTestImage (ICalTestImageStackIdentifier i, IReadOnlyRetrySpec aRetrySpec);

		IColorCalTestImage CreateColorCalTestImage (ICalTestImageStackIdentifier i, IReadOnlyRetrySpec aRetrySpec);

	}


}
