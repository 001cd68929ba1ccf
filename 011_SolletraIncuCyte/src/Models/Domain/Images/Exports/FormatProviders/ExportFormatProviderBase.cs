using Solletra.Drawing.FreeImages;
using Solletra.IncuCyte.Exports.Sequences;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Linq;

namespace Solletra.IncuCyte.Models.Domain.Images.Exports.FormatProviders
{
	/// <summary>
	/// base class for export format providers.
	/// </summary>
	public abstract class ExportFormatProviderBase : DisposableBase, IExportFormatProvider
	{
		/// <summary>
		/// Holds only metadata and flags; each subclass owns its own pixel data.
		/// </summary>
		private string _typeGroup;
		private string _typeCode;
		private string _imageSourceDescription;
		private string _imageTypeDescription;
		private string _outputFormatDescriptionLong;
		private string _dotlessExtension;
		private bool _hasBytes;
		private bool _hasImage;
		private bool _hasLdrImage;
		private bool _hasHdrImage;
		private bool _hasMultipleImages;
		private DateTime? _dateTime;
		private ImageCalibration _calibration;
		/// <summary>
		/// Overlays belong to this provider and are disposed with it.
		/// </summary>
		private List<Image> _overlays;
		

		/// <summary>
		/// The type group.
		/// </summary>
		public string TypeGroup
		{
			get { base.AssertNotDisposed(); return _typeGroup; }
		}

		/// <summary>
		/// The type code.
		/// </summary>
		public string TypeCode
		{
			get { base.AssertNotDisposed(); return _typeCode; }
		}

		/// <summary>
		/// Does this have the image source description.
		/// </summary>
		public bool HasImageSourceDescription
		{
			get { base.AssertNotDisposed(); return _imageSourceDescription != null; }
		}

		/// <summary>
		/// A description of the source of the image.
		/// </summary>
		public string ImageSourceDescription
		{
			get { base.AssertNotDisposed(); return _imageSourceDescription; }
		}

		/// <summary>
		/// Does this have the image type description.
		/// </summary>
		public bool HasImageTypeDescription
		{
			get { base.AssertNotDisposed(); return _imageTypeDescription != null; }
		}

		/// <summary>
		/// A description of this image type.
		/// </summary>
		public string ImageTypeDescription
		{
			get { base.AssertNotDisposed(); return _imageTypeDescription; }
		}

		/// <summary>
		/// The output format description (long).
		/// </summary>
		public string OutputFormatDescriptionLong
		{
			get { base.AssertNotDisposed(); return _outputFormatDescriptionLong; }
		}

		/// <summary>
		/// The file extension, without the leading '.'.
		/// </summary>
		public string DotlessExtension
		{
			get { base.AssertNotDisposed(); return _dotlessExtension; }
		}


		/// <summary>
		/// Does this provide bytes?
		/// </summary>
		public bool HasBytes
		{
			get { base.AssertNotDisposed(); return _hasBytes; }
		}

		/// <summary>
		/// Image as bytes.
		/// </summary>
		public virtual byte[] Bytes
		{
			get
			{
				base.AssertNotDisposed();
				// Returns null instead of throwing when the format provides no bytes.
				if (!HasBytes) { return null; }
				return BaseBytes;
			}
		}

		/// <summary>
		/// Image as bytes.
		/// </summary>
		protected abstract byte[] BaseBytes { get; }


		/// <summary>
		/// Does this provide an image?
		/// </summary>
		public bool HasImage
		{
			get { base.AssertNotDisposed(); return _hasImage; }
		}

