/*
 * Holds the values an export file-naming step reads: provider choices, the scan position, user
 * preferences and a vessel tag. Values are filled by LoadContext rather than a constructor. Until
 * it runs, every reference property is null and every number is zero. Calling it again replaces
 * them all.
 */
using Solletra.IncuCyte.Models.Domain.Images.Exports.FormatProviders;
using Solletra.IncuCyte.Models.Domain.Vessels;
using Solletra.IncuCyte.Exports;
using System.Collections.Generic;
using Solletra.IncuCyte.Exports.Sequences;
using Solletra.IncuCyte.Models.Domain.Images.Exports;

namespace Solletra.IncuCyte.Win.Exports
{
	public class ExportFileInfoContext
	{
		/// <summary>
		/// A format with one placeholder; a vesselID of 42 gives "VID42".
		/// </summary>
		const string _vidFormatString = "VID{0}";

		public void LoadContext(
			IEnumerable<IExportFormatProviderDescription> formatProviders, 
			IExportFormatProviderDescription defaultSelectedFormatProvider,
			string swellString, 
			string swellSiteString, 
			int indexOfSwellSite,
			int numberOfSwellSites,
			ScanDateTime scanDateTime,
			int numberOfScanDateTimes,
			IncuCyteUserPreferences userPrefs,
			int vesselID,
			ScanDateTime firstScanTime)
		{
			FormatProviders = formatProviders;
			DefaultSelectedFormatProvider = defaultSelectedFormatProvider;
			SwellString = swellString;
			SwellSiteString = swellSiteString;
			// The site index is stored as given and is not checked against NumberOfSwellSites.
			IndexOfSwellSite = indexOfSwellSite;
			NumberOfSwellSites = numberOfSwellSites;
			ScanDateTime = scanDateTime;
			FirstScanTime = firstScanTime;
			NumberOfScanDateTimes = numberOfScanDateTimes;
			UserPrefs = userPrefs;
			VID = _vidFormatString.FormatSafe(vesselID);
		}

		public IEnumerable<IExportFormatProviderDescription> FormatProviders { get; private set; }

		public IExportFormatProviderDescription DefaultSelectedFormatProvider { get; private set; }

		public string SwellString { get; private set; }

		public string SwellSiteString { get; private set; }

		public int IndexOfSwellSite { get; private set; }

		public int NumberOfSwellSites { get; private set; }

		public ScanDateTime ScanDateTime { get; private set; }

		public int NumberOfScanDateTimes { get; private set; }

		public IncuCyteUserPreferences UserPrefs { get; private set; }

		public string VID { get; private set; }

		public ScanDateTime FirstScanTime { get; private set; }
	}
}
