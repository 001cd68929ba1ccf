/*
 * Adapts a named NLog logger to ILogger. The constructor fetches the logger by name from
 * LogManager, and each level method forwards the message and its format arguments unchanged to the
 * NLog call of the same level.
 */
using System;
using NLog;

namespace Solletra.Logging
{
	/// <summary>
	/// Implementation of an <see cref="ILogger"/> based on NLog.
	/// </summary>
	public class LoggerBase
		: ILogger
	{
		#region Public Interface

		public LoggerBase( String name )
		{
			// LogManager hands out the logger registered under this name, so instances built with
			// equal names share one NLog logger.
			_logger = LogManager.GetLogger(name);
		}

		#endregion

		#region ILogger Members

		public string Name
		{
			get { return _logger.Name; }
		}

		#endregion

		#region Member Variables

		readonly Logger _logger;

		#endregion

		#region Add Log Message
		public void Trace( string message, params object[] args )
		{
			_logger.Trace( message, args );
		}

		public void Debug( string message, params object[] args )
		{
			_logger.Debug(message, args);
		}

		public void Info( string message, params object[] args )
		{
			_logger.Info(message, args);
		}

		public void Warn( string message, params object[] args )
		{
			_logger.Warn(message, args);
		}

		public void Error( string message, params object[] args )
		{
			_logger.Error(message, args);
		}

		public void Fatal( string message, params object[] args )
		{
			_logger.Fatal(message, args);
		}
		#endregion
	}
}
