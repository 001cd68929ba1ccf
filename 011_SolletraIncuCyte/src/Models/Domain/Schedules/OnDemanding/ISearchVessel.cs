using Solletra.IncuCyte.Models.Domain.Acquisition;

namespace Solletra.IncuCyte.Models.Domain.Schedules.OnDemanding {

    /// <summary>
    /// This object is a DTO. The underlying ScheduleVessel has more information, but
    /// we don't want to lug around a schedule for no reason. Normally, a ScheduleVessel
    /// has an AT associated with it's parent Schedule, and there is no information that 
    /// allows us to determine the AT without that parent. Furthermore, we want to take
    /// documentation information and plate map information from OD plate maps, even
    /// if that means we are altering the ScheduleImmutable data in ways that would otherwise
    /// be impossible. This class essentially replaces ScheduleVessel within the OD sub-system.
    /// 
    /// This is also different from OD Processing Vessel, which is a DTO that includes
    /// SelectionState and Documentation. In this class, we don't need/want that documentation, and we really are
    /// not attempting manage an optimizing a UX operation with data binding here.
    /// </summary>
    public interface ISearchVessel : IDocumentationMutablesReadOnly {
        /// <summary>
        /// The DocumentationID is not part of the schedule. It's part of the database, and it's CLR object
        /// facade.
        /// </summary>
        int DocumentationID { get; }

        /// <summary>
        /// Based on on source value from subclass, either the original
        /// documentation (e.g., from the Hardware DB or read from SGX 
        /// image HDR), or match from documentation DB (e.g., on-demand 
        /// search SGX image).
        /// </summary>
        /// <returns></returns>
        /// <exception cref="System.InvalidOperationException">This object wasn't constructed with enough information to obtain AT.</exception>
        AcquisitionTypeCode GetAcquisitionType();
        /// <summary>
        /// Name of the user the vessel's documentation belongs to.
        /// </summary>
        string UserName { get; }

        #region could just as well add a ISearchVesselImageDimensions interface rather than add the following properties
        /// <summary>
        /// Each size and scale is nullable per channel, so a channel that was not collected has no
        /// dimensions.
        /// </summary>
        short? PhaseWidth_pixels { get; }
        short? PhaseHeight_pixels { get; }
        float? PhaseMpp { get; }

        short? Color1Width_pixels { get; }
        short? Color1Height_pixels { get; }
        float? Color1Mpp { get; }

        short? Color2Width_pixels { get; }
        short? Color2Height_pixels { get; }
        float? Color2Mpp { get; }

        bool WideMode { get; }
        #endregion

        #region Channel usage information
        /// <summary>
        /// Color image channel usage information.
        /// Schedules (hanging off plate map) always have it, and SGX images manage to output it.
        /// </summary>
        int? PlateMapID { get; }

        /// <summary>
        /// Hash that represents plate map and vessel specific imaging
        /// configuration for matching channel usage of finished
        /// schedules and SGX images.
        /// </summary>
        string PlateMapHash { get; }
        #endregion
    }
}
