/*
 * Read-only view of the outcome of deleting a set of vessels: all vessels involved, those deleted,
 * those whose delete took long, and those that failed, each paired with its exception.
 */
using System;
using System.Collections.Generic;
using Solletra.IncuCyte.Models.Domain.Vessels;

namespace Solletra.IncuCyte.Activities.Vessels.Deletes
{
public interface IVesselSetDeleterResults
    {
        IEnumerable<SearchVessel>                       Vessels { get; }
        IEnumerable<SearchVessel>                       DeletedVessels { get; }
        IEnumerable<SearchVessel>                       LongDeleteVessels { get; }
        IEnumerable<Tuple<SearchVessel, Exception>>     DeleteFailedVessels { get; }
    }
}
