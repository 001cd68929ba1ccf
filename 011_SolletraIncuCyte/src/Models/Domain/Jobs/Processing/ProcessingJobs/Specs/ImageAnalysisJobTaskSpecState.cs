/*
 * Adds to JobTaskSpecState a single public field that holds the image-stack identifier state for a
 * task.
 */
using Solletra.IncuCyte.Models.Domain.Images;
using System.Diagnostics.CodeAnalysis;

namespace Solletra.IncuCyte.Models.Domain.Jobs.Processing.ProcessingJobs.Specs
{
    [SuppressMessage("Microsoft.Reliability", "CA2235:MarkAllNonSerializableFields", Justification = "Reviewed.")]
    public class ImageAnalysisJobTaskSpecState : JobTaskSpecState
    {
        public ScanVesselImageStackIdentifierState Identifier;
    }
}
