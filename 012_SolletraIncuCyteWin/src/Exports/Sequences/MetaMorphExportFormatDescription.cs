/*
 * Describes a MetaMorph sequence export format. It adds four image flags, which callers set after
 * construction and which stay false until then.
 */
using Solletra.IncuCyte.Models.Domain.Images.Exports.FormatProviders;

namespace Solletra.IncuCyte.Win.Exports.Sequences
{
    public class MetaMorphExportFormatDescription : NonGenericExportFormatProviderDescription
    {
        public MetaMorphExportFormatDescription(IMetaMorphSequenceProcessorFactory factory, ImageExportFormatGroup exportFormatGroup, int swellSitesCount, string refTypeCode)
            : base(factory, exportFormatGroup, swellSitesCount, refTypeCode)
        { }

        public bool HasHdrImage { get; set;}

        public bool HasLdrImage { get; set; }

        public bool HasImage { get; set; }

        public bool HasMultipleImages { get; set; }
    }
}
