/*
 * Adds the two titles of a kinetic EC50 chart: a main title with the vessel name and a subtitle
 * naming the compound replicate, both built by TimePlotGraphTitlesBuilder. Add checks its inputs,
 * then adds the main title before the subtitle, so they appear in that order in chart.Titles.
 */
using System;
using System.Linq;

using DevExpress.XtraCharts;

using Solletra.IncuCyte.Client.Models.GraphingExporting;
using Solletra.IncuCyte.Win.Models.GraphingExporting;
using Solletra.IncuCyte.Win.Models.Graphs.DoseResponse;

namespace Solletra.IncuCyte.Win.Models.Graphs.KineticEc50
{
    public class KineticEc50Titles : KineticEc50GraphBase
    {
        public void Add(ChartControl chart, KineticEc50DataSource dataSource)
        {
            if (chart == null)
                throw new ArgumentNullException();
            if (dataSource == null)
                throw new ArgumentNullException();
            // An empty list would make First() throw in the title helpers, so it is rejected up
            // front.
            if (dataSource.ConcentrationData.Count == 0)
                throw new InvalidOperationException();

            AddMainTitle(chart, dataSource);
            AddSubTitle(chart, dataSource);
        }

        private void AddMainTitle(ChartControl chart, KineticEc50DataSource dataSource)
        {
            var representativePhaseData = dataSource.ConcentrationData.First();
            // A null vessel name gives an empty main title.
            var mainTitle = dataSource.VesselName ?? "";

            var title = (new TimePlotGraphTitlesBuilder()).UsingMainTitle(mainTitle).Build().MainTitle;
            chart.Titles.Add(title);
        }

        private void AddSubTitle(ChartControl chart, KineticEc50DataSource dataSource)
        {
            var representativePhaseData = dataSource.ConcentrationData.First();
            // Uses the first row's replicate name, giving for example "Drug A - EC50 over Time".
            var subTitle = representativePhaseData.CompoundReplicateName + " - EC50 over Time";

            var title = (new TimePlotGraphTitlesBuilder()).UsingMainTitle(subTitle).UsingSubTitle(subTitle).Build().SubTitle;
            chart.Titles.Add(title);
        }
    }
}
