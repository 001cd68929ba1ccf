/*
 * Serves calibration test results from the archive. Each query opens a repository set, reads from
 * its diagnostics repository and disposes the set, but only in a demo session; any other session
 * throws IcNotExpectedFunctionalityException. Every method that would start a calibration test or
 * estimate its duration throws that exception, whatever the session type. GetViewableCalTests
 * merges the FLR, optics and spatial results into one list, and GetCalTestAutoscaleValues reads
 * from the repository with no session check.
 */
using System.Collections.Generic;
using Solletra.IncuCyte.Models.Domain.Diagnostics;
using Solletra.IncuCyte.Repositories.Locals;
using Solletra.IncuCyte.Models.Domain.Images.CalTests;
using Solletra.IncuCyte.Drawing.DeepView;
using Solletra.IncuCyte.Models.Devices.Drawers;

namespace Solletra.IncuCyte.Stores.Archives
{
    /// <summary>
    /// DiagnosticsStore Class
    /// </summary>
    public class DiagnosticsStore : ArchiveStoreBase, IDiagnosticsStore
    {

        public DiagnosticsStore(ArchiveStoreSet aSet):base(aSet)
        {

        }

        public IEnumerable<SearchOpticsCalTest> OpticsCalTests()
        {
            IEnumerable<SearchOpticsCalTest> tests;
            // The session type is the only branch here; a non-demo session never opens a
            // repository set and goes straight to the exception.
            if (StoreSet.SessionType.IsDemo)
            {
                using (ArchiveRepositorySet rSet = CreateRepoSet())
                {
                    tests = rSet.Diagnostics.GetOpticsCalTests();
                }
            }
            else
            {
                throw new IcNotExpectedFunctionalityException();
            }
            return tests;
        }

        public IEnumerable<SearchSpatialCalTest> SpatialCalTests()
        {
            IEnumerable<SearchSpatialCalTest> tests;
            if (StoreSet.SessionType.IsDemo)
            {
                using (ArchiveRepositorySet rSet = CreateRepoSet())
                {
                    tests = rSet.Diagnostics.GetSpatialCalTests();
                }
            }
            else
            {
                throw new IcNotExpectedFunctionalityException();
            }
            return tests;
        }

        public IEnumerable<SearchFLRCalTest> FlrCalTests()
        {
            IEnumerable<SearchFLRCalTest> tests;
            if (StoreSet.SessionType.IsDemo)
            {
                using (ArchiveRepositorySet rSet = CreateRepoSet())
                {
                    tests = rSet.Diagnostics.GetFlrCalTests();
                }
            }
            else
            {
                throw new IcNotExpectedFunctionalityException();
            }
            return tests;
        }

        /// <summary>
        /// Starting a test is not served by this store: each Run method throws, whatever arguments
        /// it receives.
        /// </summary>
        public void RunFlrCalTest()
        {
            throw new IcNotExpectedFunctionalityException();
        }

        public void RunSpatialCalTest(DrawerTrayPositionCode drawerPosition, bool confirmTest)
        {
            throw new IcNotExpectedFunctionalityException();
        }

        public void RunOpticsCalTest()
        {
            throw new IcNotExpectedFunctionalityException();
        }

        public void RunAllCalTests(bool confirm)
        {
            throw new IcNotExpectedFunctionalityException();
        }

        /// <summary>
        /// The duration estimates throw in the same way for every input, including the drawer
        /// position and confirm flag of the spatial one.
        /// </summary>
        public int FlrCalTestMinutesForCalibration()
        {
            throw new IcNotExpectedFunctionalityException();
        }

        public int OpticsTestMinutesForCalibration()
        {
            throw new IcNotExpectedFunctionalityException();
        }

        public int SpatialTestMinutesForCalibration(bool confirm, DrawerTrayPositionCode drawerPos)
        {
            throw new IcNotExpectedFunctionalityException();
        }

        /// <summary>
        /// Outside demo sessions this throws, like the other queries. In a demo session it builds
        /// one combined list from three repository reads.
        /// </summary>
        public IEnumerable<ViewableCalTest> GetViewableCalTests()
        {
            if (StoreSet.SessionType.IsDemo)
            {
                // Results are appended in the order FLR, optics, spatial, so callers see the three
                // kinds grouped in that sequence.
                List<ViewableCalTest> vcTests = new List<ViewableCalTest>();
                // One factory, built from the store set's Images(), is passed to every wrapped
                // test of all three kinds.
                CalTestImageFactory imgFactory = new CalTestImageFactory(StoreSet.Images());
                // All three reads share a single repository set, which is disposed only after
                // every wrapper has been built.
                using (ArchiveRepositorySet rSet = CreateRepoSet())
                {
                    List<SearchViewableFlrCalTest> searchTests = rSet.Diagnostics.GetViewableFlrTests();
                    List<ViewableFlrCalTest> flrtests = new List<ViewableFlrCalTest>();
                    foreach (SearchViewableFlrCalTest sv in searchTests)
                    {
                        flrtests.Add(new ViewableFlrCalTest(sv, imgFactory));
                    }
                    vcTests.AddRange(flrtests);
                    List<SearchViewableOpticsCalTest> searchOptTests = rSet.Diagnostics.GetViewableOpticsTests();
                    List<ViewableOpticsCalTest> opTests = new List<ViewableOpticsCalTest>();
                    foreach (SearchViewableOpticsCalTest s in searchOptTests)
                    {
                        opTests.Add(new ViewableOpticsCalTest(s, imgFactory));
                    }
                    vcTests.AddRange(opTests);
                    List<SearchViewableSpatialCalTest> searchSility = rSet.Diagnostics.GetViewableSpatialTests();
                    List<ViewableSpatialCalTest> spaTests = new List<ViewableSpatialCalTest>();
                    foreach (SearchViewableSpatialCalTest sp in searchSility)
                    {
                        spaTests.Add(new ViewableSpatialCalTest(sp, imgFactory));
                    }
                    vcTests.AddRange(spaTests);
                }
                return vcTests;
            }
            else
            {
                throw new IcNotExpectedFunctionalityException();
            }
        }

        /// <summary>
        /// There is no session-type check here. The repository derives the color range from the
        /// user's preferred minimum and maximum and the test's image stack identifier, and its
        /// result is returned unchanged.
        /// </summary>
        public DvColorRange GetCalTestAutoscaleValues(float userPrefMin, float userPrefMax, CalTestImageStackIdentifierState id)
        {
            using (ArchiveRepositorySet rSet = CreateRepoSet())
            {
                return rSet.Diagnostics.GetColorCalTestMinMaxValues(userPrefMin, userPrefMax, id);
            }
        }
    }
}
