using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Solletra.IncuCyte.Models.Devices.BuildTypes;
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Models.Domain.Analysis.AlysChannelTypes;
using Solletra.IncuCyte.Models.Domain.Analysis.BasicAnalyzer.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Analysis.Metrics;
using Solletra.IncuCyte.Models.Domain.Graphing;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Images.Channels.Ons;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.ProcDefs.ImageStacks;
using Solletra.IncuCyte.Models.Domain.Users;
using Solletra.IncuCyte.Models.Domain.Vessels;
using Solletra.IncuCyte.Win.Mvvm.Views.GraphingExporting;
using Solletra.IncuCyte.Win.Mvvm.Views.GraphingExporting.Metrics;
using Xunit;

namespace Solletra.IncuCyte.Win.Tests
{
    /// <summary>
    /// The window service builds the Deep View's Graph Metrics window and its Edit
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

        /// <summary>
        /// A Metric change refills "Normalized to" (cleared, then filled); with no normalization
        /// set it shows <None> again, not an empty box.
        /// </summary>
        [Fact]
        public void NormalizedToShowsNoneAgainAfterAMetricChange()
        {
            using (var create = new CreateCustomMetricView())
            {
                create.ViewModel.Initialize(NewProvider(out _), null, null);
                var normalizedTo = create.Controls.Find("_denomChannelComboBoxEdit", true)[0];
                Assert.Equal("<None>", normalizedTo.Text);
                create.ViewModel.SelectedNumType = create.ViewModel.NumTypes.Last();
                Assert.Equal("<None>", normalizedTo.Text);
            }
        }

        /// <summary>
        /// Edit Metrics lists the proc def's stored custom metrics when it opens (its list filled
        /// only on an activation nobody made, so it stayed empty).
        /// </summary>
        [Fact]
        public void EditMetricsListsTheStoredMetrics()
        {
            var provider = NewProvider(out var def);
            var metric = ProcDefMetric.NewProcDefMetric(MetricClassification.None, MetricChannel.Phase, MetricTypeCode.Area, MetricValue.Confluence, null, MetricClassification.None,
                MetricChannel.None, MetricTypeCode.None, null, MetricValue.None, ScanNormalizationMode.None, null, MetricUnitsOption.Ratio, "Conf Area", null, JobTypeCode.BasicAnalyzer);
            using (var edit = new EditMetricsView())
            {
                edit.ViewModel.InitializeForSoloProcDef(null, provider, null, def, new[] { metric });
                var list = (DevExpress.XtraTreeList.TreeList)edit.Controls.Find("_displayMetricsTreeList", true)[0];
                Assert.Equal("Conf Area", Assert.Single(list.Nodes).GetDisplayText(0));
            }
        }

        /// <summary>
        /// Create Metric's OK button (AutoWidthInLayoutControl, its item designed 25 wide) shows its
        /// whole caption at the dialog's size, not "…".
        /// </summary>
        [Fact]
        public void TheCreateMetricOkButtonIsAsWideAsItsCaption()
        {
            using (var create = new CreateCustomMetricView { Dock = DockStyle.Fill })
            using (var form = new Form { ClientSize = create.Size })
            {
                form.Controls.Add(create);
                form.Show();
                Application.DoEvents();
                var ok = (SimpleButton)create.Controls.Find("_saveSimpleButton", true)[0];
                Assert.InRange(ok.Width, ok.CalcBestSize().Width, create.Width);
            }
        }

        /// <summary>
        /// With no classifications the Normalize to Scan and Display as boxes leave the hidden
        /// classification column, but not for column 0, where their row labels stand.
        /// </summary>
        [Fact]
        public void WithoutClassificationsTheScanAndUnitsBoxesKeepClearOfTheirLabels()
        {
            using (var create = new CreateCustomMetricView { Dock = DockStyle.Fill })
            using (var form = new Form { ClientSize = create.Size })
            {
                create.ViewModel.Initialize(NewProvider(out _), null, null);
                form.Controls.Add(create);
                form.Show();
                Application.DoEvents();
                Assert.False(create.ViewModel.HasClassifications);
                foreach (var (box, label) in new[] { ("_scansLayoutControlItem", "simpleLabelItem7"), ("_displayUnitsLayoutControlItem", "simpleLabelItem8") })
                    Assert.NotEqual(Item(create, label).OptionsTableLayoutItem.ColumnIndex, Item(create, box).OptionsTableLayoutItem.ColumnIndex);
            }
        }

        static DevExpress.XtraLayout.BaseLayoutItem Item(CreateCustomMetricView view, string name) =>
            (DevExpress.XtraLayout.BaseLayoutItem)typeof(CreateCustomMetricView).GetField(name, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(view);

        static CustomMetricProvider NewProvider(out BaProcDef def)
        {
            var user = new User(1, "admin", "", UserPermissionLevelTypeCode.Admin, true, false);
            def = new BaProcDef(new ProcDefImageStackSet(1, new CubeState(1, "Cube", new CubeColorStateSet()).ToCube(), ObjectiveMagnificationCode.x10.ToObjectiveMagnification(),
                JobTypeCode.BasicAnalyzer.ToJobType(), "Set", new ImageChannelOnSet(new ImageChannelColorOnSet(false, false, false), new ImageChannelOn(true)),
                user, false, new ProcDefImageStack[0], null, new ImageSize(48, 48, 1.24f)), "Count", user, BuildTypeCode.Standard3Colors.ToBuildType(), new List<OverlapChannelType>());
            return new CustomMetricProvider(null, def, new IncuCyteUserPreferences(Path.GetTempFileName(), skipLoad: true));
        }
    }
}
