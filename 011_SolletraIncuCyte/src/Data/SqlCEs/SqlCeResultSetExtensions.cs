/*
 * Looks up a column ordinal without throwing: a missing name yields false with a null value, and
 * the error is traced.
 */
using System.Data.SqlServerCe;

namespace Solletra.IncuCyte.Data.SqlCEs
{
    public static class SqlCeResultSetExtensions
    {
        public static bool TryGetOrdinal(this SqlCeResultSet resultSet, string name, out int? value)
        {
            bool success = false;

            int? ordinal = null;

            try
            {
                ordinal = resultSet.GetOrdinal(name);
                success = true;
            }
            catch (System.Exception ex)
            {
                // With a debugger attached, the exception is rethrown instead, so the failure
                // surfaces while debugging.
                if (SnDebug.IsDebuggerAttached) throw;
                SnTrace.Write(ex.GetFullReport());
            }

            value = ordinal;

            return success;
        }
    }
}
