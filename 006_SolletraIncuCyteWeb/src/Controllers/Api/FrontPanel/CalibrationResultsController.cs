/*
 * Serves three GET endpoints that report the latest fluorescence, optics and spatial calibration
 * result for each licensed objective magnification. Each endpoint opens a device server and
 * fetches the viewable tests of its kind. It sorts them by CalTestID, highest first, so that
 * FirstOrDefault picks the highest ID for each objective, and maps that test through a per-kind
 * converter into a ResultInformationDto. A licensed objective with no matching test gets a
 * NotAvailable placeholder instead. If there are no viewable tests at all, the endpoint returns a
 * fixed list of three placeholders (x04, x10, x20) and does not look at the licenses.
 */
using Solletra.IncuCyte.Models.Domain.Diagnostics;
using Solletra.IncuCyte.Repositories;
using Solletra.IncuCyte.Server;
using WebServices.DTO;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Web.Http;

namespace Solletra.IncuCyte.Web.Controllers.Api.FrontPanel
{
    [RoutePrefix("api/FrontPanel/CalibrationResults")]
    public class CalibrationResultsController : ApiController
    {
        /// <summary>
        /// GET api/FrontPanel/CalibrationResults/Fluorescence. Results holds at most three entries,
        /// always in x04, x10, x20 order, one for each licensed objective.
        /// </summary>
        [Route("Fluorescence")]
        [HttpGet]
        public TestResultsDto GetFluorescenceResults()
        {
            // Results is appended to below but never assigned here, so the DTO must come with a
            // non-null list.
            var resultsDto = new TestResultsDto();

            // The server is disposed when the using block ends, including on the early return, so
            // every query and conversion must happen inside the block.
            using (var deviceServer = new IncuCyteDeviceServer())
            {
                var allViewableFlrTests = deviceServer.Diagnostics.GetViewableFlrTests();

                // An empty set returns before any license check, so the caller gets placeholders
                // for all three objectives, even unlicensed ones.
                if (!allViewableFlrTests.Any()) return GetNoTestResultsDto();

                // With IDs 12 and 7 both recorded for x10, the descending sort makes
                // FirstOrDefault return the test with ID 12.
                var viewableTestStateOrderedByCalTestIDDescending = allViewableFlrTests.OrderByDescending(r => r.CalTest.CalTestID);

                // ValidObjectiveIDs holds integers, so the enum is cast to int for the lookup; an
                // objective missing from the licenses adds no entry at all.
                if (deviceServer.Licenses.ValidObjectiveIDs.Contains((int)Solletra.IncuCyte.Models.Devices.Optics.ObjectiveMagnificationCode.x04))
                {
                    // The cast assumes every viewable fluorescence test carries a
                    // SearchFLRCalTest; any other CalTest type throws InvalidCastException.
                    var resultX04 = viewableTestStateOrderedByCalTestIDDescending.FirstOrDefault(r => ((SearchFLRCalTest)r.CalTest).ObjectiveCode == Solletra.IncuCyte.Models.Devices.Optics.ObjectiveMagnificationCode.x04);

                    // When no test matches, the placeholder keeps a licensed objective visible in
                    // the list instead of dropping it.
                    resultsDto.Results.Add(resultX04 == null ? GetNoX04ResultsDto() : GetFluorescenceTestResultFromViewableCalTestState(resultX04));
                }

                if (deviceServer.Licenses.ValidObjectiveIDs.Contains((int)Solletra.IncuCyte.Models.Devices.Optics.ObjectiveMagnificationCode.x10))
                {
                    var resultX10 = viewableTestStateOrderedByCalTestIDDescending.FirstOrDefault(r => ((SearchFLRCalTest)r.CalTest).ObjectiveCode == Solletra.IncuCyte.Models.Devices.Optics.ObjectiveMagnificationCode.x10);

                    resultsDto.Results.Add(resultX10 == null ? GetNoX10ResultsDto() : GetFluorescenceTestResultFromViewableCalTestState(resultX10));
                }

                if (deviceServer.Licenses.ValidObjectiveIDs.Contains((int)Solletra.IncuCyte.Models.Devices.Optics.ObjectiveMagnificationCode.x20))
                {
                    var resultX20 = viewableTestStateOrderedByCalTestIDDescending.FirstOrDefault(r => ((SearchFLRCalTest)r.CalTest).ObjectiveCode == Solletra.IncuCyte.Models.Devices.Optics.ObjectiveMagnificationCode.x20);

                    resultsDto.Results.Add(resultX20 == null ? GetNoX20ResultsDto() : GetFluorescenceTestResultFromViewableCalTestState(resultX20));
                }
            }

            return resultsDto;
        }

        /// <summary>
        /// Magnification is the enum's integer value, and LastRunDate stays null when the test has
        /// no DateTime. Status is Pass only for the exact, case-sensitive string "Pass"; anything
        /// else, including null, maps to Fail, so this method never yields NotAvailable. The test
        /// log becomes ResultDetails.
        /// </summary>
        private ResultInformationDto GetFluorescenceTestResultFromViewableCalTestState(ViewableCalTestState test)
        {
            var calTest = (SearchFLRCalTest)test.CalTest;

            var result = new ResultInformationDto
            {
                Magnification = (int)calTest.ObjectiveCode,
                LastRunDate = calTest.DateTime == null ? null : (DateTimeOffset?)calTest.DateTime.GetValueOrDefault(),
                Status = calTest.Result == "Pass" ? TestResultStatus.Pass : TestResultStatus.Fail,
                ResultDetails = test.TestLog
            };

            return result;
        }

