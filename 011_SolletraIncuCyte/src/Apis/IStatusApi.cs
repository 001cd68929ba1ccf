/*
 * Hub for the status screen: accessors to the completed scans, device status, temperature, job
 * status, log and filter APIs, plus the user, session type and archive demo processor.
 */
using Solletra.IncuCyte.Models.Domain.Analysis.ArchiveDemos;
using Solletra.IncuCyte.Models.Domain.Users;

namespace Solletra.IncuCyte.Apis
{
    public interface IStatusApi
    {
        IViewCompletedScansApi ViewCompletedScansApi();
        IDeviceStatusApi DeviceStatusApi();
        ITemperatureMonitorApi TemperatureMontitorApi();
        IAlysJobStatusApi AlysJobStatusApi();
        IArchJobStatusApi ArchJobStatusApi();
        ILogControlApi LogControlApi();
        IFilterModuleApi FilterModuleApi();
        User User();
        SessionType SessionType();
        IArchiveDemoAlysJobProcessor GetArchiveDemoAlysJobProcessor();
    }
}
