/*
 * Moves an SDF file from one connection string's settings to another's by compacting it through
 * SqlCeEngine. It opens the file with the first string and compacts it in place, then compacts
 * again with the second string, which is how SqlCeEngine applies new password or encryption
 * settings. Remove does the same with the two strings swapped.
 */
using System.Data.SqlServerCe;

using Solletra.IncuCyte.Models.Data;

namespace Solletra.IncuCyte.Data.SqlCEs
{
    public static class IcSqlCeUtils
    {
        public static void ApplyProcDefExportPassword(string sdfFullFileName)
        {
            using (var engine = new SqlCeEngine(IcConnectionString.SqlCe.AlysJobDB(sdfFullFileName)))
            {
                engine.Compact(null);

                string newConnectionString = IcConnectionString.SqlCe.ProcDefExportDB(sdfFullFileName);
                engine.Compact(newConnectionString);
            }
        }

        public static void RemoveProcDefExportPassword(string sdfFullFileName)
        {
            using (var engine = new SqlCeEngine(IcConnectionString.SqlCe.ProcDefExportDB(sdfFullFileName)))
            {
                engine.Compact(null);

                string newConnectionString = IcConnectionString.SqlCe.AlysJobDB(sdfFullFileName);
                engine.Compact(newConnectionString);
            }
        }
    }
}
