/*
 * Carries a fixed set of values, given together, from the code that builds an export designer step
 * to the code that uses it. The constructor assigns each argument to the property of the same
 * name. The private setters mean nothing outside the class can change a value afterward.
 */
using Solletra.IncuCyte.Apis;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Images.Exports;
using Solletra.IncuCyte.Models.Domain.Vessels;
using System;
using System.Drawing;

namespace Solletra.IncuCyte.Win.Exports
{
	public class ExportDesignerAfterLoadContext
	{
		/// <summary>
		/// No argument is checked: null references and any combination of the two flags are stored
		/// exactly as given.
		/// </summary>
		public ExportDesignerAfterLoadContext(
			ImageSize imageSize,
			DateTime initialScanDateTime,
			ImageMarkExportContext imageMarkExportContext,
			ExportDesignerImageSetProvider imageSetProvider,
			IMovieSettingsApi movieSettingsApi,
			Image image,
			Swell swell,
			SwellSite site,
			bool loadingFirstInSpec,
			string wellTerminology,
			bool isExportSingleOrHasMultipleSequences)
		{
			ImageSize = imageSize;
			InitialScanDateTime = initialScanDateTime;
			ImageMarkExportContext = imageMarkExportContext;
			ImageSetProvider = imageSetProvider;
			MovieSettingsApi = movieSettingsApi;
			Image = image;
			Swell = swell;
			Site = site;
			LoadingFirstInSpec = loadingFirstInSpec;
			WellTerminology = wellTerminology;
			IsExportSingleOrHasMultipleSequences = isExportSingleOrHasMultipleSequences;
		}

		public ImageSize ImageSize { get; private set; }

		public DateTime InitialScanDateTime { get; private set; }

		public ImageMarkExportContext ImageMarkExportContext { get; private set; }

		/// <summary>
		/// This is the caller's provider object itself, so GetImage calls made through it change
		/// state that every holder of that provider sees.
		/// </summary>
		public ExportDesignerImageSetProvider ImageSetProvider { get; private set; }

		public IMovieSettingsApi MovieSettingsApi { get; private set; }

		public Image Image { get; private set; }

		public bool LoadingFirstInSpec { get; private set; }

		public SwellSite Site { get; private set; }

		public Swell Swell { get; private set; }

		public string WellTerminology { get; private set; }

		public bool IsExportSingleOrHasMultipleSequences { get; private set; }
	}
}
