/*
 * Loads, one at a time, the image for a scan time at the current well and site, in the format
 * named by the reference type code. Each GetImage disposes the previously held provider state
 * before loading, so only the latest load stays alive. GetImageSize reads from that last state,
 * and SetImageSite changes the well and site for later loads without touching it.
 */
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Images.Exports;
using Solletra.IncuCyte.Models.Domain.Images.Exports.FormatProviders;
using Solletra.IncuCyte.Models.Domain.Vessels;
using System.Drawing;
using Solletra.IncuCyte.Exports;
using Solletra.IncuCyte.Exports.Sequences;

namespace Solletra.IncuCyte.Win.Exports
{
	public class ExportDesignerImageSetProvider : DisposableBase
	{
		ImageExportProvider _imageExportProvider;
		string _referenceFormatTypeCode;
		Swell _swell;
		SwellSite _swellSite;
		ImageExportProviderState _currentImageExportProviderState;

		public ExportDesignerImageSetProvider(ImageExportProvider provider, string referenceFormatTypeCode, Swell swell, SwellSite site)
		{
			_imageExportProvider = provider;
			_referenceFormatTypeCode = referenceFormatTypeCode;
			_swell = swell;
			_swellSite = site;
			_currentImageExportProviderState = null;
		}

		/// <summary>
		/// A second Dispose returns early, and the held state is released only when userCalled is
		/// true.
		/// </summary>
		protected override void Dispose(bool userCalled)
		{
			if (IsDisposed)
			{
				return;
			}

			base.Dispose(userCalled);

			if (userCalled)
			{
				if (_currentImageExportProviderState != null)
				{
					_currentImageExportProviderState.Dispose()	;
					_currentImageExportProviderState = null;
				}
			}
		}

		public Image GetImage(ScanDateTime time)
		{
			if (_currentImageExportProviderState != null)
			{
				_currentImageExportProviderState.Dispose();
				_currentImageExportProviderState = null;
			}

			_currentImageExportProviderState = _imageExportProvider.Load(new ImageStackTimeSpace(time, _swell, _swellSite), true);

			if (_currentImageExportProviderState == null)
			{
				return null;
			}

			IExportFormatProvider prov = _currentImageExportProviderState.ExportFormatProvider(_referenceFormatTypeCode);

			// The state just loaded is kept even when no image is returned, so GetImageSize still
			// reports its size.
			if (prov == null || !prov.HasImage)
			{
				return null;
			}

			return prov.Image;
		}

		/// <summary>
		/// Returns null before any GetImage call, or after a GetImage whose Load returned null.
		/// </summary>
		public ImageSize GetImageSize()
		{
			if (_currentImageExportProviderState == null)
			{
				return null;
			}

			return _currentImageExportProviderState.ImageSize;
		}

		public void SetImageSite(ImageSite site)
		{
			_swell = site.Swell;
			_swellSite = site.SwellSite;
		}


	}
}
