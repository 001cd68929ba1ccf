/*
 * Names the database creation log for text reports and for its XML element; the base log does all
 * the gathering and formatting.
 */
namespace Solletra.IncuCyte.Data.SqlServers
{
    public class DatabasesCreationLog : DatabasesLog
    {
        public override string LogName
        {
            get { return "Database Creation Log"; }
        }

        public override string LogXName
        {
            get { return "databaseCreationLog"; }
        }
    }
}
