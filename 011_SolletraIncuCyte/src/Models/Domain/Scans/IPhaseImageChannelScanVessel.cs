using Solletra.IncuCyte.Models.Domain.Images;

namespace Solletra.IncuCyte.Models.Domain.Scans {

    public interface IPhaseImageChannelScanVessel : IImageChannelScanVessel {
        /// <summary>
        /// A wide mode is used for collecting images at an unusually high contrast setting,
        /// which allows us to more easily threshold objects too dim to be thresholded
        /// in the normal mode.
        /// </summary>
        bool WideMode();
    }
}
