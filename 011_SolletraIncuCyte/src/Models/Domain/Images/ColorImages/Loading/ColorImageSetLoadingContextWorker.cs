/*
 * Runs the stages that load colour images and unmix them, each stage taking the previous stage's
 * output: choose one scan image type per required channel, build unstarted payload tasks, run
 * them, decode the payload bytes into images, unmix, then release the images. The class keeps no
 * fields, so each stage depends only on its arguments, and list order is carried through from the
 * required image types to the payloads and decoded contexts. Load and decode failures are recorded
 * per item rather than thrown, and only Unmix turns them into an exception.
 */
using Solletra.Diagnostics;
using Solletra.Drawing.FreeImages;
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Models.Domain.Acquisition;
using Solletra.IncuCyte.Models.Domain.Analysis.AlysChannelTypes;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Images.ChannelTypes;
using Solletra.IncuCyte.Models.Domain.Images.ColorImages.ChannelTypes;
using Solletra.IncuCyte.Models.Domain.Images.ColorImages.Unmixing;
using Solletra.IncuCyte.Models.Domain.Images.ScanVesselImages;
using Solletra.IncuCyte.Models.Domain.Jobs.ProcDefs.ImageStacks;
using Solletra.IncuCyte.Models.Domain.Planes;
using Solletra.IO;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;

namespace Solletra.IncuCyte.Models.Domain.Images.ColorImages.Loading
{
    /// <summary>
    /// Performs actual work of loading & unmixing, while the LoadingContext keeps track of state and holds objs.
    /// </summary>
    public class ColorImageSetLoadingContextWorker
    {
        #region generate required payload image types

        /// <summary>
        /// Picks exactly one scan image type per required channel code, in the given order; a code
        /// listed twice gives a duplicate entry. For dual-plane acquisitions the desired types
        /// choose the plane: with desired top types, the top type is taken from the channel's top
        /// and bottom pair. Single throws if the acquisition gives no type or several types for
        /// that plane, and in single-plane mode it throws unless exactly one type comes back.
        /// </summary>
        public List<ColorImageType> GetRequiredImageTypes(AcquisitionType acqT, IEnumerable<ColorImageType> desiredImageTypes, IEnumerable<ColorChannelTypeCode> requiredChannelTypeCodes)
        {
            List<ColorImageType> rslt = new List<ColorImageType>();
            foreach (ColorChannelTypeCode ccItc in requiredChannelTypeCodes)
            {
                ColorChannelType cct = ccItc.ToColorChannelType();
                ScanVesselImageType[] imageTypes = acqT.GetImageTypes(cct).ToArray();
                if (acqT.IsDualPlane)
                {
                    // These checks use only the desired types, so with no required codes they
                    // never run and an empty list comes back.
                    bool anyTop = desiredImageTypes.Where(x => x.IsTop).Any();
                    bool anyBottom = desiredImageTypes.Where(x => x.IsBottom).Any();
                    if (anyTop && anyBottom) { throw new IncuCyteException(GetType().Name + " requires that top & bottom image types use separate instances."); }
                    if (!anyTop && !anyBottom) { throw new IncuCyteException(GetType().Name + " requires a top or a bottom image type for DualPlane AcquisitionTypes."); }
                    // Matching IsTop against anyTop takes the top type when the desired types are
                    // top and the bottom type when they are bottom.
                    ScanVesselImageType imageType = imageTypes.Where(x => x.IsTop == anyTop).Single();
                    ColorImageType required = ToColorImageType(imageType);
                    rslt.Add(required);
                }
                else
                {
                    ScanVesselImageType imageType = imageTypes.Select(x => x).Single();
                    ColorImageType required = ToColorImageType(imageType);
                    rslt.Add(required);
                }
            }
            return rslt;
        }

        #endregion
        #region CreatePayloaderTasks - initises all required load tasks

