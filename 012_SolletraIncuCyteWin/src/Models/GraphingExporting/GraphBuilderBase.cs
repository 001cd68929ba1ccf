/*
 * Builds the exception reported when a required method was not called before use.
 */
using System;

namespace Solletra.IncuCyte.Win.Models.GraphingExporting
{
	public class GraphBuilderBase
	{
		private const string WasNotCalled = "was not called.";

		
		/// <summary>
		/// The exception is returned, not thrown, so the caller decides whether to throw it.
		/// </summary>
		public InvalidOperationException WasNotCalledException( string methodName )
		{
			return new InvalidOperationException( methodName + " was not called." );
		}
	}
}
