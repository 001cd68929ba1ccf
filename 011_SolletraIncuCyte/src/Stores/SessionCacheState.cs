/*
 * Plain mutable record of what SessionCache holds: device status, vessel ware and its last-updated
 * time, licensed acquisition types, both schedule states and the optics config. SessionCache
 * builds it whole in DeviceStatusUpdate, and ScheduleSet rewrites its schedule and optics fields
 * in place.
 */
using Solletra.IncuCyte.Models.Devices;
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Models.Domain.Acquisition;
using Solletra.IncuCyte.Models.Domain.Schedules.OnDemanding;
using Solletra.IncuCyte.Models.Domain.Schedules.Repeating;
using Solletra.IncuCyte.Models.Domain.Schedules;
using Solletra.IncuCyte.Models.Domain.VesselWares;
using System;

namespace Solletra.IncuCyte.Stores
{
	public class SessionCacheState
	{

		public DeviceStatus DeviceStatus;
		public DateTime? VesselWareLastUpdated;		
		public VesselWare VesselWare;
		public AcquisitionType[] ValidAcquisitionTypes;
		public RepeatingScheduleState RepeatingScheduleState;
		public OnDemandScheduleState OnDemandScheduleState;
		public ScheduleOpticsConfig ScheduleOpticsConfig;
	}
}
