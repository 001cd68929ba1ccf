/*
 * Describes one export format: its group, its extension without the dot, its type code, image
 * count and file type name, and a sequence processor factory.
 */
using System;

namespace Solletra.IncuCyte.Models.Domain.Images.Exports.FormatProviders
{
	public interface IExportFormatProviderDescription {
		ImageExportFormatGroup ExportFormatGroup { get; }
		string DotlessExtension { get; }
		string TypeCode { get; }
		int NumberOfImages { get; }

		ISequenceProcessorFactory Factory { get; }

		string ImageFileTypeName { get; }
	}
}
