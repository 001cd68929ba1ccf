/*
 * Handles the user-defined metrics of analysis definitions on a remote device by two paths.
 * SaveProcDefMetrics uses a Standard service request. The other methods post JSON to routes under
 * Prefix through the store set's request handler and return the reply's Data. The async methods
 * await with ConfigureAwait(false), while GetProcDefsThisCanApplyMetricsTo blocks on the same
 * async post.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Solletra.IncuCyte.Client.WebServices;
using Solletra.IncuCyte.Client.WebServices.Requests;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Graphing;
using Solletra.IncuCyte.Stores;
using Solletra.IncuCyte.WebServices.WebApiRequests.Pairs;
using Solletra.IncuCyte.WebServices.WebApiRequests.SinglePrimitive;
using Routes = Solletra.IncuCyte.IncuCyteConstants.Analysis.WebRequests.RouteSuffixes;
using Ws = Solletra.IncuCyte.Client.StandardWebServices;

namespace Solletra.IncuCyte.Client.Stores.RemoteDeviceClients
{
    /// <summary>
    /// The user-defined metrics of the device's analysis definitions: the whole set through the
    /// Standard service, single metrics and the definitions a set can be applied to through the
    /// device's api/ProcDefMetric routes.
    /// </summary>
    public class ProcDefMetricStore : IProcDefMetricStore
    {
        /// <summary>
        /// Joined in front of every route passed to Post.
        /// </summary>
        private const string Prefix = "ProcDefMetric/";

        private readonly RemoteDeviceClientStoreSet StoreSet;

        public ProcDefMetricStore(RemoteDeviceClientStoreSet aStoreSet)
        {
            SnAssert.NotNull(aStoreSet);
            StoreSet = aStoreSet;
        }

        private async Task<T> Post<T>(string route, object body)
        {
            // ConfigureAwait(false) keeps the continuation off the caller's synchronization
            // context, which matters for GetProcDefsThisCanApplyMetricsTo, since it blocks on this
            // task.
            return (await StoreSet.RequestHandler.PerformPost<T>(Prefix + route, body).ConfigureAwait(false)).Data;
        }

        /// <summary>
        /// The definition's metrics as the device holds them after the save.
        /// </summary>
        public IEnumerable<ProcDefMetric> SaveProcDefMetrics(int procDefID, IEnumerable<ProcDefMetric> vals)
        {
            // Both a null and an empty vals send zero metrics, so the save still reaches the
            // device.
            var states = vals?.Select(x => new ProcDefMetricState(x)).ToArray() ?? new ProcDefMetricState[0];
            var saved = new StandardServiceReq { DeviceDescriptor = StoreSet.DeviceDescriptor }
                .Do(s => s.SaveProcDefMetrics(procDefID, WsConvert.To<Ws.ProcDefMetricState[]>(states))).Value;
            // A null reply gives an empty result; each returned state becomes a new domain metric.
            return (WsConvert.To<ProcDefMetricState[]>(saved) ?? new ProcDefMetricState[0]).Select(x => new ProcDefMetric(x)).ToArray();
        }

        public async Task<List<ProcDefMetric>> GetAllProcDefMetrics(int procDefID)
        {
            var states = await Post<List<ProcDefMetricState>>(Routes.GetAllProcDefMetrics, new Int32ValueReqParams(procDefID)).ConfigureAwait(false);
            // Each state is wrapped in a new domain metric.
            return states.Select(m => new ProcDefMetric(m)).ToList();
        }

        public async Task<int> SaveProcDefMetric(int procDefID, ProcDefMetric val)
        {
            // procDefID goes in the query string and the metric state in the body. The returned ID
            // is written back into val, so a new metric saved as 17 then carries ID 17.
            var id = await Post<int>(Routes.SaveProcDefMetric + "?procDefID=" + procDefID, new ProcDefMetricState(val)).ConfigureAwait(false);
            val.UpdateIdAfterSave(id);
            return id;
        }

        public Task DeleteProcDefMetric(int procDefMetricID)
        {
            // The Task<bool> is returned as a plain Task, so the bool is never read.
            return Post<bool>(Routes.DeleteProcDefMetric, new Int32ValueReqParams(procDefMetricID));
        }

        /// <summary>
        /// The candidates depend on the session's user.
        /// </summary>
        public IEnumerable<SearchProcDef> GetProcDefsThisCanApplyMetricsTo(int procDefID)
        {
            // The current user's ID is read from the users store at each call.
            var parms = new ProcDefIdUserIdReqParams(procDefID, StoreSet.Users().Current.ID);
            // GetAwaiter().GetResult() blocks the calling thread and rethrows a failure as itself
            // rather than wrapped in an AggregateException.
            return Post<List<SearchProcDef>>("GetProcDefsThisCanApplyMetricsTo", parms).GetAwaiter().GetResult();
        }
    }
}
