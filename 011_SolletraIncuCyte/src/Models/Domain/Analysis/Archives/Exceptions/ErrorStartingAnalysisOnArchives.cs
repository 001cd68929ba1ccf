/*
 * Wraps the underlying exception from starting archive analysis under one fixed message.
 */
using System;

namespace Solletra.IncuCyte.Models.Domain.Analysis.Archives.Exceptions
{
	public class ErrorStartingAnalysisOnArchives : Exception
	{
		public ErrorStartingAnalysisOnArchives(Exception ex) : base("Error starting analysis processing on archive.", ex) {}
	}
}
