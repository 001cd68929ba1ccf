/*
 * Builds display names for spheroid metrics by joining fixed labels with the channel description
 * and the intensity units kept by the base metric set. Both constructors only forward the mode,
 * description and units, or the per-well flag, to the base.
 */
using System.Linq.Expressions;
using System.ServiceModel;
using Solletra.IncuCyte.Models.Analysis.Metrics.Descriptions.Metrics;

namespace Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.Metrics.Descriptions
{
    public class SphMetricDescriptionSet : MetricDescriptionSet
    {
        #region Default Constructor

        public SphMetricDescriptionSet(MetricDescriptionMode aMode, string aChannelDescription = null, string aUnits = null) : base(aMode, aChannelDescription, aUnits) { }


        /// <summary>
        /// Initializes a new instance of the object
        /// </summary>
        /// <param name="usePerWell">use per well or not</param>

        public SphMetricDescriptionSet(bool usePerWell) : base(usePerWell) { }
        #endregion Default Constructor

        #region Metric Name Expressions
        /// <summary>
        /// The channel description is inserted with no separator before "Area". For example, a
        /// description of "Green " gives "Largest Green Area (µm²)", so any space before the label
        /// has to come from the description itself.
        /// </summary>
        public string LargestObjectArea
        {
            get { return "Largest " + ChannelDescription + "Area (µm²)"; }
        }

        public string LargestObjectIntegratedIntensity
        {
            // Units fill the parentheses. For example, with "Green " and units "U" this reads
            // "Largest Green Integrated Intensity (U x µm²)".
            get { return "Largest " + ChannelDescription + "Integrated Intensity (" + Units + " x µm²)"; }
        }
        public string LargestObjectMeanIntensity
        {
            get { return "Largest " + ChannelDescription + "Mean Intensity (" + Units + ")"; }
        }
        public string MeanSummedIntensity
        {
            get
            {
                // A null, empty or blank description drops the "All " prefix, although the blank
                // text is still placed in front. Otherwise a description of "Green " gives "All
                // Green Mean Intensity (units)".
                if (string.IsNullOrWhiteSpace(ChannelDescription))
                {
                    return ChannelDescription + "Mean Intensity (" + Units + ")";                                 
                }
                return "All " + ChannelDescription + "Mean Intensity (" + Units+ ")";
            }
        }
        #endregion Metric Name Expressions

    }
}
