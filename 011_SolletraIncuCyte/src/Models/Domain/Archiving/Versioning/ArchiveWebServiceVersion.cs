/*
 * Adds nothing to IncuCyteVersion; the version string goes straight to its constructor.
 */
namespace Solletra.IncuCyte.Models.Domain.Archiving.Versioning
{
	public class ArchiveWebServiceVersion: IncuCyteVersion
	{
		public ArchiveWebServiceVersion(string version)
			: base(version)
		{
		}
	}
}
