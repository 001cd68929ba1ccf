/*
 * Request wrappers for Nt reads. There is one metric query keyed by job ID and scan time, and
 * three pass-filter object queries (cell, color cell and nucleus) keyed by an
 * ImageStackIdentifierState, each routed through the inherited RetryableDo.
 */
using System;
using Solletra;
using Solletra.IncuCyte.Client.StandardWebServices;

namespace Solletra.IncuCyte.Client.WebServices.Requests
{
    public class GetNtMetricsReq : WebServicesRequest
    {
        public GetNtMetricsResp Do(int jobID ,DateTime scanDateTime)
        {
            return this.RetryableDo(() =>
            {
                return this.Services.GetNtMetrics(jobID,scanDateTime);
            });            
        }
    }

    public class GetNtPassFilterCellObjectsReq : WebServicesRequest
    {
        public GetNtCellObjectsResp Do(ImageStackIdentifierState ID)
        {
            // Same deferred-lambda pattern as the other requests. The three object requests differ
            // only in their service method and response type, so they can be issued independently
            // for the same ID.
            return this.RetryableDo(() => {
                return this.Services.GetNtPassFilterCellObjects(ID);
            });            
        }
    }
    public class GetNtPassFilterColorCellObjectsReq : WebServicesRequest
    {
        public GetNtColorCellObjectsResp Do(ImageStackIdentifierState ID)
        {
            return this.RetryableDo(() => {
                return this.Services.GetNtPassFilterColorCellObjects(ID);
            });
        }
    }
    public class GetNtPassFilterNucleusObjectsReq : WebServicesRequest
    {
        public GetNtNucleusObjectsResp Do(ImageStackIdentifierState ID)
        {
            return this.RetryableDo(() => {
                return this.Services.GetNtPassFilterNucleusObjects(ID);
            });
        }
    }
}