        /// <summary>
        /// Does not yet call Task.Start
        /// </summary>
        public List<Task<ScanVesselImagePayloadContext>> CreatePayloaderTasks(List<ColorImageType> requiredImageTypes, IColorImageSetLoadingContextServices services, IScanVesselImageStackIdentifier identifier, IReadOnlyRetrySpec retrySpec, ProcDefImageUseConfig useConfig)
        {
            // One task per required image type, in the same order, each wrapping the LoadPayload
            // method of a new payloader built from the shared services, identifier, retry spec and
            // use config.
            List<Task<ScanVesselImagePayloadContext>> rslt = new List<Task<ScanVesselImagePayloadContext>>(requiredImageTypes.Count);
            var svil = services.GetScanVesselImagePayloaderServices();
            foreach (ColorImageType desired in requiredImageTypes)
            {
                Task<ScanVesselImagePayloadContext> tsk = new Task<ScanVesselImagePayloadContext>(new IncuCyte.Models.Domain.Images.ScanVesselImages.ScanVesselImagePayloader(svil, identifier, desired, retrySpec, useConfig).LoadPayload); //NB starting these tasks at this point creates a "System.BadImageFormatException: The format of the file '###.plt' is invalid" exception.
                rslt.Add(tsk);
            }
            return rslt;
        }

        #endregion
        #region LoadPayloads - LoadPayloads

        /// <summary>
        /// Starts every task and blocks on each Result, returning contexts in task order whatever
        /// the finish order. Tasks must not be started already, since Task.Start throws on a
        /// started task; a fault inside a task comes out of Result as an AggregateException.
        /// </summary>
        public List<ScanVesselImagePayloadContext> LoadPayloads(List<Task<ScanVesselImagePayloadContext>> tasks, bool singleThreaded)
        {
            List<ScanVesselImagePayloadContext> rslt = new List<ScanVesselImagePayloadContext>(tasks.Count);
            if (singleThreaded)
            {
                // Single-threaded: each task is started and awaited before the next starts, so
                // loads do not overlap.
                foreach (Task<ScanVesselImagePayloadContext> task in tasks)
                {
                    task.Start();
                    ScanVesselImagePayloadContext r = task.Result;
                    rslt.Add(r);
                }
            }
            else
            {
                // Parallel: all tasks start first, then results are gathered in list order.
                foreach (var task in tasks) { task.Start(); }
                foreach (var task in tasks)
                {
                    ScanVesselImagePayloadContext r = task.Result;
                    rslt.Add(r);
                }
            }
            return rslt;
        }

        #endregion
        #region LoadFlip images

        /// <summary>
        /// Produces one context per payload in the same order and does not throw for a bad item. A
        /// payload that already failed to load is skipped and keeps a null image, and a decode
        /// failure is held either from the decoder's LoadEx or from a caught exception, which is
        /// also traced.
        /// </summary>
        public List<ColorImagePayloadContextLoadFlipped> LoadFlipPayloads(List<ScanVesselImagePayloadContext> payloads, IColorImageSetLoadingContextServices services)
        {
            List<ColorImagePayloadContextLoadFlipped> rslt = new List<ColorImagePayloadContextLoadFlipped>(payloads.Count);
            foreach (ScanVesselImagePayloadContext payload in payloads)
            {
                Fi16Gray image = null;
                Exception loadFlipEx = null;
                if (payload.LoadEx == null)
                {
                    IFi16GrayByteLoadFlipr loadFlipr = services.CreateFi16GrayByteLoadFlipr(payload.Payload.ImageBytes);
                    try
                    {
                        image = loadFlipr.LoadFlip();
                        loadFlipEx = loadFlipr.LoadEx;
                    }
                    catch (Exception ex)
                    {
                        SnTrace.WriteLine(ex.GetFullReport());
                        loadFlipEx = ex;
                    }
                }
                ColorImagePayloadContextLoadFlipped flipped = new ColorImagePayloadContextLoadFlipped(payload, image, loadFlipEx);
                rslt.Add(flipped);
            }
            return rslt;
        }

        #endregion
        #region unmix

