/*
 * Wraps IDvImageProviderApi in virtual async methods so a subclass can change how DeepView data is
 * fetched. Most methods await the matching API call and return its result unchanged. The
 * non-virtual DoBase methods call the API directly, so an override can still reach the base
 * behavior without calling itself again. FetchMedian is the exception: it reads medians from image
 * info already in memory and makes no API call.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Solletra.Drawing;
using Solletra.IncuCyte.Apis;
using Solletra.IncuCyte.Models.Domain.Analysis.SSA.SegmentColor;
using Solletra.IncuCyte.Models.Domain.Images.DeepView;

namespace Solletra.IncuCyte.Drawing.DeepView
{
    public class DvDataFetcher
    {
        private IDvImageProviderApi _api;

        /// <summary>
        /// The base class returns false; subclasses can override this flag.
        /// </summary>
        public virtual bool FetchesPreProcHistogramsFromResult
        {
            get { return false; }
        }

        public DvDataFetcher(IDvImageProviderApi api)
        {
            _api = api;
        }

        public virtual async Task<List<ILockingImage8uC1Data>> FetchPhaseSourceData(List<DvImageRequestSpec> dataSpecs)
        {
            return await _api.FetchPhaseSourceData(dataSpecs);
        }

        public virtual async Task<List<ILockingImage16uC1Data>> FetchColorSourceData(List<DvImageRequestSpec> dataSpecs)
        {
            return await _api.FetchColorSourceData(dataSpecs);
        }

        public virtual async Task<List<ILockingImage32uC1Data>> FetchLabeledSourceData(List<DvJobImageRequestSpec> dataSpecs)
        {
            return await _api.FetchLabeledSourceData(dataSpecs);
        }

        public virtual async Task<List<ILockingImage8uC1Data>> FetchMaskSourceData(List<DvJobImageRequestSpec> specs)
        {
            return await _api.FetchMaskSourceData(specs);
        }

        /// <summary>
        /// imgType is not used here. The call goes through DoFetchColorMetaData so that an override
        /// can replace either step.
        /// </summary>
        public virtual async Task<DvColorMetadata> FetchColorMetaData(
            DvColorMetaDataRequestSpec spec,
            IDvColorImageImageType imgType
        )
        {
            return await DoFetchColorMetaData(spec);
        }

        public virtual async Task<DvColorMetadata> DoFetchColorMetaData(DvColorMetaDataRequestSpec spec)
        {
            return await _api.FetchColorMetaData(spec);
        }

        public virtual async Task<LockingByteArray> FetchVesselHistogram(DvMultiDHistogramRequestSpec spec)
        {
            return await _api.FetchVesselHistogram(spec);
        }

        public virtual async Task<LockingByteArray> FetchSwellHistogram(DvMultiDHistogramRequestSpec spec)
        {
            return await DoBaseFetchSwellHistogram(spec);
        }

        public virtual async Task<LockingByteArray> FetchVesselHistogram(DvBsHistogramRequestSpec spec)
        {
            return await _api.FetchVesselHistogram(spec);
        }

        /// <summary>
        /// Non-virtual, so it always reaches the API even when FetchSwellHistogram is overridden.
        /// </summary>
        public async Task<LockingByteArray> DoBaseFetchSwellHistogram(DvMultiDHistogramRequestSpec spec)
        {
            return await _api.FetchSwellHistogram(spec);
        }

        public virtual async Task<LockingByteArray> FetchSwellHistogram(DvBsHistogramRequestSpec spec)
        {
            return await _api.FetchSwellHistogram(spec);
        }

        public virtual async Task<List<ILockingImage16uC1Data>> FetchColorBackgroundData(List<DvJobImageRequestSpec> specs)
        {
            return await _api.FetchColorBackgroundData(specs);
        }

        public virtual async Task<DvAlysJobObjectToolTipInfo> FetchAlysJobObjectInfo(DvMaskObjectDataRequestSpec spec)
        {
            return await _api.FetchAlysJobObjectInfo(spec);
        }

        /// <summary>
        /// The same direct API path for one-dimensional histogram specs.
        /// </summary>
        public async Task<LockingByteArray> DoBaseFetchSwellHistogram(Dv1DHistogramRequestSpec spec)
        {
            return await _api.FetchSwellHistogram(spec);
        }

        /// <summary>
        /// Synchronous and local; the type argument is not used. infos must not be null, because
        /// LINQ's Where throws on a null source.
        /// </summary>
        public virtual float? FetchMedian(
            Models.Domain.Images.DeepView.IDvColorImageImageType type,
            DvMedianRequestSpec spec,
            IEnumerable<Models.Domain.Images.ScanVesselImageInfo> infos
        )
        {
            // A match needs an equal swell, an equal swell site and an image type whose numeric
            // value equals the spec's ImageTypeCode; the cast converts between the two enums by
            // value. The first match's ImageMedian is returned. With no match, the result is the
            // default of ImageMedian's type.
            return infos
                .Where(i => i.Swell.Equals(spec.Identifier.ScanVesselIdentifier.Swell)
                            && i.SwellSite.Equals(spec.Identifier.ScanVesselIdentifier.SwellSite)
                            && i.ImageType == (Models.Domain.Images.ScanVesselImageTypeCode)spec.ImageTypeCode)
                .Select(i => i.ImageMedian)
                .FirstOrDefault();
        }

        public virtual async Task<SsaObject> FetchCompleteSsaObjectData(DvSsaCompleteObjectDataRequestSpec spec)
        {
            return await _api.FetchCompleteSsaObjectData(spec);
        }
    }
}
