using System;
using System.Collections.Generic;
using System.Linq;
using Solletra.IncuCyte.Models.Analysis.Metrics.Descriptions.Metrics;
using Solletra.IncuCyte.Models.Devices.Optics;

namespace Solletra.IncuCyte.Models.Domain.Graphing
{
    /// <summary>
    ///     A class that represents a metric fully described as a fundamental metric.
    /// </summary>
    public class FundamentalMetric
    {
        /// <summary>
        /// Each bound value stays unset until its With method is called, and the matching getter
        /// throws InvalidOperationException until then.
        /// </summary>
        private Solletra.IncuCyte.Models.Analysis.Metrics.Descriptions.Metrics.MetricDescriptionSet _description;
        private MetricChannelDisplay _metricChannel;
        private Solletra.IncuCyte.Models.Devices.Optics.CubeColor _metricColor;
        private readonly Dictionary<MetricValue, ValueDelegate> _valueRetrievers;
        private IEnumerable<FundamentalMetricIdentifier> _metrics;
        /// <summary>
        /// MetricClassification.None starts as a placeholder. The getter treats any value that
        /// Enum.IsDefined rejects as "not bound", so None passes that check if it is a defined
        /// member.
        /// </summary>
        private MetricClassificationDisplay _metricClassification = new MetricClassificationDisplay(Solletra.IncuCyte.Models.Domain.Graphing.MetricClassification.None, "<None>");
        /// <summary>
        /// A cast of -1 marks "not bound". The MetricType getter throws until WithMetricType stores
        /// a defined value.
        /// </summary>
        private MetricTypeCode _metricType = (MetricTypeCode) (-1);

        /// <summary>
        ///     Constructs a new instance of a fundamental metric.
        /// </summary>
        public FundamentalMetric()
        {
            _valueRetrievers = new Dictionary<MetricValue, ValueDelegate>();
        }

        /// <summary>
        ///     Gets a copy of this fundamental metric's key properties.
        /// </summary>
        public FundamentalMetricIdentifier Identifier
        {
            get
            {
                // A new identifier is built on each read from the checked getters, so reading it
                // throws if the classification, channel or type is not bound. MetricColor is not
                // checked and may be null.
                return new FundamentalMetricIdentifier
                {
                    Classification = MetricClassification.Classification,
                    Channel = MetricChannel.MetricChannel,
                    MetricType = MetricType,
                    MetricColor = MetricColor
                };
            }
        }

        /// <summary>
        ///     Gets the Metric Description Set.
        /// </summary>
        public Solletra.IncuCyte.Models.Analysis.Metrics.Descriptions.Metrics.MetricDescriptionSet Description
        {
            get
            {
                if (_description == null)
                {
                    throw new InvalidOperationException("WithDescription was not called.");
                }
                return _description;
            }
        }

        /// <summary>
        ///     Binds a MetricDescriptionSet to the instance of the fundamental metric.
        /// </summary>
        /// <param name="description">The metric descriptions.</param>
        /// <returns>this.</returns>
        public FundamentalMetric WithDescription(Solletra.IncuCyte.Models.Analysis.Metrics.Descriptions.Metrics.MetricDescriptionSet description)
        {
            if (description == null) throw new ArgumentNullException("description");
            _description = description;
            return this;
        }

        /// <summary>
        ///     Gets the MetricClassification.
        /// </summary>
        public MetricClassificationDisplay MetricClassification
        {
            get
            {
                if (!Enum.IsDefined(typeof (MetricClassification), _metricClassification.Classification))
                {
                    throw new InvalidOperationException("WithMetricClassification was not called.");
                }
                return _metricClassification;
            }
        }

