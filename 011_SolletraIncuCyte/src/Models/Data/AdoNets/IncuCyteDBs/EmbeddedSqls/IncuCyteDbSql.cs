/*
 * Holds fixed SQL texts that read the Value of one AppSettings row by its Name. One property
 * serves the ArchiveIsDemo setting and the other serves ArchiveUniqueIdentifier.
 */
using System.Linq;

namespace Solletra.IncuCyte.Models.Data.AdoNets.IncuCyteDBs.EmbeddedSqls
{
    public class IncuCyteDbSql
    {
        public string SelectValueFromAppSettingsWhereNameEqualsArchiveIsDemo
        {
            get
            {
                // Each property returns a constant, so callers get the same text on every read.
                return @"SELECT Value from AppSettings where Name = 'ArchiveIsDemo';";
            }
        }

        public string SelectValueFromAppSettingsWhereNameEqualsArchiveUniqueIdentifier
        {
            get
            {
                return @"SELECT Value from AppSettings where Name = 'ArchiveUniqueIdentifier';";
            }
        }
    }
}
