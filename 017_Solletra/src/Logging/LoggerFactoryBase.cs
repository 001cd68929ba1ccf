/*
 * Creates NLog-backed loggers, one new LoggerBase per Create call.
 */
namespace Solletra.Logging
{
	public class LoggerFactoryBase : ILoggerFactory
	{
		#region ILoggerFactory Members

		public ILogger Create( string loggerName )
		{
			return new LoggerBase( loggerName );
		}

		#endregion
	}
}
