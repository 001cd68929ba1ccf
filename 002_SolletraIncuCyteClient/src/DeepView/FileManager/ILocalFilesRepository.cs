/*
 * Asynchronously maps the requested URIs to strings in a dictionary keyed by URI, cancellable by
 * token, and exposes a RingFilesBuffer.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace Solletra.IncuCyte.Client.DeepView.FileManager
{
    public interface ILocalFilesRepository
    {
        Task<Dictionary<Uri, string>> RequestFiles(IEnumerable<Uri> files, CancellationToken cancellationToken);

        RingFilesBuffer Buffer { get; }
    }
}
