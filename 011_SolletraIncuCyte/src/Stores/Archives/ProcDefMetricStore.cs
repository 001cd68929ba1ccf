/*
 * Loads, saves and deletes ProcDef metrics in the archive repository, converting between
 * ProcDefMetric domain objects and ProcDefMetricState records. The async methods run their
 * repository work through Task.Run and open a fresh repository set each time. Every write calls
 * Commit before its set is disposed.
 */
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Graphing;
using Solletra.IncuCyte.Models.Domain.Users;
using Solletra.IncuCyte.Repositories.Locals;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Solletra.IncuCyte.Stores.Archives
{
	public class ProcDefMetricStore : ArchiveStoreBase, IProcDefMetricStore
	{
		public ProcDefMetricStore(ArchiveStoreSet aSet) :
			base(aSet)
		{
		}

		public async Task<List<ProcDefMetric>> GetAllProcDefMetrics(int procDefID)
		{
			return await Task.Run(() =>
				  {
					  using (var set = CreateRepoSet())
					  {
						  var states = set.ProcDefMetrics.GetAll(procDefID);
						  return states.Select(m => new ProcDefMetric(m)).ToList();
					  }
				  }
			);
		}

		public async Task<int> SaveProcDefMetric(int procDefID, ProcDefMetric val)
		{
			return await Task.Run(() =>
			   {
				   var state = new ProcDefMetricState(val);
				   using (var set = CreateRepoSet())
				   {
					   var procDefMetricId = set.ProcDefMetrics.SaveProcDefMetric(procDefID, state);
					   // The caller's object receives the saved id here; the set is then committed
					   // and the same id is returned.
					   val.UpdateIdAfterSave(procDefMetricId);
					   set.Commit();
					   return (procDefMetricId);
				   }
			   });
		}

		public async Task DeleteProcDefMetric(int procDefMetricID)
		{
			await Task.Run(() =>
				{
					using (var set = CreateRepoSet())
					{
						set.ProcDefMetrics.DeleteProcDefMetric(procDefMetricID);
						set.Commit();
					}
				}
			);
		}

		public IEnumerable<ProcDefMetric> SaveProcDefMetrics(int procDefID, IEnumerable<ProcDefMetric> vals)
		{
			// A null vals becomes an empty array, so the repository is still asked to save an
			// empty collection for procDefID.
			var states = vals?.Select(x => new ProcDefMetricState(x))?.ToArray() ?? new ProcDefMetricState[] { };
			using (var set = CreateRepoSet())
			{
				set.ProcDefMetrics.SaveProcDefMetrics(procDefID, states);
				set.Commit();
			}
			// After the commit, a second set opened with procDefID rereads the metrics. The
			// returned objects therefore reflect what the repository now holds rather than the
			// caller's inputs.
			using (var set = CreateRepoSet(procDefID))
			{
				var states2 = set.ProcDefMetrics.GetProcDefMetrics(procDefID);
				return states2.Select(x => new ProcDefMetric(x)).ToArray();
			}
		}

		public IEnumerable<SearchProcDef> GetProcDefsThisCanApplyMetricsTo(int procDefID)
		{
			// The search is scoped to the ID of the current user from the store set's user store.
			var user = StoreSet.Users().Current;
			using (var set = CreateRepoSet())
			{
				var searchProcDefs = set.ProcDefMetrics.GetProcDefsThisCanApplyMetricsTo(procDefID, user.ID);
				return searchProcDefs.ToArray();
			}
		}
	}
}
