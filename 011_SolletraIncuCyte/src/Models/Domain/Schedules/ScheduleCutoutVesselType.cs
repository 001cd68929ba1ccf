using System.Drawing;
using System.Linq;
using System.Collections.Generic;
using System.Xml.Serialization;
using Solletra.SystemNamespaceExtensions;
using SystemDataTypeExtensions = Solletra.SystemNamespaceExtensions;
using Solletra.IncuCyte.Models.Domain.VesselWares;

namespace Solletra.IncuCyte.Models.Domain.Schedules {
    /// <summary> A schedule cutout vessel type. </summary>
    public class ScheduleCutoutVesselType {
        /// <summary> Creates a new ScheduleCutoutVesselType. </summary>
        /// <param name="aVesselTypeID"> The base vessel type identifier. </param>
        /// <param name="aOffset"> The offset of vesselType within cutoutVesselType. </param>
        public ScheduleCutoutVesselType(int aVesselTypeID, PointF aOffset) {
            this.VesselTypeID = aVesselTypeID;
            this.Offset = aOffset;
        }

        /// <summary> Gets the base vessel type identifier. </summary>
        /// <value> The base vessel type identifier. </value>
        public int VesselTypeID { get; private set; }

        /// <summary> Gets the offset of vesselType within cutoutVesselType. </summary>
        /// <value> The offset. </value>
        public PointF Offset { get; private set; }
    }//// end of ScheduleCutoutVesselType

    /// <summary> A schedule cutout vessel type state. </summary>
    /// <remarks> This class can be serialized between Client and Server. </remarks>
    public class ScheduleCutoutVesselTypeState {
        /// <summary> The Base VesselType ID. </summary>
        public int VesselTypeID;

        /// <summary> The offset of vesselType within cutoutVesselType/vesselLocation.</summary>
        public PointF Offset;
    } //// end of ScheduleCutoutVesselTypeState

    /// <summary> Extensions to ScheduleCutoutVesselTypes. </summary>
    public static class ScheduleCutoutVesselTypeExtensions {

        /// <summary> A ScheduleCutoutVesselType extension method that contains vessel type. </summary>
        /// <param name="cvts"> The cvts to act on. </param>
        /// <param name="vesselTypeID"> The vessel type identifier. </param>
        /// <returns> True if it exists, false if not. </returns>
        public static bool ContainsVesselType(this IEnumerable<ScheduleCutoutVesselType> cvts, int vesselTypeID) {
            // Returns true when any entry has this type ID. Throws if cvts is null.
            return cvts.Where(cvt => cvt.VesselTypeID == vesselTypeID).Any();
        }
    } //// end of ScheduleCutoutVesselTypeExtensions
}
