/*
 * RatioType wraps one channel configuration and hands it out through OneConfig, so the manager
 * path DvRatioBlendControl follows only ever sees that configuration. The test loads the control
 * from the configuration under Vessel autoscale with range 0.5 to 1.5. It then switches the stored
 * configuration to Manual with range 2 to 50, loads it again and writes the control back with
 * UpdateConfig. The stored mode and range must come out of that round trip unchanged.
 */
using System.Collections.Generic;
using Solletra.IncuCyte.Drawing.DeepView;
using Solletra.IncuCyte.Drawing.DeepView.Controls;
using Solletra.IncuCyte.Models.Domain.Analysis.ATP.ImageTypes;
using Solletra.IncuCyte.Models.Domain.Images.DeepView;
using Solletra.IncuCyte.Win.VesselViewing.DeepViews.Blending;
using Xunit;

namespace Solletra.IncuCyte.Win.Tests
{
    /// <summary>
    /// An ATP ratio channel shown with autoscale gets a stored configuration in manual mode with
    /// its own range: the panel shows that range, and the next change keeps it.
    /// </summary>
    public class DvRatioBlendControlTests
    {
        /// <summary>The ratio type with its configuration in a list of its own.</summary>
        private class RatioType : AtpRatioImageType
        {
            /// <summary>
            /// Public so the test can change the configuration after the control has been built
            /// around the type.
            /// </summary>
            public readonly DvEngineColorChannelConfiguration Config;

            public RatioType()
            {
                // The type passes itself to the configuration it owns.
                Config = new DvEngineColorChannelConfiguration(0, this);
                // The property is looked up on the base configuration type that declares it and
                // given a fresh DvColorChannelConfig, so later writes to ColorConfig.On and Range
                // have an object to land on.
                typeof(DvEngineColorChannelBaseConfiguration).GetProperty("ColorConfig").SetValue(Config, new DvColorChannelConfig());
            }

            /// <summary>
            /// The manager argument is ignored: each call wraps the same single configuration.
            /// </summary>
            public override IDvEngineChannelConfigList GetConfigListForType(DvEngineChannelConfigManager manager) => new OneConfig(Config);
        }

        /// <summary>
        /// Yields its one configuration; hiding and user preferences are no-ops.
        /// </summary>
        private class OneConfig : IDvEngineChannelConfigList
        {
            private readonly DvEngineChannelConfiguration _config;
            public OneConfig(DvEngineChannelConfiguration config) { _config = config; }
            public IEnumerable<DvEngineChannelConfiguration> GetConfigs() { yield return _config; }
            public void HideConfig(IEnumerable<DvEngineChannelConfiguration> config) { }
            public void SetUserPrefs(IncuCyteUserPreferences userPrefs) { }
        }

        [Fact]
        public void AStoredManualRangeIsLoadedAndKept()
        {
            var type = new RatioType();
            var manager = new DvEngineChannelConfigManager();
            using (var control = new DvRatioBlendControl(type, false, true, false))
            {
                type.Config.ColorConfig.On = true;
                type.Config.DvAutoScaleMode = DvAutoScaleModeCode.Vessel;
                type.Config.ColorConfig.Range = new DvColorRange(0.5f, 1.5f);
                // First load, under Vessel autoscale.
                control.UpdateFromConfig(manager);

                type.Config.DvAutoScaleMode = DvAutoScaleModeCode.Manual;
                type.Config.ColorConfig.Range = new DvColorRange(2f, 50f);
                // Second load into the same control, now from the stored manual configuration.
                control.UpdateFromConfig(manager);
                // An empty list of other blend controls; writing back must keep Manual and must
                // not replace the stored range.
                control.UpdateConfig(manager, new List<IDvBlendControl>());

                Assert.Equal(DvAutoScaleModeCode.Manual, type.Config.DvAutoScaleMode);
                // Exact float comparison holds because 2 and 50 are exactly representable.
                Assert.Equal(2f, type.Config.ColorConfig.Range.Min);
                Assert.Equal(50f, type.Config.ColorConfig.Range.Max);
            }
        }
    }
}
