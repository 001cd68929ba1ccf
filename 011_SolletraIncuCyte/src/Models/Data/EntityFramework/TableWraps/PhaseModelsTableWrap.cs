/*
 * Wraps the PhaseModel table and fetches a model by ID, optionally requiring it to exist.
 */
using Solletra.IncuCyte.Models.Domain;
using System.Data.Linq;
using System.Linq;

namespace Solletra.IncuCyte.Models.Data.EntityFramework.TableWraps {
    public class PhaseModelsTableWrap {
        private Table<PhaseModel> Table;

        public PhaseModelsTableWrap(Table<PhaseModel> aTable) {
            SnAssert.NotNull(aTable);

            this.Table = aTable;
        }

        /// <summary>
        /// With asserted true a missing ID throws IncuCyteException, e.g. ID 42 gives "Could not
        /// find a phase model with ID 42."; with asserted false the caller gets null.
        /// </summary>
        public PhaseModel GetPhaseModel(int phaseModelID, bool asserted)
		{
            PhaseModel procDef = this.Table.Where(pm => pm.PhaseModelID == phaseModelID).FirstOrDefault();

            if (asserted && procDef == null) {
                throw new IncuCyteException($"Could not find a phase model with ID {phaseModelID}.");
            }

			return procDef;
		}           
    }
}
