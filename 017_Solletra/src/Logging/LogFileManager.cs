using NLog.Targets;

namespace Solletra.Logging
{
	/// <summary>
	/// Implementation of an <see cref="ILogFileManager"/> based on NLog.
	/// </summary>
	public class LogFileManager : ILogFileManager
	{
		#region Public Methods

		public ILogFile Find( string id )
		{
			// Finds a FileTarget by name in the current NLog configuration. Returns null when none
			// has that id.
			var fileTarget = NLog.LogManager.Configuration.FindTargetByName<FileTarget>( id );
			return ( fileTarget != null ) ? new LogFileBase( fileTarget ) : null;
		}

		#endregion
	}
}
