/*
 * Exposes the file path of one NLog file target. Reads and writes of FullFilePath go straight to
 * the target; with no target, reads give null and writes are ignored.
 */
using NLog.Targets;

namespace Solletra.Logging
{
	public class LogFileBase : ILogFile
	{
		public string FullFilePath 
		{ 
			get
			{
				return _fileTarget?.FileName?.ToString();
			}
			set
			{
				if ( _fileTarget != null )
				{
					_fileTarget.FileName = value;
				}
			}
		}

		#region Internal Ctors

		internal LogFileBase( FileTarget target )
		{
			_fileTarget = target;
		}

		#endregion

		#region Member Variables

		readonly FileTarget _fileTarget;

		#endregion
	}
}
