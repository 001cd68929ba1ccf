/*
 * Narrows the device to the three members SrInteropServicesBasedImpl.GetProcessingModel needs, so
 * that method can run against any disposable implementation kept out of COM.
 */
namespace Solletra.IncuCyte.Server.ComInterop.Impls.GetProcessingModelMember
{
    using System;
    using System.Runtime.InteropServices;

    using Solletra.IncuCyte.Models.Domain.Analysis.Jobs.Tasks;
    using Solletra.IncuCyte.Models.Domain.Analysis.ProcessingModels;

    [ComVisible(false)]
    public interface IGetProcessingModelServices : IDisposable
    {
        bool IsLicensingValid { get; }

        bool IsProcessPendingJob(int alysJobID);

        ProcessingModel GetProcessingModel(int jobID, AlysJobTaskTypeCode taskType);
    }
}
