/*
 * Looks up the column positions of a mean-intensity trace result set by name once and keeps them
 * as integers. Rows can then be read by index rather than by repeating the name lookups.
 */
using System.Data.SqlServerCe;

namespace Solletra.IncuCyte.Repositories.Locals.Jobs.SpontaneousSynapticActivity.Ordinals
{
    public class SsaMeanIntensityTraceValuesOridinal0
    {
        public SsaMeanIntensityTraceValuesOridinal0(SqlCeResultSet resultSet)
        {
            Row0       = resultSet.GetOrdinal("Row0");
            Col0       = resultSet.GetOrdinal("Col0");
            Site0      = resultSet.GetOrdinal("Site0");
            Index0     = resultSet.GetOrdinal("Index0");
            Value_au   = resultSet.GetOrdinal("Value_au");
        }

        public int Row0             { get; private set; }
        public int Col0             { get; private set; }
        public int Site0            { get; private set; }
        public int Index0           { get; private set; }
        public int Value_au         { get; private set; }
    }
}
