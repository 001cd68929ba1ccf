/*
 * Backs IGetProcessingModelServices with one IncuCyteDeviceServer created for the given analysis
 * job ID. Each member forwards to the device's licenses or jobs, and disposal releases the device.
 */
namespace Solletra.IncuCyte.Server.ComInterop.Impls.GetProcessingModelMember
{
    using Solletra.IncuCyte.Models.Domain.Analysis.Jobs.Tasks;
    using Solletra.IncuCyte.Models.Domain.Analysis.ProcessingModels;
    using Solletra.IncuCyte.Repositories.Locals;
    using System.Runtime.InteropServices;

    [ComVisible(false)]
    public class GetProcessingModelServices : DisposableBase, IGetProcessingModelServices
    {
        private IncuCyteDeviceServer Device;

        public GetProcessingModelServices(int alysJobID)
        {
            this.Device = new IncuCyteDeviceServer(alysJobID);
        }

        /// <summary>
        /// Only an explicit Dispose releases the device; after that the field is null, so later
        /// member calls throw NullReferenceException.
        /// </summary>
        protected override void Dispose(bool userCalled)
        {
            if (!this.IsDisposed)
            {
                if (userCalled)
                {
                    this.Device?.Dispose();
                    this.Device = null;
                }
            }

            base.Dispose(userCalled);
        }

        public bool IsLicensingValid => this.Device.Licenses.IsLicensingValid;

        public ProcessingModel GetProcessingModel(int jobID, AlysJobTaskTypeCode taskType)
        {
            return this.Device.Jobs.GetProcessingModel(jobID, taskType);
        }

        public bool IsProcessPendingJob(int alysJobID)
        {
            // A job counts as process pending when the table lookup returns any non-null record.
            return this.Device.Jobs.TableWrap.GetProcessPendingJob(alysJobID) != null;
        }
    }
}
