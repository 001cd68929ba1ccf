/*
 * Serves image data from one remote device to the client's viewers and analyses. The data arrives
 * by three paths. The first is asynchronous posts under the Images route prefix, and its Payloads
 * prefix, through the store set's request handler. The second is request objects on the Standard
 * service tagged with the device descriptor. The third is byte downloads from addresses built by
 * IcResUriMaker or CalTestImageInfo. Payload methods fetch metadata first, because the byte
 * download needs the file type or file prefix that metadata carries. Several synchronous methods
 * block on the asynchronous posts.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Solletra.Drawing;
using Solletra.Drawing.DataBackedImages;
using Solletra.Drawing.FreeImages;
using Solletra.Drawing.Tiffs;
using Solletra.IncuCyte.Client.WebServices.Requests;
using Solletra.IncuCyte.Drawing.DeepView;
using Solletra.IncuCyte.IO;
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Models.Domain.Analysis.Chemotaxis.ImageTypes;
using Solletra.IncuCyte.Models.Domain.Analysis.Chemotaxis.Images.Payloads;
using Solletra.IncuCyte.Models.Domain.Analysis.NeuroTrack.Images.Payloads;
using Solletra.IncuCyte.Models.Domain.Analysis.ScratchWound.Images.Payloads;
using Solletra.IncuCyte.Models.Domain.Diagnostics;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Images.CalTests;
using Solletra.IncuCyte.Models.Domain.Images.ColorImages.ChannelTypes;
using Solletra.IncuCyte.Models.Domain.Images.ColorImages.Unmixing;
using Solletra.IncuCyte.Models.Domain.Images.DeepView;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.ImageTypes;
using Solletra.IncuCyte.Models.Domain.Jobs.Metrics;
using Solletra.IncuCyte.Models.Domain.Vessels;
using Solletra.IncuCyte.Models.Domain.Vessels.VesselScans;
using Solletra.IncuCyte.Stores;
using Solletra.IncuCyte.WebServices.WebApiRequests;
using Solletra.IO;
using IAlysObject = VelveVo.Processing.IAlysObject;
using Routes = Solletra.IncuCyte.Stores.WebApiRoutes.Images;

namespace Solletra.IncuCyte.Client.Stores.RemoteDeviceClients
{
    /// <summary>
    /// The device's images: the Deep View's tiles, colour metadata and histograms through its
    /// api/Images routes (tiles travel deflated and are inflated here), an image's metadata through
    /// the Standard service and its bytes from the device's web share; so are a calibration test's
    /// images, and an analysis job's images (payloads through api/Payloads and the Standard service).
    /// </summary>
    public class ImageStore : IImageStore
    {
        private readonly RemoteDeviceClientStoreSet StoreSet;

        public ImageStore(RemoteDeviceClientStoreSet aStoreSet)
        {
            SnAssert.NotNull(aStoreSet);
            StoreSet = aStoreSet;
        }

        private string Device
        {
            get { return StoreSet.DeviceDescriptor; }
        }

        /// <summary>
        /// Built anew from the device descriptor on every access, so the addresses always name the
        /// current device.
        /// </summary>
        private IcResUriMaker UriMaker
        {
            get { return IcResUriMaker.CreateForRemoteDevice(Device); }
        }

        private CommonStoreSetMembers CommonMembers
        {
            // Constructed on each access around the store set. Unmixing,
            // CreateFi16GrayByteLoadFlipr and the payload assertions are delegated to it.
            get { return new CommonStoreSetMembers(StoreSet); }
        }

        public IScanVesselImageFactory ScanVesselImageFactory
        {
            // Both factories come straight from the store set; this store holds neither itself.
            get { return StoreSet.ScanVesselImageFactory; }
        }

        public IJobImageFactory JobImageFactory
        {
            get { return StoreSet.JobImageFactory; }
        }

        private async Task<T> Post<T>(string route, object body)
        {
            // Joins the Images prefix and the route with a slash and returns only the response's
            // Data. ConfigureAwait(false) keeps the continuation off the caller's synchronization
            // context. Several synchronous methods below wait on this task with GetResult.
            return (await StoreSet.RequestHandler.PerformPost<T>(Routes.Prefix + "/" + route, body).ConfigureAwait(false)).Data;
        }

        /// <summary>
        /// One inflated tile per spec, in spec order; a tile the device could not read stays null.
        /// </summary>
        private async Task<List<T>> FetchTiles<T>(string route, object specs, System.Func<LockingByteArrayImageData, T> create) where T : class
        {
            // A null list from the device becomes an empty list. The result then has zero entries
            // rather than one null per spec, so callers that index by spec must allow for that.
            var tiles = await Post<List<CompressedTiffTileData>>(route, specs).ConfigureAwait(false) ?? new List<CompressedTiffTileData>();
            // Each present tile is inflated by TiffTileReader, and the caller's create turns the
            // raw data into the typed image. For example, answers [t1, null, t3] give [image1,
            // null, image3].
            return tiles.Select(t => t == null ? null : create(TiffTileReader.DecompressTiffTileData(t))).ToList();
        }

        #region IScanVesselImageServices

        private ScanVesselImagePayloadState GetScanVesselImagePayloadState(IScanVesselImageStackIdentifier identifier, ScanVesselImageType imageType, ProcDefImageUseConfig useConfig)
        {
            // The incoming interface is copied into a concrete ScanVesselImageStackIdentifier
            // before it is wrapped in the state that the request expects.
            var id = new ScanVesselImageStackIdentifierState(new ScanVesselImageStackIdentifier(identifier));
            // A chip size is sent only when the use config and its ChipInfo are both present;
            // otherwise null is sent.
            var chipSize = useConfig != null && useConfig.ChipInfo != null ? new ImageSizePixelsState(useConfig.ChipInfo.ChipSize) : null;
            var state = new GetScanVesselImagePayloadReq { DeviceDescriptor = Device }.Do(id, imageType.TypeCode, chipSize).Value;
            // A missing state becomes a ScanVesselImageInfoLoadException naming the identifier, so
            // both payload methods below always receive a state.
            if (state == null)
                throw new ScanVesselImageInfoLoadException("Failed loading ImageInfo for {0}.", identifier);
            return state;
        }

        public ScanVesselImagePayloadLite GetScanVesselImagePayloadLite(IScanVesselImageStackIdentifier identifier, ScanVesselImageType imageType, IReadOnlyRetrySpec retrySpec, ProcDefImageUseConfig useConfig = null)
        {
            // The lite payload carries only the state; no image bytes are downloaded.
            return new ScanVesselImagePayloadLite(GetScanVesselImagePayloadState(identifier, imageType, useConfig));
        }

        public ScanVesselImagePayload GetScanVesselImagePayload(IScanVesselImageStackIdentifier identifier, ScanVesselImageType imageType, IReadOnlyRetrySpec retrySpec, ProcDefImageUseConfig useConfig = null)
        {
            var state = GetScanVesselImagePayloadState(identifier, imageType, useConfig);
            // The download needs the state's file type, which is why the metadata request must
            // come first. The retry spec and use config pass through to the downloader.
            var bytes = ScanVesselImageBytesDownloader.DownloadIisBytes(Device, identifier, imageType, state.ImageInfo.FileType, retrySpec, useConfig);
            return new ScanVesselImagePayload(state, bytes);
        }

        public byte[] GetScanVesselImageBytes(int vesselID, ScanDateTime sdt, Swell swell, SwellSite swellSite, ScanVesselImageType imageType, ImageFileTypeCode fileType, IReadOnlyRetrySpec retrySpec, ProcDefImageUseConfig useConfig = null)
        {
            // The caller supplies the file type, so no metadata request is needed and the bytes
            // come straight from DownloadIisBytes.
            return ScanVesselImageBytesDownloader.DownloadIisBytes(Device, vesselID, sdt, swell, swellSite, imageType, fileType, retrySpec, useConfig);
        }

        public byte[] GetSsaColorRangeInitialMaskPayload(ScanVesselImageStackIdentifier identifier, ImageFileTypeCode fileType, IReadOnlyRetrySpec retrySpec, string fileNameImageTypeComponent, ProcDefImageUseConfig useConfig = null)
        {
            // The address comes from UriMaker, with the caller's file-name component choosing the
            // file, and the retry spec passes through. The Chemo strength and adherent seed
            // downloads below pass null for the retry spec instead.
            return ScanVesselImageBytesDownloader.DownloadBytes(UriMaker.SSAColorRangeImage(identifier, fileType, fileNameImageTypeComponent, useConfig), retrySpec);
        }

        public byte[] GetChemoPhaseTopInitialMaskPayload(ScanVesselImageStackIdentifier identifier, ImageFileTypeCode fileType, ProcDefImageUseConfig useConfig = null)
        {
            return ScanVesselImageBytesDownloader.DownloadBytes(UriMaker.ChemoPhaseTopStrengthImage(identifier, fileType, useConfig), null);
        }

        public byte[] GetChemoPhaseBottomInitialMaskPayload(ScanVesselImageStackIdentifier identifier, ImageFileTypeCode fileType, ProcDefImageUseConfig useConfig = null)
        {
            return ScanVesselImageBytesDownloader.DownloadBytes(UriMaker.ChemoPhaseBottomStrengthImage(identifier, fileType, useConfig), null);
        }

        public byte[] GetSsaMovieImagePayload(ScanVesselImageStackIdentifier identifier, ImageFileTypeCode fileType, IReadOnlyRetrySpec retrySpec, ColorChannelType ct, ProcDefImageUseConfig useConfig = null)
        {
            return ScanVesselImageBytesDownloader.DownloadBytes(UriMaker.SsaMovieImage(identifier, fileType, ct, useConfig), retrySpec);
        }

        public byte[] GetAdherentSubPopSeedPayload(ScanVesselImageStackIdentifier identifier, ProcDefImageUseConfig useConfig = null)
        {
            return ScanVesselImageBytesDownloader.DownloadBytes(UriMaker.AdherentSubPopSeedImage(identifier, useConfig), null);
        }

        public VesselScanSeed GetAdherentSubPopSeedScaleAndBias(ScanVesselImageStackIdentifier identifier)
        {
            // Blocks until the post completes; the body is the identifier wrapped in its state
            // type.
            return Post<VesselScanSeed>(Routes.Infos.GetAdherentSeedImageScaleAndBias, new ScanVesselImageStackIdentifierState(identifier)).GetAwaiter().GetResult();
        }

        public ScanOpticsConfig GetScanOpticsConfig(int vesselID)
        {
            // The vessel ID alone is the post body, and the answered state is wrapped in a
            // ScanOpticsConfig.
            return new ScanOpticsConfig(Post<ScanOpticsConfigState>(Routes.GetScanOpticsConfigRoute, vesselID).GetAwaiter().GetResult());
        }

        public IUnmixEngine CreateUnmixEngine()
        {
            // Delegated to a CommonStoreSetMembers built for this call.
            return CommonMembers.CreateUnmixEngine();
        }

        public IFi16GrayByteLoadFlipr CreateFi16GrayByteLoadFlipr(byte[] bytes)
        {
            return CommonMembers.CreateFi16GrayByteLoadFlipr(bytes);
        }

        #endregion

        #region DeepView

        public Task<List<ILockingImage8uC1Data>> FetchPhaseSourceData(List<DvImageRequestSpec> dataSpecs)
        {
            // The route chooses the source on the device and the lambda chooses the pixel type.
            // Phase and mask tiles go through Create8uC1, colour source and background tiles
            // through Create16uC1, and labeled tiles through Create32uC1.
            return FetchTiles<ILockingImage8uC1Data>(Routes.GetPhaseSourceCompressedDataRoute, dataSpecs, d => d.Create8uC1());
        }

        public Task<List<ILockingImage16uC1Data>> FetchColorSourceData(List<DvImageRequestSpec> dataSpecs)
        {
            return FetchTiles<ILockingImage16uC1Data>(Routes.GetColorSourceCompressedDataRoute, dataSpecs, d => d.Create16uC1());
        }

        public Task<List<ILockingImage32uC1Data>> FetchLabeledSourceData(List<DvJobImageRequestSpec> dataSpecs)
        {
            return FetchTiles<ILockingImage32uC1Data>(Routes.GetLabeledSourceCompressedDataRoute, dataSpecs, d => d.Create32uC1());
        }

        public Task<List<ILockingImage8uC1Data>> FetchMaskSourceData(List<DvJobImageRequestSpec> specs)
        {
            return FetchTiles<ILockingImage8uC1Data>(Routes.GetMaskSourceCompressedDataRoute, specs, d => d.Create8uC1());
        }

        public Task<List<ILockingImage16uC1Data>> FetchColorBackgroundData(List<DvJobImageRequestSpec> specs)
        {
            return FetchTiles<ILockingImage16uC1Data>(Routes.GetColorBackgroundCompressedDataRoute, specs, d => d.Create16uC1());
        }

        /// <summary>
        /// Calibration-test tiles use their own routes but the same inflation path as scan tiles.
        /// </summary>
        public Task<List<ILockingImage8uC1Data>> FetchCalTestPhaseSourceData(List<DvScanVesselImageRequestSpec> dataSpecs)
        {
            return FetchTiles<ILockingImage8uC1Data>(Routes.GetCalTestPhaseSourceCompressedDataRoute, dataSpecs, d => d.Create8uC1());
        }

        public Task<List<ILockingImage16uC1Data>> FetchCalTestColorSourceData(List<DvImageRequestSpec> dataSpecs)
        {
            return FetchTiles<ILockingImage16uC1Data>(Routes.GetCalTestColorSourceCompressedDataRoute, dataSpecs, d => d.Create16uC1());
        }

        public Task<DvColorMetadata> FetchColorMetaData(DvColorMetaDataRequestSpec spec)
        {
            // Metadata and histograms need no inflation; they come back as the deserialized post
            // data.
            return Post<DvColorMetadata>(Routes.GetColorMetaDataRoute, spec);
        }

        public Task<DvColorMetadata> FetchCalTestMetaData(CalTestMetaDataRequest req)
        {
            return Post<DvColorMetadata>(Routes.GetCalTestColorMetaDataRoute, req);
        }

        public Task<LockingByteArray> FetchVesselHistogram(DvMultiDHistogramRequestSpec spec)
        {
            // Each histogram method has two overloads. Passing a DvMultiDHistogramRequestSpec or a
            // DvBsHistogramRequestSpec selects the route at compile time.
            return Post<LockingByteArray>(Routes.GetVesselHistogramMultiDRoute, spec);
        }

        public Task<LockingByteArray> FetchSwellHistogram(DvMultiDHistogramRequestSpec spec)
        {
            return Post<LockingByteArray>(Routes.GetSwellHistogramMultiDRoute, spec);
        }

        public Task<LockingByteArray> FetchSwellHistogram(DvBsHistogramRequestSpec spec)
        {
            return Post<LockingByteArray>(Routes.GetSwellHistogramBsRoute, spec);
        }

        public Task<LockingByteArray> FetchVesselHistogram(DvBsHistogramRequestSpec spec)
        {
            return Post<LockingByteArray>(Routes.GetVesselHistogramBsRoute, spec);
        }

        #endregion

        #region Analysis-job images: payloads through api/Payloads and the Standard service, bytes from the web share

        private T PostPayload<T>(string route, JobTaskIdentifier identifier, AlysJobMaskType jit)
        {
            // The body pairs the job task identifier's state with the mask type's TypeCode. The
            // call blocks until the post completes and returns only its Data.
            var body = new GetImagePayloadReqParams(new JobTaskIdentifierState(identifier), jit.TypeCode);
            return StoreSet.RequestHandler.PerformPost<T>(Routes.Payloads.Prefix + "/" + route, body).GetAwaiter().GetResult().Data;
        }

        public JobImagePayloadLite GetImagePayloadLite(JobTaskIdentifier identifier, AlysJobMaskType jit)
        {
            var item = PostPayload<JobImagePayloadLite>(Routes.Payloads.GetImagePayloadLite, identifier, jit);
            // The check runs on the payload as received, before it reaches the caller.
            CommonMembers.AssertJobImagePayload(item, identifier);
            return item;
        }

        public JobImagePayload<TObject, TMetrics> GetImagePayload<TObject, TMetrics>(JobTaskIdentifier identifier, AlysJobMaskType jit) where TObject : IAlysObject where TMetrics : IChannelMetrics
        {
            // The site answers in the untyped payload (WebResponse<JobImagePayload>); its data is the typed one, as the archive store casts it.
            var item = (JobImagePayload<TObject, TMetrics>)PostPayload<JobImagePayload>(Routes.Payloads.GetImagePayload, identifier, jit);
            CommonMembers.AssertJobImagePayload(item, identifier);
            // After the check, the labels are downloaded as a TiffLabeled32 file and written into
            // the payload's TaskResult. The returned payload thus holds both metadata and label
            // bytes.
            item.TaskResult.Labels = JobImageBytesDownloader.DownloadBytes(UriMaker.JobImageTypical(new ImageStackIdentifier(identifier), jit, ImageFileTypeCode.TiffLabeled32));
            return item;
        }

        public SwInitialWoundMaskImagePayload GetSwInitialWoundMaskImagePayload(int jobID, Swell sw, SwellSite sws)
        {
            // The job, Swell and SwellSite go to the Standard service as state objects. The mask
            // bytes then come from the address UriMaker.SwimImage builds for the same three
            // values.
            var item = new GetSwInitialWoundMaskImagePayloadReq { DeviceDescriptor = Device }.Do(jobID, new SwellState(sw), new SwellSiteState(sws)).Value;
            CommonMembers.AssertSwimImagePayload(item, jobID, sw, sws);
            item.Mask = JobImageBytesDownloader.DownloadBytes(UriMaker.SwimImage(jobID, sw, sws));
            return item;
        }

        public JobImagePayloadLite GetSwInitialWoundMaskImagePayloadLite(int jobID, Swell sw, SwellSite sws)
        {
            // The lite request returns metadata only, checked against the same three values; no
            // bytes are fetched.
            var item = new GetSwnitialWoundMaskImagePayloadLiteReq { DeviceDescriptor = Device }.Do(jobID, new SwellState(sw), new SwellSiteState(sws)).Value;
            CommonMembers.AssertSwimImagePayload(item, jobID, sw, sws);
            return item;
        }

        private byte[] JobMaskBytes(JobTaskIdentifier identifier, JobImageTypeCode type)
        {
            // Shared by the wound and neurite mask payloads. The job image type code maps through
            // ToJobImageType, and the file type is always TiffGray8.
            return JobImageBytesDownloader.DownloadBytes(UriMaker.JobImageTypical(new ImageStackIdentifier(identifier), type.ToJobImageType(), ImageFileTypeCode.TiffGray8));
        }

        public SwWoundMaskImagePayload GetSwWoundMaskImagePayload(JobTaskIdentifier identifier)
        {
            // The steps run in order: metadata, then the check, then mask bytes into
            // TaskResult.Mask. The neurite payloads below follow the same order with their own
            // type codes.
            var item = new GetSwWoundMaskImagePayloadReq { DeviceDescriptor = Device }.Do(new JobTaskIdentifierState(identifier)).Value;
            CommonMembers.AssertJobImagePayload(item, identifier);
            item.TaskResult.Mask = JobMaskBytes(identifier, JobImageTypeCode.SwWoundMask);
            return item;
        }

        public JobImagePayloadLite GetSwWoundMaskImagePayloadLite(JobTaskIdentifier identifier)
        {
            // The lite variants stop after the check and download nothing.
            var item = new GetSwWoundMaskImagePayloadLiteReq { DeviceDescriptor = Device }.Do(new JobTaskIdentifierState(identifier)).Value;
            CommonMembers.AssertJobImagePayload(item, identifier);
            return item;
        }

        public NtNeuriteMaskPayload GetNtPhaseNeuriteMaskPayload(JobTaskIdentifier identifier)
        {
            var item = new GetNtNeuriteMaskImagePayloadReq { DeviceDescriptor = Device }.Do(new JobTaskIdentifierState(identifier)).Value;
            CommonMembers.AssertJobImagePayload(item, identifier);
            item.TaskResult.Mask = JobMaskBytes(identifier, JobImageTypeCode.NogPhaseNeuriteMask);
            return item;
        }

        public JobImagePayloadLite GetNtPhaseNeuriteMaskPayloadLite(JobTaskIdentifier identifier)
        {
            var item = new GetNtNeuriteMaskImagePayloadLiteReq { DeviceDescriptor = Device }.Do(new JobTaskIdentifierState(identifier)).Value;
            CommonMembers.AssertJobImagePayload(item, identifier);
            return item;
        }

        public NtNeuriteMaskPayload GetNtColorNeuriteMaskPayload(JobTaskIdentifier identifier)
        {
            var item = new GetNtColorNeuriteMaskImagePayloadReq { DeviceDescriptor = Device }.Do(new JobTaskIdentifierState(identifier)).Value;
            CommonMembers.AssertJobImagePayload(item, identifier);
            item.TaskResult.Mask = JobMaskBytes(identifier, JobImageTypeCode.NogColorNeuriteMask);
            return item;
        }

        public JobImagePayloadLite GetNtColorNeuriteMaskPayloadLite(JobTaskIdentifier identifier)
        {
            var item = new GetNtColorNeuriteMaskImagePayloadLiteReq { DeviceDescriptor = Device }.Do(new JobTaskIdentifierState(identifier)).Value;
            CommonMembers.AssertJobImagePayload(item, identifier);
            return item;
        }

        /// <summary>
        /// The device answers a pre-processed image with its source scan image's payload state.
        /// </summary>
        private ScanVesselImagePayloadState GetChemoPreProcImagePayloadState(JobTaskIdentifier identifier, ChemoColorPreProcImageType imageType)
        {
            // The image type's TypeCode is cast to ChemoGrayImageTypeCode for the request, keeping
            // its numeric value. The answered state is then checked against the job task
            // identifier.
            var state = new GetChemoPreProcImagePayloadReq { DeviceDescriptor = Device }.Do(new JobTaskIdentifierState(identifier), (ChemoGrayImageTypeCode)imageType.TypeCode).Value;
            CommonMembers.AssertJobImagePayload(state, identifier);
            return state;
        }

        public ChemoPreProcImagePayloadLite GetChemoPreProcImagePayloadLite(JobTaskIdentifier identifier, ChemoColorPreProcImageType imageType)
        {
            return new ChemoPreProcImagePayloadLite(GetChemoPreProcImagePayloadState(identifier, imageType));
        }

        public ChemoPreProcImagePayload GetChemoPreProcImagePayload(JobTaskIdentifier identifier, ChemoColorPreProcImageType imageType)
        {
            var state = GetChemoPreProcImagePayloadState(identifier, imageType);
            // The file type is ChemoColorPreProcImageType.SaveFileType, the same for every
            // pre-processed image type, so no file type is read from the state.
            var bytes = JobImageBytesDownloader.DownloadBytes(UriMaker.JobImageTypical(new ImageStackIdentifier(identifier), imageType, ChemoColorPreProcImageType.SaveFileType));
            return new ChemoPreProcImagePayload(state, bytes);
        }

        #endregion

        #region Analysis-job and calibration-test images (not served to this client)

        public ScanVesselImagePayload GetOqcCorrectedBrightFieldImagePayload(JobTaskIdentifier identifier, IReadOnlyRetrySpec retrySpec) { throw StoreSet.NotBuilt("ImageStore.GetOqcCorrectedBrightFieldImagePayload"); }
        public ScanVesselImagePayloadLite GetOqcCorrectedBrightFieldImagePayloadLite(JobTaskIdentifier jobTaskIdentifier, IReadOnlyRetrySpec retrySpec) { throw StoreSet.NotBuilt("ImageStore.GetOqcCorrectedBrightFieldImagePayloadLite"); }
        public byte[] GetOqcCorrectedBrightFieldImageBytes(JobTaskIdentifier identifier, IReadOnlyRetrySpec retrySpec) { throw StoreSet.NotBuilt("ImageStore.GetOqcCorrectedBrightFieldImageBytes"); }

        /// <summary>
        /// A calibration-test image's metadata comes from the Standard service, its bytes from the
        /// device's web share (Cal/Images), as the device keeps them.
        /// </summary>
        public CalTestImagePayload GetCalTestImageImagePayload(ICalTestImageStackIdentifier identifier, CalTestImageType imageType, IReadOnlyRetrySpec retrySpec)
        {
            // Metadata comes first because the share address needs the state's file type and
            // CalTestImageSiteFilePrefix.
            var state = GetCalTestImagePayloadState(identifier, imageType);
            // CalTestID, TestType and ImageType come from the identifier itself; the imageType
            // argument reaches only the metadata request.
            var bytes = GetCalTestImageBytes(identifier.CalTestID, identifier.TestType, identifier.ImageType, state.ImageInfo.FileType, state.ImageInfo.CalTestImageSiteFilePrefix, retrySpec);
            return new CalTestImagePayload(state, bytes);
        }

        public CalTestImagePayloadLite GetCalTestImageImagePayloadLite(ICalTestImageStackIdentifier identifier, CalTestImageType imageType, IReadOnlyRetrySpec retrySpec)
        {
            return new CalTestImagePayloadLite(GetCalTestImagePayloadState(identifier, imageType));
        }

        public byte[] GetCalTestImageBytes(int calTestId, CalTestTypeCode calTestType, CalTestImageTypeCode imageType, ImageFileTypeCode fileType, string calTestImageSiteFilePrefix, IReadOnlyRetrySpec retrySpec)
        {
            // CalTestImageInfo.IisShareUriString assembles the address from the device and the
            // five other identifying values. The download receives the caller's retry spec.
            return CalTestImageImageBytesDownloader.DownloadBytes(CalTestImageInfo.IisShareUriString(Device, calTestId, calTestType, imageType, fileType, calTestImageSiteFilePrefix), retrySpec);
        }

        private CalTestImagePayloadState GetCalTestImagePayloadState(ICalTestImageStackIdentifier identifier, CalTestImageType imageType)
        {
            // Unlike the other Standard calls, this one goes through StandardReq.DoStates. Its
            // lambda calls GetCalTestImagePayload with the identifier's state and the image type's
            // TypeCode.
            return new StandardReq(Device).DoStates(s => s.GetCalTestImagePayload(new CalTestImageStackIdentifierState(identifier), imageType.TypeCode)).Value;
        }

        #endregion
    }
}
