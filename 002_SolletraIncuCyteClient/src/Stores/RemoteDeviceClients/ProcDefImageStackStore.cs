/*
 * Works on a remote device's image stack sets through typed Standard service requests, each made
 * by Req for the store set's device. Domain objects are mapped to service types with WsConvert on
 * the way out. Replies are mapped back and wrapped by ToSet, which attaches the store set's scan
 * vessel image factory. Adds read the response's failure code and throw instead of returning. List
 * reads turn a null reply into an empty array.
 */
using System.Collections.Generic;
using System.Linq;
using Solletra.IncuCyte.Client.WebServices;
using Solletra.IncuCyte.Client.WebServices.Requests;
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Images.Channels.Ons;
using Solletra.IncuCyte.Models.Domain.Images.ImageStackSets;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.ProcDefs.ImageStacks;
using Solletra.IncuCyte.Models.Domain.Scans;
using Solletra.IncuCyte.Models.Domain.Users;
using Solletra.IncuCyte.Stores;
using Ws = Solletra.IncuCyte.Client.StandardWebServices;

namespace Solletra.IncuCyte.Client.Stores.RemoteDeviceClients
{
    /// <summary>
    /// The device's image collections of analysis definitions (image stack sets) through its
    /// Standard service; a set's images are made by the session's image factory.
    /// </summary>
    public class ProcDefImageStackStore : IProcDefImageStackStore
    {
        private readonly RemoteDeviceClientStoreSet StoreSet;

        public ProcDefImageStackStore(RemoteDeviceClientStoreSet aStoreSet)
        {
            SnAssert.NotNull(aStoreSet);
            StoreSet = aStoreSet;
        }

        /// <summary>
        /// The new() constraint lets every typed request be made here; only DeviceDescriptor is
        /// set.
        /// </summary>
        private T Req<T>() where T : WebServicesRequest, new()
        {
            return new T { DeviceDescriptor = StoreSet.DeviceDescriptor };
        }

        private ProcDefImageStackSet ToSet(Ws.ProcDefImageStackSetState s)
        {
            // Null in gives null out, so a missing set stays null in GetSet and in the list
            // results.
            return s == null ? null : new ProcDefImageStackSet(WsConvert.To<ProcDefImageStackSetState>(s), StoreSet.ScanVesselImageFactory);
        }

        /// <summary>
        /// A set the device cannot make for missing images is refused with the failure's image type.
        /// </summary>
        public ProcDefImageStackSet AddSet(NewProcDefImageStackSet s)
        {
            var resp = Req<AddImageStackSetReq>().Do(WsConvert.To<Ws.NewProcDefImageStackSet>(s));
            // A non-null failure code means the set was not made. The code is converted to an
            // image type code and thrown, and Value is not read.
            if (resp.FailureTypeCode != null)
            {
                throw RequiredImagesMissingException.CreateImageStackSetFailedException(WsConvert.To<ScanVesselImageTypeCode>(resp.FailureTypeCode));
            }
            return ToSet(resp.Value);
        }

        public void AddStack(AddProcDefImageStack addition, int imageStackSetID)
        {
            var resp = Req<AddImageStackReq>().Do(WsConvert.To<Ws.AddProcDefImageStack>(addition), imageStackSetID);
            // The same check as AddSet, but with the exception for adding to an existing set;
            // success returns nothing.
            if (resp.FailureTypeCode != null)
            {
                throw RequiredImagesMissingException.AddToImageStackSetFailedException(WsConvert.To<ScanVesselImageTypeCode>(resp.FailureTypeCode));
            }
        }

        public void SaveImageCopies(ProcDefImageStack stack)
        {
            // The stack's identifier and chip info are sent as service states; the reply is not
            // read.
            Req<SaveProcDefImageStackImageCopiesReq>().Do(
                WsConvert.To<Ws.ScanVesselImageStackIdentifierState>(new ScanVesselImageStackIdentifierState(stack.Identifier)),
                WsConvert.To<Ws.ProcDefImageStackChipState>(ProcDefImageStackChipState.Create(stack.ChipInfo)));
        }

        public IEnumerable<ISearchProcDefImageStackSet> AllSearchSets()
        {
            return WsConvert.To<SearchProcDefImageStackSet[]>(Req<AllSearchImageStackSetsReq>().Do().Value) ?? new SearchProcDefImageStackSet[0];
        }

        public IEnumerable<ProcDefImageStackSet> GetAllProcDefImageStackSets(bool is32BitProcess)
        {
            // is32BitProcess is forwarded to the device. ToArray materializes the result, so ToSet
            // runs once per set.
            return (Req<GetAllProcDefImageStackSetsReq>().Do(is32BitProcess).Value ?? new Ws.ProcDefImageStackSetState[0]).Select(ToSet).ToArray();
        }

