/*
 * Exposes image-data endpoints over POST, each a thin pass-through: it opens a device server,
 * forwards the request spec to one method on server.Images (or server.Vessels for optics config),
 * and wraps the result in a WebResponse. The server is disposed when the using block ends, whether
 * or not the call throws. Exceptions are handed to the response instead of propagating, so every
 * action returns Ok and a caller must inspect the response content to tell success from failure.
 * The routes cover compressed TIFF tile data, color metadata, histograms and seed scale-and-bias
 * info.
 */
using System;
using System.Collections.Generic;
using System.Web.Http;
using System.Web.Http.Description;
using Solletra.Drawing.Tiffs;
using Solletra.IncuCyte.Drawing.DeepView;
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Images.DeepView;
using Solletra.IncuCyte.Models.Domain.Jobs.ImageTypes;
using Solletra.IncuCyte.Models.Services;
using Solletra.IncuCyte.Server;
using Newtonsoft.Json.Linq;

namespace Solletra.IncuCyte.Web.Controllers.Api.Images
{
    /// <summary>
    /// Keeps these routes out of the Web API explorer's generated descriptions; the routes
    /// themselves still respond.
    /// </summary>
    [ApiExplorerSettings(IgnoreApi = true)]

    [RoutePrefix("api/Images")]
    public class ImagesController : SnApiController
    {
        [Route("caltestphasesourcecompressed")]
        [HttpPost]
        public IHttpActionResult GetCalTestPhaseSourceCompressedData(List<DvScanVesselImageRequestSpec> dataSpecs)
        {
            // The response is created before the try so the catch can still fill it; if the server
            // call throws, Data is never assigned.
            var result = new WebResponse<List<CompressedTiffTileData>>();
            try
            {
                // Device() is called with no argument here, unlike the color metadata action,
                // which passes a job ID.
                using (var server = Device())
                {
                    result.Data = server.Images.GetCalTestPhaseSourceCompressedData(dataSpecs);
                }
            }
            catch (Exception e)
            {
                // Catching every exception means failures, including a failing Device() call,
                // reach the client inside an OK result.
                result.Exception(e);
            }

            // Ok is reached on both paths, so the HTTP status is 200 even after a failure.
            return Ok(result);
        }

        /// <summary>
        /// Same shape as the calibration-test phase action, but takes DvImageRequestSpec items
        /// rather than DvScanVesselImageRequestSpec.
        /// </summary>
        [Route("phasesourcecompressed")]
        [HttpPost]
        public IHttpActionResult GetPhaseSourceCompressedData(List<DvImageRequestSpec> dataSpecs)
        {
            var result = new WebResponse<List<CompressedTiffTileData>>();
            try
            {
                using (var server = Device())
                {
                    result.Data = server.Images.GetPhaseSourceCompressedData(dataSpecs);
                }
            }
            catch (Exception e)
            {
                result.Exception(e);
            }

            return Ok(result);
        }




        /// <summary>
        /// Both this calibration-test color route and the plain color route accept
        /// DvImageRequestSpec lists.
        /// </summary>
        [Route("caltestcolorsourcecompressed")]
        [HttpPost]
        public IHttpActionResult GetCalTestColorSourceCompressedData(List<DvImageRequestSpec> dataSpecs)
        {
            var result = new WebResponse<List<CompressedTiffTileData>>();
            try
            {
                using (var server = Device())
                {
                    result.Data = server.Images.GetCalTestColorSourceCompressedData(dataSpecs);
                }
            }
            catch (Exception e)
            {
                result.Exception(e);
            }

            return Ok(result);
        }

        [Route("colorsourcecompressed")]
        [HttpPost]
        public IHttpActionResult GetColorSourceCompressedData(List<DvImageRequestSpec> dataSpecs)
        {
            var result = new WebResponse<List<CompressedTiffTileData>>();
            try
            {
                using (var server = Device())
                {
                    result.Data = server.Images.GetColorSourceCompressedData(dataSpecs);
                }
            }
            catch (Exception e)
            {
                result.Exception(e);
            }

            return Ok(result);
        }

        /// <summary>
        /// The labeled, mask and color background routes take DvJobImageRequestSpec lists, unlike
        /// the phase and color routes.
        /// </summary>
        [Route("labeledsourcecompressed")]
        [HttpPost]
        public IHttpActionResult GetLabeledSourceCompressedData(List<DvJobImageRequestSpec> dataSpecs)
        {
            var result = new WebResponse<List<CompressedTiffTileData>>();
            try
            {
                using (var server = Device())
                {
                    // Forwards to GetLabledSourceCompressedData, spelled that way on
                    // server.Images.
                    result.Data = server.Images.GetLabledSourceCompressedData(dataSpecs);
                }
            }
            catch (Exception e)
            {
                result.Exception(e);
            }

            return Ok(result);
        }

        [Route("masksourcecompressed")]
        [HttpPost]
        public IHttpActionResult GetMaskSourceCompressedData(List<DvJobImageRequestSpec> specs)
        {
            var result = new WebResponse<List<CompressedTiffTileData>>();
            try
            {
                using (var server = Device())
                {
                    result.Data = server.Images.GetMaskSourceCompressedData(specs);
                }
            }
            catch (Exception e)
            {
                result.Exception(e);
            }

            return Ok(result);
        }
        /// <summary>
        /// Background tiles for color images use the same spec list type as the mask route.
        /// </summary>
        [Route("colorbackgrounddatacompressed")]
        [HttpPost]
        public IHttpActionResult GetColorBackgroundCompressedData(List<DvJobImageRequestSpec> specs)
        {
            var result = new WebResponse<List<CompressedTiffTileData>>();
            try
            {
                using (var server = Device())
                {
                    result.Data = server.Images.GetColorBackgroundCompressedData(specs);
                }
            }
            catch (Exception e)
            {
                result.Exception(e);
            }

            return Ok(result);
        }





