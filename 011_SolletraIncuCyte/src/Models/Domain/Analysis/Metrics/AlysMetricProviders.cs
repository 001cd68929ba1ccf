/*
 * Defines the abstract bases that turn a job's analysis results into metrics for time plots and
 * histograms. MetricProvider holds the job, processing definition, metric description mode and
 * user preferences shared by every provider. ChannelMetricProvider adds one analysis channel,
 * derives that channel's title, description, cube color and units from it, and leaves time-plot
 * and histogram metric creation to subclasses. The generic ChannelMetricProvider reads
 * per-image-stack metrics and objects for its channel from the Job. It also builds fundamental
 * metric identifiers for the ProcDef's analyzed channels.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using Solletra.IncuCyte.Models.Domain;
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.Metrics;
using Solletra.IncuCyte.Models.Domain.Jobs.Processing;
using Solletra.IncuCyte.Models.Domain.Graphing;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Images.ColorImages.ChannelTypes;
using Solletra.IncuCyte.Models.Domain.Analysis.AlysChannelTypes;
using Solletra.IncuCyte.Models.Domain.Vessels;
using Solletra.IncuCyte.Models.Domain.UIs;
using Solletra.IncuCyte.Models.Analysis.Metrics.Descriptions.Metrics;
using VelveVo.Processing;

namespace Solletra.IncuCyte.Models.Domain.Analysis.Metrics
{
    public abstract class ChannelMetricProvider<TObject, TMetrics> : ChannelMetricProvider
		where TObject : IAlysObject
        where TMetrics : IChannelMetrics
    {
        public ChannelMetricProvider(Job j, ProcDef pd, IncuCyteUserPreferences prefs, AlysChannelType act)
			: base(j, pd, prefs, act)
        { }

        /// <summary>
        /// Both lookups pass this provider's own AlysChannelType, so a provider only ever sees the
        /// results of the channel it was built for.
        /// </summary>
        protected virtual TMetrics GetMetrics(IScanVesselImageStackIdentifier i)
        { return Job.GetMetrics<TMetrics>(i, AlysChannelType); }

        protected virtual IEnumerable<TObject> GetObjects(IScanVesselImageStackIdentifier i)
        { 
            return Job.GetObjects<TObject>(i, AlysChannelType); 
        }

        protected float GetMetric(IScanVesselImageStackIdentifier i, Func<TMetrics, float> funcGetVal)
        {
            TMetrics m = GetMetrics(i);
            // When the job has no metrics for this image stack, the selector is never run on a
            // null object and NaN is returned instead.
            return (m != null) ? funcGetVal(m) : float.NaN;
        }

		#region Fundamental Metrics
		/// <summary>
		/// This is a lazy iterator, so the channels are read again each time the result is
		/// enumerated. Every channel yields one identifier with no color. An OverlapChannelType
		/// first yields one identifier for each cube color returned by CubeColors. For example, an
		/// overlap channel with two cube colors gives three identifiers, and a plain channel gives
		/// one.
		/// </summary>
		private IEnumerable<FundamentalMetricIdentifier> GetFundamentalIdentifiers(IEnumerable<AlysChannelType> acts, MetricTypeCode mtc)
		{
			foreach (var act in acts)
			{
				if (act is OverlapChannelType oct)
				{
					var cubeColors = oct.CubeColors(this.ProcDef.Cube.Colors);

					if (cubeColors != null)
					{
						foreach (var cubeColor in cubeColors)
						{
							yield return new FundamentalMetricIdentifier
							{
								Channel = act.MetricChannel,
								MetricColor = cubeColor,
								MetricType = mtc
							};
						}
					}
				}

				yield return new FundamentalMetricIdentifier
				{
					Channel = act.MetricChannel,
					MetricColor = null,
					MetricType = mtc
				};
			}
		}

		private IEnumerable<FundamentalMetricIdentifier> GetFundamentalIdentifiers_AllChannels(MetricTypeCode mtc)
		{
			var acts = this.ProcDef.AnalyzedChannels;
			return GetFundamentalIdentifiers(acts, mtc);
		}

		private IEnumerable<FundamentalMetricIdentifier> GetFundamentalIdentifiers_ColorChannels(MetricTypeCode mtc)
		{
			// OfType drops every analyzed channel that is not a ColorAlysChannelType, so the two
			// intensity identifier properties below cover fewer channels than the area and count
			// ones.
			var acts = this.ProcDef.AnalyzedChannels.OfType<ColorAlysChannelType>();
			return GetFundamentalIdentifiers(acts, mtc);
		}

		/// <summary>
		/// Each read of these properties builds a fresh lazy sequence from the ProcDef's current
		/// AnalyzedChannels.
		/// </summary>
		protected IEnumerable<FundamentalMetricIdentifier> FundamentalAreaIdentifiers => GetFundamentalIdentifiers_AllChannels(MetricTypeCode.Area);

		protected IEnumerable<FundamentalMetricIdentifier> FundamentalCountIdentifiers => GetFundamentalIdentifiers_AllChannels(MetricTypeCode.Count);

		protected IEnumerable<FundamentalMetricIdentifier> FundamentalMeanIntensityIdentifiers => GetFundamentalIdentifiers_ColorChannels(MetricTypeCode.Intensity);

		protected IEnumerable<FundamentalMetricIdentifier> FundamentalIntegratedIntensityIdentifiers => GetFundamentalIdentifiers_ColorChannels(MetricTypeCode.IntegratedIntensity);
		#endregion Fundamental Metrics
	}

	public abstract class MetricProvider
	{
		public MetricProvider(Job j, ProcDef pd, IncuCyteUserPreferences prefs)
		{
			// Only pd is asserted; j may be null, and IncludeScaledPerWellValue allows for that.
			SnAssert.NotNull(pd);
			this.Job = j;
			this.ProcDef = pd;
			// CreateMode reads this.Job, so the Job assignment above has to come first.
			this.MetricMode = MetricDescriptionMode.CreateMode(this.Job);
			this.UserPrefs = prefs;
		}

		public Job Job { get; }
		public ProcDef ProcDef { get; }
		public MetricDescriptionMode MetricMode { get; }
		protected IncuCyteUserPreferences UserPrefs { get; }
	}

	public abstract class ChannelMetricProvider : MetricProvider
	{
		public AlysChannelType AlysChannelType { get; }
		public JobType JobType => this.ProcDef.JobType;
		/// <summary>
		/// The culture is captured once, when the object is constructed, and later culture changes
		/// are not picked up.
		/// </summary>
		protected IFormatProvider NumberFormatProvider = System.Globalization.CultureInfo.CurrentCulture.NumberFormat;

		public ChannelMetricProvider(Job j, ProcDef pd, IncuCyteUserPreferences prefs, AlysChannelType act)
			 : base(j, pd, prefs)
		{
			this.AlysChannelType = act;
		}

		/// <summary>
		/// Both branches throw; the exception type tells whether a subclass was expected to
		/// override this for a job type that supports custom metrics.
		/// </summary>
		public virtual IEnumerable<FundamentalMetric> GetFundamentalMetrics()
		{
			if (this.JobType.SupportsCustomMetrics)
			{
				throw new IcExpectedButNotYetImplementedFunctionalityException("Job types that support custom metrics must implement ChannelMetricProvider.GetFundamentalMetrics()");
			}
			throw new IcNotExpectedFunctionalityException("ChannelMetricProvider.GetFundamentalMetrics() should not be called for jobs that don't support custom metrics!");
		}

		public abstract IEnumerable<ITimePlotMetric> GetTimePlotMetrics_DefinedPreCustomMetrics(ScanDateTime scanDateTime);
		
		/// <summary>
		/// By default the post-custom-metrics list is the same sequence as the pre-custom one.
		/// </summary>
		public virtual IEnumerable<ITimePlotMetric> GetDefaultTimeplotMetrics_DefinedPostCustomMetrics(ScanDateTime scanDateTime)
		{
			return GetTimePlotMetrics_DefinedPreCustomMetrics(scanDateTime);
		}
		
		public abstract IEnumerable<IHistogramMetric> GetHistogramMetrics(ScanDateTime scanDateTime);

		#region Helpers
		/// <summary>
		/// This is true only when the mode asks for scaled per-well values and a Job exists to
		/// scale against.
		/// </summary>
		protected bool IncludeScaledPerWellValue => this.MetricMode.IncludeScaledPerWellValue && this.Job != null;
		/// <returns>Metric returns the value in microns squared.  Consumer may want to display it as the equivalent square millimeters.</returns>
		protected static float SwellAreaMicronsSq(Job job)
		{ 
			// Converts the vessel type's swell area from mm² to µm² and takes the Value of the
			// result; job must not be null.
			return job.Vessel.VesselType().SwellArea_mmSq.ToMicronsSq().Value; 
		}

		protected static float ImageToSwellScaleFactor(Job job)
		{ 
			return job.Vessel.GetNonAcquiresEntireSwellImageToSwellScaleFactor(); 
		}

		protected CustomTreeGroup CreateMetricTreeGroup(bool suppressMetricsSuffix = false)
		{
			return CreateMetricTreeGroup(this.ChannelTitle, suppressMetricsSuffix);
		}
		public static CustomTreeGroup CreateMetricTreeGroup(string title, bool suppressMetricsSuffix = false)
		{
			var treeGroupTitle = title;
			// For example, the title "Red" becomes "Red Metrics" unless suppressMetricsSuffix is
			// true.
			if (!suppressMetricsSuffix)
			{
				treeGroupTitle += " Metrics";
			}
			return new CustomTreeGroup(treeGroupTitle);
		}
		#endregion Helpers


		#region Channel Descriptions
		public virtual string ChannelDescription => this.AlysChannelType.GetDescription(this.ProcDef);

		/// <summary>
		/// Channel Title overrides can happen for places where we want to delineate between the top-level analysis channel vs. the channel that we measure on.
		/// e.g., Mitosis:
		///     - ProcDefs are configured to detect fluorescent live cells, i.e. Phase Mitotic, and we have a Red Mitotic Cells channel to show the outline on.  Don't create a tree that's named "Red" or "Fluorescent." 
		/// </summary>
		public virtual string ChannelTitle => this.AlysChannelType.GetTitle(this.ProcDef);

		/// <summary>
		/// This is null when the channel's source image type is not a ColorChannelType. ColorUnits
		/// and ColorName then pass that null on to the JobType.
		/// </summary>
		public CubeColor CubeColor => (this.AlysChannelType.GetSourceImageChannelType(this.ProcDef) as ColorChannelType)?.CubeColor(this.ProcDef.Cube);
		public string ColorUnits => this.JobType.GetCubeColorDisplayUnits(this.CubeColor);
		public string ColorName => this.JobType.GetCubeColorDisplayName(this.CubeColor);
		public MetricChannel MetricChannel => AlysChannelType.MetricChannel;

		protected bool ColorMakesMask
		{
			get { return this.AlysChannelType.MakesMask(this.ProcDef); }
		}
		#endregion Channel Descriptions


		#region Description Set
		public MetricDescriptionSet GetDescriptionSet()
		{
			// The set combines the metric mode with this channel's description and color units, so
			// it reflects the channel and ProcDef in effect at call time.
			var set = new MetricDescriptionSet(this.MetricMode,
				this.ChannelDescription,
				this.ColorUnits);

			return set;
		}
		#endregion Description Set
	}
}
