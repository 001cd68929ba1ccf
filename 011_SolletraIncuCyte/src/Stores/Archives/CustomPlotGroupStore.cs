/*
 * Wraps the archive's custom plot group repository: each method opens its own repository set,
 * makes one call on it, and disposes the set when the call returns. Rows read are wrapped as
 * CustomPlotGroup domain objects, and a group being created is first converted into a
 * CustomPlotGroupState.
 */
using Solletra.IncuCyte.Models.Domain.Graphing;
using Solletra.IncuCyte.Repositories.Locals;
using System.Linq;
using System.Data;
using System.Collections.Generic;
namespace Solletra.IncuCyte.Stores.Archives
{
    public class CustomPlotGroupStore:ArchiveStoreBase, ICustomPlotGroupStore
    {
        public CustomPlotGroupStore (ArchiveStoreSet aStoreSet):base(aStoreSet)
        {
        }

        public IEnumerable<CustomPlotGroup> GetCustomPlotGroups (byte vesselRows, byte vesselColumns)
        {
            using (ArchiveRepositorySet rs = CreateRepoSet ()) {
                // The vessel row and column counts go straight to the repository query, and each
                // row it yields is wrapped in a new CustomPlotGroup.
                return rs.CustomPlotGroups.GetCustomPlotGroups (vesselRows, vesselColumns).Select (g => new CustomPlotGroup (g));
            }
        }

        public int CreateCustomPlotGroup (CustomPlotGroup g)
        {
            using (ArchiveRepositorySet rs = CreateRepoSet ()) {
                return rs.CustomPlotGroups.CreateCustomPlotGroup (new CustomPlotGroupState(g));
            }
        }

        public void DeleteCustomPlotGroup (int customPlotGroupID)
        {
            using (ArchiveRepositorySet rs = CreateRepoSet ()) {
                rs.CustomPlotGroups.DeleteCustomPlotGroup (customPlotGroupID);
            }
        }
    }
}
