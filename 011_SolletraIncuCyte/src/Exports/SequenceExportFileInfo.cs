/*
 * Carries the settings for one sequence export as plain settable properties: format description,
 * directory, filename prefix, processor factory, dotless extension, a single full path and a type
 * code, with no validation.
 */
using System;
using System.IO;


using Solletra.IncuCyte.Models.Domain.Images.Exports.FormatProviders;
using Solletra.IncuCyte.Models.Domain.Images.Exports;

namespace Solletra.IncuCyte.Exports {
    public class SequenceExportFileInfo {
        public IExportFormatProviderDescription Exporter { get; set; }
        public string Directory { get; set; }
        public string FilenamePrefix { get; set; }
        public ISequenceProcessorFactory Factory { get; set; }
        public string DotlessExtension { get; set; }
        public string FullPathSingle { get; set; }

        /// <summary>Image Type Code. Usually represents the file extension
        /// minus the period.</summary>
        public string TypeCode { get; set; }

    }
}
