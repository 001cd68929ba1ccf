/*
 * Pairs a domain Scan with the objective ID, cube ID and cube creation time that travel with it,
 * and is hidden from COM.
 */
using Solletra.IncuCyte.Server.DomainModel;
using System;
using System.Runtime.InteropServices;

namespace Solletra.IncuCyte.Server.ComInterop.Serializations
{
    [ComVisible(false)]
    public class DeserializedScan
    {
        // basic data.
        public Scan Scan { get; set; }
        // added data
        public int ObjectiveID { get; set; }
        public int CubeID { get; set; }
        public DateTime CubeCreatedAt { get; set; }
    }
}
