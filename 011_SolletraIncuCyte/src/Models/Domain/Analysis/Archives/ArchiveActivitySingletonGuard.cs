
/*
 * Guards archive analysis under two kinds of name. One fixed name is shared by all archive
 * analysis, and a per-archive name is taken from the archive directory with backslashes turned
 * into forward slashes, so C:\Data\A becomes C:/Data/A.
 */
using Solletra.Threading.SingletonProcesses;
namespace Solletra.IncuCyte.Models.Domain.Analysis.Archives
{
	public class ArchiveActivitySingletonGuard : SingletonProcessGuard
	{
		public static ArchiveActivitySingletonGuard AcquireAnyArchiveAnalysisRights()
		{
			return new ArchiveActivitySingletonGuard();
		}

		public static ArchiveActivitySingletonGuard AcquireArchiveUseRights(IncuCyteArchiveUri aUri)
		{
			return new ArchiveActivitySingletonGuard(aUri);
		}

		public ArchiveActivitySingletonGuard()
			: base("IncuCyteArchiveAnalysisJobProcessor")
		{

		}

		public ArchiveActivitySingletonGuard(IncuCyteArchiveUri aUri)
			: base(GetAppID(aUri))
		{

		}

		public static string GetAppID(IncuCyteArchiveUri archiveUri)
		{
			SnAssert.NotNull(archiveUri);
			return archiveUri.ArchiveDir.Replace(@"\", @"/");
		}
	}
}
