/*
 * Wraps the Sph reads, pairing each channel's metric request (job ID and scan time) with its
 * pass-filter object request (ImageStackIdentifierState) for bright field, color 1 and color 2.
 * Unlike the chemo and Nt requests, the results are GenericWebServiceRespOf wrapper types, and
 * each Do returns whatever RetryableDo yields for its service lambda.
 */
using System;
using Solletra;
using Solletra.IncuCyte.Client.StandardWebServices;

namespace Solletra.IncuCyte.Client.WebServices.Requests
{
    public class GetSphBrightFieldMetricsReq : WebServicesRequest
    {
        public GenericWebServiceRespOfArrayOfSphBrightFieldMetricSetState Do(int jobID, DateTime scanDateTime)
        {
            return this.RetryableDo(() =>
            {
                return this.Services.GetSphBrightFieldMetrics(jobID, scanDateTime);
            });
        }
    }
    public class GetSphPassFilterBrightFieldObjectsReq : WebServicesRequest
    {
        /// <summary>
        /// Bright field objects come back in their own SphBfObjectTransport wrapper, not the color
        /// object type shared by the two color channels.
        /// </summary>
        public GenericWebServiceRespOfSphBfObjectTransport Do(ImageStackIdentifierState ID)
        {
            return this.RetryableDo(() =>
            {
                return this.Services.GetSphPassFilterBrightFieldObjects(ID);
            });
        }
    }

    public class GetSphColor1MetricsReq : WebServicesRequest
    {
        /// <summary>
        /// Returns the same response type as GetSphColor2MetricsReq, so code that reads color
        /// metrics can handle either channel in one path; only the service method differs.
        /// </summary>
        public GenericWebServiceRespOfArrayOfSphColorMetricSetState Do(int jobID, DateTime scanDateTime)
        {
            return this.RetryableDo(() =>
            {
                return this.Services.GetSphColor1Metrics(jobID, scanDateTime);
            });
        }
    }
    public class GetSphPassFilterColor1ObjectsReq : WebServicesRequest
    {
        /// <summary>
        /// The color 1 and color 2 object requests also share
        /// GenericWebServiceRespOfBasicColorObjectTransport.
        /// </summary>
        public GenericWebServiceRespOfBasicColorObjectTransport Do(ImageStackIdentifierState ID)
        {
            return this.RetryableDo(() =>
            {
                return this.Services.GetSphPassFilterColor1Objects(ID);
            });
        }
    }

    public class GetSphColor2MetricsReq : WebServicesRequest
    {
        public GenericWebServiceRespOfArrayOfSphColorMetricSetState Do(int jobID, DateTime scanDateTime)
        {
            return this.RetryableDo(() =>
            {
                return this.Services.GetSphColor2Metrics(jobID, scanDateTime);
            });
        }
    }
    public class GetSphPassFilterColor2ObjectsReq : WebServicesRequest
    {
        public GenericWebServiceRespOfBasicColorObjectTransport Do(ImageStackIdentifierState ID)
        {
            // Like every request here, the call is deferred in a lambda that captures the ID for
            // each invocation RetryableDo makes.
            return this.RetryableDo(() =>
            {
                return this.Services.GetSphPassFilterColor2Objects(ID);
            });
        }
    }
}
