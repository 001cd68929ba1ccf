
/*
 * Creates singleton process guards for archive demo work, named by a fixed analysis processor id
 * or by an archive directory. The static Acquire methods only call the matching constructor. The
 * base guard receives the resulting id string.
 */
using Solletra.Threading.SingletonProcesses;
namespace Solletra.IncuCyte.Models.Domain.Analysis.ArchiveDemos
{
    public class ArchiveDemoActivitySingletonGuard : SingletonProcessGuard
    {
        // ----------------------------------------------------------------------------------------
        public static ArchiveDemoActivitySingletonGuard AcquireAnyAnalysisRights()
        {
            return new ArchiveDemoActivitySingletonGuard();
        }

        // ----------------------------------------------------------------------------------------
        public static ArchiveDemoActivitySingletonGuard AcquireUseRights(IncuCyteArchiveUri aUri)
        {
            return new ArchiveDemoActivitySingletonGuard(aUri);
        }

        // ----------------------------------------------------------------------------------------
        public ArchiveDemoActivitySingletonGuard()
            : base("IncuCyteArchiveAnalysisJobProcessor")
        {
        }

        // ----------------------------------------------------------------------------------------
        public ArchiveDemoActivitySingletonGuard(IncuCyteArchiveUri aUri)
            : base(GetAppID(aUri))
        {
        }

        // ----------------------------------------------------------------------------------------
        public static string GetAppID(IncuCyteArchiveUri archiveUri)
        {
            SnAssert.NotNull(archiveUri);
            // Backslashes become forward slashes, so the same directory written either way gives
            // the same id; for example, "Arch\Demo1" becomes "Arch/Demo1".
            return archiveUri.ArchiveDir.Replace('\\', '/');
        }
    }
}
