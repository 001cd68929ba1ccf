/*
 * Declares a provider of the vessel-view context and the context itself, which holds a session
 * identifier, user preferences, the user and the shared UI state.
 */
using Solletra.IncuCyte.Models.Domain.Users;

namespace Solletra.IncuCyte.Win.VesselViewing
{
    public interface IVesselViewContextProvider
    {
        IVesselViewContext Context { get; }
    }

    public interface IVesselViewContext
    {
        string SessionIdentifier { get; }
        IncuCyteUserPreferences UserPrefs { get; }
        User User { get; }

        IVesselViewUiState State { get; }
    }
}
