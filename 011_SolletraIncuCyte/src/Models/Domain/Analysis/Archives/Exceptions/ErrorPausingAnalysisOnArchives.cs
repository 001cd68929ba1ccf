/*
 * Wraps the underlying exception from pausing archive analysis under one fixed message.
 */
using System;

namespace Solletra.IncuCyte.Models.Domain.Analysis.Archives.Exceptions
{
	public class ErrorPausingAnalysisOnArchives : Exception
	{
		public ErrorPausingAnalysisOnArchives(Exception ex) : base("Error pausing analysis processing on archive.", ex) {}
	}
}
