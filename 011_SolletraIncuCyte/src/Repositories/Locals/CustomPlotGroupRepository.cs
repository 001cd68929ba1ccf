/*
 * Stores and loads user-defined plot groups, each a named set of swells on a vessel grid with
 * given row and column counts. Creating a group builds the entity with one area row per swell,
 * inserts it and submits at once, so the database-assigned ID can be returned. Loading filters
 * groups by grid size and maps each entity and its areas back to a state object. Deletion only
 * queues the removal of the areas and the group, and leaves the submit to the caller.
 */
using Solletra.IncuCyte.Models;
using Solletra.IncuCyte.Models.Domain;
using Solletra.IncuCyte.Models.Data;
using Solletra.IncuCyte.Models.Data.EntityFramework;
using Solletra.IncuCyte.Models.Domain.Graphing;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Services;
using Solletra.IncuCyte.Models.Devices.Optics;
using System;
using System.Collections.Generic;
using System.Linq;
using Solletra.IncuCyte.Models.Domain.Vessels;
using CustomPlotGroup = Solletra.IncuCyte.Models.Data.EntityFramework.CustomPlotGroup;

namespace Solletra.IncuCyte.Repositories.Locals
{
    public class CustomPlotGroupRepository : LocalRepository
    {
        public CustomPlotGroupRepository(LocalRepositorySet aRepository)
            : base(aRepository)
        { }

        public int CreateCustomPlotGroup(CustomPlotGroupState grp)
        {
            var newPg = new CustomPlotGroup();
            newPg.Name = grp.Name;
            newPg.SwellColumnCount = grp.SwellColumnCount;
            newPg.SwellRowCount = grp.SwellRowCount;
            // Each swell becomes one area row attached to the new group, so the areas are inserted
            // together with it on submit.
            grp.Swells.ToList().ForEach(delegate(SwellState s)
            {
                newPg.CustomPlotGroupAreas.Add(CreatePlotGroupArea(s));
            });
            DbContext.MainDbContext.DB.CustomPlotGroups.InsertOnSubmit(newPg);
            DbContext.MainDbContext.DB.SubmitChanges();
            return newPg.CustomPlotGroupID;
        }

        private CustomPlotGroupArea CreatePlotGroupArea(SwellState s)
        {
            // Convert.ToByte throws OverflowException for indices outside 0 to 255; row 3, column
            // 11 is stored as SwellRow0 3 and SwellColumn0 11.
            return new CustomPlotGroupArea() { SwellRow0 = Convert.ToByte(s.RowZeroBased), SwellColumn0 = Convert.ToByte(s.ColumnZeroBased) };
        }

        public void DeleteCustomPlotGroup(int customPlotGroupID)
        {
            var areas = this.MainEntityDB.CustomPlotGroupAreas.Where(g => g.CustomPlotGroupID == customPlotGroupID);
            if (areas != null)
            {
                if (areas.Any())
                {
                    this.MainEntityDB.CustomPlotGroupAreas.DeleteAllOnSubmit(areas);
                }
            }
            var cpg = this.MainEntityDB.CustomPlotGroups.Where(gr => gr.CustomPlotGroupID == customPlotGroupID).FirstOrDefault();
            if (cpg != null)
            {
                this.MainEntityDB.CustomPlotGroups.DeleteOnSubmit(cpg);
            }
        }

        public List<CustomPlotGroupState> GetCustomPlotGroups(byte vesselRows, byte vesselColumns)
        {
            // Only groups whose stored counts match the vessel exactly are returned; for example,
            // a request for 8 rows and 12 columns skips groups saved for a 16 by 24 grid.
            return this.MainEntityDB.CustomPlotGroups.Where(g => g.SwellRowCount == vesselRows && g.SwellColumnCount == vesselColumns).Select(g => GetGroupFromEntity(g)).ToList();
        }

        private CustomPlotGroupState GetGroupFromEntity(CustomPlotGroup grp)
        {
            return new CustomPlotGroupState()
            {
                CustomPlotGroupID = grp.CustomPlotGroupID,
                Name = grp.Name,
                SwellColumnCount = grp.SwellColumnCount,
                SwellRowCount = grp.SwellRowCount,
                Swells = grp.CustomPlotGroupAreas.ToArray().Select(s => new SwellState((int)s.SwellRow0, (int)s.SwellColumn0)).ToArray()
            };
        }
    }
}