        [Route("colormetadata")]
        [HttpPost]
        public IHttpActionResult GetColorMetaData(DvColorMetaDataRequestSpec spec)
        {
            var result = new WebResponse<DvColorMetadata>();
            try
            {
                // Only this action passes an identifier, spec.JobID, to Device; a null spec throws
                // here and is reported through the response.
                using (var server = Device(spec.JobID))
                {
                    result.Data = server.Images.GetColorMetaData(spec);
                }
            }
            catch (Exception e)
            {
                result.Exception(e);
            }

            return Ok(result);
        }

        /// <summary>
        /// Calibration-test metadata takes a CalTestMetaDataRequest and opens the server without a
        /// job ID.
        /// </summary>
        [Route("caltestcolormetadata")]
        [HttpPost]
        public IHttpActionResult GetCalTestColorMetaData(CalTestMetaDataRequest req)
        {
            var result = new WebResponse<DvColorMetadata>();
            try
            {
                using (var server = Device())
                {
                    result.Data = server.Images.GetCalTestColorMetaData(req);
                }
            }
            catch (Exception e)
            {
                result.Exception(e);
            }

            return Ok(result);
        }

    



        /// <summary>
        /// Two route pairs share server methods: the Multid and bs routes both call
        /// GetVesselHistogram or GetSwellHistogram, and the overload is chosen by the spec type,
        /// DvMultiDHistogramRequestSpec or DvBsHistogramRequestSpec.
        /// </summary>
        [Route("vesselhistogramMultid")]
        [HttpPost]
        public IHttpActionResult GetVesselHistogram(DvMultiDHistogramRequestSpec spec)
        {
            var result = new WebResponse<Solletra.Drawing.LockingByteArray>();
            try
            {
                using (var server = Device())
                {
                    result.Data = server.Images.GetVesselHistogram(spec);
                }
            }
            catch (Exception e)
            {
                result.Exception(e);
            }

            // The histogram arrives as a LockingByteArray, sent inside the WebResponse like the
            // other payloads.
            return Ok(result);
        }

        [Route("swellhistogramMultid")]
        [HttpPost]
        public IHttpActionResult GetSwellHistogram(DvMultiDHistogramRequestSpec spec)
        {
            var result = new WebResponse<Solletra.Drawing.LockingByteArray>();
            try
            {
                using (var server = Device())
                {
                    result.Data = server.Images.GetSwellHistogram(spec);
                }
            }
            catch (Exception e)
            {
                result.Exception(e);
            }

            return Ok(result);
        }

        /// <summary>
        /// This GetSwellHistogram overload differs from the one above only in parameter type;
        /// requests reach one or the other through their distinct route templates.
        /// </summary>
        [Route("swellhistogrambs")]
        [HttpPost]
        public IHttpActionResult GetSwellHistogram(DvBsHistogramRequestSpec spec)
        {
            var result = new WebResponse<Solletra.Drawing.LockingByteArray>();
            try
            {
                using (var server = Device())
                {
                    result.Data = server.Images.GetSwellHistogram(spec);
                }
            }
            catch (Exception e)
            {
                result.Exception(e);
            }

            return Ok(result);
        }

        /// <summary>
        /// Named FetchVesselHistogram, yet it calls the same server method as the Multid vessel
        /// route, here with the bs spec.
        /// </summary>
        [Route("vesselhistogrambs")]
        [HttpPost]
        public IHttpActionResult FetchVesselHistogram(DvBsHistogramRequestSpec spec)
        {
            var result = new WebResponse<Solletra.Drawing.LockingByteArray>();
            try
            {
                using (var server = Device())
                {
                    result.Data = server.Images.GetVesselHistogram(spec);
                }
            }
            catch (Exception e)
            {
                result.Exception(e);
            }

            return Ok(result);
        }

        /// <summary>
        /// Returns a VesselScanSeed for the given image stack identifier, obtained from
        /// GetSeedImageScaleAndBiasInfo.
        /// </summary>
        [Route("AdherentScaleAndBias")]
        [HttpPost]
        public IHttpActionResult GetAdherentSeedScaleAndBias(ScanVesselImageStackIdentifierState ident)
        {
            var result = new WebResponse<Solletra.IncuCyte.Models.Domain.Vessels.VesselScans.VesselScanSeed>();
            try
            {
                using (var server = Device())
                {
                    result.Data = server.Images.GetSeedImageScaleAndBiasInfo(ident);
                }
            }
            catch (Exception e)
            {
                result.Exception(e);
            }

            return Ok(result);
        }

        [Route("scanopticsconfig")]
        [HttpPost]
        public IHttpActionResult GetScanOpticsConfig([FromBody] int vesselID)
        {
            var result = new WebResponse<ScanOpticsConfigState>();
            try
            {
                using (var server = Device())
                {
                    // Unlike the other actions, this reads from server.Vessels.
                    result.Data = server.Vessels.GetScanOpticsConfig(vesselID);
                }
            }
            catch (Exception e)
            {
                result.Exception(e);
            }

            return Ok(result);
        }
    }
}
