using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Schedules.Rules;

namespace Solletra.IncuCyte.Models.Domain.Schedules {

    /// <summary>
    /// This is the IImageChannelVessel message implemented
    /// by ScheduleVessel.
    /// </summary>
    public interface IScheduleImageChannelVessel : IImageChannelVessel {
        IScheduleImageRules Rules { get; }

        /// <summary>
        /// A wide mode is used for collecting images at an unusually high contrast setting,
        /// which allows us to more easily threshold objects too dim to be thresholded
        /// in the normal mode.
        /// </summary>
        bool WideMode();

        /// <summary>
        /// Indicates whether protocol scheduler is using illumination immutables. Values for create/edit/view job dialogs
        /// are based on Save All Raw Images job configuration, if protocol scheduler disabled illumination immutables were used.
        /// </summary>
        bool ImmutablesOn { get; }
    }
}
