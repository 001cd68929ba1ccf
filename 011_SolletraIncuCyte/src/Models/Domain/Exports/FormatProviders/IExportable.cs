/*
 * Exposes the export format providers an object supports, together with their
 * GenericImageFormatProviderDescription entries.
 */
using System.Collections.Generic;
using Solletra.IncuCyte.Models.Domain.Images.Exports.FormatProviders;

namespace Solletra.IncuCyte.Models.Domain.Exports.FormatProviders
{
    public interface IExportable
    {
        IEnumerable<GenericImageFormatProviderDescription> ExportFormatProviderDescriptions { get; }
        IEnumerable<IExportFormatProvider> ExportFormatProviders { get; }
    }
}
