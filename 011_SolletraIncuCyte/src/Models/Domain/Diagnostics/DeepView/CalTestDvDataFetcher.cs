/*
 * Supplies DeepView image data for one viewable calibration test at one image site. Each fetch
 * first stamps every request spec with a request type that names the test ID, test type, site and
 * image kind, then hands the specs to the image provider API. Metadata is requested by test ID and
 * site alone. The histogram comes from the base fetcher, and the median is a constant.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Solletra.Drawing;
using Solletra.IncuCyte.Apis;
using Solletra.IncuCyte.Drawing.DeepView;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Images.CalTests;
using Solletra.IncuCyte.Models.Domain.Images.DeepView;

namespace Solletra.IncuCyte.Models.Domain.Diagnostics.DeepView
{
    public class CalTestDvDataFetcher : DvDataFetcher
    {
        private string _siteIdentifier;
        private ViewableCalTest _test;
        private IDvImageProviderApi _api;
        public CalTestDvDataFetcher(IDvImageProviderApi api, ViewableCalTest test, string calTestSiteIdentifier) : base(api)
        {
            _api = api;
            _test = test;
            _siteIdentifier = calTestSiteIdentifier;
        }


        /// <summary>
        /// Overwrites DataRequestType on each spec in the caller's list, so the caller sees the
        /// change. Phase images are requested as 8-bit gray TIFF.
        /// </summary>
        public override Task<List<ILockingImage8uC1Data>> FetchPhaseSourceData(List<DvImageRequestSpec> dataSpecs)
        {
            dataSpecs.ForEach(x =>
            {
                x.DataRequestType = new CalTestDvDataRequestType(_test.CalTest.CalTestID, _test.TestType, _siteIdentifier,
                    CalTestImageTypeCode.CalTestPhase, ImageFileTypeCode.TiffGray8);
            });
            // Cast throws InvalidCastException if any spec is not a DvScanVesselImageRequestSpec.
            return _api.FetchCalTestPhaseSourceData(dataSpecs.Cast<DvScanVesselImageRequestSpec>().ToList());
        }



        /// <summary>
        /// Same stamping as the phase fetch, but for 16-bit gray TIFF colour images; the specs are
        /// passed on without a cast.
        /// </summary>
        public override Task<List<ILockingImage16uC1Data>> FetchColorSourceData(List<DvImageRequestSpec> dataSpecs)
        {
            dataSpecs.ForEach(x =>
            {
                x.DataRequestType = new CalTestDvDataRequestType(_test.CalTest.CalTestID, _test.TestType, _siteIdentifier,
                    CalTestImageTypeCode.CalTestColor, ImageFileTypeCode.TiffGray16);
            });
            return _api.FetchCalTestColorSourceData(dataSpecs);
        }

        /// <summary>
        /// Ignores spec and imgType, so every colour channel gets the same metadata for this test
        /// and site.
        /// </summary>
        public override Task<DvColorMetadata> FetchColorMetaData(DvColorMetaDataRequestSpec spec, IDvColorImageImageType imgType)
        {
            return _api.FetchCalTestMetaData(new CalTestMetaDataRequest(_test.CalTest.CalTestID, _siteIdentifier));
        }

        public override Task<LockingByteArray> FetchVesselHistogram(DvBsHistogramRequestSpec spec)
        {
            return base.FetchVesselHistogram(spec);
        }


        /// <summary>
        /// Returns 1.0 whatever the inputs, so no median lookup is made.
        /// </summary>
        public override float? FetchMedian(IDvColorImageImageType type, DvMedianRequestSpec spec, IEnumerable<ScanVesselImageInfo> infos)
        {
            return 1.0f;
        }
    }
}
