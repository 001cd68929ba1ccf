/*
 * Supplies device temperature readings. In a demo session it replays archived readings shifted
 * forward so the newest one lands at the current time. Otherwise it answers with one fixed reading
 * built in code.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlTypes;
using System.Linq;
using Solletra.IncuCyte.Repositories.Locals;
using Solletra.IncuCyte.Models.Devices;

namespace Solletra.IncuCyte.Stores.Archives
{
    public class DeviceTemperatureStore : ArchiveStoreBase, IDeviceTemperatureStore
    {
        public DeviceTemperatureStore(ArchiveStoreSet aSet):base(aSet)
        {

        }
        public IDeviceTemperature GetLatestDeviceTemperature()
        {
            // The reading is stamped one minute before the current time, so it always looks
            // recent; its values are fixed.
            return new DeviceTemperature(DateTime.Now.Subtract(TimeSpan.FromMinutes(1)),
                DeviceActivityTypeCode.Idle, 24.7665F, 24.7665F, 0);
        }

        public IEnumerable<IDeviceTemperature> GetDemoDeviceTemperature(DateTime start, DateTime end)
        {
            using (ArchiveRepositorySet rSet = CreateRepoSet())
            {
                var temprepo = rSet.DeviceTemperatures;
                List<DeviceTemperature> temps = temprepo.GetDeviceTemperatures(SqlDateTime.MinValue.Value, DateTime.Now).ToList();
                // Max below throws on an empty sequence, so an empty archive returns an empty
                // array first.
                if (!temps.Any())
                {
                    return new IDeviceTemperature[0];
                }
                DateTime maxdt = temps.Max(x => x.DeviceDateTime);
                // The shift is measured in fractional days. If the newest reading is 2.5 days old,
                // every reading moves 2.5 days later, the newest becomes now, and the spacing
                // between readings is kept.
                double dtDifference = (DateTime.Now - maxdt).TotalDays;
                temps.ForEach(x => x.DeviceDateTime = x.DeviceDateTime.AddDays(dtDifference));
                // The start and end bounds are inclusive and are compared against the shifted
                // times, not the stored ones.
                return temps.Where(x => x.DeviceDateTime >= start && x.DeviceDateTime <= end);
            }
        }

        public IEnumerable<IDeviceTemperature> GetDeviceTemperatures(DateTime start, DateTime end)
        {
            if (StoreSet.SessionType.IsDemo)
            {
                return GetDemoDeviceTemperature(start, end);
            }
            return new IDeviceTemperature[] { GetLatestDeviceTemperature() };
        }

        public IEnumerable<IDeviceTemperature> GetDeviceTemperatures(DateTime start, DateTime end, int maxResults)
        {
            if (StoreSet.SessionType.IsDemo)
            {
                return GetDemoDeviceTemperature(start, end);
            }
            return new IDeviceTemperature[] { GetLatestDeviceTemperature() };
        }
    }
}
