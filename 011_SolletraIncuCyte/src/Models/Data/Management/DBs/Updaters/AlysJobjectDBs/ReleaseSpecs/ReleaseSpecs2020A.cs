/*
 * Supplies six update steps for the v2020A release, none with actions: one "iR2_One" step numbered
 * 1, then "next" steps 1 to 5. The "iR2_One" step is yielded first, so it comes before the "next"
 * steps whenever the sequence is read.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Solletra.IncuCyte.Models.Devices.Releases;

namespace Solletra.IncuCyte.Models.Data.Management.DBs.Updaters.AlysJobjectDBs.ReleaseSpecs
{
    public class ReleaseSpecs2020A : UpdateSpecsProvider
    {
        public IcRelease Release => IcReleaseCode.v2020A.ToIcRelease();

        public IEnumerable<DbUpdateSpec> GetUpdateSpecs()
        {
            yield return new DbUpdateSpec("2020A", "iR2_One", 1, new Action<IDbCommand>[0], Release);

            yield return new DbUpdateSpec("2020A", "next", 1, new Action<IDbCommand>[0], Release);
            yield return new DbUpdateSpec("2020A", "next", 2, new Action<IDbCommand>[0], Release);
            yield return new DbUpdateSpec("2020A", "next", 3, new Action<IDbCommand>[0], Release);
            yield return new DbUpdateSpec("2020A", "next", 4, new Action<IDbCommand>[0], Release);
            yield return new DbUpdateSpec("2020A", "next", 5, new Action<IDbCommand>[0], Release);
        }
    }
}
