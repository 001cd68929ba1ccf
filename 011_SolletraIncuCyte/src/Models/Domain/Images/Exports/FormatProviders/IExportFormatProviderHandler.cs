/*
 * Lists the export formats on offer and creates providers for them. The descriptions depend on
 * whether a blended image is available, and one overload also takes an object-name context. Giving
 * a description plus a blender delay loader yields one provider, while the loader alone yields all
 * of them.
 */
using System.Collections.Generic;
using Solletra.IncuCyte.Models.Domain.Images.Exports;

namespace Solletra.IncuCyte.Models.Domain.Images.Exports.FormatProviders {
	public interface IExportFormatProviderHandler {
		IEnumerable<GenericImageFormatProviderDescription> ExportFormatProviderDescriptions (bool blendedImageAvailable);

		IEnumerable<GenericImageFormatProviderDescription> ExportFormatProviderDescriptions (IProcDefObjectNameContext objectNameContext, bool blendedImageAvailable);
		IExportFormatProvider ExportFormatProvider (GenericImageFormatProviderDescription description, BlenderExportDelayLoader blenderDelayLoader);
		IEnumerable<IExportFormatProvider> ExportFormatProviders (BlenderExportDelayLoader blenderDelayLoader);
	}
}
