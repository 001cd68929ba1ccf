/*
 * Lists the IDs of vessels in the cached repeating schedule, skipping vessels whose ID is null. If
 * the cache is empty, reading it can trigger a blocking status fetch.
 */
using Solletra.IncuCyte.Models.Domain.Schedules;

using System.Linq;

using System.Collections.Generic;

namespace Solletra.IncuCyte.Stores
{
	public class CachedScheduleQuerier
	{
		public CachedScheduleQuerier(SessionCache aCache)
		{
			SnAssert.NotNull(aCache);
			Cache = aCache;
		}


		private SessionCache Cache;

        public IEnumerable<int> GetRepeatingScheduleVesselIDs() { return Cache.RepeatingScheduleState.GetVessels().Where(v => v.ID != null).Select(v => v.ID.Value); }
	}
}
