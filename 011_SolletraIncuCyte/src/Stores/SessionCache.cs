/*
 * Caches the latest device status and schedule state for a session, filling itself lazily through
 * a delegate that fetches a DeviceStatusUpdatePair for a StatusThumbprint. While nothing is
 * cached, the first read of any state property runs that fetch and blocks until it finishes. Later
 * reads return the stored SessionCacheState. DeviceStatusUpdate replaces the whole state,
 * ScheduleSet patches the schedules in place, and ScheduledOpticsChanged drops the state so that
 * the next read fetches again.
 */
using Solletra.IncuCyte.Models.Devices;
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Models.Domain.Schedules;
using Solletra.IncuCyte.Models.Domain.Schedules.OnDemanding;
using Solletra.IncuCyte.Models.Domain.Schedules.Repeating;
using System;
using System.Threading.Tasks;

namespace Solletra.IncuCyte.Stores
{
	public class SessionCache
	{
        public SessionCache(Func<StatusThumbprint, Task<DeviceStatusUpdatePair>> aGetDeviceStatusUpdatePair)
        {
            SnAssert.NotNull(aGetDeviceStatusUpdatePair);
            GetDeviceStatusUpdatePair = aGetDeviceStatusUpdatePair;
        }

        private Func<StatusThumbprint, Task<DeviceStatusUpdatePair>> GetDeviceStatusUpdatePair;

		private SessionCacheState _State;
		private SessionCacheState State
		{
			get
			{
				if (_State == null)
				{
                    // The fetch runs on a worker thread while Wait blocks the caller. A failed
                    // fetch surfaces from Wait as an AggregateException and leaves _State null.
                    var task = Task.Run(async () => await GetDeviceStatusUpdatePair(CurrentThumbprint));
                    task.Wait();
                    DeviceStatusUpdate(task.Result);
                }
                return _State;
			}
		}

        public DeviceStatus DeviceStatus
		{
			get { return State.DeviceStatus; }
		}

        public Solletra.IncuCyte.Models.Domain.VesselWares.VesselWare VesselWare
		{
			get { return State.VesselWare; }
		}

        public Solletra.IncuCyte.Models.Domain.Acquisition.AcquisitionType[] LicensedAcquisitionTypes
		{
			get { return State.ValidAcquisitionTypes; }
		}

		/// <summary>
		/// State of repeating schedule
		/// </summary>
		public RepeatingScheduleState RepeatingScheduleState
		{
			get { return State.RepeatingScheduleState; }
		}

		/// <summary>
		/// State of on demand schedule
		/// </summary>
		public OnDemandScheduleState OnDemandScheduleState
		{
			get { return State.OnDemandScheduleState; }
		}

		public ScheduleOpticsConfig ScheduleOpticsConfig
		{
			get { return State.ScheduleOpticsConfig; }
		}

		/// <summary>
		/// With no cached state, the thumbprint carries default schedule IDs and a null vessel-ware
		/// time. This is what the lazy fetch sends on first use and after ScheduledOpticsChanged.
		/// </summary>
		public StatusThumbprint CurrentThumbprint
		{
			get
			{
				return new StatusThumbprint
				{
					RepeatingScheduleId = _State?.RepeatingScheduleState?.ID ?? default,
					OnDemandScheduleId = _State?.OnDemandScheduleState?.ID ?? default,
					VesselWareLastUpdated = _State?.VesselWareLastUpdated
				};
			}
		}

        /// <summary>
        /// Schedule and vessel-ware timestamps are kept from the previous state when the update
        /// omits them. On the very first update _State is null, so such an omission leaves them unset.
        /// </summary>
        public void DeviceStatusUpdate(DeviceStatusUpdatePair p)
        {
            // Device status, vessel ware, acquisition types and optics come from the pair's Update
            // part, while the vessel-ware time and schedule states come from its State part.
            var st = new SessionCacheState
            {
                DeviceStatus = p.Update.DeviceStatus,
                VesselWareLastUpdated = p.State.VesselWare?.LastUpdated ?? (_State == null ? default : _State.VesselWareLastUpdated),
                VesselWare = p.Update.Workload.VesselWare,
                ValidAcquisitionTypes = p.Update.ValidAcquisitionTypes,
                RepeatingScheduleState = p.State.RepeatingSchedule ?? _State?.RepeatingScheduleState,
                OnDemandScheduleState = p.State.OnDemandSchedule ?? _State?.OnDemandScheduleState,
                ScheduleOpticsConfig = p.Update.Workload.OpticsConfig
            };
            _State = st;
        }

		public void ScheduleSet(ScheduleSetState s)
		{
			// With nothing cached there is no state to patch, and returning here avoids the State
			// getter's blocking fetch.
			if (_State == null)
				return;
			State.RepeatingScheduleState = s.Repeating;
			State.OnDemandScheduleState = s.OnDemand;
            // Optics are rebuilt from the repeating schedule, so s.Repeating must not be null
            // here.
            State.ScheduleOpticsConfig = new ScheduleOpticsConfig(s.Repeating.OpticsConfig);
		}
        
        public void ScheduledOpticsChanged() { _State = null; }
    }
}
