/*
 * Holds the objects that failed NeuroTrack filtering, in three lists: phase cells, color cells and
 * nuclei. Static counters give a list's size, with 0 when the holder or the list is null, so
 * callers need no null checks.
 */
using System.Collections.Generic;
using Solletra.IncuCyte.Models.Domain.Analysis.NeuroTrack.Metrics;
using Solletra.IncuCyte.Models.Domain.Analysis.NeuroTrack.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Images.ChannelTypes;
using Solletra.IncuCyte.Models.Domain.Jobs.SegmentColor;
using Solletra.IncuCyte.Models.Domain.Jobs.SegmentPhase;

namespace Solletra.IncuCyte.Models.Domain.Analysis.NeuroTrack.Tasks
{
    /// <summary>
    /// Public fields are filled directly by callers; any of the three lists may be left null.
    /// </summary>
    public class NtFailFilterObjects
    {
        #region Fields
        /// <summary>
        /// Phase-segmented cell objects that failed the filters; read by GetCellCount.
        /// </summary>
        public List<PhaseObject> CellObjects;

        /// <summary>
        /// Color-segmented cell objects that failed the filters; read by GetColorCellCount.
        /// </summary>
        public List<BasicColorObject> ColorCellObjects;

        /// <summary>
        /// Nucleus objects that failed the filters; read by GetNucleusCount.
        /// </summary>
        public List<BasicColorObject> NucleusObjects;

        #endregion

        #region Methods
        /// <summary>
        /// Static so it can take a null holder; for example, a holder whose CellObjects was never
        /// set counts 0, the same as a null holder.
        /// </summary>
        public static int GetCellCount(NtFailFilterObjects fails)
        {
            if (fails == null || fails.CellObjects == null)
            {
                return 0;
            }
            return fails.CellObjects.Count;
        }

        /// <summary>
        /// Null-safe count of failed color cells, following the same rule as GetCellCount.
        /// </summary>
        public static int GetColorCellCount(NtFailFilterObjects fails)
        {
            if (fails == null || fails.ColorCellObjects == null)
            {
                return 0;
            }
            return fails.ColorCellObjects.Count;
        }

        /// <summary>
        /// Null-safe count of failed nuclei, following the same rule as GetCellCount.
        /// </summary>
        public static int GetNucleusCount(NtFailFilterObjects fails)
        {
            if (fails == null || fails.NucleusObjects == null)
            {
                return 0;
            }
            return fails.NucleusObjects.Count;
        }
        #endregion
    }
}
