/*
 * Replaces the shared proc-def matching for this job type with a rule based on cube color slots. A
 * proc def matches when the color it is defined on, and any nucleus color it uses, sits on a lit
 * channel of the same cube. The green/red compatible ids from the base helper serve as a fallback
 * for each of the two checks. Magnification, job type and pixel-scale filters are the same as in
 * the base rule.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solletra.IncuCyte.Models.Data.EntityFramework.Interfaces;
using Solletra.IncuCyte.Models.Data.EntityFramework.Interfaces;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.ProcDefs;
using Solletra.IncuCyte.Models.Domain;
using Solletra.IncuCyte.Models.Domain.Images.Channels.Ons;


namespace Solletra.IncuCyte.Models.Data.EntityFramework.DataAccessors.ProcDefs
{
    public class AngProcDefsDataAccessor : JobTypeProcDefsDataAccessor<AngProcDef>
    {
        public AngProcDefsDataAccessor ( IEnumerable<AngProcDef> data )
            : base ( data )
        {

        }

        /// <summary>
        /// Results are deferred and come in descending ProcDefID order.
        /// </summary>
        public override IEnumerable<IJobTypeProcDef> GetMatchingProcDefs (
            JobType jobType, Cube cube, byte magID,
            ImageChannelOnStateSet channels, float mpp )
        {
            // The enum code is cast to int so it can be compared with the stored JobTypeID.
            var jobTypeId = (int)jobType.TypeCode;
            bool pOn = channels.Phase.On;
            bool c1On = channels.Colors.Color1.On;
            bool c2On = channels.Colors.Color2.On;
            bool c3On = channels.Colors.Color3.On;

            // Candidates must not be AlysJob copies and must share magnification, job type and
            // microns per pixel, which is compared within 1e-6 so tiny float differences don't
            // reject a match. The def's CubeColorID must equal one of its cube's three color slot
            // ids whose channel is lit, and its CubeID must be the cube in use. For example, a def
            // on slot 2 passes only when Color2 is on. When NucleusDefID is set,
            // NucleusCubeColorID must pass the same slot test. Either test can instead be met by
            // membership in the compatible-id list.
            return
                from pd in this.Data
                where
                    pd.ProcDef.AlysJobCopy == false
                    && magID == pd.ProcDef.ObjectiveMagnificationID
                    && jobTypeId == pd.ProcDef.JobTypeID
                    && Math.Abs ( pd.ProcDef.MicronsPerPixel - mpp ) < 1e-6f
                    && ( ( pd.CubeColorID == pd.ProcDef.Cube.CubeColor1ID
                             && c1On
                             && pd.ProcDef.CubeID == cube.CubeID )
                         || ( pd.CubeColorID == pd.ProcDef.Cube.CubeColor2ID
                              && c2On
                              && pd.ProcDef.CubeID == cube.CubeID )
                         || ( pd.CubeColorID == pd.ProcDef.Cube.CubeColor3ID
                              && c3On
                              && pd.ProcDef.CubeID == cube.CubeID )
                    ||
                        this.GetGreenRedCompatibleProcDefs ( cube, c1On, c2On )
                        .Contains ( pd.ProcDef.ProcDefID )
                    )
                       && ( pd.NucleusDefID == null || 
                            ( pd.NucleusCubeColorID == pd.ProcDef.Cube.CubeColor1ID && c1On && pd.ProcDef.CubeID == cube.CubeID ) ||
                            ( pd.NucleusCubeColorID == pd.ProcDef.Cube.CubeColor2ID && c2On && pd.ProcDef.CubeID == cube.CubeID ) ||
                            ( pd.NucleusCubeColorID == pd.ProcDef.Cube.CubeColor3ID && c3On && pd.ProcDef.CubeID == cube.CubeID ) ||
                            this.GetGreenRedCompatibleProcDefs ( cube, c1On, c2On )
                            .Contains ( pd.ProcDef.ProcDefID ) )
                orderby pd.ProcDefID descending
                select pd;
        }
    }
}
