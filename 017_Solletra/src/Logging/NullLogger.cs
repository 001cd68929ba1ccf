/*
 * Implements ILogger with every level method discarding its input, so code can log without
 * checking for a missing logger.
 */
namespace Solletra.Logging
{
	/// <summary>
	/// Logger that does nothing.
	/// </summary>
	public class NullLogger : ILogger
	{
		#region Public Interface

		public NullLogger( string name )
		{
			// Null, empty or whitespace names are stored as the empty string, so Name is never
			// null.
			Name = string.IsNullOrWhiteSpace( name ) ? string.Empty : name;
		}
		#endregion

		#region ILogger Members

		public string Name { get; private set; }

		public void Debug( string message, params object[] args ) { }

		public void Error( string message, params object[] args ) { }

		public void Fatal( string message, params object[] args ) { }

		public void Info( string message, params object[] args ) { }

		public void Trace( string message, params object[] args ) { }

		public void Warn( string message, params object[] args ) { }

		#endregion
	}

}
