/*
 * Exposes a processing model's validity and its processing, save and total durations in
 * milliseconds. It also reports the model's memory in megabytes.
 */
namespace Solletra.IncuCyte.Models.Domain.Analysis.ProcessingModels
{
    public interface IProcessingModel
    {
        bool IsValid { get; }
        float ProcessingDuration_millisec { get; }
        float SaveDuration_millisec { get; }
        float TotalDuration_millisec { get; }
        int Memory_MB { get; }
    }
}
