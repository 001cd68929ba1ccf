/*
 * Replaces proc-def matching for this job type with a color-only rule. Phase is not checked and
 * the compatible-cube fallback is not used. Each color channel a def uses must be lit, and the
 * def's cube must share that color slot id with the current cube. Magnification, job type and
 * pixel-scale filters stay the same as in the base rule.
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
    public class SsaProcDefsDataAccessor : JobTypeProcDefsDataAccessor<SsaProcDef>
    {
        public SsaProcDefsDataAccessor ( IEnumerable<SsaProcDef> data )
            : base ( data )
        {

        }

        public override IEnumerable<IJobTypeProcDef> GetMatchingProcDefs (
            JobType jobType, Cube c, byte magID,
            ImageChannelOnStateSet channels, float mpp )
        {
            bool c1On = channels.Colors.Color1.On;
            bool c2On = channels.Colors.Color2.On;
            bool c3On = channels.Colors.Color3.On;
            var jobTypeId = (int)jobType.TypeCode;

            // Because && binds tighter than ||, each color clause reads: the def doesn't use the
            // color, or it uses it, the color is lit and its cube slot id equals c's. For example,
            // a def with only Color2On matches when Color2 is lit and both cubes share
            // CubeColor2ID, whatever Color1 and Color3 are doing. Results are ordered by
            // descending ProcDefID.
            return
                from pd in this.Data
                where
                    pd.ProcDef.AlysJobCopy == false
                    && magID == pd.ProcDef.ObjectiveMagnificationID
                    && jobTypeId == pd.ProcDef.JobTypeID
                    && Math.Abs ( pd.ProcDef.MicronsPerPixel - mpp ) < 1e-6f
                    && ( pd.Color1On == false
                         || ( pd.Color1On && c1On )
                             && pd.ProcDef.Cube.CubeColor1ID == c.CubeColor1ID )
                    && ( pd.Color2On == false
                         || ( pd.Color2On && c2On )
                             && pd.ProcDef.Cube.CubeColor2ID == c.CubeColor2ID )
                    && ( pd.Color3On == false
                         || ( pd.Color3On && c3On )
                             && pd.ProcDef.Cube.CubeColor3ID == c.CubeColor3ID )
                orderby pd.ProcDefID descending
                select pd;
        }

    }
}
