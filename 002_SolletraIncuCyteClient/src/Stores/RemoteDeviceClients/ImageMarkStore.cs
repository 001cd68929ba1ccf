/*
 * Reads and writes a device's image marks and mark groups over the Standard web service. Every
 * call builds a request tagged with the store set's device descriptor. Domain values go out
 * through the private Id and State converters or through WsConvert, and answers come back through
 * WsConvert. Reads turn a null answer into an empty array, and saves write the service's answer
 * into the caller's mark object. Updates and deletes address the mark by vessel ID rather than by
 * image stack identifier.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solletra.IncuCyte.Client.WebServices.Requests;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Images.ImageMarking;
using Solletra.IncuCyte.Models.Domain.Metrics.MetricTypes;
using Solletra.IncuCyte.Models.Domain.Users;
using Solletra.IncuCyte.Models.Domain.Vessels;
using Solletra.IncuCyte.Stores;
using Ws = Solletra.IncuCyte.Client.StandardWebServices;
using WsConvert = Solletra.IncuCyte.Client.WebServices.WsConvert;

namespace Solletra.IncuCyte.Client.Stores.RemoteDeviceClients
{
    /// <summary>
    /// The device's image marks (counting and printing marks, their groups and metrics) through
    /// its Standard service. A saved mark takes the ID the device gave it.
    /// </summary>
    public class ImageMarkStore : IImageMarkStore
    {
        private readonly RemoteDeviceClientStoreSet StoreSet;

        public ImageMarkStore(RemoteDeviceClientStoreSet aStoreSet)
        {
            SnAssert.NotNull(aStoreSet);
            StoreSet = aStoreSet;
        }

        private string Device
        {
            get { return StoreSet.DeviceDescriptor; }
        }

        /// <summary>
        /// Copies the identifier into a domain state object first, then converts that state into
        /// the service's identifier type.
        /// </summary>
        private static Ws.ScanVesselImageStackIdentifierState Id(ScanVesselImageStackIdentifier identifier)
        {
            return WsConvert.To<Ws.ScanVesselImageStackIdentifierState>(new ScanVesselImageStackIdentifierState(identifier));
        }

        private static Ws.VesselImageMarkState State(VesselImageMark mark)
        {
            // Counting marks produce their own state through ToCountingMarkState, while printing
            // marks below are assembled field by field.
            return WsConvert.To<Ws.VesselImageMarkState>(mark.ToCountingMarkState());
        }

        private static Ws.PrintingMarkState State(PrintingMark mark)
        {
            // Builds the state from the mark's ID, Location, MarkSize_MM and MarkType, plus its
            // User, Swell and Site. The last three are each wrapped in their own state type before
            // the whole state is converted.
            return WsConvert.To<Ws.PrintingMarkState>(new PrintingMarkState(mark.ID, mark.Location, mark.MarkSize_MM, mark.MarkType,
                new UserState(mark.User), new SwellState(mark.Swell), new SwellSiteState(mark.Site)));
        }

        public IEnumerable<VesselImageMark> GetCountingMarksForID(ScanVesselImageStackIdentifier identifier)
        {
            var states = new GetCountingMarksReq { DeviceDescriptor = Device }.Do(Id(identifier)).Value ?? new Ws.VesselImageMarkState[0];
            // Each service state becomes a domain state and then a mark. ToArray runs these
            // conversions here, once, so enumerating the result again repeats nothing.
            return states.Select(s => new VesselImageMark(WsConvert.To<VesselImageMarkState>(s))).ToArray();
        }

        public IEnumerable<PrintingMark> GetPrintingMarksForID(ScanVesselImageStackIdentifier identifier)
        {
            var states = new GetPrintingMarksReq { DeviceDescriptor = Device }.Do(Id(identifier)).Value ?? new Ws.PrintingMarkState[0];
            return states.Select(s => new PrintingMark(WsConvert.To<PrintingMarkState>(s))).ToArray();
        }

        public void SavePrintingMark(ScanVesselImageStackIdentifier identifier, PrintingMark printingMark)
        {
            // Mutates the caller's object: whatever ID the mark held before is replaced by the
            // value the service answers.
            printingMark.ID = new SavePrintingMarkReq { DeviceDescriptor = Device }.Do(Id(identifier), State(printingMark)).Value;
        }

        public void UpdatePrintingMark(int vesselID, PrintingMark printingMark)
        {
            // The mark is sent whole, including its current ID, alongside the vessel ID; the
            // service's answer is not read.
            new UpdatePrintingMarkReq { DeviceDescriptor = Device }.Do(vesselID, State(printingMark));
        }

        public void DeletePrintingMark(int vesselID, PrintingMark printingMark)
        {
            new DeletePrintingMarkReq { DeviceDescriptor = Device }.Do(vesselID, State(printingMark));
        }

        public void SaveCountingMark(ScanVesselImageStackIdentifier identifier, VesselImageMark countingMark)
        {
            // For counting marks the service's answer goes into NameID, again overwriting the
            // caller's object.
            countingMark.NameID = new SaveCountingMarkReq { DeviceDescriptor = Device }.Do(Id(identifier), State(countingMark)).Value;
        }

        public void UpdateCountingMark(int vesselID, VesselImageMark countingMark)
        {
            // As with printing marks, the vessel ID and the full converted mark state are sent and
            // nothing is read back.
            new UpdateCountingMarkReq { DeviceDescriptor = Device }.Do(vesselID, State(countingMark));
        }

        public void DeleteCountingMark(int vesselID, VesselImageMark countingMark)
        {
            new DeleteCountingMarkReq { DeviceDescriptor = Device }.Do(vesselID, State(countingMark));
        }

        public void SaveVesselImageMarkGroup(VesselImageMarkGroup markGroup)
        {
            // Groups need no private converter: WsConvert maps the domain group straight to the
            // service group type.
            new SaveVesselImageMarkGroupReq { DeviceDescriptor = Device }.Do(WsConvert.To<Ws.VesselImageMarkGroup>(markGroup));
        }

        public void DeleteVesselImageMarkGroup(VesselImageMarkGroup markGroup)
        {
            new DeleteVesselImageMarkGroupReq { DeviceDescriptor = Device }.Do(WsConvert.To<Ws.VesselImageMarkGroup>(markGroup));
        }

        public void SaveTemplateImageMarkGroup(TemplateImageMarkGroup markGroup)
        {
            new SaveTemplateImageMarkGroupReq { DeviceDescriptor = Device }.Do(WsConvert.To<Ws.TemplateImageMarkGroup>(markGroup));
        }

        public void DeleteTemplateImageMarkGroup(TemplateImageMarkGroup markGroup)
        {
            new DeleteTemplateImageMarkGroupReq { DeviceDescriptor = Device }.Do(WsConvert.To<Ws.TemplateImageMarkGroup>(markGroup));
        }

        public IEnumerable<VesselImageMarkGroup> GetVesselImageMarkGroups(int vesselID)
        {
            // A null answer becomes an empty array, and the method group applies WsConvert.To to
            // each group.
            var groups = new GetVesselImageMarkGroupsReq { DeviceDescriptor = Device }.Do(vesselID).Value ?? new Ws.VesselImageMarkGroup[0];
            return groups.Select(WsConvert.To<VesselImageMarkGroup>).ToArray();
        }

        public IEnumerable<TemplateImageMarkGroup> GetGroupMasterList()
        {
            // The master list holds template groups and takes no vessel; the same null-to-empty
            // rule applies.
            var groups = new GetTemplateImageMarkGroupsReq { DeviceDescriptor = Device }.Do().Value ?? new Ws.TemplateImageMarkGroup[0];
            return groups.Select(WsConvert.To<TemplateImageMarkGroup>).ToArray();
        }

        public PrintingMarkEstimationInfo GetVesselPrintingMarksTimeEstimation(int vesselID)
        {
            // This method and AddPrintingMarkJob convert the service's estimation info the same
            // way. They differ only in the request sent for the vessel.
            return WsConvert.To<PrintingMarkEstimationInfo>(new GetVesselPrintingMarksTimeEstimationReq { DeviceDescriptor = Device }.Do(vesselID).Value);
        }

        public PrintingMarkEstimationInfo AddPrintingMarkJob(int vesselID)
        {
            return WsConvert.To<PrintingMarkEstimationInfo>(new AddPrintingMarkJobReq { DeviceDescriptor = Device }.Do(vesselID).Value);
        }

        public bool VesselHasAnyPrintingMarks(int vesselID)
        {
            return new VesselHasAnyPrintingMarksReq { DeviceDescriptor = Device }.Do(vesselID).Value;
        }

        public ImageMarkMetricState GetVesselImageMarkMetrics(int groupId, int vesselId, DateTime dt)
        {
            return WsConvert.To<ImageMarkMetricState>(new GetVesselImageMarkMetricsReq { DeviceDescriptor = Device }.Do(groupId, vesselId, dt).Value);
        }
    }
}
