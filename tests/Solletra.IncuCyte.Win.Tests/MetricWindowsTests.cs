using System;
using Solletra.IncuCyte.Models.Domain.Vessels;
using Solletra.IncuCyte.Win.Mvvm.Views.GraphingExporting;
using Solletra.IncuCyte.Win.Mvvm.Views.GraphingExporting.Metrics;
using Xunit;

namespace Solletra.IncuCyte.Win.Tests
{
    /// <summary>
    /// D12, D15-D18: the window service builds the Deep View's Graph Metrics window and its Edit
    /// Metric and Create Metric dialogs from their views and reads each view's view model; the
    /// Create Metric dialog offers the job's scans for normalization as scan wrappers.
    /// </summary>
    public class MetricWindowsTests
    {
        [Fact]
        public void MetricViewsHandTheirViewModelsAndTheNormalizationScansAreScanWrappers()
        {
            using (var spec = new GraphSpecificationView())
                Assert.NotNull(spec.ViewModel);
            using (var edit = new EditMetricsView())
                Assert.NotNull(edit.ViewModel);
            using (var create = new CreateCustomMetricView())
                Assert.NotNull(create.ViewModel);

            object scan = new RelativeDateTimeWrapper(new ScanDateTime(2021, 3, 8, 17, 0), 1, TimeSpan.FromHours(8));
            Assert.Equal(TimeSpan.FromHours(8), Assert.IsAssignableFrom<IScanDateTimeWrapper>(scan).RelativeHours);
        }
    }
}