        /// <summary>
        ///     Binds a MetricClassification to the instance of the fundamental metric.
        /// </summary>
        /// <param name="metricClassification">The IncuCyte metric classification.</param>
        /// <param name="description">The display string for the metric classification.</param>
        /// <returns>this.</returns>
        public FundamentalMetric WithMetricClassification(MetricClassification metricClassification, string description)
        {
            // Values outside the enum throw here, though the exception type is
            // ArgumentNullException.
            if (!Enum.IsDefined(typeof (MetricClassification), metricClassification)) throw new ArgumentNullException("metricClassification");
            if (string.IsNullOrWhiteSpace(description)) throw new ArgumentNullException("description");
            _metricClassification = new MetricClassificationDisplay(metricClassification, description);
            return this;
        }

        /// <summary>
        ///     Gets the MetricChannel.
        /// </summary>
        public MetricChannelDisplay MetricChannel
        {
            get
            {
                if (_metricChannel == null)
                {
                    throw new InvalidOperationException("WithMetricChannel was not called.");
                }
                return _metricChannel;
            }
        }

        /// <summary>
        ///     Binds a MetricChannel to the instance of the fundamental metric.
        /// </summary>
        /// <param name="metricChannel">The IncuCyte metric channel.</param>
        /// <param name="description">The display string for the metric channel.</param>
        /// <returns>this.</returns>
        public FundamentalMetric WithMetricChannel(MetricChannel metricChannel, string description)
        {
            // Undefined enum values are rejected, though the exception type is
            // ArgumentNullException.
            if (!Enum.IsDefined(typeof (MetricChannel), metricChannel)) throw new ArgumentNullException("metricChannel");
            if (string.IsNullOrWhiteSpace(description)) throw new ArgumentNullException("description");
            _metricChannel = new MetricChannelDisplay(metricChannel , description);
            return this;
        }

        /// <summary>
        ///     Gets the MetricType.
        /// </summary>
        public MetricTypeCode MetricType
        {
            get
            {
                if (!Enum.IsDefined(typeof (MetricTypeCode), _metricType))
                {
                    throw new InvalidOperationException("WithMetricType was not called.");
                }
                return _metricType;
            }
        }

        /// <summary>
        /// Gets the MetricColor.
        /// </summary>
        public CubeColor MetricColor
        {
            get
            {
                return _metricColor;
            }
        }

        /// <summary>
        ///     Binds a MetricType to the instance of the fundamental metric.
        /// </summary>
        /// <param name="metricType">The metric type.</param>
        /// <returns>this.</returns>
        public FundamentalMetric WithMetricType(MetricTypeCode metricType)
        {
            if (!Enum.IsDefined(typeof (MetricTypeCode), metricType)) throw new ArgumentOutOfRangeException("metricType");
            _metricType = metricType;
            return this;
        }

        /// <summary>
        ///     Binds a MetricColor to the instance of the fundamental metric.
        /// </summary>
        /// <param name="metricColor">The metric color.</param>
        /// <returns>this.</returns>
        public FundamentalMetric WithMetricColor(CubeColor metricColor)
        {
            // Null is accepted here, and MetricValueDisplay then takes its units from
            // Description.Units.
            _metricColor = metricColor;
            return this;
        }


        /// <summary>
        ///     Gets the available modes for the fundamental metric.
        /// </summary>
        public IEnumerable<MetricValue> MetricValues
        {
            get
            {
                if (_valueRetrievers.Count == 0)
                {
                    throw new InvalidOperationException("No metric values were specified.");
                }
                // ToList returns a snapshot, so later WithMetricValue calls do not change a list a
                // caller already holds.
                return _valueRetrievers.Keys.ToList();
            }
        }


