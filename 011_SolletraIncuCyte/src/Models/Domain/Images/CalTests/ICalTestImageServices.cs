/*
 * Fetches cal test image data. It can return a full or lite payload for an identified stack and
 * image type. It can also return the raw bytes of one cal test image, chosen by test ID, test
 * type, image type, file type and site file prefix. Every call takes a read-only retry spec.
 */
using Solletra.Drawing.Tiffs;
using Solletra.IncuCyte.Models.Domain.Diagnostics;
using Solletra.IncuCyte.Models.Domain.Exports;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IO;


namespace Solletra.IncuCyte.Models.Domain.Images.CalTests
{
	public interface ICalTestImageServices
	{
		CalTestImagePayload GetCalTestImageImagePayload(ICalTestImageStackIdentifier identifier, CalTestImageType imageType, IReadOnlyRetrySpec retrySpec);
		CalTestImagePayloadLite GetCalTestImageImagePayloadLite(ICalTestImageStackIdentifier identifier, CalTestImageType imageType, IReadOnlyRetrySpec retrySpec);

		///<summary>Get calTest Image Bytes</summary> 
		byte[] GetCalTestImageBytes (int calTestId, CalTestTypeCode calTestType, CalTestImageTypeCode imageType, ImageFileTypeCode fileType, string calTestImageSiteFilePrefix, IReadOnlyRetrySpec retrySpec);
	}
}
