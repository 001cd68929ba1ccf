using System;

namespace Solletra.IncuCyte.Models.Domain.Jobs
{
    /// <summary>
    /// Native processing engine handle; it is IDisposable, so the owner must dispose it to release
    /// it.
    /// </summary>
    public interface IJobEngine : IDisposable
    {
        UInt16 GetVersion();

        // The number of processor cores you have
        Int32 GetNumProcs();

        // Set the number of threads the library should use for:
        // - Intel IPP functions
        // - Intel MKL functions
        // - OpenMP threads
        void SetNumThreads(Int32 nIPPThreads, Int32 nMKLThreads, Int32 nOMPThreads);

        // Get the number of threads the library should use for:
        // - Intel IPP functions
        // - Intel MKL functions
        // - OpenMP threads

        void GetNumThreads(ref Int32 nIPPThreads, ref Int32 nMKLThreads, ref Int32 nOMPThreads);
    }
}