        /// <summary>
        /// GET api/FrontPanel/CalibrationResults/Optics, with the same flow as the fluorescence
        /// endpoint but over optics tests cast to SearchOpticsCalTest.
        /// </summary>
        [Route("Optics")]
        [HttpGet]
        public TestResultsDto GetOpticsResults()
        {
            var resultsDto = new TestResultsDto();

            using (var deviceServer = new IncuCyteDeviceServer())
            {
                var viewableOpticsTest = deviceServer.Diagnostics.GetViewableOpticsTests();

                if (!viewableOpticsTest.Any()) return GetNoTestResultsDto();

                var viewableTestStateOrderedByCalTestIDDescending = viewableOpticsTest.OrderByDescending(r => r.CalTest.CalTestID);

                if (deviceServer.Licenses.ValidObjectiveIDs.Contains((int)Solletra.IncuCyte.Models.Devices.Optics.ObjectiveMagnificationCode.x04))
                {
                    // This cast throws if a viewable optics test carries a CalTest of any other
                    // type.
                    var resultX04 = viewableTestStateOrderedByCalTestIDDescending.FirstOrDefault(r => ((SearchOpticsCalTest)r.CalTest).ObjectiveCode == Solletra.IncuCyte.Models.Devices.Optics.ObjectiveMagnificationCode.x04);

                    resultsDto.Results.Add(resultX04 == null ? GetNoX04ResultsDto() : GetOpticsTestResultFromViewableCalTestState(resultX04));
                }

                if (deviceServer.Licenses.ValidObjectiveIDs.Contains((int)Solletra.IncuCyte.Models.Devices.Optics.ObjectiveMagnificationCode.x10))
                {
                    var resultX10 = viewableTestStateOrderedByCalTestIDDescending.FirstOrDefault(r => ((SearchOpticsCalTest)r.CalTest).ObjectiveCode == Solletra.IncuCyte.Models.Devices.Optics.ObjectiveMagnificationCode.x10);

                    resultsDto.Results.Add(resultX10 == null ? GetNoX10ResultsDto() : GetOpticsTestResultFromViewableCalTestState(resultX10));
                }

                if (deviceServer.Licenses.ValidObjectiveIDs.Contains((int)Solletra.IncuCyte.Models.Devices.Optics.ObjectiveMagnificationCode.x20))
                {
                    var resultX20 = viewableTestStateOrderedByCalTestIDDescending.FirstOrDefault(r => ((SearchOpticsCalTest)r.CalTest).ObjectiveCode == Solletra.IncuCyte.Models.Devices.Optics.ObjectiveMagnificationCode.x20);

                    resultsDto.Results.Add(resultX20 == null ? GetNoX20ResultsDto() : GetOpticsTestResultFromViewableCalTestState(resultX20));
                }
            }

            return resultsDto;
        }
        
        /// <summary>
        /// This mapping is identical to the fluorescence converter apart from the
        /// SearchOpticsCalTest cast.
        /// </summary>
        private ResultInformationDto GetOpticsTestResultFromViewableCalTestState(ViewableCalTestState test)
        {
            var calTest = (SearchOpticsCalTest)test.CalTest;

            var result = new ResultInformationDto
            {
                Magnification = (int)calTest.ObjectiveCode,
                LastRunDate = calTest.DateTime == null ? null : (DateTimeOffset?)calTest.DateTime.GetValueOrDefault(),
                Status = calTest.Result == "Pass" ? TestResultStatus.Pass : TestResultStatus.Fail,
                ResultDetails = test.TestLog
            };

            return result;
        }

