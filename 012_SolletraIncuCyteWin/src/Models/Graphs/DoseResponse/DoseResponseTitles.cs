/*
 * Adds the two titles of a dose-response chart, built with the time-plot title builder. The main
 * title joins the vessel name and relative time stamp with " - ". The subtitle is the compound
 * replicate name followed by " - Concentration Response". Add inserts the main title first, so it
 * comes before the subtitle in the chart's title collection.
 */
using DevExpress.XtraCharts;
using Solletra.IncuCyte.Client.Models.GraphingExporting;
using Solletra.IncuCyte.Win.Models.GraphingExporting;
using System;


namespace Solletra.IncuCyte.Win.Models.Graphs.DoseResponse
{
    public class DoseResponseTitles : DoseResponseGraphBase
    {
        public void Add(ChartControl chart, DoseResponseDataSource dataSource)
        {
            if (chart == null)
            {
                throw new ArgumentNullException();
            }

            if (dataSource == null)
            {
                throw new ArgumentNullException();
            }

            AddMainTitle(chart, dataSource);
            AddSubTitle(chart, dataSource);
        }

        #region private
        private void AddMainTitle(ChartControl chart, DoseResponseDataSource dataSource)
        {
            string mainTitleBuilder = dataSource.VesselName + " - " + dataSource.RelativeTimeStamp;

            var titles = new TimePlotGraphTitlesBuilder().UsingMainTitle(mainTitleBuilder).Build();

            var mainTitle = titles.MainTitle;

            chart.Titles.Add(mainTitle);
        }

        private void AddSubTitle(ChartControl chart, DoseResponseDataSource dataSource)
        {
            string subTitleBulder = dataSource.CompoundReplicateName + " - Concentration Response";
            // The builder is given the same text for both titles, and only its SubTitle object is
            // kept.
            var titles = new TimePlotGraphTitlesBuilder().UsingMainTitle(subTitleBulder).UsingSubTitle(subTitleBulder).Build();

            var subTitle = titles.SubTitle;

            chart.Titles.Add(subTitle);
        }
        #endregion
    }
}
