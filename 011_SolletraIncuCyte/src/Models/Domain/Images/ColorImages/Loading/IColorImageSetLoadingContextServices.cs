using Solletra.Drawing.FreeImages;
using Solletra.IncuCyte.Models.Domain.Images.ScanVesselImages;

namespace Solletra.IncuCyte.Models.Domain.Images.ColorImages.Loading
{
	/// <summary>
	/// The factories needed to load an image stack, as a single member is easier to
	/// manage
	/// </summary>
	public interface IColorImageSetLoadingContextServices
	{
		/// <summary>
		/// Groups the factories needed to load a colour image set, so they pass as one member.
		/// </summary>
		IScanVesselImagePayloaderServices GetScanVesselImagePayloaderServices();

		IFi16GrayByteLoadFlipr CreateFi16GrayByteLoadFlipr (byte[] bytes);

		Solletra.IncuCyte.Models.Domain.Images.ColorImages.Unmixing.IUnmixEngine CreateUnmixEngine ();
	}
}