        /// <summary>
        ///     Gets the value retriever bound to the given metric value.
        /// </summary>
        /// <param name="metricValue">The metric value.</param>
        /// <returns>The value retriever.</returns>
        public ValueDelegate GetMetricValueRetriever(MetricValue metricValue)
        {
            // An empty set of modes and an unknown mode are reported with different messages,
            // which helps when tracing a misconfigured metric.
            if (_valueRetrievers.Count == 0)
            {
                throw new InvalidOperationException("No metric values were specified.");
            }
            ValueDelegate valueDelegate;
            if (_valueRetrievers.TryGetValue(metricValue, out valueDelegate))
            {
                // A mode may be registered with a null retriever; it still shows in MetricValues
                // but fails here.
                if (valueDelegate == null)
                {
                    throw new InvalidOperationException(String.Format("A metric value retriever is not specified for {0}.", metricValue));
                }
                return valueDelegate;
            }
            throw new InvalidOperationException(String.Format("{0} is not specified as a possible metric value.", metricValue));
        }

        /// <summary>
        ///     Binds a MetricValue to the instance of the fundamental metric.
        /// </summary>
        /// <param name="metricValue">The metric value.</param>
        /// <param name="valueRetriever">The delegate that retrieves metric values.</param>
        /// <returns>this.</returns>
        public FundamentalMetric WithMetricValue(MetricValue metricValue, ValueDelegate valueRetriever)
        {
            // Each mode can be bound only once; registering a duplicate throws instead of
            // replacing the retriever.
            if (_valueRetrievers.ContainsKey(metricValue))
            {
                throw new InvalidOperationException(String.Format("{0} was already called for {1}.", "WithMetricValue", metricValue));
            }
            _valueRetrievers.Add(metricValue, valueRetriever);
            return this;
        }

        /// <summary>
        ///     Gets the list of possible normalization metrics for the fundamental metric.
        /// </summary>
        public IEnumerable<FundamentalMetricIdentifier> NormalizationMetrics
        {
            get
            {
                if (_metrics == null)
                {
                    throw new InvalidOperationException("WithNormalizationMetrics was not called.");
                }
                // This metric is filtered out of its own normalization list by comparing against
                // Identifier. That comparison calls the Identifier getter for each item, and the
                // getter throws if the classification, channel or type is not bound.
                return _metrics.Where(x => x != Identifier);
            }
        }

        /// <summary>
        ///     Binds an empty normalization list: the metric normalizes against no other metric.
        /// </summary>
        public FundamentalMetric WithNormalizationMetrics()
        {
            return WithNormalizationMetrics(new FundamentalMetricIdentifier[0]);
        }

        /// <summary>
        ///     Binds a normalization metrics to the instance of the fundamental metric.
        /// </summary>
        /// <param name="metrics">The fundamental metrics.</param>
        /// <returns>this.</returns>
        public FundamentalMetric WithNormalizationMetrics(IEnumerable<FundamentalMetricIdentifier> metrics)
        {
            if (metrics == null) throw new ArgumentNullException("metrics");
            // The list can be bound only once, and the sequence is kept without being copied, so a
            // lazy source is enumerated again on each read.
            if (_metrics != null)
            {
                throw new InvalidOperationException("WithNormalizationMetrics was already called.");
            }

            _metrics = metrics;
            return this;
        }

        /// <summary>
        /// A count can only be normalized against another metric that has the exact
        /// same mode (count). If the current metric (being normalized to) has
        /// a different mode, it must have its mode list filtered to reflect the
        /// fact that it is an object normalization metric.
        /// </summary>
        public IEnumerable<MetricValue> GetValidValuesForNormalization(FundamentalMetric metricA, MetricValue metricAValue)
        {
            // When both metrics share a type, only the exact mode of metricA is valid; for
            // example, Count per mm² can only be normalized by Count per mm². When the types
            // differ, every mode of this metric is offered.
            if (MetricType == metricA.MetricType)
            {
                if (MetricValues.Contains(metricAValue))
                    return new[] { metricAValue };
                // This is reached only when the types match but this metric does not offer that
                // mode.
                throw new InvalidOperationException(string.Format("{0} is being normalized to {1}, but the value {2} is not available.", metricA, this, metricAValue));
            }
            return MetricValues;
        }
    }
}
