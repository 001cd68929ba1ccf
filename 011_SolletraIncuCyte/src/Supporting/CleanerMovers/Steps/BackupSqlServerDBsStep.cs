/*
 * Runs a cleaner/mover step whose whole work is one PrepareBackup call on the IncuCyte SQL Server
 * database set at "localhost".
 */
using Solletra.IncuCyte.Data.SqlServers;

namespace Solletra.IncuCyte.Supporting.CleanerMovers.Steps
{
	public class BackupSqlServerDBsStep : CleanerMoverStep
	{
		public override string FriendlyName
		{
			get { return "Backing up SQL Server databases"; }
		}

		protected override void DoItImpl()
		{
			var Backuper = new IncuCyteSqlServerDbSetBackuper();
			Backuper.PrepareBackup("localhost");
		}
	}
}
