namespace Solletra.Logging
{
	/// <summary>
	/// Factory class to create null loggers.
	/// </summary>
	public class NullLoggerFactory : ILoggerFactory
	{
		#region ILoggerFactory Members

		public ILogger Create( string loggerName )
		{
			return new NullLogger( loggerName );
		}

		#endregion
	}
}
