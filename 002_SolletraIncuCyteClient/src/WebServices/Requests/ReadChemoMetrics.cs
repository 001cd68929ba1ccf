/*
 * Wraps each chemo read call on the shared web service client in a small request class, one class
 * per service method, all derived from WebServicesRequest. There are two families of request.
 * Metric requests are keyed by a job ID and a scan time. Pass-filter object requests are keyed by
 * an ImageStackIdentifierState. Each family is split into phase, color 1 and color 2 channels, and
 * each channel into a top and a bottom request. Every Do method hands a lambda to the inherited
 * RetryableDo and returns what that call yields, so callers never reach Services directly.
 */
using System;
using Solletra;
using Solletra.IncuCyte.Client.StandardWebServices;

namespace Solletra.IncuCyte.Client.WebServices.Requests
{
    /// <summary>
    /// Fetches the combined chemo metrics for one job and scan, unlike the per-channel top and
    /// bottom requests below.
    /// </summary>
    public class GetChemoMetricsReq : WebServicesRequest
    {
        /// <summary>
        /// jobID and scanDateTime go to the service unchanged; this method checks neither, so any
        /// validation of an unknown job or scan time happens beyond this class.
        /// </summary>
        public GetChemoMetricsResp Do(int jobID, DateTime scanDateTime)
        {
            // The service call sits inside a lambda rather than being made here, so it runs only
            // when RetryableDo invokes it; the base class therefore decides whether, and how many
            // times, the request reaches the service.
            return this.RetryableDo(() =>
            {
                // The lambda captures jobID and scanDateTime, so every invocation by RetryableDo
                // sends exactly the same arguments.
                return this.Services.GetChemoMetrics(jobID, scanDateTime);
            });
        }
    }


    /////////////////////////////////////////////////////////////////////////////////////////////////////
    /////////////////////////////////////////////////////////////////////////////////////////////////////
    ///////////////////////////////////////////// PHASE /////////////////////////////////////////////////
    /////////////////////////////////////////////////////////////////////////////////////////////////////
    /////////////////////////////////////////////////////////////////////////////////////////////////////
    public class GetChemoPhaseTopMetricsReq : WebServicesRequest
    {
        /// <summary>
        /// Same job-and-time key as GetChemoMetricsReq, narrowed to the phase channel's top
        /// metrics; sdt fills the place of scanDateTime.
        /// </summary>
        public GetChemoPhaseTopMetricsResp Do(int jobID, DateTime sdt)
        {
            return this.RetryableDo(() =>
            {
                return this.Services.GetChemoPhaseTopMetrics(jobID,  sdt);
            });

        }
    }
    /// <summary>
    /// Bottom counterpart of GetChemoPhaseTopMetricsReq. The two are separate service calls, so a
    /// caller that needs both issues two requests, and each goes through RetryableDo on its own.
    /// </summary>
    public class GetChemoPhaseBottomMetricsReq : WebServicesRequest
    {
        public GetChemoPhaseBottomMetricsResp Do(int jobID, DateTime sdt)
        {
            return this.RetryableDo(() =>
            {
                return this.Services.GetChemoPhaseBottomMetrics(jobID, sdt);
            });

        }
    }


    /////////////////////////////////////////////////////////////////////////////////////////////////////
    /////////////////////////////////////////////////////////////////////////////////////////////////////
    /////////////////////////////////////////// Color 1 /////////////////////////////////////////////////
    /////////////////////////////////////////////////////////////////////////////////////////////////////
    /////////////////////////////////////////////////////////////////////////////////////////////////////
    public class GetChemoColor1TopMetricsReq : WebServicesRequest
    {
        /// <summary>
        /// Color 1 top metrics, with the same (jobID, sdt) key and the same deferred-lambda flow as
        /// the phase requests.
        /// </summary>
        public GetChemoColor1TopMetricsResp Do(int jobID, DateTime sdt)
        {
            return this.RetryableDo(() =>
            {
                return this.Services.GetChemoColor1TopMetrics(jobID, sdt);
            });

        }
    }
    public class GetChemoColor1BottomMetricsReq : WebServicesRequest
    {
        /// <summary>
        /// Bottom half of the color 1 pair; the only difference from the top request is the service
        /// method and the response type.
        /// </summary>
        public GetChemoColor1BottomMetricsResp Do(int jobID, DateTime sdt)
        {
            return this.RetryableDo(() =>
            {
                return this.Services.GetChemoColor1BottomMetrics(jobID, sdt);
            });

        }
    }



