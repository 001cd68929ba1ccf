/*
 * Builds the dose-response chart's legend. Initialize sets the legend's colours, font and
 * visibility. Add appends four text-only custom items showing the fitted top plateau, bottom
 * plateau, Hill slope and r squared, and Remove clears the custom items. The item names and the
 * value formatting come from the DoseResponseGraphBase base class. Add never clears earlier items,
 * so refreshing the values takes Remove followed by Add; otherwise each statistic is listed twice.
 */
using System;
using System.Drawing;

using DevExpress.Utils;
using DevExpress.XtraCharts;

using Solletra.IncuCyte.Client.Models.GraphingExporting;

namespace Solletra.IncuCyte.Win.Models.Graphs.DoseResponse
{

    public class DoseResponseLegendItems : DoseResponseGraphBase
    {

        /// <summary>
        /// One font instance per object, reused by every chart passed to Initialize.
        /// </summary>
        private readonly Font LegendFont = new Font("Arial", 8.0f);

        public void Initialize(ChartControl chart)
        {
            if (chart == null)
            {
                throw new ArgumentNullException();
            }
            chart.Legend.BackColor = Color.White;
            chart.Legend.Font = LegendFont;
            chart.Legend.ItemVisibilityMode = LegendItemVisibilityMode.ExceptNotRepresented;
            chart.Legend.TextColor = Color.Black;
            // With check boxes off, the legend cannot be used to toggle series, so it is purely
            // informational.
            chart.Legend.UseCheckBoxes = false;
            chart.Legend.Visibility = DefaultBoolean.True;
        }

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
            // The call order here sets the legend's top-to-bottom order of the statistics.
            AddTopPlateau(chart, dataSource);
            AddBottomPlateau(chart, dataSource);
            AddHillSlope(chart, dataSource);
            AddRSquared(chart, dataSource);
        }

        public void Remove(ChartControl chart)
        {
            if (chart == null)
            {
                throw new ArgumentNullException();
            }
            // This clears every custom item on the legend, including any that Add did not create.
            chart.Legend.CustomItems.Clear();
        }

        private void AddTopPlateau(ChartControl chart, DoseResponseDataSource dataSource)
        {
            // A transparent marker leaves only the label visible, since these items stand for fit
            // values rather than series.
            CustomLegendItem topPlateauItem = new CustomLegendItem
            {
                Name = TopPlateauLegendName,
                Text = "Top Plateau: " + GetDisplayValue(dataSource.TopPlateau),
                MarkerColor = Color.Transparent
            };
            chart.Legend.CustomItems.Add(topPlateauItem);
        }

        private void AddBottomPlateau(ChartControl chart, DoseResponseDataSource dataSource)
        {
            CustomLegendItem bottomPlateauItem = new CustomLegendItem
            {
                Name = BottomPlateauLegendName,
                Text = "Bot Plateau: " + GetDisplayValue(dataSource.BottomPlateau),
                MarkerColor = Color.Transparent
            };            
            chart.Legend.CustomItems.Add(bottomPlateauItem);
        }

        private void AddHillSlope(ChartControl chart, DoseResponseDataSource dataSource)
        {
            CustomLegendItem hillSlopeItem = new CustomLegendItem
            {
                Name = HillSlopeLegendName,
                Text = "Hill Slope: " + GetDisplayValue(dataSource.Slope),
                MarkerColor = Color.Transparent
            };
            chart.Legend.CustomItems.Add(hillSlopeItem);
        }       

        private void AddRSquared(ChartControl chart, DoseResponseDataSource dataSource)
        {
            // GetDisplayValue formats all four statistics the same way, so r squared follows the
            // same rounding and empty-value rules as the other three.
            CustomLegendItem rSquaredItem = new CustomLegendItem
            {
                Name = RSquaredLegendName,
                Text = "r Sq: " + GetDisplayValue(dataSource.RSquaredValue),
                MarkerColor = Color.Transparent
            };
            chart.Legend.CustomItems.Add(rSquaredItem);
        }
    }
}
