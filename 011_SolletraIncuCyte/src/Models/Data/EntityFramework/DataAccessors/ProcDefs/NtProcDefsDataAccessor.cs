/*
 * Selects the processing definitions that fit a given job type, magnification, cube, pixel size
 * and set of active imaging channels. Each definition may need a phase part, a color part and a
 * nucleus part, and a part that is set passes only when a fitting channel is on. The result is
 * lazy, so the filter runs again each time the caller enumerates it.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Solletra.IncuCyte.Models.Data.EntityFramework.Interfaces;
using Solletra.IncuCyte.Models.Domain.Images.Channels.Ons;
using Solletra.IncuCyte.Models.Domain.Jobs;

namespace Solletra.IncuCyte.Models.Data.EntityFramework.DataAccessors.ProcDefs
{
    public class NtProcDefsDataAccessor : JobTypeProcDefsDataAccessor<NtProcDef>
    {
        public NtProcDefsDataAccessor(IEnumerable<NtProcDef> data) : base(data)
        {
        }

        public override IEnumerable<IJobTypeProcDef> GetMatchingProcDefs(
            JobType jobType, Cube cube,byte magID, ImageChannelOnStateSet channels, float mpp)
        {
            int jobTypeId = (int)jobType.TypeCode;
            // These flags are captured by the filter below. A phase part needs pOn, and a color or
            // nucleus part needs one of c1On to c3On unless the green/red fallback applies.
            var pOn = channels.Phase.On;
            var c1On = channels.Colors.Color1.On;
            var c2On = channels.Colors.Color2.On;
            var c3On = channels.Colors.Color3.On;
            // AlysJobCopy definitions are skipped, and pixel size matches within 1e-6, so a stored
            // 0.5000004 fits 0.5 but 0.501 does not. A color or nucleus part passes when its cube
            // color equals the definition cube's color in an active slot, and that in turn equals
            // the given cube's color in the same slot. Otherwise it passes only if the
            // definition's ID is listed by GetGreenRedCompatibleProcDefs, which is called again
            // for each candidate.
            var x  = this.Data.Where(
                    pd => !pd.ProcDef.AlysJobCopy &&
                        magID == pd.ProcDef.ObjectiveMagnificationID && jobTypeId == pd.ProcDef.JobTypeID
                        && Math.Abs(pd.ProcDef.MicronsPerPixel - mpp) < 1e-06f
                        && ( // PHASE
                           (!pd.PhaseNeuritesDefID.HasValue || (pd.PhaseNeuritesDefID.HasValue && pOn))
                           // COLOR
                           && (
                              (!pd.ColorNeuritesDefID.HasValue || 
                                    (pd.ColorNeuritesDefID.HasValue
                                   && (( c1On && pd.ColorNeuritesCubeColorID == pd.ProcDef.Cube.CubeColor1ID && pd.ProcDef.Cube.CubeColor1ID == cube.CubeColor1ID)
                                    || ( c2On && pd.ColorNeuritesCubeColorID == pd.ProcDef.Cube.CubeColor2ID && pd.ProcDef.Cube.CubeColor2ID == cube.CubeColor2ID)
                                    || ( c3On && pd.ColorNeuritesCubeColorID == pd.ProcDef.Cube.CubeColor3ID && pd.ProcDef.Cube.CubeColor3ID == cube.CubeColor3ID)
                                    || GetGreenRedCompatibleProcDefs(cube, c1On, c2On)
                                            .Contains(pd.ProcDef.ProcDefID)
                                       )
                               )
                             )
                           // COLOR for NUCLEI
                           &&
                             (
                              (!pd.NucleusDefID.HasValue ||
                                    (pd.NucleusDefID.HasValue
                                   && (
                                      ( c1On && pd.NucleusCubeColorID == pd.ProcDef.Cube.CubeColor1ID && pd.ProcDef.Cube.CubeColor1ID == cube.CubeColor1ID)
                                    || ( c2On && pd.NucleusCubeColorID == pd.ProcDef.Cube.CubeColor2ID && pd.ProcDef.Cube.CubeColor2ID == cube.CubeColor2ID)
                                    || ( c3On && pd.NucleusCubeColorID == pd.ProcDef.Cube.CubeColor3ID && pd.ProcDef.Cube.CubeColor3ID == cube.CubeColor3ID)
                                    || GetGreenRedCompatibleProcDefs(cube, c1On, c2On)
                                            .Contains(pd.ProcDef.ProcDefID)
                                        )
                               )
                               )
                            )
                        )
                    ))
                .OrderByDescending(pd => 
                        pd.ProcDefID);
            // The highest ProcDefID comes first, and the sequence is empty when nothing fits.
            return x;
        }
    }
}
