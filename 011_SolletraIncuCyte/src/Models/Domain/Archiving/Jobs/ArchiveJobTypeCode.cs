/*
 * Lists the three archive job types, numbered 1 to 3, so the default value 0 names none of them.
 */
namespace Solletra.IncuCyte.Models.Domain.Archiving.Jobs
{
	public enum ArchiveJobTypeCode
	{
		ViaClient = 1,
		ViaDevice = 2,
		Auto = 3
	}
}
