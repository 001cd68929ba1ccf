/*
 * Supplies a single step, "2018B" "main" 1, with no actions, attached to the v2018B release.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Solletra.IncuCyte.Models.Devices.Releases;

namespace Solletra.IncuCyte.Models.Data.Management.DBs.Updaters.AlysJobjectDBs.ReleaseSpecs
{
    public class ReleaseSpecs2018B : UpdateSpecsProvider
    {
        public IcRelease Release => IcReleaseCode.v2018B.ToIcRelease();

        public IEnumerable<DbUpdateSpec> GetUpdateSpecs()
        {
            yield return new DbUpdateSpec("2018B", "main", 1, new Action<IDbCommand>[0], Release);
        }
    }
}
