/*
 * Abstract base for color channel types whose codes belong to CoreColorAlysChannelTypeCode,
 * layered on ColorAlysChannelType. It supplies the shared parts: enumerating all core colors,
 * converting Code, naming objects, and the BasicAnalyzer and chemotaxis repository queries, which
 * pass the instance itself so the repository selects the matching color. Whatever differs per
 * color is left abstract for each subclass across the BasicAnalyzer, spheroid and chemotaxis
 * paths, such as background images, histograms, masks, metrics slots and overlap intensities.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.Contracts;
using System.Linq;
using Solletra.IncuCyte.Models.Domain.Analysis.BasicAnalyzer.ImageTypes;
using Solletra.IncuCyte.Models.Domain.Analysis.BasicAnalyzer.Images;
using Solletra.IncuCyte.Models.Domain.Analysis.BasicAnalyzer.Tasks;
using Solletra.IncuCyte.Models.Domain.Analysis.SSA.ImageTypes;
using Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.SegmentColor;
using Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.Tasks;
using Solletra.IncuCyte.Models.Data.JobEntityFramework;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Images.ColorImages.ChannelTypes;
using Solletra.IncuCyte.Models.Domain.Jobs.JobImages.Backgrounds;
using Solletra.IncuCyte.Models.Domain.Jobs.SegmentColor;
using Solletra.IncuCyte.Repositories.Locals.Jobs.BasicAnalyzer;
using Solletra.IncuCyte.Repositories.Locals.Jobs.Chemotaxis;
using Solletra.IncuCyte.Models.Domain.Jobs.Metrics;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Devices.Optics;
using Newtonsoft.Json;

namespace Solletra.IncuCyte.Models.Domain.Analysis.AlysChannelTypes
{
	public abstract class CoreColorAlysChannelType : ColorAlysChannelType
	{
		/// <summary>
		/// Uses TypeHelper.GetAllEnumValsExcept0, so whichever member has value 0 is left out.
		/// </summary>
		public static IEnumerable<CoreColorAlysChannelTypeCode> AllCodeCoreColors { get { return TypeHelper.GetAllEnumValsExcept0<CoreColorAlysChannelTypeCode>(); } }

		/// <summary>
		/// This is a deferred LINQ projection, so each enumeration resolves every code again
		/// through the cached lookup. A code whose object is not a CoreColorAlysChannelType throws
		/// InvalidCastException at that point.
		/// </summary>
		public static IEnumerable<CoreColorAlysChannelType> AllCoreColors { get { return AllCodeCoreColors.Select(c => c.ToCoreColorAlysChannelType()); } }

		protected CoreColorAlysChannelType(ColorChannelType source)
			: base(source)
		{
		}

		/// <summary>
		/// Throws InvalidEnumValueException when a subclass's Code has an int value that
		/// CoreColorAlysChannelTypeCode does not contain.
		/// </summary>
		public CoreColorAlysChannelTypeCode CodeCoreColor {
			get { return Code.ToCoreColorAlysChannelTypeCode(); }
		}

		/// <summary>
		/// The cube color set is ignored, and the name comes from FriendlyName alone.
		/// </summary>
		public override string GetObjectName(CubeColorSet colors)
		{
			return FriendlyName;
		}

        #region BasicAnalyzerBaseFunctions
        public override IEnumerable<MetricSetState> GetMetrics(BaJobRepository repo, int jobID, DateTime scanDateTime)
        {
            // Passes this so the repository reads the metrics for this color. The object query and
            // the chemotaxis overloads below follow the same pattern.
            return repo.GetColorMetrics(jobID, scanDateTime, this);
        }

        public override ObjectTransport GetObjects(BaJobRepository repo, Images.ImageStackIdentifierState id, bool includeBackground)
        {
            return repo.GetColorObjects(id, includeBackground, this);
        }
        #endregion

        #region ChemoFunctions
        public override IEnumerable<MetricSetState> GetMetrics(ChemoJobRepository repo, int jobID, DateTime scanDateTime)
        {
            return repo.GetColorMetrics(jobID, scanDateTime, this);
        }

        public override ObjectTransport GetObjects(ChemoJobRepository repo, Images.ImageStackIdentifierState id, bool includeBackground)
        {
            return repo.GetColorObjects(id, includeBackground, this);
        }
        #endregion

        #region AbstractFunctions

        public abstract ColorBackgroundImageType GetBackgroundImageType();
		public abstract IColorChannelMetrics CreateEmptyBaColorChannelMetrics();
		/// <summary>
		/// The BaTaskResultState overloads here and the IBaseSphTaskResultState overloads below are
		/// separate abstract members, so every concrete subclass must implement both sets.
		/// </summary>
		public abstract byte[] GetBackgroundImageBytesAndFileTypeState(BaTaskResultState val);
		public abstract List<uint> GetBackgroundSubHistogram(BaTaskResultState val);

		public abstract BaColorMask GetBaColorMask(ScanVesselImageInfo sourceInfo, BaTaskResult result);

		public abstract BaCoreColorMaskImageType GetBaColorMaskImageType();

        public abstract IBasicColorMetricsEditable GetBaMetrics(JobTasks tasks);

        public abstract float GetOverlapMeanIntensity(IOverlapObject o);
		public abstract float GetOverlapIntegratedIntensity(IOverlapObject o);


        #endregion
        #region SpheroidPathfinderFunctions
        public abstract byte[] GetBackgroundImageBytesAndFileTypeState(IBaseSphTaskResultState val);
        public abstract List<uint> GetBackgroundSubHistogram(IBaseSphTaskResultState val);

        public abstract ISphColorMetricsEditable ConvertMetrics(JobDbTypeConverter converter, ISphColorMetrics val, int jobTaskID);
        #endregion
        #region ChemoFunctions

        /// <summary>
        /// Each subclass returns the JobTasks slot holding its own chemotaxis metrics, as the
        /// bottom-plane types do with their ChemoColorNBottomMetrics properties.
        /// </summary>
        public abstract IBasicColorMetricsEditable GetChemoMetrics(JobTasks tasks);

        public abstract SsaC1C2C3MaskImageType CreateSsaMaskType();
        #endregion
    }
}