		/// <summary>
		/// Image.
		/// </summary>
		public virtual Image Image
		{
			get
			{
				base.AssertNotDisposed();
				// Returns null when no image is provided, so subclasses whose BaseImage throws are
				// never reached through this path.
				if (!HasImage) { return null; }
				Image preOverlayImage = BaseImage;
				Image overlayImage = null;
				// Indexed bitmaps cannot back a Graphics object, so they are copied to a new
				// Bitmap and their TIFF tags are carried over via Tag.
				if((preOverlayImage.PixelFormat & PixelFormat.Indexed) == PixelFormat.Indexed || preOverlayImage.PixelFormat == PixelFormat.Format8bppIndexed)
				{
					overlayImage = new Bitmap(preOverlayImage);
					overlayImage.Tag = preOverlayImage.GetSnTiffTags();
				}
				else
				{
					// A non-indexed image is drawn onto directly, so overlays change the image the
					// subclass returns, and each read adds them again.
					overlayImage = preOverlayImage;
				}
				if (_overlays.Count == 0)
				{
					return overlayImage;
				}
				using (Graphics g = Graphics.FromImage(overlayImage))
				{
					foreach (Image olay in _overlays)
					{
						// Every overlay is stretched to the full image size, whatever its own
						// size, and drawn in the order added.
						g.DrawImage(olay, new Rectangle(Point.Empty, overlayImage.Size));
					}
				}
				return overlayImage;
			}
		}

		/// <summary>
		/// Image.
		/// </summary>
		protected abstract Image BaseImage { get; }


		/// <summary>
		/// Does this provide an LDR image?
		/// </summary>
		public bool HasLdrImage
		{
			get { base.AssertNotDisposed(); return _hasLdrImage; }
		}

		/// <summary>
		/// LDR Image.
		/// </summary>
		public virtual Fi8Gray LdrImage
		{
			get
			{
				base.AssertNotDisposed();
				// Returns null both when no LDR image is provided and when the held image is
				// already disposed.
				if (!HasLdrImage || BaseLdrImage.IsDisposed) { return null; }
				return BaseLdrImage;
			}
		}

		/// <summary>
		/// LDR Image.
		/// </summary>
		protected abstract Fi8Gray BaseLdrImage { get; }

		/// <summary>
		/// Does this provide an HDR image?
		/// </summary>
		public bool HasHdrImage
		{
			get { base.AssertNotDisposed(); return _hasHdrImage; }
		}

		/// <summary>
		/// HDR Image.
		/// </summary>
		public virtual Fi16Gray HdrImage
		{
			get
			{
				base.AssertNotDisposed();
				if (!HasHdrImage || BaseHdrImage.IsDisposed) { return null; }
				return BaseHdrImage;
			}
		}

		/// <summary>
		/// HDR Image.
		/// </summary>
		protected abstract Fi16Gray BaseHdrImage { get; }


		/// <summary>
		/// Does this have multiple images?
		/// </summary>
		public bool HasMultipleImages
		{
			// True only when the flag is set and the sequence is non-null and non-empty;
			// BaseMultipleImages is read up to twice.
			get { base.AssertNotDisposed(); return _hasMultipleImages && BaseMultipleImages != null && BaseMultipleImages.Any(); }
		}

		/// <summary>
		/// Multiple images.
		/// </summary>
		public virtual IEnumerable<ISequenceItem> MultipleImages
		{
			get
			{
				base.AssertNotDisposed();
				if (!HasMultipleImages) { return null; }
				return BaseMultipleImages;
			}
		}

		/// <summary>
		/// Multiple images.
		/// </summary>
		protected abstract IEnumerable<ISequenceItem> BaseMultipleImages { get; }


		/// <summary>
		/// Does this have calibration?
		/// </summary>
		public bool HasCalibration
		{
			get { base.AssertNotDisposed(); return _calibration != null; }
		}

		/// <summary>
		/// Calibration.
		/// </summary>
		public ImageCalibration Calibration
		{
			get { base.AssertNotDisposed(); return _calibration; }
		}


		/// <summary>
		/// Does this have a datetime.
		/// </summary>
		public bool HasDateTime
		{
			get { base.AssertNotDisposed(); return _dateTime.HasValue; }
		}

