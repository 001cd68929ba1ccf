/*
 * Provides the fundamental metric identifiers for ATP analysis jobs. Phase and Atp hold fixed
 * identifiers for count, area and eccentricity. Color builds intensity identifiers on demand for
 * one color channel. Each identifier pairs a metric channel with a metric type.
 */
using System.Diagnostics;
using Solletra.IncuCyte.Models.Domain.Graphing;

namespace Solletra.IncuCyte.Models.Domain.Analysis.ATP.Jobs
{
public static class AtpFundamentalIdentifiers
    {        
        public static class Phase
        {
            /// <summary>
            /// Static readonly, so each identifier is initialized once per run and the field itself
            /// cannot be reassigned.
            /// </summary>
            public static readonly FundamentalMetricIdentifier Count
                = new FundamentalMetricIdentifier() { Channel = MetricChannel.Phase, MetricType = MetricTypeCode.Count };

            public static readonly FundamentalMetricIdentifier Area
                = new FundamentalMetricIdentifier() { Channel = MetricChannel.Phase, MetricType = MetricTypeCode.Area };

            public static readonly FundamentalMetricIdentifier Eccentricity
                = new FundamentalMetricIdentifier() { Channel = MetricChannel.Phase, MetricType = MetricTypeCode.Eccentricity };
        }

        /// <summary>
        /// Unlike Phase and Atp, Color is an instantiable class, so each instance stands for one
        /// color channel.
        /// </summary>
        public class Color
        {
            #region construction
            public Color(MetricChannel colorMetricChannel)
            {
                // Only Color1 and Color2 are expected here; Debug.Assert checks this in debug
                // builds only, so release builds accept any channel.
                Debug.Assert(MetricChannel.Color1 == colorMetricChannel
                            ||
                                MetricChannel.Color2 == colorMetricChannel);

                ColorMetricChannel = colorMetricChannel;
            }

            public MetricChannel ColorMetricChannel { get; }
            #endregion construction

            public FundamentalMetricIdentifier MeanIntensity
            {
                get
                {
                    // A new identifier is built on every read, pairing this instance's channel
                    // with Intensity.
                    return new FundamentalMetricIdentifier() { Channel = ColorMetricChannel, MetricType = MetricTypeCode.Intensity };
                }
            }
            public FundamentalMetricIdentifier IntegratedIntensity
            {
                get
                {
                    // Example: new Color(MetricChannel.Color2).IntegratedIntensity pairs Color2
                    // with IntegratedIntensity.
                    return new FundamentalMetricIdentifier() { Channel = ColorMetricChannel, MetricType = MetricTypeCode.IntegratedIntensity };
                }
            }
        }

        public static class Atp
        {
            public static readonly FundamentalMetricIdentifier Count
                = new FundamentalMetricIdentifier() { Channel = MetricChannel.Atp, MetricType = MetricTypeCode.Count };

            public static readonly FundamentalMetricIdentifier Area
                = new FundamentalMetricIdentifier() { Channel = MetricChannel.Atp, MetricType = MetricTypeCode.Area };

            public static readonly FundamentalMetricIdentifier Eccentricity
                = new FundamentalMetricIdentifier() { Channel = MetricChannel.Atp, MetricType = MetricTypeCode.Eccentricity };
        }
    }
}
