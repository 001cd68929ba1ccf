/*
 * An export output format that is disposable and usable as a sequence item, with a group, a code
 * and a long description.
 */
using System;
using Solletra.IncuCyte.Exports.Sequences;

namespace Solletra.IncuCyte.Models.Domain.Images.Exports.FormatProviders
{
    public interface IExportFormatProvider   :IDisposable, ISequenceItem
    {
		string TypeGroup { get; }
		string TypeCode { get; }
		string OutputFormatDescriptionLong { get; }

	}
}
