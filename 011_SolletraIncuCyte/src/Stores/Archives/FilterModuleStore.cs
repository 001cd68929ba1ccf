/*
 * Answers filter-module queries against the archive. Only GetFilterModuleCompatibleAcquistions
 * reads data: it returns the valid acquisition types from the schedules repository on a worker
 * thread. The other three methods wait one second and then throw
 * IcNotExpectedFunctionalityException, so callers get a faulted task rather than a result.
 */
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Models.Domain.Acquisition;
using Solletra.IncuCyte.Repositories.Locals;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Solletra.IncuCyte.Stores.Archives
{
	public class FilterModuleStore : ArchiveStoreBase, IFilterModuleStore
	{
		public FilterModuleStore(ArchiveStoreSet aSet) :
			base(aSet)
		{
		}

		public async Task<ExpectedAndDetectedCube> DetectFilterModuleChanged()
		{
			await Task.Delay(1000);
			throw new IcNotExpectedFunctionalityException();
		}

		public async Task<List<AcquisitionTypeSupportData>> GetFilterModuleCompatibleAcquistions()
		{
			return await Task.Run(() =>
				  {
					  // The sequence is materialised with ToList before the repository set is
					  // disposed.
					  using (var set = CreateRepoSet())
					  {
						  var x = set.Schedules.GetValidAcquisitionTypes();
						  return x.ToList();
					  }
				  }
			  );

		}

		public async Task<bool> ResetDeviceForNewFilterModule(int usedID)
		{
			await Task.Delay(1000);
			throw new IcNotExpectedFunctionalityException();
		}

		public async Task<bool> SignalOpticsCheck()
		{
			await Task.Delay(1000);
			throw new IcNotExpectedFunctionalityException();
		}
	}
}
