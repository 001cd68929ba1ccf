/*
 * Checks the client's request rules. SOAP request wrappers are retried against a FakeDevice, the
 * asserter turns failed web responses into exceptions, and a Web API request calls its route. The
 * automation layer maps inner activity and drawer codes to public codes, with rules on when a scan
 * can begin or the device restart.
 */
using System;
using System.Linq;
using Solletra.IncuCyte.AutomationApi.Implementation;
using Solletra.IncuCyte.Client.WebServices;
using Solletra.IncuCyte.Client.WebServices.Requests;
using Solletra.IncuCyte.Models.Devices;
using Solletra.IncuCyte.Models.Domain.Vessels.Exceptions;
using Solletra.IncuCyte.Models.Services;
using Xunit;

namespace Solletra.IncuCyte.AutomationApi.Tests
{
    public class RuleTests
    {
        private const string StandardNs = "http://alviro.com/IncuCyteWS/";

        /// <summary>
        /// Builds the device's AddArchiveEntry SOAP reply: a Status element followed by whatever
        /// extra elements the case needs.
        /// </summary>
        private static string AddLogEntriesResult(string status, string extra)
        {
            return FakeDevice.SoapEnvelope(StandardNs, "AddArchiveEntry", "<Status>" + status + "</Status>" + extra);
        }

        [Fact]
        public void RequestWrappersRetryOnlyWhenTheDeviceWasNotReached()
        {
            using (var device = new FakeDevice())
            {
                // The first attempt does not reach the service; the retry gets the answer.
                var calls = 0;
                // calls counts attempts: the first gets a 503, and the second a success whose
                // Value is 5.
                device.Route("soap:AddArchiveEntry", body => ++calls == 1
                    ? Tuple.Create(503, "")
                    : Tuple.Create(200, AddLogEntriesResult("Succeeded", "<Value>5</Value>")));
                // Do takes a format and its arguments. The Value from the second attempt comes
                // back, and the count of 2 shows that the first attempt was retried.
                Assert.Equal(5, new AddArchiveEntryReq(device.Descriptor).Do("archived {0}", "plate").Value);
                Assert.Equal(2, calls);

                // An answer that reports a failure is not sent again, and comes back as the
                // device's own exception type.
                calls = 0;
                device.Route("soap:AddArchiveEntry", body =>
                {
                    calls++;
                    return Tuple.Create(200, AddLogEntriesResult("Exception",
                        "<ShortMessage>Vessel 4 not found.</ShortMessage><ExceptionTypeAssemblyQualifiedName>"
                        + typeof(VesselNotFoundException).AssemblyQualifiedName + "</ExceptionTypeAssemblyQualifiedName>"));
                });
                // The wrapper rebuilds the device's exception from its assembly-qualified type
                // name and keeps its ShortMessage as the message.
                var ex = Assert.Throws<VesselNotFoundException>(() => new AddArchiveEntryReq(device.Descriptor).Do("x"));
                Assert.Equal("Vessel 4 not found.", ex.Message);
                Assert.Equal(1, calls);

                // A device that never answers is given up on after the default two attempts.
                calls = 0;
                device.Route("soap:AddArchiveEntry", body => { calls++; return Tuple.Create(503, ""); });
                // Every attempt gets 503, so after two tries the transport's WebException reaches
                // the caller.
                Assert.Throws<System.Net.WebException>(() => new AddArchiveEntryReq(device.Descriptor).Do("x"));
                Assert.Equal(2, calls);
            }
        }

        [Fact]
        public void FailedResponsesAreThrown()
        {
            var asserter = new IcWebServicesResponseSuccessAsserter();
            // A freshly made WebResponse counts as success, so AssertSuccess returns without
            // throwing.
            asserter.AssertSuccess(new WebResponse());

            var failed = new WebResponse();
            // Fail marks the response as failed with this message, which the thrown exception's
            // message must carry.
            failed.Fail("disk full");
            Assert.Contains("disk full", Assert.Throws<RethrowServerExceptionFailureException>(() => asserter.AssertSuccess(failed)).Message);

            // An exception type the client cannot load still fails, with the device's message.
            var unknown = new WebResponse { Status = "Exception", ShortMessage = "boom", ExceptionTypeAssemblyQualifiedName = "No.Such.Type, NoSuchAssembly" };
            Assert.Contains("boom", Assert.Throws<RethrowServerExceptionFailureException>(() => asserter.AssertSuccess(unknown)).Message);

            // A null response is treated as a failure, not skipped.
            Assert.Throws<RethrowServerExceptionFailureException>(() => asserter.AssertSuccess(null));
        }

        [Fact]
        public void WebApiRequestsNameTheirRouteEitherWay()
        {
            using (var device = new FakeDevice())
            {
                device.Api("filtermodule/colorfocusoffset", 12);
                using (var req = new GetColorFocusOffsetReq { DeviceDescriptor = device.Descriptor })
                {
                    // Do<int> reads the Data field of the JSON reply as an int, here 12.
                    Assert.Equal(12, req.Do<int>());
                }
                // The request went to the route under "api/" exactly once.
                Assert.Equal("api/filtermodule/colorfocusoffset", device.Requests.Single().Item1);
            }
        }

        [Fact]
        public void EveryActivityMapsToOnePublicCodeWhoseRulesAgree()
        {
            foreach (DeviceActivityTypeCode inner in Enum.GetValues(typeof(DeviceActivityTypeCode)))
            {
                // The converter is called for every inner activity, so any value it cannot map
                // fails the test by throwing.
                AutomationEnumConverter.ToDeviceActivityCode(inner);
            }
            foreach (DeviceActivityCode code in Enum.GetValues(typeof(DeviceActivityCode)))
            {
                // Throws when the inner activities grouped under one code disagree.
                code.CanBeginScan();
                code.CanRestartIncuCyte();
            }
            // A null activity maps to Unknown, which, like Scanning, cannot begin a scan.
            Assert.Equal(DeviceActivityCode.Unknown, AutomationEnumConverter.ToDeviceActivityCode(null));
            Assert.True(DeviceActivityCode.Idle.CanBeginScan());
            Assert.False(DeviceActivityCode.Scanning.CanBeginScan());
            Assert.False(DeviceActivityCode.Unknown.CanBeginScan());
            Assert.True(DeviceActivityCode.DeviceWarning.CanBeginScan());
            Assert.False(DeviceActivityCode.RaidRebuilding.CanRestartIncuCyte());
            Assert.True(DeviceActivityCode.Scanning.CanRestartIncuCyte());

            foreach (DrawerStatusTypeCode drawer in Enum.GetValues(typeof(DrawerStatusTypeCode)))
            {
                // Jammed, verifying and resetting drawers have no public code of their own.
                var expected = Enum.IsDefined(typeof(DrawerStateCode), drawer.ToString()) ? drawer.ToString() : "Unknown";
                Assert.Equal(expected, AutomationEnumConverter.ToDrawerStateCode(drawer).ToString());
            }
            Assert.Equal(DrawerStateCode.Unknown, AutomationEnumConverter.ToDrawerStateCode(null));
        }
    }
}
