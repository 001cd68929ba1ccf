/*
 * Builds one database update step that overwrites stored focus offsets in the FocusOffsets table
 * for three objectives (IDs 1 to 3) across cubes 5, 6 and 7. Each cube pairs with two color IDs:
 * cube 5 with 7 and 8, cube 6 with 8 and 9, and cube 7 with 7 and 9. That gives 18 single-row
 * UPDATE actions, each run through the class's ExecuteNonQuery helper on the command it is handed.
 */
using System.Data;

namespace Solletra.IncuCyte.Models.Data.Management.DBs.Updaters.IncuCyteDBs.ReleaseSpecs
{
    public partial class ReleaseSpecs2020A:
        UpdateSpecsProvider
    {
        /// <summary>
        /// Returns a spec tagged "2020A", "sFour", 7, with Release as its last argument. The offset
        /// depends only on objective and color, not on cube. For example, objective 3 with color 9
        /// gets -55.2 for both cube 6 and cube 7, and objective 1 with color 7 gets 1.6 for cubes 5
        /// and 7. All 18 key triples are distinct and every SET writes a constant. The result is
        /// therefore the same whatever the order of the actions and however often they run. A
        /// triple with no row updates nothing.
        /// </summary>
        private DbUpdateSpec Get_2020AsFour7() =>
            new DbUpdateSpec("2020A", "sFour", 7, new System.Action<IDbCommand>[]
            {
                cmd => { ExecuteNonQuery(cmd,"UPDATE FocusOffsets SET FocusPosition_um = 1.6   WHERE ObjectiveID = 1 AND CubeID = 5 AND CubeColorID = 7;");},
                cmd => { ExecuteNonQuery(cmd,"UPDATE FocusOffsets SET FocusPosition_um = 4.2   WHERE ObjectiveID = 1 AND CubeID = 5 AND CubeColorID = 8;");},
                cmd => { ExecuteNonQuery(cmd,"UPDATE FocusOffsets SET FocusPosition_um = -4.2  WHERE ObjectiveID = 2 AND CubeID = 5 AND CubeColorID = 7;");},
                cmd => { ExecuteNonQuery(cmd,"UPDATE FocusOffsets SET FocusPosition_um = -3    WHERE ObjectiveID = 2 AND CubeID = 5 AND CubeColorID = 8;");},
                cmd => { ExecuteNonQuery(cmd,"UPDATE FocusOffsets SET FocusPosition_um = -0.3  WHERE ObjectiveID = 3 AND CubeID = 5 AND CubeColorID = 7;");},
                cmd => { ExecuteNonQuery(cmd,"UPDATE FocusOffsets SET FocusPosition_um = -7.1  WHERE ObjectiveID = 3 AND CubeID = 5 AND CubeColorID = 8;");},
                cmd => { ExecuteNonQuery(cmd,"UPDATE FocusOffsets SET FocusPosition_um = 4.2   WHERE ObjectiveID = 1 AND CubeID = 6 AND CubeColorID = 8;");},
                cmd => { ExecuteNonQuery(cmd,"UPDATE FocusOffsets SET FocusPosition_um = 3.3   WHERE ObjectiveID = 1 AND CubeID = 6 AND CubeColorID = 9;");},
                cmd => { ExecuteNonQuery(cmd,"UPDATE FocusOffsets SET FocusPosition_um = -3    WHERE ObjectiveID = 2 AND CubeID = 6 AND CubeColorID = 8;");},
                cmd => { ExecuteNonQuery(cmd,"UPDATE FocusOffsets SET FocusPosition_um = -19.4 WHERE ObjectiveID = 2 AND CubeID = 6 AND CubeColorID = 9;");},
                cmd => { ExecuteNonQuery(cmd,"UPDATE FocusOffsets SET FocusPosition_um = -7.1  WHERE ObjectiveID = 3 AND CubeID = 6 AND CubeColorID = 8;");},
                cmd => { ExecuteNonQuery(cmd,"UPDATE FocusOffsets SET FocusPosition_um = -55.2 WHERE ObjectiveID = 3 AND CubeID = 6 AND CubeColorID = 9;");},
                cmd => { ExecuteNonQuery(cmd,"UPDATE FocusOffsets SET FocusPosition_um = 1.6   WHERE ObjectiveID = 1 AND CubeID = 7 AND CubeColorID = 7;");},
                cmd => { ExecuteNonQuery(cmd,"UPDATE FocusOffsets SET FocusPosition_um = 3.3   WHERE ObjectiveID = 1 AND CubeID = 7 AND CubeColorID = 9;");},
                cmd => { ExecuteNonQuery(cmd,"UPDATE FocusOffsets SET FocusPosition_um = -4.2  WHERE ObjectiveID = 2 AND CubeID = 7 AND CubeColorID = 7;");},
                cmd => { ExecuteNonQuery(cmd,"UPDATE FocusOffsets SET FocusPosition_um = -19.4 WHERE ObjectiveID = 2 AND CubeID = 7 AND CubeColorID = 9;");},
                cmd => { ExecuteNonQuery(cmd,"UPDATE FocusOffsets SET FocusPosition_um = -0.3  WHERE ObjectiveID = 3 AND CubeID = 7 AND CubeColorID = 7;");},
                cmd => { ExecuteNonQuery(cmd,"UPDATE FocusOffsets SET FocusPosition_um = -55.2 WHERE ObjectiveID = 3 AND CubeID = 7 AND CubeColorID = 9;");}
            }, Release);
    }
}
