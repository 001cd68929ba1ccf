/*
 * Base for data services that reach the server through an IIncuCyteSession; it exposes the
 * session's API set both as the interface and as the implementation type.
 */
using Solletra.IncuCyte.Apis;
using Solletra.IncuCyte.Apis.Implementations;

namespace Solletra.IncuCyte.Client.Mvvm.DataService.Security
{
    public abstract class DataServiceBase : ServiceBase
    {
        private readonly IIncuCyteSession _session;

        public DataServiceBase(IIncuCyteSession session)
        {
            _session = session;
        }

        public IApiSet Api
        {
            // Calls the session's Apis() on every access rather than storing the result.
            get { return _session.Apis(); }
        }

        public IApiImpl ApiImpl
        {
            get { return (IApiImpl)_session.Apis(); }
        }
    }
}
