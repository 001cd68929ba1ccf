/*
 * Wraps the SubPopMetricGateDefs table and lists the gate definitions of one proc def, optionally
 * requiring at least one.
 */
namespace Solletra.IncuCyte.Models.Data.EntityFramework.TableWraps
{
  using Solletra.IncuCyte.Models.Domain.Jobs.ProcDefs;
  using System;
	using System.Collections.Generic;
	using System.Data.Linq;
	using System.Linq;

	public class SubPopMetricGateDefsTableWrap
	{
		private Table<SubPopMetricGateDefs> Table;

		public SubPopMetricGateDefsTableWrap(Table<SubPopMetricGateDefs> aTable)
		{
			SnAssert.NotNull(aTable);

			this.Table = aTable;
		}

		/// <summary>
		/// ToList runs the query immediately. With asserted true an empty result throws
		/// ProcDefNotFoundException naming the proc def ID; otherwise an empty list is returned.
		/// </summary>
		public List<SubPopMetricGateDefs> GetSubPopMetricGateDefs(int procDefID, bool asserted)
		{
			List<SubPopMetricGateDefs> subPopMetricGateDefs = this.Table.Where(gd => gd.ProcDefID == procDefID).ToList();

			if (asserted && subPopMetricGateDefs.Count() == 0)
			{
				throw new ProcDefNotFoundException("SubPopMetricGateDefs ProcDefID={0} not found.", procDefID);
			}

			return subPopMetricGateDefs;
		}
	}
}
