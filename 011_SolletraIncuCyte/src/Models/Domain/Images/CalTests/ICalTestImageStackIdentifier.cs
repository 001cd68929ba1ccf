/*
 * Identifies one cal test image stack by test ID, timestamp, test type and image type, together
 * with the site's friendly name and file prefix.
 */
using System;
using Solletra.IncuCyte.Models.Domain.Diagnostics;
using Solletra.IncuCyte.Models.Domain.Exports;
using Solletra.IncuCyte.Models.Domain.Jobs;

namespace Solletra.IncuCyte.Models.Domain.Images.CalTests {
	public interface ICalTestImageStackIdentifier {
		int CalTestID{get;}
		DateTime DateTime {get;}
		CalTestTypeCode TestType { get; }
		CalTestImageTypeCode ImageType { get; }
		string CalTestImageSiteFriendlyName { get; }
		string CalTestImageSiteFilePrefix { get; }
	}
}
