/*
 * Holds the per-task types for this analysis. A task carries three required input images and
 * creates an empty typed result. That result wraps a channel result set and converts itself into a
 * state object for serialization. The per-color channel result adds a mean-intensity trace, which
 * its state copies by reference. The processor config carries image size, one color configuration
 * and a frame count on top of the standard settings.
 */
using Solletra.Drawing.DataBackedImages;
using Solletra.IncuCyte.Models.Domain.Analysis.AlysChannelTypes;
using Solletra.IncuCyte.Models.Domain.Analysis.Previews;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Analysis.SSA.Previews;
using Solletra.IncuCyte.Models.Domain.Analysis.SSA.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Analysis.SSA.Sets;
using Solletra.IncuCyte.Models.Domain.Analysis.SSA.SegmentColor;
using Solletra.IncuCyte.Models.Domain.Analysis.TaskResults;
using Solletra.IncuCyte.Models.Domain.Analysis.TaskResults.Sets;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Images.AcquisitionTypes.SSA;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.ProcDefs.ImageStacks;
using Solletra.IncuCyte.Models.Domain.Jobs.SegmentColor;
using Solletra.Validation;
using Newtonsoft.Json;
using System.Collections.Generic;

namespace Solletra.IncuCyte.Models.Domain.Analysis.SSA.Tasks
{
    public class SsaColorChannelTaskResult : ColorAlysChannelTaskResult<ISsaObject, ISsaMetrics> {

        /// <summary>
        /// The base receives the labels context last, after objects and metrics. The trace list is
        /// stored as given, not copied, so later changes to it are visible here.
        /// </summary>
        public SsaColorChannelTaskResult(CoreColorAlysChannelType act, Fi32ImageList aLabelsContext, IEnumerable<ISsaObject> aObjects, ISsaMetrics aMetrics, List<float> aMeanIntensityTrace) : base(act, aObjects, aMetrics, aLabelsContext) {
            MeanIntensityTrace = aMeanIntensityTrace;
        }

        public List<float> MeanIntensityTrace { get; }

		public override AlysChannelTaskResultState ToAlysChannelTaskResultState() {
            return new SsaColorChannelTaskResultState(this);
        }
    }

	public class SsaColorChannelTaskResultState : AlysChannelTaskResultState<ISsaObject, ISsaMetrics> {

		/// <summary>
		/// A public field, so it can be assigned after the parameterless constructor leaves it
		/// null.
		/// </summary>
		public List<float> MeanIntensityTrace;

		public SsaColorChannelTaskResultState() {
		}

		public SsaColorChannelTaskResultState(SsaColorChannelTaskResult result) : base(result) {
			// The state shares the same list instance as the result rather than a copy.
			MeanIntensityTrace = result.MeanIntensityTrace;
		}

	}

	public class SsaTask : JobTask {

        public SsaTask(ScanVesselImageStackIdentifier aIdentifier, SSAColorRangeImage aColor, IColorImage act1, SSAMovieImage movieImage, bool aRejectsInjectedImages) : base(aIdentifier, aRejectsInjectedImages) {
            // All three images are required; a null for any of them fails the assertion before any
            // assignment.
            SnAssert.NotNull(aColor, act1, movieImage);
            ColorRangeImage = aColor;
            ColorActivityImage = act1;
            MovieImage = movieImage;
        }

        public SSAColorRangeImage ColorRangeImage { get; private set; }
        public IColorImage ColorActivityImage { get; private set; }
        public SSAMovieImage MovieImage { get; private set; }

        /// <summary>
        /// Hides the base property with a typed view. The getter's direct cast throws if the base
        /// holds a result of another type. CreateNewTaskResult supplies an SsaTaskResult, so the
        /// cast holds for results created that way.
        /// </summary>
        public new SsaTaskResult Result {
            get { return (SsaTaskResult)base.Result; }
            set { base.Result = value; }
        }

        public override JobTaskResult CreateNewTaskResult() {
            return new SsaTaskResult();
        }


        /// <summary>
        /// On a user-initiated first disposal, the two images are disposed and nulled, so a
        /// repeated call finds them null. base.Dispose runs in every case, including after disposal
        /// and on the finalizer path.
        /// </summary>
        protected override void Dispose(bool userCalled) {
            if (!IsDisposed) {
                if (userCalled) {
                    if (ColorRangeImage != null) {
                        ColorRangeImage.Dispose();
                        ColorRangeImage=null;
                    }
                    if (ColorActivityImage != null) {
                        ColorActivityImage.Dispose();
                        ColorActivityImage = null;
                    }
                }
            }
            base.Dispose(userCalled);
        }
    }

    public class SsaTaskProcessorConfig : StandardAlysTaskProcessorConfig {

		public SsaTaskProcessorConfig(IJobVersion aVersion, SsaProcDef aProcDef, ImageSize imageSize, ColorSegmentChannelConfig aColor1, int aFrameCount, JobEngineThreadCounts aJobEngineThreadCounts, int aSleepAfterLoadException_ms, string aControllerSerialNumber, string aSystemIdentifier, string aProcDefExportXml) : base(aVersion, aProcDef, aJobEngineThreadCounts, aSleepAfterLoadException_ms, aControllerSerialNumber, aSystemIdentifier, aProcDefExportXml) {
			ImageSize = imageSize;
			Color1 = aColor1;
			FrameCount = aFrameCount;
        }

        /// <summary>
        /// The cast is valid because the constructor accepts only an SsaProcDef.
        /// </summary>
        public new SsaProcDef ProcDef => (SsaProcDef)base.ProcDef;
        /// <summary>
        /// Read through ProcDef on every access rather than cached.
        /// </summary>
        public SsaEngDef EngineDef => ProcDef.EngineDef;

        public bool WellMasked { get; private set; }

        public ColorSegmentChannelConfig Color1 { get; private set; }

        public int FrameCount { get; private set; }

		public ImageSize ImageSize { get; private set; }
    }

	public class SsaTaskResult : JobTaskResult<SsaAlysChannelTaskResultSet> {

		public override JobTaskResultState ToTaskResultState() {
			return new SsaTaskResultState(this);
		}
		
		/// <summary>
		/// The preview grid is filled from the Color channel's metrics of this task's result set.
		/// </summary>
		public override AnalysisPreviewMetricGridDataSource CreatePreviewJobGridDataSource(PreviewResult result, IProcDefObjectNameContext context) {
			return new SsaPreviewMetricGridDataSource(ChannelTaskResults.Color.Metrics, result, context);
		}

	}

	public class SsaTaskResultState : JobTaskResultState<SsaAlysChannelTaskResultStateSet> {

		/// <summary>
		/// Newtonsoft.Json uses this parameterless constructor when it deserializes the state.
		/// </summary>
		[JsonConstructor]
		public SsaTaskResultState() {
		}

		public SsaTaskResultState(SsaTaskResult result) : base(result) {
		}
	}
}
