/*
 * Blends a stack's images without a UI: load a context for a stack and image provider, read the
 * blended image, optionally with tags, then clear the context.
 */
using System.Drawing;
using Solletra.IncuCyte.Apis;

namespace Solletra.IncuCyte.Models.Domain.Images.Exports
{
	public interface IExportBlenderHeadless
	{
		void LoadContextHeadless (ScanVesselImageStackIdentifier stack, IDvImageProviderApi api);
		void ClearContext ();
		Image GetBlendedImage (bool withTags = false);
	}
}
