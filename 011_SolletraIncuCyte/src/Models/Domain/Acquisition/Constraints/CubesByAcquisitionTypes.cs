/*
 * Records which cube type codes belong to each acquisition type code, as a map from acquisition
 * code to a list of cubes with no duplicates. Add builds the map one pair at a time, and
 * GetAcquisitionsNotUsingCube and GetReport then read it. Only acquisition codes added at least
 * once are keys, so a code never added is never reported as lacking a cube.
 */
using Solletra.IncuCyte.Models.Data;
using Solletra.IncuCyte.Models.Data.EntityFramework;
using Solletra.IncuCyte.Models.Data.ProcDefExportTemplates;
using Solletra.IncuCyte.Models.Devices.Optics;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Solletra.IncuCyte.Models.Domain.Acquisition.Constraints
{
    public class CubesByAcquisitionTypes {

        private Dictionary<AcquisitionTypeCode, List<CubeTypeCode>> Data;
        public CubesByAcquisitionTypes() {
            Data = new Dictionary<AcquisitionTypeCode, List<CubeTypeCode>>();
        }
        public void Add(AcquisitionTypeCode acqTc, CubeTypeCode cTc) {
            // The list is created on the first sighting of an acquisition code, and repeated pairs
            // are skipped so each cube appears once per acquisition.
            if (!Data.ContainsKey(acqTc)) { Data[acqTc] = new List<CubeTypeCode>(); }
            if (!Data[acqTc].Contains(cTc)) {
                Data[acqTc].Add(cTc);
            }
        }

        /// <summary>
        /// Lazily yields, in dictionary order, each acquisition whose list lacks the cube; e.g.
        /// with A→{X,Y} and B→{Y}, asking for X yields only B.
        /// </summary>
        public IEnumerable<AcquisitionTypeCode> GetAcquisitionsNotUsingCube(CubeTypeCode cube) {
            foreach (var pair in Data) {
                if (!pair.Value.Contains(cube)) {
                    yield return pair.Key;
                }
            }
        }

        public string GetReport() {
            StringBuilder sb = new StringBuilder();
            // Counts printed rows, so the total equals the number of distinct pairs added.
            int rows = 0;
            foreach (KeyValuePair<AcquisitionTypeCode, List<CubeTypeCode>> pair in Data) {
                foreach (var cube in pair.Value) {
                    rows++;
                    sb.AppendLine(string.Format("{0} {1}", pair.Key, cube));
                }
            }
            sb.AppendLine(string.Format("rowCount={0}", rows));
            return sb.ToString();
        }

    }
}
