/*
 * Extends the form window service with two string lists: task descriptions and session
 * descriptors.
 */
using System.Collections.Generic;

namespace Solletra.IncuCyte.Client.Mvvm.Services.Common
{
    public interface ISequenceExportProgressWindowService : IFormWindowService
    {
        List<string> GetTaskDescriptions();
        List<string> GetSessionDescriptors();
    }
}
