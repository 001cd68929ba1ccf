/*
 * Exposes, for connection actions, every year that has scans, the scan times of one vessel by ID,
 * and a device status API.
 */
using System;
using System.Collections.Generic;
using Solletra.IncuCyte.Models.Domain.Analysis.ArchiveDemos;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Scans;
using Solletra.IncuCyte.Models.Domain.Archiving.Jobs;
using Solletra.IncuCyte.Models.Domain.Archiving.Jobs.Estimating;
using Solletra.IncuCyte.Models.Devices;
using Solletra.IncuCyte.Models.Devices.Editions;
using Solletra.IncuCyte.Models.Devices.Models;
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Models.Domain.Users;
using Solletra.IncuCyte.Models.Domain.Schedules;
using Solletra.IncuCyte.Models.Domain.VesselWares;

namespace Solletra.IncuCyte.Apis
{
    public interface IConnectionActionsApi
    {
        /// <summary>
        /// AllScanYears and VesselScanTimes match the two members of
        /// IDeviceConnectionScanDateTimeEventArgsApi in name and signature.
        /// </summary>
        IEnumerable<int> AllScanYears();
        IEnumerable<DateTime> VesselScanTimes( int vesselID );
        IDeviceStatusApi DeviceStatusApi(); 
    }
}
