/*
 * Bundles a vessel view API with the UI state for one vessel view. The constructor builds a
 * VesselViewUiState from the image stack identifier, metric and mode, attaches the change handler,
 * and reads user preferences once. SessionIdentifier and User, by contrast, call the API on every
 * access.
 */
using Solletra.IncuCyte.Apis;
using Solletra.IncuCyte.Models.Domain.Graphing;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Users;

namespace Solletra.IncuCyte.Win.VesselViewing
{
    public class VesselViewContext : IVesselViewContext
    {
        private IVesselViewApi Api { get; set; }

        public VesselViewContext(IVesselViewApi aApi, ScanVesselImageStackActiveIdentifier identifier, ITimePlotMetric m, VesselViewMode mode, IVesselViewStateChangeHandler stateChangeHandler)
        {
            SnAssert.NotNull(aApi);

            Api = aApi;
            _state = new VesselViewUiState(this, identifier, m, mode);
            _state.ChangeHandler = stateChangeHandler;
            UserPrefs = Api.UserPrefs();
        }

        public string SessionIdentifier
        {
            get { return Api.SessionIdentifier(); }
        }

        public IncuCyteUserPreferences UserPrefs { get; private set; }

        private VesselViewUiState _state;

        public IVesselViewUiState State
        {
            get { return _state; }
        }

        public User User { get { return Api.CurrentUser(); } }
    }
}