        /// <summary>
        /// GET api/FrontPanel/CalibrationResults/Spatial. drawerPosition is bound from the query
        /// string and limits results to one drawer tray position.
        /// </summary>
        [Route("Spatial")]
        [HttpGet]
        public TestResultsDto GetSpatialCalibrationResults(Solletra.IncuCyte.Models.Devices.Drawers.DrawerTrayPositionCode drawerPosition)
        {
            var resultsDto = new TestResultsDto();

            using (var deviceServer = new IncuCyteDeviceServer())
            {
                var allViewableSpatialTests = deviceServer.Diagnostics.GetViewableSpatialTests();

                // Emptiness is checked before the drawer filter. If tests exist only for other
                // drawers, this check passes, and the caller gets a placeholder for each licensed
                // objective rather than the fixed three-entry list.
                if (!allViewableSpatialTests.Any()) return GetNoTestResultsDto();

                // PositionCode is read through a SearchSpatialCalTest cast, so a test of any other
                // type throws here once the query is enumerated.
                var resultsForDrawerPosition = allViewableSpatialTests.Where(r => ((SearchSpatialCalTest)r.CalTest).PositionCode == drawerPosition);

                var viewableTestStateOrderedByCalTestIDDescending = resultsForDrawerPosition.OrderByDescending(r => r.CalTest.CalTestID);

                if (deviceServer.Licenses.ValidObjectiveIDs.Contains((int)Solletra.IncuCyte.Models.Devices.Optics.ObjectiveMagnificationCode.x04))
                {
                    var resultX04 = viewableTestStateOrderedByCalTestIDDescending.FirstOrDefault(r => ((SearchSpatialCalTest)r.CalTest).ObjectiveCode == Solletra.IncuCyte.Models.Devices.Optics.ObjectiveMagnificationCode.x04);

                    resultsDto.Results.Add(resultX04 == null ? GetNoX04ResultsDto() : GetSpatialTestResultFromViewableCalTestState(resultX04));
                }

                if (deviceServer.Licenses.ValidObjectiveIDs.Contains((int)Solletra.IncuCyte.Models.Devices.Optics.ObjectiveMagnificationCode.x10))
                {
                    var resultX10 = viewableTestStateOrderedByCalTestIDDescending.FirstOrDefault(r => ((SearchSpatialCalTest)r.CalTest).ObjectiveCode == Solletra.IncuCyte.Models.Devices.Optics.ObjectiveMagnificationCode.x10);

                    resultsDto.Results.Add(resultX10 == null ? GetNoX10ResultsDto() : GetSpatialTestResultFromViewableCalTestState(resultX10));
                }

                if (deviceServer.Licenses.ValidObjectiveIDs.Contains((int)Solletra.IncuCyte.Models.Devices.Optics.ObjectiveMagnificationCode.x20))
                {
                    var resultX20 = viewableTestStateOrderedByCalTestIDDescending.FirstOrDefault(r => ((SearchSpatialCalTest)r.CalTest).ObjectiveCode == Solletra.IncuCyte.Models.Devices.Optics.ObjectiveMagnificationCode.x20);

                    resultsDto.Results.Add(resultX20 == null ? GetNoX20ResultsDto() : GetSpatialTestResultFromViewableCalTestState(resultX20));
                }
            }

            return resultsDto;
        }

        
        /// <summary>
        /// Same conversion rules as the other two converters, reading from SearchSpatialCalTest.
        /// </summary>
        private ResultInformationDto GetSpatialTestResultFromViewableCalTestState(ViewableCalTestState test)
        {
            var calTest = (SearchSpatialCalTest)test.CalTest;

            var result = new ResultInformationDto
            {
                Magnification = (int)calTest.ObjectiveCode,
                LastRunDate = calTest.DateTime == null ? null : (DateTimeOffset?)calTest.DateTime.GetValueOrDefault(),
                Status = calTest.Result == "Pass" ? TestResultStatus.Pass : TestResultStatus.Fail,
                ResultDetails = test.TestLog
            };

            return result;
        }

        /// <summary>
        /// Builds the fallback for an empty test set: three NotAvailable entries in x04, x10, x20
        /// order, regardless of licensing.
        /// </summary>
        private TestResultsDto GetNoTestResultsDto()
        {
            return new TestResultsDto
            {
                Results = new List<ResultInformationDto>
                {
                    GetNoX04ResultsDto(),
                    GetNoX10ResultsDto(),
                    GetNoX20ResultsDto()
                }
            };
        }

        /// <summary>
        /// LastRunDate is left unset, so the x04 placeholder carries no run date. A new instance is
        /// built on every call, so entries are never shared between responses.
        /// </summary>
        private ResultInformationDto GetNoX04ResultsDto()
        {
            var resultInformationDto = new ResultInformationDto
            {
                Magnification = (int)Solletra.IncuCyte.Models.Devices.Optics.ObjectiveMagnificationCode.x04,
                Status = TestResultStatus.NotAvailable,
                ResultDetails = "No test results can be displayed here.\n\nUse the IncuCyte GUI to view the results of the last test."
            };

            return resultInformationDto;
        }

        /// <summary>
        /// Same placeholder as x04, carrying the x10 magnification.
        /// </summary>
        private ResultInformationDto GetNoX10ResultsDto()
        {
            var resultInformationDto = new ResultInformationDto
            {
                Magnification = (int)Solletra.IncuCyte.Models.Devices.Optics.ObjectiveMagnificationCode.x10,
                Status = TestResultStatus.NotAvailable,
                ResultDetails = "No test results can be displayed here.\n\nUse the IncuCyte GUI to view the results of the last test."
            };

            return resultInformationDto;
        }

        /// <summary>
        /// Same placeholder as x04, carrying the x20 magnification.
        /// </summary>
        private ResultInformationDto GetNoX20ResultsDto()
        {
            var resultInformationDto = new ResultInformationDto
            {
                Magnification = (int)Solletra.IncuCyte.Models.Devices.Optics.ObjectiveMagnificationCode.x20,
                Status = TestResultStatus.NotAvailable,
                ResultDetails = "No test results can be displayed here.\n\nUse the IncuCyte GUI to view the results of the last test."
            };

            return resultInformationDto;
        }
    }
}
