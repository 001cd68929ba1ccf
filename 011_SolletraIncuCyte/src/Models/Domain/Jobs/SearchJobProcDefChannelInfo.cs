/*
 * Plain field holders for one phase channel and two color channels. The info class starts its cube
 * color names as empty strings rather than null; the seed class carries the same flags plus a cube
 * ID.
 */
using Solletra.IncuCyte.Models.Domain.Images.Channels.Ons;

namespace Solletra.IncuCyte.Models.Domain.Jobs {
    public class SearchJobProcDefChannelInfo {
        public SearchJobProcDefChannelInfo() {
            this.Color1CubeColorName = "";
            this.Color2CubeColorName = "";
        }

        public bool PhaseOn;

        public bool Color1On;
        public string Color1CubeColorName;

        public bool Color2On;
        public string Color2CubeColorName;

    }

    public class SearchJobProcDefInfoSeed {
        public bool PhaseOn;
        public bool Color1On;
        public bool Color2On;
        public int CubeID;
    }
}
