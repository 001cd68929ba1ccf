/*
 * Supplies four update steps tagged "2017A" and "part", numbered 1 to 4, each with an empty action
 * array, so they run no SQL. Release is recomputed from v2017A on every read, so each step gets
 * its own ToIcRelease call.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Solletra.IncuCyte.Models.Devices.Releases;

namespace Solletra.IncuCyte.Models.Data.Management.DBs.Updaters.AlysJobjectDBs.ReleaseSpecs
{
    public class ReleaseSpecs2017A : UpdateSpecsProvider
    {
        public IcRelease Release => IcReleaseCode.v2017A.ToIcRelease();

        public IEnumerable<DbUpdateSpec> GetUpdateSpecs()
        {
            yield return new DbUpdateSpec("2017A", "part", 1, new Action<IDbCommand>[0], Release);
            yield return new DbUpdateSpec("2017A", "part", 2, new Action<IDbCommand>[0], Release);
            yield return new DbUpdateSpec("2017A", "part", 3, new Action<IDbCommand>[0], Release);
            yield return new DbUpdateSpec("2017A", "part", 4, new Action<IDbCommand>[0], Release);
        }
    }
}
