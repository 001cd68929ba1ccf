/*
 * Reads a device's temperature readings over its Standard web service: the newest reading, or the
 * readings between two times, optionally capped at a count. Each method builds a request carrying
 * the store set's device descriptor, runs it, and converts the answer into domain
 * DeviceTemperature values through WsConvert.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solletra.IncuCyte.Client.WebServices;
using Solletra.IncuCyte.Client.WebServices.Requests;
using Solletra.IncuCyte.Models.Devices;
using Solletra.IncuCyte.Stores;
using WsDeviceTemperature = Solletra.IncuCyte.Client.StandardWebServices.DeviceTemperature;

namespace Solletra.IncuCyte.Client.Stores.RemoteDeviceClients
{
    /// <summary>
    /// The device's temperature history through its Standard service.
    /// </summary>
    public class DeviceTemperatureStore : IDeviceTemperatureStore
    {
        private readonly RemoteDeviceClientStoreSet StoreSet;

        public DeviceTemperatureStore(RemoteDeviceClientStoreSet aStoreSet)
        {
            SnAssert.NotNull(aStoreSet);
            StoreSet = aStoreSet;
        }

        public IDeviceTemperature GetLatestDeviceTemperature()
        {
            return WsConvert.To<DeviceTemperature>(new GetLatestDeviceTemperatureReq { DeviceDescriptor = StoreSet.DeviceDescriptor }.Do().Value);
        }

        public IEnumerable<IDeviceTemperature> GetDeviceTemperatures(DateTime start, DateTime end)
        {
            return ToDomain(new DeviceTemperaturesReq { DeviceDescriptor = StoreSet.DeviceDescriptor }.Do(start, end).Value);
        }

        public IEnumerable<IDeviceTemperature> GetDeviceTemperatures(DateTime start, DateTime end, int maxResults)
        {
            return ToDomain(new DeviceTemperaturesLimitedReq { DeviceDescriptor = StoreSet.DeviceDescriptor }.Do(start, end, maxResults).Value);
        }

        private static List<IDeviceTemperature> ToDomain(WsDeviceTemperature[] temperatures)
        {
            // A null array becomes an empty list, so callers get zero readings rather than null.
            // Each reading is cast to the interface so the list's element type matches the return
            // type.
            return (temperatures ?? new WsDeviceTemperature[0]).Select(t => (IDeviceTemperature)WsConvert.To<DeviceTemperature>(t)).ToList();
        }
    }
}
