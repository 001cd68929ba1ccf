/*
 * Adds a settable integer VesselID to the domain Metric, hidden from COM.
 */
namespace Solletra.IncuCyte.Server.ComInterop.Serializations
{
    using System.Runtime.InteropServices;

    using Solletra.IncuCyte.Server.DomainModel;

    [ComVisible(false)]
    public class DeserializedMetric : Metric
    {
        public int VesselID { get; set; }
    }
}
