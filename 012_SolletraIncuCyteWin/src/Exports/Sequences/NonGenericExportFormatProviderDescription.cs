/*
 * Holds the fixed facts about one sequence export format: its processor factory, format group,
 * site count and type code. The file extension and the display name come from the factory itself,
 * so these properties reflect whatever that factory reports.
 */
using Solletra.IncuCyte.Models.Domain.Images.Exports.FormatProviders;

namespace Solletra.IncuCyte.Win.Exports.Sequences
{
    public abstract class NonGenericExportFormatProviderDescription : IExportFormatProviderDescription
    {
        public string DotlessExtension
        {
            get
            {
                // Reads the factory on every access and does not cache the value.
                return Factory.OverriddenDotlessExtension;
            }
        }

        public int NumberOfImages
        {
            get
            {
                // The number of images is the swell sites count given at construction.
                return _swellSitesCount;
            }
        }

        public ISequenceProcessorFactory Factory { get; protected set; }

        public ImageExportFormatGroup ExportFormatGroup { get; private set; }

        public string ImageFileTypeName
        {
            get
            {
                // Goes through ToString, which in turn returns Factory.ToString(), so the display
                // name follows the factory.
                return ToString();
            }
        }

        public string TypeCode
        {
            get
            {
                return _refTypeCode;
            }
        }

        /// <summary>
        /// Protected so that derived constructors can assign it again.
        /// </summary>
        protected int _swellSitesCount;

        private string _refTypeCode;

        protected NonGenericExportFormatProviderDescription(ISequenceProcessorFactory factory, ImageExportFormatGroup exportFormatGroup, int swellSitesCount, string refTypeCode)
        {
            Factory = factory;
            _swellSitesCount = swellSitesCount;
            ExportFormatGroup = exportFormatGroup;
            _refTypeCode = refTypeCode;
        }

        public override string ToString()
        {
            return Factory.ToString();
        }
    }
}
