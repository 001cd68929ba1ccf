/*
 * Looks up an AlysJobProcessingModels row for a job and task type in a LINQ to SQL table held
 * since construction.
 */
namespace Solletra.IncuCyte.Models.Data.EntityFramework.TableWraps
{
	using Solletra.IncuCyte.Models.Domain.Analysis.Jobs.Tasks;
	using System.Data.Linq;
	using System.Linq;

	public class AlysJobProcessingModelsTableWrap
	{
		private Table<AlysJobProcessingModels> Table;

		public AlysJobProcessingModelsTableWrap(Table<AlysJobProcessingModels> aTable)
		{
			SnAssert.NotNull(aTable);

			this.Table = aTable;
		}

		public AlysJobProcessingModels GetProcessingModel(int alysJobID, AlysJobTaskTypeCode taskType)
		{
            // The enum is converted to its stored integer before the query, so the comparison is
            // against the database column's value.
            int taskTypeID = DbEnumTypeConverter.ToAlysJobTaskTypeCodeValue32(taskType);

            // Returns null when no row matches; if several match, which one comes back is not
            // fixed by any ordering.
            return this.Table.Where(x => x.AlysJobID == alysJobID && x.AlysJobTaskTypeID == taskTypeID).FirstOrDefault();
		}     
    }
}
