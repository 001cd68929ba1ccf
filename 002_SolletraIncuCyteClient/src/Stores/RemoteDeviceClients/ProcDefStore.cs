/*
 * Reads, saves, removes, imports and exports the device's analysis definitions for a remote
 * session. A definition travels as a ProcDefState through blocking posts to the device's ProcDefs
 * routes. It is rebuilt into a ProcDef with the set's scan-vessel image factory. Lists, names,
 * edit rights and donor vessels come from the Standard service and are converted with WsConvert,
 * and a missing reply becomes an empty array. Work that every store set does the same way, such as
 * file import and export and compatibility by vessel, goes to a fresh CommonStoreSetMembers built
 * over this store's set.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Solletra.Diagnostics;
using Solletra.IncuCyte.Client.WebServices;
using Solletra.IncuCyte.Client.WebServices.Requests;
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.Gating;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Images.Channels.Ons;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.ProcDefs.ImageStacks;
using Solletra.IncuCyte.Models.Domain.Scans;
using Solletra.IncuCyte.Models.Domain.Schedules;
using Solletra.IncuCyte.Models.Domain.Users;
using Solletra.IncuCyte.Models.Domain.Vessels;
using Solletra.IncuCyte.Stores;
using Solletra.IncuCyte.WebServices.WebApiRequests;
using Ws = Solletra.IncuCyte.Client.StandardWebServices;

namespace Solletra.IncuCyte.Client.Stores.RemoteDeviceClients
{
    /// <summary>
    /// The device's analysis definitions: lists, names and edit rights through its Standard
    /// service, a definition itself through its api/ProcDefs routes. Export writes the definition
    /// to a file on this machine; import reads one here and saves it on the device.
    /// </summary>
    public class ProcDefStore : IProcDefStore
    {
        /// <summary>
        /// Every Post route is relative to this prefix, so "GetProcDef" is posted to
        /// "ProcDefs/GetProcDef".
        /// </summary>
        private const string Prefix = "ProcDefs/";

        /// <summary>
        /// Supplies the device, the token and the sibling stores; every call of this store goes
        /// through it.
        /// </summary>
        private readonly RemoteDeviceClientStoreSet StoreSet;

        public ProcDefStore(RemoteDeviceClientStoreSet aStoreSet)
        {
            SnAssert.NotNull(aStoreSet);
            StoreSet = aStoreSet;
        }

        /// <summary>
        /// A new instance on every read, so nothing is carried between calls.
        /// </summary>
        private CommonStoreSetMembers CommonMembers
        {
            get { return new CommonStoreSetMembers(StoreSet); }
        }

        /// <summary>
        /// Sends one Standard service call to the set's device and returns the typed response;
        /// callers read its Value.
        /// </summary>
        private T Call<T>(Func<Ws.Standard, T> call) where T : Solletra.Messaging.WebServices.IWebServicesResponse
        {
            return new StandardServiceReq { DeviceDescriptor = StoreSet.DeviceDescriptor }.Do(call);
        }

        private T Post<T>(string route, object body)
        {
            // The set builds a new request handler on each access, so the post carries the set's
            // current token. The call waits on the task, which holds the caller's thread until the
            // device answers, and only the reply's Data is kept.
            return StoreSet.RequestHandler.PerformPost<T>(Prefix + route, body).GetAwaiter().GetResult().Data;
        }

        private ProcDef ToProcDef(ProcDefState state)
        {
            // Uses the set's image factory, which the set creates on its first use.
            return state.ToProcDef(StoreSet.ScanVesselImageFactory);
        }

        public int SaveProcDef(ProcDef procDef, bool isSaveAs)
        {
            // The device answers with the id it stored the definition under. Writing that id back
            // into procDef makes later saves and lookups of this object refer to the same record.
            var savedID = Post<int>("SaveProcDef", new SaveProcDefReqParms(procDef.ToProcDefState(), isSaveAs));
            procDef.UpdateIdAfterSave(savedID);
            return savedID;
        }

        public ProcDef SaveProcDefCopy(ProcDef procDef, string name, User user, bool asReadOnly)
        {
            // ProcDef.SaveAs makes the copy and calls back into SaveProcDef, so the copy gets its
            // device id the same way a plain save does.
            return procDef.SaveAs(name, user, asReadOnly, (pd, isSaveAs) => SaveProcDef(pd, isSaveAs));
        }

        public ProcDef GetProcDef(int procDefId)
        {
            return ToProcDef(Post<ProcDefState>("GetProcDef", new ProcDefIdReqParams(procDefId)));
        }

        public IEnumerable<ProcDef> GetCompatibleProcDefs(JobType jobType, Cube c, ObjectiveMagnification m, ImageChannelOnSet channels, ImageSize imageSize)
        {
            // Compatibility is matched on the channels that are on.
            SnAssert.IsTrue(channels.AnyOn());
            // Only codes and ids are sent: the job type and magnification codes, the cube id, the
            // on-state of each channel and the image scale in microns per pixel.
            var parms = new GetCompatibleProcDefsReqParams(jobType.TypeCode, c.ID, m.TypeCode, channels.ToImageChannelOnStateSet(), imageSize.MicronsPerPixel);
            // ToArray rebuilds every definition once here rather than on each enumeration by the
            // caller.
            return Post<List<ProcDefState>>("CompatibleProcDefs", parms).Select(ToProcDef).ToArray();
        }

        public void RemoveProcDef(int procDefID)
        {
            // The device's boolean reply is discarded.
            Post<bool>("RemoveProcDef", new ProcDefIdReqParams(procDefID));
        }

        /// <summary>
        /// The device saves the definition for the importing user and logs the import; the
        /// definition comes back as stored.
        /// </summary>
        public ProcDefState ImportProcDef(ProcDefState val, int importingUserID, FileInfo importFromFile)
        {
            // Only the file's full path goes to the device; the definition itself is already read
            // into val.
            return Post<ProcDefState>("ImportProcDef", new ImportProcDefReqParams(val, importingUserID, importFromFile.FullName));
        }

        public IEnumerable<SearchProcDef> AllSearchProcDefs()
        {
            // When the reply or its conversion is null, an empty array is returned, so callers
            // never get null.
            return WsConvert.To<SearchProcDef[]>(Call(s => s.AllSearchProcDefs()).Value) ?? new SearchProcDef[0];
        }

        public IEnumerable<string> AllProcDefNames()
        {
            // A null list of names becomes an empty array.
            return Call(s => s.AllProcDefNames()).Value ?? new string[0];
        }

        public bool AnySearchProcDefs()
        {
            return Call(s => s.AnySearchProcDefs()).Value;
        }

        public bool CanEditProcDef(int procDefID)
        {
            return Call(s => s.CanEditProcDef(procDefID)).Value;
        }

        public IEnumerable<ProcDef> GetCompatibleProcDefsForGivenJobType(JobType jobType, ScanVessel v)
        {
            // Passes this store so the shared lookup reads this device's definitions; ToArray runs
            // the lookup before returning.
            return CommonMembers.GetCompatibleProcDefs(jobType, v, (IProcDefStore)this).ToArray();
        }

        public IEnumerable<ProcDef> GetCompatibleProcDefsForGivenJobType(JobType jobType, ScheduleVessel v)
        {
            return CommonMembers.GetCompatibleProcDefs(jobType, v, (IProcDefStore)this).ToArray();
        }

        public IEnumerable<ProcDef> GetAllCompatibleProcDefs(ScanVessel v)
        {
            return CommonMembers.GetAllCompatibleProcDefs(v);
        }

        /// <summary>
        /// The device logs an import itself; only a demo logs it from here.
        /// </summary>
        public void LogProcDefImport(ProcDef pdef, string importFileName)
        {
            throw new IcNotExpectedFunctionalityException();
        }

        /// <summary>
        /// With no definition to match against, every vessel is a possible donor.
        /// </summary>
        public IEnumerable<SearchVessel> GetImageStackDonorVessels(ProcDef val)
        {
            if (val == null)
            {
                return StoreSet.Vessels().GetAllSearchVessels();
            }
            // The stack's image size is converted to the service's own state type before the call.
            var imageSize = WsConvert.To<Ws.ImageSizeState>(new ImageSizeState(val.StackSet.ImageSize));
            // Matching uses the definition's cube, its magnification code, its job type code,
            // which of the three colours and phase it analyses, its image size, and whether its
            // stack is a chipped preview or all-well.
            var vessels = Call(s => s.GetProcDefImageStackDonorVessels(val.Cube.ID, (int)val.Magnification.TypeCode, WsConvert.To<Ws.JobTypeCode>(val.JobType.TypeCode),
                val.AnalyzesColor1, val.AnalyzesColor2, val.AnalyzesColor3, val.AnalyzesPhase, imageSize, val.StackSet.ChippedPreview, val.StackSet.AllWell)).Value;
            // A null vessel list becomes an empty array.
            return WsConvert.To<SearchVessel[]>(vessels) ?? new SearchVessel[0];
        }

        Objective IPreviewerServices.GetObjective(ObjectiveMagnification mag)
        {
            // These previewer members are implemented explicitly, so they are reachable only
            // through IPreviewerServices. Both pass the store set so the shared code queries this
            // device.
            return CommonMembers.GetObjective(mag, StoreSet);
        }

        ProcDefImageStackVessel IPreviewerServices.GetProcDefImageStackVessel(int vesselID, ObjectiveMagnificationCode mag)
        {
            return CommonMembers.GetProcDefImageStackVessel(vesselID, mag, StoreSet);
        }

        public void ExportProcDef(ProcDef val, FileInfo destinationTemplate, FileInfo destination)
        {
            CommonMembers.ExportProcDef(val, destinationTemplate, destination);
        }

        public ProcDef ImportProcDef(FileInfo importFromFile, string procDefName, DirectoryInfo tempDir)
        {
            return CommonMembers.ImportProcDef(importFromFile, procDefName, tempDir);
        }

        public bool IsSubPopGatingDefinitionNameInUse(string saveDefName)
        {
            // The bare name is posted as the whole body, with no request-parameter object around
            // it.
            return Post<bool>("GetSubPopGatingDefNameInUse", saveDefName);
        }

        public IEnumerable<SubPopGatingProcDef> GetAllCompatibleGatingDefs(int parentJobID, int cubeID)
        {
            var defs = Post<List<SubPopGatingProcDefState>>("GetCompatibleGatingDefs", new CompatibleGatingDefReqParams { ParentJobID = parentJobID, CubeID = cubeID });
            // Each state is rebuilt with no image factory. The cast expects every returned
            // definition to be a SubPopGatingProcDef and throws InvalidCastException otherwise.
            // ToList builds them all before returning.
            return defs.Select(d => (SubPopGatingProcDef)d.ToProcDef(null)).ToList();
        }
    }
}
