using Solletra.IncuCyte.Models.Domain.Graphing;
using System.Collections.Generic;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using System.Threading.Tasks;

namespace Solletra.IncuCyte.Stores {
	/// <summary>
	/// Persists information about procdef metrics
	/// </summary>
	public interface IProcDefMetricStore {

		/// <summary>
		/// Saves procdef definition metrics, returning the inserted records
		/// </summary>
		/// <param name="procDefID"></param>
		/// <param name="vals"></param>
		/// <returns></returns>
		IEnumerable<ProcDefMetric> SaveProcDefMetrics(int procDefID, IEnumerable<ProcDefMetric> vals);

		/// <summary>
		/// Get all metrics associated with this proc def, including the base metrics, provided there is no other entry
		/// </summary>
		/// <param name="procDefID"></param>
		/// <returns></returns>
		Task<List<ProcDefMetric>> GetAllProcDefMetrics(int procDefID);

		/// <summary>
		/// Save an individual procdef metric, returning the new identifier
		/// </summary>
		/// <param name="procDefID"></param>
		/// <param name="val"></param>
		/// <returns></returns>
		Task<int> SaveProcDefMetric(int procDefID, ProcDefMetric val);

		/// <summary>
		/// Deletes a procdef definition metric
		/// </summary>
		/// <param name="procDefMetricID"></param>
		/// <returns></returns>
		Task DeleteProcDefMetric(int procDefMetricID);

		/// <summary>
		/// Get all SearchProcDefs that this procdef can safely apply its metrics to
		/// </summary>
		/// <param name="procDefID"></param>
		/// <returns></returns>
		IEnumerable<SearchProcDef> GetProcDefsThisCanApplyMetricsTo(int procDefID);
		}
	}
