/*
 * Loads the color images for one scan-vessel image stack once, on demand, and hands out each
 * desired image by type. A factory or constructor fixes the desired image types, the unmix ratios
 * and the retry spec. Load then works out which channels the unmixing needs, has the worker load
 * and vertically flip those payloads, unmixes the desired channels, and releases the inputs that
 * were only needed for unmixing. TakeImageContext calls Load lazily and returns either a taken
 * image or the load exception. Everything one load produces lives in a replaceable transaction
 * state object, which ClearTrxState disposes and resets so that the next call loads again.
 */
using Solletra.IncuCyte.Models.Domain.Acquisition;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Images.Channels.Ons;
using Solletra.IncuCyte.Models.Domain.Images.ColorImages.ChannelTypes;
using Solletra.IncuCyte.Models.Domain.Images.ColorImages.Unmixing;
using Solletra.IncuCyte.Models.Domain.Images.ScanVesselImages;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Planes;
using Solletra.IO;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Solletra.IncuCyte.Models.Domain.Images.ColorImages.Loading
{
    /// <summary>
    /// Load runs under LoadLock, so concurrent callers of Load wait for a single load; the lock
    /// covers only Load, not TakeImageContext or ClearTrxState.
    /// </summary>
    public class ColorImageSetLoadingContext
    {
        /// <summary>
        /// Desired image types come from the processing definition and the plane; no use config is
        /// passed, so UseConfig stays null.
        /// </summary>
        public static ColorImageSetLoadingContext CreateForAlysJobs(
                    IScanVesselImageServices services

                    , ProcDef pd
                    , IEnumerable<VesselUnmixPair> unmixes

                    , AcquisitionType acqT
                    , IScanVesselImageStackIdentifier identifier
                    , IcPlane plane
                    , IReadOnlyRetrySpec retrySpec)
        {
            DesiredColorImageTypesProvider provider = new DesiredColorImageTypesProvider();
            var desired = provider.From(pd, plane);
            return new ColorImageSetLoadingContext(services, desired, unmixes, acqT, identifier, retrySpec);
        }

        /// <summary>
        /// Desired image types come from the channel on-set, the job type and the plane; this is
        /// the only factory that passes a use config on to the payloader tasks.
        /// </summary>
        public static ColorImageSetLoadingContext CreateForProcDefImageStack(
            IScanVesselImageServices services

            , ImageChannelColorOnSet desired
            , IEnumerable<VesselUnmixPair> unmixes

            , AcquisitionType acqT
            , JobType jt
            , IScanVesselImageStackIdentifier identifier
            , IcPlane plane
            , IReadOnlyRetrySpec retrySpec
            , ProcDefImageUseConfig useConfig)
        {
            DesiredColorImageTypesProvider provider = new DesiredColorImageTypesProvider();
            var desiredCit = provider.From(desired, jt, plane);
            return new ColorImageSetLoadingContext(services, desiredCit, unmixes, acqT, identifier, retrySpec, useConfig);
        }

        /// <summary>
        /// The desired list holds only the export type, but the required unmix inputs are still
        /// worked out from the unmix pairs when Load runs.
        /// </summary>
        public static ColorImageSetLoadingContext CreateForAsSavedExport(IScanVesselImageServices services, ColorImageType exportImageType, IEnumerable<VesselUnmixPair> unmixes, AcquisitionType acqT, IScanVesselImageStackIdentifier identifier, IReadOnlyRetrySpec retrySpec)
        {
            //do raw image export
            List<ColorImageType> desired = new List<ColorImageType>();
            desired.Add(exportImageType);
            return new ColorImageSetLoadingContext(services, desired, unmixes, acqT, identifier, retrySpec);
        }

        /// <summary>
        /// Wraps the raw scan-vessel services in the adapter and always runs single-threaded.
        /// </summary>
        public ColorImageSetLoadingContext(IScanVesselImageServices services, IEnumerable<ColorImageType> desired, IEnumerable<VesselUnmixPair> unmixes, AcquisitionType acqT, IScanVesselImageStackIdentifier identifier, IReadOnlyRetrySpec retrySpec, ProcDefImageUseConfig useConfig = null)
            : this(new ColorImageSetLoadingContextServices(services), desired, unmixes, acqT, identifier, retrySpec, useConfig, true)
        {
        }

        /// <summary>
        /// singleThreaded is passed to Worker.LoadPayloads when the payloads load.
        /// </summary>
        public ColorImageSetLoadingContext(IColorImageSetLoadingContextServices services, IEnumerable<ColorImageType> desired, IEnumerable<VesselUnmixPair> unmixes, AcquisitionType acqT, IScanVesselImageStackIdentifier identifier, IReadOnlyRetrySpec retrySpec, ProcDefImageUseConfig useConfig = null, bool singleThreaded = true)
        {
            // useConfig is left out of the check because null is its default.
            SnAssert.NotNull(services, desired, unmixes, acqT, identifier, retrySpec);

            Services = services;

            // ToList snapshots the caller's sequence, and converting each pair to a state object
            // copies its ratio as it is now, so later edits to the passed-in pairs do not reach
            // this context.
            DesiredImageTypes = desired.ToList();
            _Unmixes = unmixes.Select(x => x.ToVesselUnmixPairState()).ToList();
            AcquisitionType = acqT;
            Identifier = identifier;
            SingleThreaded = singleThreaded;
            RetrySpec = retrySpec;
            UseConfig = useConfig;

            //just pointers
            LoadLock = new object();
            Worker = new ColorImageSetLoadingContextWorker();
            // The unmix engine is created once per context and reused by every later load,
            // including loads after ClearTrxState.
            UnmixEngine = Services.CreateUnmixEngine();

            TrxState = new ColorImageSetLoadingContextTrxState();
        }

        public IEnumerable<VesselUnmixPairState> ColorUnmixes { get { return _Unmixes; } }

        /// <summary>
        /// Runs the pipeline at most once per transaction state, and a call after a successful load
        /// returns at once. On failure the exception is kept in LoadEx and IsLoaded stays false, so
        /// the next call runs the whole pipeline again.
        /// </summary>
        public void Load()
        {
            List<ColorImagePayloadContextLoadFlipped> flipped = null;

            lock (LoadLock)
            {
                try
                {
                    if (TrxState.IsLoaded)
                    {
                        return;
                    }

                    TrxState.TimingReport.LoadStartAt = DateTime.Now;

                    //determine the required images and unmix engine    
                    LoadRemainingDesiredRequireds();

                    //load the required green and red payload objects
                    var tasks = Worker.CreatePayloaderTasks(RequiredImageTypes, Services, Identifier, RetrySpec, UseConfig);

                    // The stopwatch starts only after the requirements and tasks are set up. Total
                    // therefore covers loading, flipping and unmixing, but not that setup and not
                    // the release step that follows.
                    var sw = new Solletra.DateTimeManagement.SnStopwatch();

                    // Payloads are loaded for RequiredImageTypes, not only for the desired types.
                    var payloads = Worker.LoadPayloads(tasks, SingleThreaded);

                    TrxState.TimingReport.PayloadDuration = sw.ElapsedSinceLastCheck;

                    //Load the payloads as FI objects bytes and then vertically flip desired payloads
                    flipped = Worker.LoadFlipPayloads(payloads, Services);

                    TrxState.TimingReport.LoadFlipDuration = sw.ElapsedSinceLastCheck;

                    //unmix desired                
                    TrxState.DesiredUnmixed = Worker.Unmix(flipped, UnmixEngine, _Unmixes, DesiredChannelTypeCodes);

                    TrxState.TimingReport.UnmixDuration = sw.ElapsedSinceLastCheck;

                    TrxState.TimingReport.Total = sw.TotalElapsed;

                    //release the required and not desired payloads              
                    TrxState.RequiredNotDesiredImagesDisposedAfterUnmix = Worker.ReleaseRequiredNotDesiredImagesAfterUnmix(flipped, DesiredChannelTypeCodes);
                    // The release step runs before IsLoaded is set, so an exception there also
                    // goes to the catch block and the load counts as failed.
                    TrxState.LoadEx = null;
                    TrxState.IsLoaded = true;

                }
                catch (Exception ex)
                {
                    SnTrace.WriteLine(ex.GetFullReport());
                    TrxState.LoadEx = ex;
                    // flipped is still null if the failure came before flipping finished, and then
                    // nothing is released here. Each release has its own try, so one failing image
                    // does not stop the rest, and those errors collect in ReleaseOnErrorExs.
                    foreach (var payldFlipped in flipped ?? new List<ColorImagePayloadContextLoadFlipped>())
                    {
                        try
                        {
                            payldFlipped.ReleaseImage(true);
                        }
                        catch (Exception ex2)
                        {
                            SnTrace.WriteLine(ex2.GetFullReport());
                            TrxState.ReleaseOnErrorExs.Add(ex2);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The order matters: the desired codes must exist before the engine can name the required
        /// unmix inputs, and both are needed to choose the image types to load.
        /// </summary>
        private void LoadRemainingDesiredRequireds()
        {
            DesiredChannelTypeCodes = DesiredImageTypes.Select(x => x.ChannelType.CodeColor).ToList();
            RequiredChannelTypeCodes = UnmixEngine.GetRequiredUnmixInputs(_Unmixes, DesiredChannelTypeCodes).ToList();
            RequiredImageTypes = Worker.GetRequiredImageTypes(AcquisitionType, DesiredImageTypes, RequiredChannelTypeCodes);
        }

        /// <summary>
        /// Item1, Item2, Item3 and Item5 come from the first four items of the taken unmix context,
        /// and Item4 carries the load exception; after a failed load only Item4 is set. A key that
        /// is not among the desired types makes First throw InvalidOperationException.
        /// </summary>
        public Tuple<Solletra.Drawing.FreeImages.Fi16Gray, ScanVesselImagePayload, DateTime?, Exception, Solletra.Drawing.FreeImages.Fi16Gray> TakeImageContext(ColorImageType key)
        {
            if (!TrxState.IsLoaded)
            {
                // IsLoaded stays false after a failed load, so each call here tries the whole load
                // again.
                Load();
            }

            if (LoadEx != null)
            {
                return new Tuple<Solletra.Drawing.FreeImages.Fi16Gray, ScanVesselImagePayload, DateTime?, Exception, Solletra.Drawing.FreeImages.Fi16Gray>(null, null, default(DateTime?), LoadEx, null);
            }

            var taken = TrxState.DesiredUnmixed.Where(x => x.ImageType.Equals(key)).First().TakeImageContext();

            Exception exP = null;

            return new Tuple<Solletra.Drawing.FreeImages.Fi16Gray, ScanVesselImagePayload, DateTime?, Exception, Solletra.Drawing.FreeImages.Fi16Gray>(taken.Item1, taken.Item2, taken.Item3, exP, taken.Item4);
        }

        /// <summary>
        /// Counts the desired unmixed images whose ImageTakenAt is still unset; before any load the
        /// list is empty and the count is 0.
        /// </summary>
        public int NotYetTakenCount { get { return TrxState.DesiredUnmixed.Where(x => !x.ImageTakenAt.HasValue).Count(); } }

        public Exception LoadEx { get { return TrxState.LoadEx; } }

        public IEnumerable<ColorChannelType> RequiredNotDesiredImagesDisposedAfterUnmix { get { return TrxState.RequiredNotDesiredImagesDisposedAfterUnmix; } }

        public IColorImageSetLoadingContextTimingReport TimingReport { get { return TrxState.TimingReport; } }

        #region privates            

        private IColorImageSetLoadingContextServices Services;
        private AcquisitionType AcquisitionType;
        private IUnmixEngine UnmixEngine;
        private List<VesselUnmixPairState> _Unmixes;
        private IScanVesselImageStackIdentifier Identifier;
        private bool SingleThreaded;
        private IReadOnlyRetrySpec RetrySpec;
        private ProcDefImageUseConfig UseConfig;
        private object LoadLock;
        private ColorImageSetLoadingContextWorker Worker;
        private List<ColorImageType> DesiredImageTypes;
        private ColorImageSetLoadingContextTrxState TrxState;

        private List<ColorChannelTypeCode> DesiredChannelTypeCodes;
        private List<ColorChannelTypeCode> RequiredChannelTypeCodes;
        private List<ColorImageType> RequiredImageTypes;

        /// <summary>
        /// Disposes the current unmixed images and swaps in a fresh state, which resets IsLoaded,
        /// LoadEx and the timing report so that the next Load or TakeImageContext runs the pipeline
        /// again.
        /// </summary>
        public void ClearTrxState()
        {
            DisposeDesiredUnmixed();
            TrxState = new ColorImageSetLoadingContextTrxState();
        }

        private void DisposeDesiredUnmixed()
        {
            foreach (var quality in TrxState?.DesiredUnmixed ?? new List<UnmixImageContext>(0))
            {
                quality.Dispose();
            }
        }
        #endregion
    }


    /// <summary>
    /// Stage timings of one load, filled in by Load as each stage finishes; a value stays null if
    /// the load failed before that stage.
    /// </summary>
    public class ColorImageSetLoadingContextTimingReport : IColorImageSetLoadingContextTimingReport
    {
        public DateTime? LoadStartAt { get; set; }
        public TimeSpan? PayloadDuration { get; set; }
        public TimeSpan? LoadFlipDuration { get; set; }
        public TimeSpan? UnmixDuration { get; set; }
        public TimeSpan? Total { get; set; }

        /// <summary>
        /// Each stage's duration is followed by its share of Total in parentheses, and unset values
        /// print as empty text.
        /// </summary>
        public string Describe()
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            sb.Append(String.Format("StartAt:{0}", LoadStartAt));
            sb.Append(String.Format(" payload:{0}({1})", PayloadDuration, PercentOfTotal(PayloadDuration)));
            sb.Append(String.Format(" loadFlipBytes:{0}({1})", LoadFlipDuration, PercentOfTotal(LoadFlipDuration)));
            sb.Append(String.Format(" umix:{0}({1})", UnmixDuration, PercentOfTotal(UnmixDuration)));
            sb.Append(String.Format(" total:{0}", Total));
            return sb.ToString();
        }

        /// <summary>
        /// Gives the share of Total as a whole-number percentage: a 1.5 s stage out of a 6 s total
        /// gives 0.25, printed as 25 % with the current culture's spacing. A missing duration or a
        /// missing total yields 0 %.
        /// </summary>
        private string PercentOfTotal(TimeSpan? duration)
        {
            float perc = 0;
            if (duration.HasValue)
            {
                if (Total.HasValue)
                {
                    perc = (float)(duration.Value.TotalSeconds / Total.Value.TotalSeconds);
                }
            }

            return String.Format("{0:P0}", perc);
        }

    }

    /// <summary>
    /// Adapter that exposes the scan-vessel services through the narrower interface the loading
    /// context uses; the payloader services it returns are the same object that was passed in.
    /// </summary>
    public class ColorImageSetLoadingContextServices : IColorImageSetLoadingContextServices
    {
        private IScanVesselImageServices Services;

        public ColorImageSetLoadingContextServices(IScanVesselImageServices services)
        {
            Services = services;
        }

        public Solletra.Drawing.FreeImages.IFi16GrayByteLoadFlipr CreateFi16GrayByteLoadFlipr(byte[] bytes)
        {
            return Services.CreateFi16GrayByteLoadFlipr(bytes);
        }

        public IScanVesselImagePayloaderServices GetScanVesselImagePayloaderServices()
        {
            return Services;
        }

        public IUnmixEngine CreateUnmixEngine()
        {
            return Services.CreateUnmixEngine();
        }

    }

    /// <summary>
    /// Holds everything one load produces; ClearTrxState replaces the whole object rather than
    /// resetting its fields.
    /// </summary>
    public class ColorImageSetLoadingContextTrxState
    {
        public ColorImageSetLoadingContextTrxState()
        {
            IsLoaded = false;
            DesiredUnmixed = new List<UnmixImageContext>();
            RequiredNotDesiredImagesDisposedAfterUnmix = new List<ColorChannelType>();
            TimingReport = new ColorImageSetLoadingContextTimingReport();
            LoadEx = null;
            ReleaseOnErrorExs = new List<Exception>();
        }

        public bool IsLoaded;
        public List<UnmixImageContext> DesiredUnmixed;
        public List<ColorChannelType> RequiredNotDesiredImagesDisposedAfterUnmix;
        public ColorImageSetLoadingContextTimingReport TimingReport;
        public Exception LoadEx;
        public List<Exception> ReleaseOnErrorExs;
    }
}
