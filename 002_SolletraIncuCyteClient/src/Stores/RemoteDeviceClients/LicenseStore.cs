using System;
using System.Collections.Generic;
using System.Linq;
using Solletra.IncuCyte.Models.Devices.Editions;
using Solletra.IncuCyte.Models.Domain.Acquisition;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Stores;
using IncuCyteClientWebApiRequestsRoot = Solletra.IncuCyte.Client.WebServices.Requests;

namespace Solletra.IncuCyte.Client.Stores.RemoteDeviceClients
{
    /// <summary>
    /// The device's licensing, asked of its Licensing routes and Standard service on every read.
    /// </summary>
    public class LicenseStore : RemoteDeviceClientStore, ILicenseStore
    {
        public LicenseStore(RemoteDeviceClientStoreSet aStoreSet) : base(aStoreSet)
        { }

        public bool IsLicensingValid
        {
            get
            {
                return MakeWebApiRequest<IncuCyteClientWebApiRequestsRoot.Licensing.GetIsLicensingValidReq, bool>(
                    null, Services.Requests.WebApiRequestHandler.WebApiFormat.Json, 120);
            }
        }

        public IcEdition IcEdition
        {
            get
            {
                return MakeWebApiRequest<IncuCyteClientWebApiRequestsRoot.Licensing.GetIcEditionReq, IcEditionCode>(
                    null, Services.Requests.WebApiRequestHandler.WebApiFormat.Json, 120).ToIcEdition();
            }
        }

        public bool SnaAnyColorCapable
        {
            get
            {
                return MakeWebApiRequest<IncuCyteClientWebApiRequestsRoot.Licensing.IsSnaAnyColorCapableReq, bool>(
                    null, Services.Requests.WebApiRequestHandler.WebApiFormat.Json, 120);
            }
        }

        /// <summary>
        /// The acquisition types the device's latest status update names as licensed.
        /// </summary>
        public IEnumerable<AcquisitionType> ValidAcquisitionTypes
        {
            get { return StoreSet.Cache.LicensedAcquisitionTypes; }
        }
        /// <summary>
        /// The job types the device's licences allow, asked of its Standard service on every read.
        /// </summary>
        public IEnumerable<JobType> ValidJobTypes
        {
            get { return Standard.DoStates(s => s.GetValidJobTypes()).Value.Select(code => code.ToJobType()).ToArray(); }
        }
        public bool HasColorCubeLicense { get { return Standard.Do(s => s.HasColorCubeLicense()).Value; } }
        public bool IsValidControllerUpdateLicense(DateTime updaterMajorReleaseDate) { return Standard.Do(s => s.IsValidControllerUpdateLicense(updaterMajorReleaseDate)).Value; }

        /// <summary>
        /// The device checks the licences against their signature and keeps them in the name of the
        /// session's user; a refusal comes back as the device's exception.
        /// </summary>
        public void UpdateLicenses(byte[] licenses, byte[] signature)
        {
            Standard.Do(s => s.UpdateLicenses(licenses, signature, StoreSet.CurrentUser?.UserName));
        }

        private IncuCyteClientWebApiRequestsRoot.StandardReq Standard
        {
            get { return new IncuCyteClientWebApiRequestsRoot.StandardReq(StoreSet.DeviceDescriptor); }
        }
    }
}