        public List<UnmixImageContext> Unmix(List<ColorImagePayloadContextLoadFlipped> loadFlipContexts, IUnmixEngine unmixEngine, List<VesselUnmixPairState> unmixes, List<ColorChannelTypeCode> desiredChannelTypeCodes)
        {
            // Any load or decode failure stops the whole unmix; the thrown exception reports only
            // how many failures there were, not the failures themselves.
            List<Exception> exs = GetExceptions(loadFlipContexts);
            if (exs.Any()) { throw new IncuCyteException(String.Format("got {0} exception{1}", exs.Count, exs.Count.s())); }
            List<UnmixImageContext> loadFlips = new List<UnmixImageContext>();
            foreach (ColorImagePayloadContextLoadFlipped flipped in loadFlipContexts)
            {
                ColorImageType imageType = ToColorImageType(flipped.PayloadContext.ImageType);
                Fi16Gray cropped = null;
                // Only desired channels get a second image covering the whole frame from 0,0;
                // channels needed only as unmix inputs pass null instead.
                if (desiredChannelTypeCodes.Contains(imageType.ChannelType.CodeColor)) {
                    cropped = new Fi16Gray(flipped.Image, 0, 0, flipped.Image.Width, flipped.Image.Height);
                }
                UnmixImageContext l = new UnmixImageContext(imageType, flipped.Image, flipped.PayloadContext.Payload, cropped);
                loadFlips.Add(l);
            }
            
            // The optics config comes from the first context alone, and an empty list makes First
            // throw InvalidOperationException.
            ScanOpticsConfig opticsConfig = loadFlipContexts.First().PayloadContext.Payload.OpticsConfig;

            return unmixEngine.GetUnmixed(loadFlips, unmixes, desiredChannelTypeCodes, opticsConfig).ToList();
        }

        #endregion
        #region Release payloads & flip images

        /// <summary>
        /// Observes that some colors are only input to some inputs.  Once we are done, release ones that we don't need.
        /// </summary>
        public List<ColorChannelType> ReleaseRequiredNotDesiredImagesAfterUnmix(List<ColorImagePayloadContextLoadFlipped> required, List<ColorChannelTypeCode> desired)
        {
            // Drops every image reference but disposes only the channels that were not desired,
            // and returns those disposed channels' types. Example: required C1 and C2 with only C2
            // desired disposes C1, returns [C1], and releases C2 without disposing it.
            List<ColorChannelType> rslt = new List<ColorChannelType>();
            foreach (ColorImagePayloadContextLoadFlipped req in required)
            {
                ColorImageType imageType = ToColorImageType(req.PayloadContext.ImageType);
                bool releaseAndDispose = !desired.Contains(imageType.ChannelType.CodeColor);

                if (releaseAndDispose) { rslt.Add(imageType.ChannelType); }
                req.ReleaseImage(releaseAndDispose);
            }
            return rslt;
        }

        /// <summary>
        /// Collects the payload load error, then the decode error, for each context, skipping
        /// nulls, so one context can add zero, one or two exceptions.
        /// </summary>
        private List<Exception> GetExceptions(List<ColorImagePayloadContextLoadFlipped> loadFlipContexts)
        {
            List<Exception> rslt = new List<Exception>();
            foreach (ColorImagePayloadContextLoadFlipped loadFlipCtx in loadFlipContexts)
            {
                Tuple<Exception, Exception> exs = loadFlipCtx.GetExceptions();
                if (exs.Item1 != null) { rslt.Add(exs.Item1); }
                if (exs.Item2 != null) { rslt.Add(exs.Item2); }
            }
            return rslt;
        }

        #endregion //Release payloads & flip images

        #region helpers

        /// <summary>
        /// A direct cast, so a non-colour scan image type throws InvalidCastException.
        /// </summary>
        private ColorImageType ToColorImageType(ScanVesselImageType val)
        {
            return (ColorImageType)val;
        }

        #endregion //helpers
    }
}
