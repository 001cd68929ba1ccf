using Solletra.IncuCyte.Models.Domain.Graphing;
using Solletra.IncuCyte.Win.Mvvm.Views.GraphingExporting;
using Xunit;

namespace Solletra.IncuCyte.Win.Tests
{
    /// <summary>
    /// D15: Graph Metrics opens the graph specification, and Graph opens the graph window; both
    /// views are made with their view models and bound, the graph's menus showing its settings.
    /// </summary>
    public class GraphWindowTests
    {
        [Fact]
        public void SpecificationAndGraphViewsAreMadeWithTheirBoundViewModels()
        {
            using (var specification = new GraphSpecificationView())
            using (var graph = new GraphView())
            {
                Assert.NotNull(specification.ViewModel);
                Assert.Equal(GraphType.TimePlot, specification.ViewModel.SelectedMetricType);
                Assert.Equal(ErrorCalculationType.PerWell, graph.ViewModel.ErrorType);
                Assert.Equal(XScaleUnits.Hours, graph.ViewModel.XDisplayUnits);
                Assert.False(graph.ViewModel.IsTimePlot);
            }
        }

        /// <summary>D16: the Concentration Response tab selects the dose-response graph (its button's Selected is bound both ways).</summary>
        [Fact]
        public void ConcentrationResponseTabSelectsTheDoseResponseGraph()
        {
            using (var specification = new GraphSpecificationView())
            {
                var tab = (Solletra.Win.Controls.SnSelectableUltraFlatButton)specification.Controls.Find("_doseResponseSimpleButton", true)[0];
                tab.PerformClick();
                Assert.Equal(GraphType.DoseResponse, specification.ViewModel.SelectedMetricType);
                Assert.True(tab.Selected);
            }
        }
    }
}
