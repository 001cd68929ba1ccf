/*
 * Runs an export sequence. Start begins it, and Abort or ErrorCancel end it early. It raises
 * FrameAdded and exposes its spec, its output file names and settable carry-over data.
 */
using System.Collections.Generic;
using Solletra.Drawing;
using Solletra.IncuCyte.Exports.Sequences;
using Solletra.IncuCyte.Models.Domain.Jobs;

namespace Solletra.IncuCyte.Models.Domain.Images.Exports.FormatProviders
{
	public interface ISequenceProcessor :ISequenceEventer{
		event SequenceItemAddedHandler FrameAdded;

		object CarryOverData { get; set; }

		SequenceSpec Spec {get;}

		IEnumerable<string> Filenames { get;}

		void Start();
		void Abort();
		void ErrorCancel ();
	}
}
