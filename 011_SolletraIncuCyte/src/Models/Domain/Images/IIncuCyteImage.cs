using System;
using System.Linq;
using Solletra.IncuCyte.Models.Domain.Images.Exports.FormatProviders;
using Solletra.Drawing.Tiffs;

namespace Solletra.IncuCyte.Models.Domain.Images {
	/// <summary>
	/// Contract for an image that is loaded lazily and can later drop its pixels, while keeping its
	/// load outcome and file info.
	/// </summary>
	public interface IIncuCyteImage: IExportFormatProviderHandler, IDisposable{
		/// <summary>
		/// This flag indicates whether the IncuCyteImage has a load in progress, completed, or failed.
		/// </summary>
		bool LoadAttempted { get; }

		/// <summary>
		/// The returned bool reports whether the load succeeded; check IsLoaded,
		/// LoadFailureDescription and LoadException for the outcome afterwards.
		/// </summary>
		bool LoadImage ();

		/// <summary>
		/// After load attempted this returns the info about what the file contained even if the file was not a TIFF
		/// For example, if the extension was bmp, the info will indicate png but IsLoaded will be false.
		/// </summary>
		ImageInfo Info { get; }

		/// <summary>
		/// Info from the tiff tags parsed before the images is loaded...
		/// </summary>
		SnTiffTags Tags { get; }

		/// <summary>
		/// If the image is not loaded, this holds a string that describes what went wrong as best as can be determiend
		/// </summary>
		string LoadFailureDescription { get; }

		/// <summary>
		/// True when the load failed with an exception, in which case LoadException holds it.
		/// </summary>
		bool HasLoadException { get; }

		Exception LoadException { get; }

		/// <summary>
		/// Being loaded and holding a non-null image are reported separately, so check this before
		/// using the pixels.
		/// </summary>
		bool HasNonNullImage { get; }

		/// <summary>
		/// Indicates the image has been loaded
		/// </summary>
		bool IsLoaded { get; }

		/// <summary>
		/// Identifies the kind of image; scan vessel images narrow it with the new ImageType
		/// member.
		/// </summary>
		IImageType ImageType { get; }

		/// <summary>
		/// Discard the loaded image pixels, applies to  <see cref="IImageLoader"/>.Load() 
		/// It's a clear pixels not really a dispose b/c the imagecontainer should still reload the image again leter
		/// because it's routing all the image loaditems through a single image saved in volatile place
		/// </summary>
		void ClearPayload ();
	}
}