    /////////////////////////////////////////////////////////////////////////////////////////////////////
    /////////////////////////////////////////////////////////////////////////////////////////////////////
    /////////////////////////////////////////// Color 2 /////////////////////////////////////////////////
    /////////////////////////////////////////////////////////////////////////////////////////////////////
    /////////////////////////////////////////////////////////////////////////////////////////////////////
    public class GetChemoColor2TopMetricsReq : WebServicesRequest
    {
        /// <summary>
        /// Color 2 top metrics, following the same pattern as color 1 but calling the color 2
        /// service method.
        /// </summary>
        public GetChemoColor2TopMetricsResp Do(int jobID, DateTime sdt)
        {
            return this.RetryableDo(() =>
            {
                return this.Services.GetChemoColor2TopMetrics(jobID, sdt);
            });

        }
    }
    public class GetChemoColor2BottomMetricsReq : WebServicesRequest
    {
        /// <summary>
        /// Color 2 bottom metrics. Together with the five requests above, this completes the six
        /// channel-and-position metric calls.
        /// </summary>
        public GetChemoColor2BottomMetricsResp Do(int jobID, DateTime sdt)
        {
            return this.RetryableDo(() =>
            {
                return this.Services.GetChemoColor2BottomMetrics(jobID, sdt);
            });

        }
    }




    /////////////////////////////////////////////////////////////////////////////////////////////////////
    /////////////////////////////////////////////////////////////////////////////////////////////////////
    ///////////////////////////////////////////// PHASE /////////////////////////////////////////////////
    /////////////////////////////////////////////////////////////////////////////////////////////////////
    /////////////////////////////////////////////////////////////////////////////////////////////////////
    public class GetChemoPassFilterPhaseTopObjectsReq : WebServicesRequest
    {
        /// <summary>
        /// Object requests take an ImageStackIdentifierState instead of a job and a time. The ID is
        /// passed through with no null check in this class.
        /// </summary>
        public GetChemoPhaseTopObjectsResp Do(ImageStackIdentifierState ID)
        {
            return this.RetryableDo(() =>
            {
                // The request class name says PassFilter but the response type
                // GetChemoPhaseTopObjectsResp does not, so trace this call by its service method
                // name rather than by its response type.
                return this.Services.GetChemoPassFilterPhaseTopObjects(ID);
            });
        }
    }
    public class GetChemoPassFilterPhaseBottomObjectsReq : WebServicesRequest
    {
        /// <summary>
        /// Bottom phase objects for the same kind of identifier; a caller wanting both positions
        /// sends the same ID to both requests.
        /// </summary>
        public GetChemoPhaseBottomObjectsResp Do(ImageStackIdentifierState ID)
        {
            return this.RetryableDo(() =>
            {
                return this.Services.GetChemoPassFilterPhaseBottomObjects(ID);
            });
        }
    }


    /////////////////////////////////////////////////////////////////////////////////////////////////////
    /////////////////////////////////////////////////////////////////////////////////////////////////////
    /////////////////////////////////////////// Color 1 /////////////////////////////////////////////////
    /////////////////////////////////////////////////////////////////////////////////////////////////////
    /////////////////////////////////////////////////////////////////////////////////////////////////////
    public class GetChemoPassFilterColor1TopObjectsReq : WebServicesRequest
    {
        public GetChemoColor1TopObjectsResp Do(ImageStackIdentifierState ID)
        {
            // Color 1 top objects follow the same structure, with the ID captured by the lambda
            // for every invocation RetryableDo makes.
            return this.RetryableDo(() =>
            {
                return this.Services.GetChemoPassFilterColor1TopObjects(ID);
            });
        }
    }
    public class GetChemoPassFilterColor1BottomObjectsReq : WebServicesRequest
    {
        /// <summary>
        /// Returns GetChemoColor1BottomObjectsResp, which pairs with the color 1 top request above.
        /// </summary>
        public GetChemoColor1BottomObjectsResp Do(ImageStackIdentifierState ID)
        {
            return this.RetryableDo(() =>
            {
                return this.Services.GetChemoPassFilterColor1BottomObjects(ID);
            });
        }
    }

    /////////////////////////////////////////////////////////////////////////////////////////////////////
    /////////////////////////////////////////////////////////////////////////////////////////////////////
    /////////////////////////////////////////// Color 2 /////////////////////////////////////////////////
    /////////////////////////////////////////////////////////////////////////////////////////////////////
    /////////////////////////////////////////////////////////////////////////////////////////////////////
    public class GetChemoPassFilterColor2TopObjectsReq : WebServicesRequest
    {
        public GetChemoColor2TopObjectsResp Do(ImageStackIdentifierState ID)
        {
            // Color 2 top objects use the same ID-keyed, deferred call as the other channels.
            return this.RetryableDo(() =>
            {
                return this.Services.GetChemoPassFilterColor2TopObjects(ID);
            });
        }
    }
    public class GetChemoPassFilterColor2BottomObjectsReq : WebServicesRequest
    {
        /// <summary>
        /// The last of the six pass-filter object requests, mirroring the color 1 bottom request
        /// for the second color channel.
        /// </summary>
        public GetChemoColor2BottomObjectsResp Do(ImageStackIdentifierState ID)
        {
            return this.RetryableDo(() =>
            {
                return this.Services.GetChemoPassFilterColor2BottomObjects(ID);
            });
        }
    }
}
