/*
 * Builds a FilesCopierTracker around a FilesCopier given null, true, and the patient and impatient
 * IO retry specs from IncuCyteConstants.
 */
using Solletra.IncuCyte.Models.Domain.Vessels;
using Solletra.IO;
using System.Data.Linq;

namespace Solletra.IncuCyte.Models.Domain.Archiving
{
	public static class ArchiveUtils
	{
		public static FilesCopierTracker CreateFilesCopierTracked()
		{
			return new FilesCopierTracker(new FilesCopier(null, true, IncuCyteConstants.PatientIORetrySpec, IncuCyteConstants.ImpatientIORetrySpec));
		}
	}
}
