/*
 * Gathers every update step for this updater by chaining the five release providers, 2017A through
 * 2020B. Concat is lazy, so each provider's steps are produced only when the result is enumerated,
 * in the order the providers are listed.
 */
using System.Collections.Generic;
using System.Linq;
using Solletra.IncuCyte.Models.Data.Management.DBs.Updaters.AlysJobjectDBs.ReleaseSpecs;

namespace Solletra.IncuCyte.Models.Data.Management.DBs.Updaters.AlysJobjectDBs
{
    public class AlysJobjectDbUpdaterSpecsProvider : UpdateSpecsProvider
    {
        public IEnumerable<DbUpdateSpec> GetUpdateSpecs()
        {
            var spec0 = new ReleaseSpecs2017A().GetUpdateSpecs();
            var spec1 = new ReleaseSpecs2018A().GetUpdateSpecs();
            var spec2 = new ReleaseSpecs2018B().GetUpdateSpecs();
            var spec3 = new ReleaseSpecs2020A().GetUpdateSpecs();
            var spec4 = new ReleaseSpecs2020B().GetUpdateSpecs();

            return spec0
                .Concat(spec1)
                .Concat(spec2)
                .Concat(spec3)
                .Concat(spec4);
        }
    }
}
