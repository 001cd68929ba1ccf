using System;
using System.Threading.Tasks;
using Solletra.Drawing;
using Solletra.IncuCyte.Drawing.DeepView;
using Solletra.IncuCyte.IO;
using Solletra.IncuCyte.Models.Domain.Analysis.ATP.Tasks;
using Solletra.IncuCyte.Models.Domain.Analysis.Histograms;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Vessels;
using Newtonsoft.Json;

namespace Solletra.IncuCyte.Models.Domain.Images.DeepView
{
    /// <summary>
    /// A request spec for obtaining the one-dimension histogram of an image in Deep View.
    /// (Subclass needed to create JSON type hint, which requries a concrete invariant type.)
    /// </summary>
    [JsonObject(MemberSerialization.OptIn)]
    public class Dv1DRatioHistogramRequestSpec : Dv1DHistogramRequestSpec
    {
        /// <summary>
        /// Empty constructor for creation by reflection.
        /// </summary>
        [JsonConstructor]
        public Dv1DRatioHistogramRequestSpec()
        { }

        /// <summary>
        /// Constructs a new instance.
        /// </summary>
        /// <param name="vesselID">The scan vessel ID.</param>
        /// <param name="jobID">The ID of the job associated with the vessel.</param>
        /// <param name="dt">The scan date and time.</param>
        /// <param name="imageTypeCode">The image type code</param>
        /// <param name="dataRequestType">The data request type.</param>
        public Dv1DRatioHistogramRequestSpec(int vesselID, int jobID, ScanDateTime dt, JobImageTypeCode imageTypeCode, DvDataRequestType dataRequestType) 
            : base(vesselID, dt, imageTypeCode.ToJobImageType().FileNameImageTypeComponent, imageTypeCode.ToJobImageType().TopBottomOrNoneHistogramChar, dataRequestType)
        {
            // The base constructor has already consumed the image type code to derive the file
            // name component and histogram character, so these fields only need to be kept for URI
            // creation and cloning.
            ImageTypeCode = imageTypeCode;
            JobID = jobID;
        }

        /// <summary>
        /// Gets the job image type code.
        /// </summary>
        [JsonProperty]
        public JobImageTypeCode ImageTypeCode;

        /// <summary>
        /// The job ID
        /// </summary>
        [JsonProperty]
        public int JobID;

        /// <summary>
        /// Create the URi to get the histogram from.
        /// </summary>
        /// <param name="resUriMaker">The URi maker.</param>
        /// <param name="type">The TYpe of histogram that is required.</param>
        /// <returns>A new URi or null if there were not one.</returns>
        public override Uri CreateHistogramUri(IcResUriMakerExtended resUriMaker, HistogramType type)
        {
            // Only Vessel maps to the vessel histogram; every other histogram type falls
            // through to the swell histogram.
            switch (type)
            {
                case HistogramType.Vessel:
                    // A fresh ScanDateTime is built from the stored value rather than passing the
                    // field itself.
                    return resUriMaker.JobVesselHistogram(this.JobID, new ScanDateTime(this.ScanDateTime), ImageTypeCode.ToJobImageType().FileNameImageTypeComponent);
                default:
                    return resUriMaker.JobSwellHistogram(this.JobID, new ScanDateTime(this.ScanDateTime), this.ImageTypeCode.ToJobImageType().FileNameImageTypeComponent);
            }
        }

        /// <summary>
        /// Overriden to support clone.
        /// </summary>
        /// <returns>A Cloned object.</returns>
        public override DvMultiDHistogramRequestSpec Clone()
        {
            // Clone must copy every serialized field, including the base-class ones, so a new
            // field added here or in the base needs adding to this initializer too.
            return new Dv1DRatioHistogramRequestSpec
            {
                DataRequestType = this.DataRequestType,
                ImageTypeCode = this.ImageTypeCode,
                JobID = this.JobID,
                ScanDateTime = this.ScanDateTime,
                VesselID = this.VesselID,
                FileNameImageTypeComponentOrNone = this.FileNameImageTypeComponentOrNone,
                TopOrBottom = this.TopOrBottom
            };
        }

        /// <summary>
        /// Overrriden to fetch the histogram.
        /// </summary>
        /// <param name="fetcher">The fetcher to use.</param>
        /// <param name="result">The task result</param>
        /// <param name="aggregator">The histogram aggregator.</param>
        /// <param name="ident">The scan vessel image identifier.</param>
        /// <returns>The task that when complete will contain the background subtracted histogram.</returns>
        public override Task<LockingByteArray> FetchSwellHistogram(DvDataFetcher fetcher, JobTaskResult result, IPreviewHistogramAggregator aggregator, IScanVesselImageStackIdentifier ident)
        {
            // Only an AtpTaskResult carries the channel background-subtracted histogram; any other
            // result type yields a null task rather than a faulted one, so callers must check for
            // null before awaiting.
            var res = result as AtpTaskResult;
            if (res == null)
                return null;
            // Aggregation runs on the thread pool, and the result is wrapped in a LockingByteArray
            // for shared access.
            return Task.Run(() => new LockingByteArray(aggregator.AggregatePreviewHistogramData(res.ChannelTaskResults.Color.BackgroundSubHistogram, ident)));
        }
    }
}
