/*
 * Supplies DeepView with image data and metadata; most fetches are asynchronous tasks that take
 * request specs. Each image fetch takes a list of specs and returns a list of locking images whose
 * type fits the kind: 8u for phase and masks, 16u for color, color background and cal test color,
 * and 32u for labeled data. Histograms come back as locking byte arrays, with one overload per
 * spec type for whole vessels and for single swells.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Solletra.Drawing;
using Solletra.IncuCyte.Drawing.DeepView;
using Solletra.IncuCyte.Models.Domain.Analysis.SSA.SegmentColor;
using Solletra.IncuCyte.Models.Domain.Diagnostics;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Images.CalTests;
using Solletra.IncuCyte.Models.Domain.Images.DeepView;
using Solletra.IncuCyte.Models.Domain.VesselWares;
using Solletra.IO;

namespace Solletra.IncuCyte.Apis
{
    public interface IDvImageProviderApi
    {
        Task<List<ILockingImage8uC1Data>> FetchPhaseSourceData(List<DvImageRequestSpec> dataSpecs);
        Task<List<ILockingImage16uC1Data>> FetchColorSourceData(List<DvImageRequestSpec> dataSpecs); 
        /// <summary>
        /// Unlike the other cal test image fetch, this one takes scan-vessel image specs rather
        /// than plain image specs.
        /// </summary>
        Task<List<ILockingImage8uC1Data>> FetchCalTestPhaseSourceData(List<DvScanVesselImageRequestSpec> dataSpecs);
        Task<List<ILockingImage16uC1Data>> FetchCalTestColorSourceData(List<DvImageRequestSpec> dataSpecs);
        Task<List<ILockingImage32uC1Data>> FetchLabeledSourceData(List<DvJobImageRequestSpec> dataSpecs); 
        Task<List<ILockingImage8uC1Data>> FetchMaskSourceData(List<DvJobImageRequestSpec> specs);
        TimeRangeScanPatternSet GetScannedScanPatterns( int vesselID );

        Task<DvColorMetadata> FetchColorMetaData( DvColorMetaDataRequestSpec spec );
        Task<DvColorMetadata> FetchCalTestMetaData( CalTestMetaDataRequest req );

        Task<LockingByteArray> FetchVesselHistogram( DvMultiDHistogramRequestSpec spec );
        Task<LockingByteArray> FetchVesselHistogram( Dv1DHistogramRequestSpec spec );

        Task<LockingByteArray> FetchSwellHistogram( DvMultiDHistogramRequestSpec spec );
        Task<LockingByteArray> FetchSwellHistogram( Dv1DHistogramRequestSpec spec );

        Task<LockingByteArray> FetchVesselHistogram( DvBsHistogramRequestSpec spec );
        Task<LockingByteArray> FetchSwellHistogram( DvBsHistogramRequestSpec spec );

        Task<List<ILockingImage16uC1Data>> FetchColorBackgroundData(List<DvJobImageRequestSpec> specs);

        Task<DvAlysJobObjectToolTipInfo> FetchAlysJobObjectInfo( DvMaskObjectDataRequestSpec spec );

        Task<SsaObject> FetchCompleteSsaObjectData( DvSsaCompleteObjectDataRequestSpec spec );

        /// <summary>
        /// This is the only synchronous image read here. It returns the raw bytes of a cal test
        /// image and takes a RetrySpec that governs retries of the read.
        /// </summary>
        byte[] GetCalTestImageBytes(int calTestID, CalTestTypeCode testType, CalTestImageTypeCode typeCode, ImageFileTypeCode fileTypeOnDisk, string selectedItem, RetrySpec retrySpec);
        IncuCyteUserPreferences UserPrefs();

        IDeepViewDemoApi DeepViewDemoApi();
    }
}
