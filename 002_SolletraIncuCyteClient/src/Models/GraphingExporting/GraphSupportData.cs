/*
 * Holds the user preferences, user, graph customizations and vessel set that graph exporting
 * reads, and resolves replicate colors from the vessel's plate map. The metric-specific
 * constructors and the SavedGraphVessel constructor chain to the three-argument constructor, then
 * set Vessel and a one-element Vessels list holding that same object. Both color lookups read
 * Vessel.GroupBy and the plate map's replicates, so Vessel must be set before either is called.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using Solletra.IncuCyte.Client.Models.GraphingSave;
using Solletra.IncuCyte.Models.Domain.Graphing;
using Solletra.IncuCyte.Client.Models.PlateMaps;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Scans;
using Solletra.IncuCyte.Models.Domain.Users;

namespace Solletra.IncuCyte.Client.Models.GraphingExporting
{
    public class GraphSupportData
    {
        /// <summary>
        /// The chained constructor runs first and has already checked preferences; this one then
        /// wraps the scan vessel, job, grouping and metric in a new SavedGraphVessel under the
        /// given graph ID.
        /// </summary>
        public GraphSupportData(IncuCyteUserPreferences preferences, User user, GraphCustomizationData graphCustomizations, Guid graphID,
                                ScanVessel vessel, Job job, RegionGroup groupBy, ITimePlotMetric metric)
            : this(preferences, user, graphCustomizations)
        {
            SnAssert.NotNull(preferences, vessel, metric);

            Vessel = new SavedGraphVessel(graphID, vessel, job, groupBy, metric);
            Vessels = new List<SavedGraphVessel> { Vessel };
        }

        public GraphSupportData(IncuCyteUserPreferences preferences, User user, GraphCustomizationData graphCustomizations, Guid graphID,
                                ScanVessel vessel, Job job, RegionGroup groupBy, IHistogramMetric metric)
            : this(preferences, user, graphCustomizations)
        {
            SnAssert.NotNull(preferences, vessel, metric);

            Vessel = new SavedGraphVessel(graphID, vessel, job, groupBy, metric);
            Vessels = new List<SavedGraphVessel> { Vessel };
        }

        /// <summary>
        /// Uses the given SavedGraphVessel as is, so Vessels[0] and Vessel are the same instance.
        /// </summary>
        public GraphSupportData(IncuCyteUserPreferences preferences, User user, GraphCustomizationData graphCustomizations, SavedGraphVessel vessel) : this(preferences, user, graphCustomizations)
        {
            SnAssert.NotNull(vessel);

            Vessel = vessel;
            Vessels = new List<SavedGraphVessel> { Vessel };
        }

        /// <summary>
        /// Leaves Vessel and Vessels null, so calling either color lookup on an instance built only
        /// this way throws a NullReferenceException.
        /// </summary>
        public GraphSupportData(IncuCyteUserPreferences preferences, User user, GraphCustomizationData graphCustomizations)
        {
            SnAssert.NotNull(preferences);

            Preferences = preferences;
            User = user;
            GraphCustomizations = graphCustomizations;
        }

        /// <summary>
        /// Sets only Vessel, from the scan vessel alone, and leaves GraphCustomizations and Vessels
        /// null.
        /// </summary>
        public GraphSupportData(IncuCyteUserPreferences preferences, User user, ScanVessel vessel)
        {
            SnAssert.NotNull(preferences);

            Preferences = preferences;
            User = user;

            Vessel = new SavedGraphVessel(vessel);
        }

        public IncuCyteUserPreferences Preferences { get; private set; }

        public User User { get; private set; }

        public GraphCustomizationData GraphCustomizations { get; private set; }

        public SavedGraphVessel Vessel { get; private set; }

        public List<SavedGraphVessel> Vessels { get; private set; }

        /// <summary>
        /// Returns an empty dictionary unless the vessel is grouped by replicates.
        /// </summary>
        public Dictionary<string, Color> RetrieveReplicatePalette(List<GraphTable> graphTables)
        {
            var palette = new Dictionary<string, Color>();

            if (Vessel.GroupBy == RegionGroup.Replicates)
            {
                var map = Vessel.VesselDocumentation.MapRef.Map;
                var replicates = map.Replicates;
                var itemConcentrations = WellDescriptionGenerator.BuildItemConcentrations(map);

                // A table whose name matches no replicate still gets an entry, holding
                // default(Color), which is Color.Empty. For example, tables "A" and "B" with only
                // "A" in the map give {A: its color, B: Color.Empty}. A repeated table name
                // overwrites its earlier entry.
                foreach (var metricData in graphTables)
                {
                    palette[metricData.TableName] = replicates.Where(p => p.GetFullReplicateDescription().Equals(metricData.TableName, StringComparison.InvariantCultureIgnoreCase))
                                                              .Select(p => WellDescriptionGenerator.GetReplicateColor(p, itemConcentrations)).FirstOrDefault();
                }
            }

            return palette;
        }

        /// <summary>
        /// Unlike the palette, this method never returns Color.Empty.
        /// </summary>
        public Color RetrieveReplicateColor(bool supportsReplicates, string replicateName)
        {
            var color = Color.Empty;
            if (!supportsReplicates)
            {
                throw new InvalidOperationException("Attempt to retrieve replicate colors for graph that does not support replicates");
            }

            // When the vessel is not grouped by replicates, color stays Color.Empty and the check
            // below throws.
            if (Vessel.GroupBy == RegionGroup.Replicates)
            {
                var map = Vessel.VesselDocumentation.MapRef.Map;
                var replicates = map.Replicates;
                var itemConcentrations = WellDescriptionGenerator.BuildItemConcentrations(map);

                color = replicates.Where(p => p.GetFullReplicateDescription().Equals(replicateName, StringComparison.InvariantCultureIgnoreCase))
                                                          .Select(p => WellDescriptionGenerator.GetReplicateColor(p, itemConcentrations)).FirstOrDefault();
            }

            // Also reached when no replicate's full description matches replicateName ignoring
            // case, because FirstOrDefault then yields Color.Empty.
            if (color == Color.Empty)
            {
                throw new UnexpectedCaseException("Unable to find graph table for matching replicate");
            }

            return color;
        }
    }
}
