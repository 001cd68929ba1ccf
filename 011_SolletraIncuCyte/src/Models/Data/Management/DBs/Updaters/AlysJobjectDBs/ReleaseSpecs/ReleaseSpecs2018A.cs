/*
 * Supplies two update steps with no actions, labelled "2017B" "main" 1 and 2 but attached to the
 * v2018A release.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Solletra.IncuCyte.Models.Devices.Releases;

namespace Solletra.IncuCyte.Models.Data.Management.DBs.Updaters.AlysJobjectDBs.ReleaseSpecs
{
    public class ReleaseSpecs2018A : UpdateSpecsProvider
    {
        public IcRelease Release => IcReleaseCode.v2018A.ToIcRelease();

        public IEnumerable<DbUpdateSpec> GetUpdateSpecs()
        {
            yield return new DbUpdateSpec("2017B", "main", 1, new Action<IDbCommand>[0], Release);
            yield return new DbUpdateSpec("2017B", "main", 2, new Action<IDbCommand>[0], Release);
        }
    }
}
