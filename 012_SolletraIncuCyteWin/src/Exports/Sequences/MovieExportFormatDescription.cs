/*
 * Describes a movie sequence export format built from a movie processor factory. The constructor
 * sets the factory and site count, which the base constructor has also stored.
 */
using Solletra.IncuCyte.Models.Domain.Images.Exports.FormatProviders;

namespace Solletra.IncuCyte.Win.Exports.Sequences
{
    public class MovieExportFormatDescription : NonGenericExportFormatProviderDescription
    {
        public MovieExportFormatDescription(IMovieSequenceProcessorFactory factory, ImageExportFormatGroup exportFormatGroup, int swellSitesCount, string refTypeCode)
            : base(factory, exportFormatGroup, swellSitesCount, refTypeCode)
        {
            Factory = factory;
            _swellSitesCount = swellSitesCount;
        }
    }
}
