namespace Solletra.IncuCyte.Models.Domain.Analysis.NeuroTrack.Tasks
{
    /// <summary>
    /// Serialisable state holding the raw neurite mask bytes.
    /// </summary>
    public class NtNeuriteMaskTaskResultState
    {
        public byte[] Mask;
    }
}
