/*
 * Holds the outcome of a vesselware update as a success flag with a short and a long message, all
 * fixed at construction.
 */
namespace Solletra.IncuCyte.Models.Domain.VesselWares
{
    public class UpdateVesselwareResult
    {
        public UpdateVesselwareResult(bool success, string shortMessage, string longMessage)
        {
            this.Success = success;
            this.ShortMessage = shortMessage;
            this.LongMessage = longMessage;
        }

        public bool Success { get; private set; }

        public string ShortMessage { get; private set; }

        public string LongMessage { get; private set; }
    }
}
