/*
 * Adds the source device's machine name, serial number and system identifier to a grid search
 * vessel built from an ISearchVessel, and GridArchSearchVessel adds archive details on top of
 * this.
 */
using Solletra.IncuCyte.Client.Models.Vessels;
using Solletra.IncuCyte.Models.Domain.Vessels;

namespace Solletra.IncuCyte.Win.Models.Vessels
{
    public class GridSourcedSearchVessel : GridSearchVessel
    {
        /// <summary>
        /// The ISearchVessel goes to the base constructor before the three source fields are
        /// stored.
        /// </summary>
        public GridSourcedSearchVessel(
            string aSourceDeviceMachineName,
            string aSourceDeviceSerialNumber,
            string aSourceSystemIdentifier,
            ISearchVessel sv
        )
            : base(sv)
        {
            this.SourceDeviceMachineName = aSourceDeviceMachineName;
            this.SourceDeviceSerialNumber = aSourceDeviceSerialNumber;
            this.SourceSystemIdentifier = aSourceSystemIdentifier;
        }

        public string SourceDeviceMachineName { get; set; }

        public string SourceDeviceSerialNumber { get; set; }

        public string SourceSystemIdentifier { get; set; }
    }
}
