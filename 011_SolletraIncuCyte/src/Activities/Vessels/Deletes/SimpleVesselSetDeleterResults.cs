/*
 * Implementation of IVesselSetDeleterResults with public list fields filled by the caller; the
 * interface properties return those same list objects, so later changes to a list show through the
 * interface.
 */
using System;
using System.Collections.Generic;
using Solletra.IncuCyte.Models.Domain.Vessels;

namespace Solletra.IncuCyte.Activities.Vessels.Deletes
{
public class SimpleVesselSetDeleterResults : IVesselSetDeleterResults
    {
        #region public data members
        /// <summary>
        /// The fields start null, so each interface property returns null until its list is
        /// assigned.
        /// </summary>
        public List<SearchVessel>  Vessels;
        public List<SearchVessel>  DeletedVessels;
        public List<SearchVessel>  LongDeleteVessels;
        public List<Tuple<SearchVessel, Exception>> DeleteFailedVessels;
        #endregion public data members

        #region public interface properties
        IEnumerable<SearchVessel>                       IVesselSetDeleterResults.Vessels                { get { return Vessels; } }
        IEnumerable<SearchVessel>                       IVesselSetDeleterResults.DeletedVessels         { get { return DeletedVessels; } }
        IEnumerable<SearchVessel>                       IVesselSetDeleterResults.LongDeleteVessels      { get { return LongDeleteVessels; } }
        IEnumerable<Tuple<SearchVessel, Exception>>     IVesselSetDeleterResults.DeleteFailedVessels    { get { return DeleteFailedVessels; } }
        #endregion public interface properties
    }
}