        public IEnumerable<ProcDefImageStackSet> GetStackAcceptingStackSets(JobType jt, ScanVessel v, int? userID)
        {
            // The vessel's channels are reduced to On flags for phase, color 1 and color 2.
            // Together with the cube ID, objective, job type, preview chips, optional user ID and
            // image size, they are the criteria sent to the device.
            var channels = new ImageChannelOnSet(v.ImageChannels).ToImageChannelOnStateSet();
            var sets = Req<GetStackAcceptingStackSetsReq>().Do(v.OpticsConfig.Cube.ID,
                WsConvert.To<Ws.ObjectiveState>(new ObjectiveState(v.OpticsConfig.Objective)),
                WsConvert.To<Ws.JobTypeCode>(jt.TypeCode), v.PreviewsChips,
                new Ws.PhaseChannelCoreSpecState { On = channels.Phase.On },
                new Ws.Color1ChannelCoreSpecState { On = channels.Colors.Color1.On },
                new Ws.Color2ChannelCoreSpecState { On = channels.Colors.Color2.On },
                userID, WsConvert.To<Ws.ImageSize>(v.ImageSize())).Value;
            return (sets ?? new Ws.ProcDefImageStackSetState[0]).Select(ToSet).ToArray();
        }

        public IEnumerable<ProcDefImageStackSet> GetCompatibleSets(Cube c, ObjectiveMagnification mag, JobType jt)
        {
            // Only the cube, the magnification code and the job type are sent.
            var sets = Req<GetCompatibleImageStackSetsReq>().Do(c.ID, WsConvert.To<Ws.ObjectiveMagnificationCode>(mag.TypeCode), WsConvert.To<Ws.JobTypeCode>(jt.TypeCode)).Value;
            return (sets ?? new Ws.ProcDefImageStackSetState[0]).Select(ToSet).ToArray();
        }

        /// <summary>
        /// The set's pending changes are cleared once the device has applied them.
        /// </summary>
        public void ApplyRenameAndRemoveStacks(ProcDefImageStackSet set)
        {
            Req<ApplyRenameAndRemoveImageStacksReq>().Do(WsConvert.To<Ws.ProcDefImageStackSetState>(new ProcDefImageStackSetState(set)));
            // If the request throws, this line is skipped and the set's changes stay pending.
            set.ResetPendingChanges();
        }

        public ImageStackSetRemovalResultState RemoveSet(ProcDefImageStackSet set)
        {
            // The device's removal result is mapped back; the set object itself is not changed
            // here.
            return WsConvert.To<ImageStackSetRemovalResultState>(Req<RemoveImageStackSetReq>().Do(set.ID).Value);
        }

        public void RemoveInUseImageStackSetAndSetProcDefsToReadOnly(int imageStackSetID, SearchProcDef[] procDefs)
        {
            // At least one definition is required, and only the first definition's job type is
            // sent for all of them.
            SnAssert.IsTrue(procDefs.Any());
            Req<RemoveInUseImageStackSetAndSetProcDefsToReadOnlyReq>().Do(imageStackSetID, procDefs.Select(pd => pd.ID).ToArray(), WsConvert.To<Ws.JobTypeCode>(procDefs[0].JobType));
        }

        /// <summary>
        /// Null when no set has this ID.
        /// </summary>
        public ProcDefImageStackSet GetSet(int id)
        {
            return ToSet(Req<ImageStackSetsByIdReq>().Do(id).Value);
        }

        public ProcDefImageStackVessel GetProcDefImageStackVessel(int vesselID, ObjectiveMagnificationCode mag)
        {
            // The magnification is converted to the service's code before sending.
            var state = Req<GetProcDefImageStackVesselReq>().Do(vesselID, WsConvert.To<Ws.ObjectiveMagnificationCode>(mag)).Value;
            return new ProcDefImageStackVessel(WsConvert.To<ProcDefImageStackVesselState>(state));
        }

        public ProcDefImageStackSet SaveProcDefImageStackSetCopy(ProcDefImageStackSet pdiss, string name, User user, JobType jt)
        {
            // The copy is made by the shared CommonStoreSetMembers code, with this store passed
            // in.
            return new CommonStoreSetMembers(StoreSet).SaveProcDefImageStackSetCopy(pdiss, name, user, jt, this);
        }

        public bool AnySearchSets()
        {
            // Asks the device for a yes or no without fetching the list.
            return Req<AnySearchSetsReq>().Do().Value;
        }
    }
}
