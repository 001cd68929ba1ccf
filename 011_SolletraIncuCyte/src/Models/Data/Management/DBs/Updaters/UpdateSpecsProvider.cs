/*
 * Base for classes that build update specs. It gives subclasses protected shortcuts to DbUpdater's
 * static command helpers so update actions can run SQL on the command they are handed. Each method
 * passes its arguments straight through.
 */
using Solletra.IncuCyte.Models.Data.AdoNets.IncuCyteDBs.EmbeddedSqls;
using System.Data;

namespace Solletra.IncuCyte.Models.Data.Management.DBs.Updaters
{
    public abstract class UpdateSpecsProvider
    {
        protected UpdateSpecsProvider()
        { }

        /// <summary>
        /// The format arguments are put into the SQL text by string formatting, not bound as
        /// parameters.
        /// </summary>
        protected void ExecuteNonQuery(IDbCommand cmd, string cmdTextFormat, params object[] cmdTextFormatArgs)
        {
            DbUpdater.ExecuteNonQuery(cmd, cmdTextFormat, cmdTextFormatArgs);
        }

        protected bool HasAnyRecords(IDbCommand cmd, string query)
        {
            return DbUpdater.HasAnyRecords(cmd, query);
        }

        protected IDataReader ExecuteQuery(IDbCommand cmd, string cmdTextFormat, params object[] cmdTextFormatArgs)
        {
            return DbUpdater.ExecuteQuery(cmd, cmdTextFormat, cmdTextFormatArgs);
        }

        protected bool HasTable(IDbCommand cmd, string tableName)
        {
            return DbUpdater.HasTable(cmd, tableName);
        }

        /// <summary>
        /// Returns false when the AppSettings table is missing or the setting is absent or can't be
        /// parsed as a bool.
        /// </summary>
        protected bool GetIsDemo(IDbCommand cmd)
        {
            return DbUpdater.GetIsDemo(cmd);
        }

        protected bool GetIsArchiveOrDemo(IDbCommand cmd)
        {
            return DbUpdater.GetIsArchiveOrDemo(cmd);
        }
    }
}
