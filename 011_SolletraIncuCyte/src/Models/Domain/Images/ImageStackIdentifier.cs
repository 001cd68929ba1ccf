/*
 * Identifies an image stack by a scan-vessel stack identifier plus a job ID, with a field-only
 * state class alongside it. Every constructor ends in the one taking a
 * ScanVesselImageStackIdentifier and a job ID, which Json.NET also calls when deserializing. The
 * state class and ImageStackIdentifier convert into each other through their constructors.
 */
using Solletra.IncuCyte.Models.Domain.Data.DataLocations;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Vessels;
using Solletra.IncuCyte.Repositories;
using Newtonsoft.Json;

namespace Solletra.IncuCyte.Models.Domain.Images
{
    public class ImageStackIdentifier
    {
        public ImageStackIdentifier(ImageStackIdentifierState state) : 
            this(
                new ScanVesselImageStackIdentifier( state.ScanVesselIdentifier),
                state.JobID
           ) {
        }

        public ImageStackIdentifier(JobTaskIdentifier ident): this(ident.ImageStackIdentifier, ident.JobID){
        }

        /// <summary>
        /// Json.NET matches JSON properties to these parameters by name, so renaming a parameter
        /// changes what gets deserialized.
        /// </summary>
        [JsonConstructor]
        public ImageStackIdentifier(ScanVesselImageStackIdentifier scanVesselIdentifier, int jobID) {
            ScanVesselIdentifier = scanVesselIdentifier;
            JobID = jobID;
        }
        public ImageStackIdentifier(int aVesselID, ScanDateTime sdt, Swell sw, SwellSite sws, int aJobID) : 
            this(new ScanVesselImageStackIdentifier(aVesselID, sdt, sw, sws), aJobID) {}

        public ImageStackIdentifier(IScanVesselImageStackIdentifier i, int jobID): this(i.VesselID, i.ScanDateTime,i.Swell,i.SwellSite,jobID) {}

        public ImageStackIdentifier(int aVesselID, int aJobID, ImageStackTimeSpace aTimeSpace)
            : this(new ScanVesselImageStackIdentifier( aVesselID, aTimeSpace),aJobID) {
        }

        
        
        public ScanVesselImageStackIdentifier ScanVesselIdentifier { get; private set; }
        public int JobID { get; private set; }
        /// <summary>
        /// A job ID of zero or below means the stack is not tied to any job.
        /// </summary>
        public bool HasJob => JobID > 0;
    }

    public class ImageStackIdentifierState
    {
        public  ScanVesselImageStackIdentifierState ScanVesselIdentifier;
        public  int                                 JobID;

        /// <summary>
        /// Leaves ScanVesselIdentifier null and JobID 0 until the fields are set.
        /// </summary>
        public ImageStackIdentifierState() {}
        public ImageStackIdentifierState(ImageStackIdentifier id) {
            ScanVesselIdentifier = new ScanVesselImageStackIdentifierState(id.ScanVesselIdentifier);
            JobID = id.JobID;
        }
    }


}
