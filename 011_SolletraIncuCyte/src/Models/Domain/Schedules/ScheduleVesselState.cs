/*
 * Saved state of a schedule vessel, adding the immutables flag and the Scanned flag, which
 * CreateScheduleVessel uses to pick the subclass, plus a reset for on-demand use.
 */
using System;
using Solletra.IncuCyte.Models.Domain.Acquisition;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Images.Channels;
using Solletra.IncuCyte.Models.Domain.Images.ColorImages.Unmixing;
using Solletra.IncuCyte.Models.Domain.Schedules.Channels;
using Solletra.IncuCyte.Models.Domain.Vessels;
using Solletra.IncuCyte.Models.Domain;

using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Models.Domain.VesselWares;


namespace Solletra.IncuCyte.Models.Domain.Schedules {
    public class ScheduleVesselState : ImpliedTypeScheduleVesselState {
        public Boolean ImmutablesOn;
        public Boolean Scanned;

        public ScheduleVesselState() { }

        #region OnDemandReset
        /// <summary>
        /// Sets the ID to 0 and replaces the documentation with a fresh object that keeps only the
        /// user ID and name; Documentation must be non-null.
        /// </summary>
        public void OnDemandReset() {
            this.ID = 0;
            this.Documentation = new VesselDocumentationState {
                UserID=this.Documentation.UserID,
                UserName=this.Documentation.UserName
                };
            }
        #endregion
        } ///~VesselState
}
