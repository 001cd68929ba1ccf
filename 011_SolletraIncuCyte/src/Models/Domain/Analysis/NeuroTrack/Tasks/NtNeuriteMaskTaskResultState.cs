namespace Solletra.IncuCyte.Models.Domain.Analysis.NeuroTrack.Tasks
{
    using Solletra.Drawing.FreeImages;

    /// <summary>
    /// Serialisable state holding the raw neurite mask bytes.
    /// </summary>
    public class NtNeuriteMaskTaskResultState
    {
        public byte[] Mask;

        public NtNeuriteMaskTaskResultState()
        { }

        /// <summary>
        /// The mask images as one TIFF byte array, as the neurite mask images load them.
        /// </summary>
        public NtNeuriteMaskTaskResultState(Fi8GrayAndSaveFormat maskContext)
        {
            Mask = maskContext.Images.ToByteArrayTiff();
        }
    }
}