		/// <summary>
		/// Datetime.
		/// </summary>
		public DateTime DateTime
		{
			// Throws InvalidOperationException when no date was given; check HasDateTime first.
			get { base.AssertNotDisposed(); return _dateTime.Value; }
		}


		/// <summary>
		/// Does this image have a wavelength (in nm)?
		/// </summary>
		public virtual bool HasWavelengthNm
		{
			get { base.AssertNotDisposed(); return false; }
		}

		/// <summary>
		/// The wavelength (in nm) of this image.
		/// </summary>
		public virtual int WavelengthNm
		{
			get { base.AssertNotDisposed(); throw new InvalidOperationException("This IExportFormatProvider does not have a wavelength."); }
		}


		/// <summary>
		/// Does this have overlays.
		/// </summary>
		public bool HasOverlays
		{
			get { base.AssertNotDisposed(); return _overlays != null && _overlays.Count > 0; }
		}

		/// <summary>
		/// The overlays.
		/// </summary>
		public List<Image> Overlays
		{
			get { base.AssertNotDisposed(); return this._overlays; }
		}


		/// <summary>
		/// Main ctr
		/// </summary>
		/// <param name="typeGroup"></param>
		/// <param name="typeCode"></param>
		/// <param name="imageSourceDescription"></param>
		/// <param name="imageTypeDescription"></param>
		/// <param name="outputFormatDescriptionLong"></param>
		/// <param name="dotlessExtension"></param>
		/// <param name="hasBytes"></param>
		/// <param name="hasImage"></param>
		/// <param name="hasLdrImage"></param>
		/// <param name="hasHdrImage"></param>
		/// <param name="hasMultipleImages"></param>
		/// <param name="calibration"></param>
		/// <param name="dateTime"></param>
		public ExportFormatProviderBase(string typeGroup, string typeCode,
			string imageSourceDescription, string imageTypeDescription, 
			string outputFormatDescriptionLong, string dotlessExtension,
			bool hasBytes, bool hasImage, bool hasLdrImage, bool hasHdrImage, 
			bool hasMultipleImages, ImageCalibration calibration, DateTime? dateTime)
		{
			// Type group, source description, calibration and date may be null; the other four
			// strings must not be.
			SnAssert.NotNull(imageTypeDescription, outputFormatDescriptionLong, typeCode, dotlessExtension);
			this._typeGroup = typeGroup;
			this._typeCode = typeCode;
			this._imageSourceDescription = imageSourceDescription;
			this._imageTypeDescription = imageTypeDescription;
			this._outputFormatDescriptionLong = outputFormatDescriptionLong;
			this._dotlessExtension = dotlessExtension;
			this._hasBytes = hasBytes;
			this._hasImage = hasImage;
			this._hasLdrImage = hasLdrImage;
			this._hasHdrImage = hasHdrImage;
			this._hasMultipleImages = hasMultipleImages;
			this._dateTime = dateTime;
			this._calibration = calibration;
			this._overlays = new List<Image>();
		}

		
		/// <summary>
		/// Dispose.
		/// </summary>
		/// <param name="userCalled"></param>
		protected override void Dispose(bool userCalled)
		{
			if (!IsDisposed)
			{
				if (userCalled)
				{
					if (_overlays != null && _overlays.Count > 0)
					{
						foreach (Image olay in _overlays)
						{
							olay.Dispose();
						}
						// The list is set to null only when it held overlays; an empty list stays
						// in place after disposal.
						_overlays = null;
					}
				}
			}
			base.Dispose(userCalled);
		}


		/// <summary>
		/// add an overlay.
		/// </summary>
		/// <param name="overlay"></param>
		public void AddOverlay(Image overlay)
		{
			base.AssertNotDisposed();
			// Ownership of the overlay passes to this provider, which disposes it on Dispose.
			_overlays.Add(overlay);
		}


		/// <summary>
		/// to string.
		/// </summary>
		/// <returns></returns>
		public override string ToString()
		{
			base.AssertNotDisposed();
			return ImageTypeDescription;
		}

	} //end of class

} //end of namespace
