using System;
using System.Collections.Generic;
using System.Linq;
using Solletra.IncuCyte.Models.Devices;
using Solletra.IncuCyte.Models.Domain.Vessels;
using Solletra.IncuCyte.Models.Domain.VesselWares;

namespace Solletra.IncuCyte.Models.Domain.VesselWares
{
    /// <summary>
    /// Holds one scan pattern per scan time. Scan times are keys, so each time appears at most once
    /// and enumeration order of the dictionary is not time order.
    /// </summary>
    public class TimeRangeScanPatternSet
    {
        //---Properties---

        /// <summary>
        /// ScanPatternDictionary
        /// </summary>
        private Dictionary<ScanDateTime, ScanPattern> _scanPatternDictionary;

        /// <summary>
        /// constructor using a collection of date time scan pattern pairs
        /// </summary>
        /// <param name="pairs"></param>
        public TimeRangeScanPatternSet(IEnumerable<DateTimeScanPatternPair> pairs)
        {
            // build the dictionary based on each pair
            this._scanPatternDictionary = new Dictionary<ScanDateTime, ScanPattern>();

            // Declared outside the loop and reassigned per pair; each pair still gets its own
            // wrapper and pattern instance.
            ScanDateTime time = null;
            ScanPattern  sp   = null;

            // iterate thru the pairs and build the time range scan pattern dictionary
            foreach (var pair in pairs)
            {
                // get the scan date time wrapper
                time = ScanDateTime.Create(pair.Time);
                // get the scan pattern
                sp   = ScanPattern.Create(pair.State);
                // add it to the dictionary
                this._scanPatternDictionary.Add(time, sp);
            }
        }

        /// <summary>
        /// constructor using a dictionary of scan date time and scan pattern
        /// </summary>
        /// <param name="scanPatternDictionary"></param>
        public TimeRangeScanPatternSet(Dictionary<ScanDateTime,ScanPattern> scanPatternDictionary)
        {
            // The given dictionary is kept as is, not copied, so later changes by the caller show
            // through this set and through ScanPatternsByTime.
            this._scanPatternDictionary = scanPatternDictionary;
        }
        
        /// <summary>
        /// Read access to the underlying scan pattern dictionary
        /// </summary>
        public Dictionary<ScanDateTime, ScanPattern> ScanPatternsByTime
        {
            // Returns the live dictionary; adding or removing entries here changes every later
            // query on this set.
            get { return _scanPatternDictionary; }
        }

        /// <summary>
        /// Returns the scan pattern for a given scan time
        /// </summary>
        /// <param name="sdt"> the key for scan pattern lookup </param>
        /// <returns></returns>
        public ScanPattern GetScanPattern(ScanDateTime sdt)
        {
            ScanPattern sp;

            // TryGetValue leaves sp null when the time is absent, so callers get null rather than
            // an exception for an unknown scan time.
            this._scanPatternDictionary.TryGetValue(sdt, out sp);

            return sp;
        }

        /// <summary>
        /// Gets the maximum scan pattern from a set of times.
        /// Also see: GetSelectedMaximumScanPattern
        /// </summary>
        /// <param name="times">
        /// </param>
        /// <returns>
        /// the maximum scan pattern from the set of given times
        /// </returns>
        public ScanPattern MaximumScanPattern(IEnumerable<ScanDateTime> times)
        {
            // times.Contains is evaluated once per key, so a lazy sequence passed as times is
            // enumerated repeatedly. Times not present as keys are ignored, and no match yields
            // null from Get.
            return Get(from spk in this._scanPatternDictionary.Keys
                       where times.Contains(spk)
                       select this._scanPatternDictionary[spk]);
        }

        /// <summary>
        /// Gets the maximum scan pattern from a time range, begin and end included.
        /// Also see: GetSelectedMaximumScanPattern
        /// </summary>
        /// <param name="begin">
        /// </param>
        /// <param name="end">
        /// </param>
        /// <returns>
        /// the maximum scan pattern in the range
        /// </returns>
        public ScanPattern MaximumScanPattern(ScanDateTime begin, ScanDateTime end)
        {
            // Both ends are inclusive; a begin later than end selects nothing and returns null.
            return Get(from spk in this._scanPatternDictionary.Keys
                       where TimeInRange(begin, end, spk)
                       select this._scanPatternDictionary[spk]);
        }

        /// <summary>
        /// Gets the maximum scan pattern from a time range, starting with the 'begin' parameter going to the scan time of ScanDateTime.MaxValue.  
        /// see: MaximumScanPattern
        /// </summary>
        /// <param name="begin"></param>
        /// <returns></returns>
        public ScanPattern MaximumScanPattern(ScanDateTime begin)
        {
            // Uses DateTime.MaxValue as the end so every scan time at or after begin is included.
            return this.MaximumScanPattern(begin, ScanDateTime.Create(DateTime.MaxValue));
        }

        /// <summary>
        /// Returns a dictionary of scan date times and each of their scan patterns for a given range.  
        /// Begin and end times are both included.
        /// </summary>
        /// <param name="begin">starting scan time </param>
        /// <param name="end">ending scan time </param>
        /// <returns>a scan pattern per scan date time</returns>
        public Dictionary<ScanDateTime, ScanPattern> GetScanPatternsForTimeRange(ScanDateTime begin, ScanDateTime end)
        {
            Dictionary<ScanDateTime, ScanPattern> spd = new Dictionary<ScanDateTime, ScanPattern>();

            // Keys come out in dictionary order, not sorted by time, so the returned dictionary
            // has no time ordering either.
            foreach (ScanDateTime spk in this._scanPatternDictionary.Keys.Where(spk => TimeInRange(begin, end, spk)) )
            {
                spd.Add(spk, this._scanPatternDictionary[spk]);
            }

            return spd;
        }

        private bool TimeInRange(ScanDateTime begin,  ScanDateTime end, ScanDateTime test)
        {
            // Compare returns negative, zero or positive; b <= 0 means begin is at or before test,
            // and e >= 0 means end is at or after test, so both bounds are inclusive.
            int b = DateTime.Compare(begin.ToDateTime(), test.ToDateTime());
            int e = DateTime.Compare(end.ToDateTime(), test.ToDateTime());

            if( (b < 0 || b == 0)  &&  (e > 0 || e == 0))
            {
                return true;
            }

            return false;
        }

        #region maximum scan pattern calculations
     
        /// <summary>
        /// Gets the maximum scan pattern from a set of scan patterns.
        /// </summary>
        /// <param name="patterns">
        /// the set from which to determine the resultant maximum scan pattern
        /// </param>
        /// <returns>
        /// the maximum scan pattern from the set of input scan patterns
        /// </returns>
        private ScanPattern Get(IEnumerable<ScanPattern> patterns)
        {
            // Each of patterns.Any, ElementAt and the loop enumerates the sequence again, so a
            // deferred LINQ query here is re-run several times.
            SnAssert.NotNull(patterns);
            if (!patterns.Any())
            {
                // An empty selection gives null rather than an empty pattern; callers must check
                // for null.
                return null;
            }

            // take the vessel type, images per swell and magnification of the first scan pattern as the base
            UserScanPatternEditable pattern = new UserScanPatternEditable("temp", patterns.ElementAt(0).VesselTypeID, patterns.ElementAt(0).ImagesPerSwell, patterns.ElementAt(0).Magnification);

            int ips = 0;

            // iterate thru each scan pattern in the time range
            foreach (var scan in patterns)
            {
                // The result keeps the largest images per swell seen, e.g. patterns with 4, 9 and
                // 6 images give 9, while vessel type and magnification come only from the first
                // pattern.
                ips = Math.Max(ips, scan.ImagesPerSwell);

                // Swells already added are skipped so the union holds each swell once; Contains
                // uses Swell equality and is a linear scan, so cost grows with the square of the
                // swell count.
                var swells = scan.Swells.Where(swell => !pattern.Swells.Contains(swell)).ToList();
                pattern.Swells.AddRange(swells);
            }

            // Set after the loop because the constructor value came from the first pattern only,
            // and the maximum is known only once all patterns are seen.
            pattern.ImagesPerSwell = ips;

            return pattern;

        }

        /// <summary>
        /// returns a scan pattern holding all the selected swells used, and the greatest number of images per swell, for
        /// a range of scan dates.
        /// </summary>
        /// <param name="begin"></param>
        /// <param name="end"></param>
        /// <param name="selectedSwells"></param>
        /// <returns></returns>
        public ScanPattern GetSelectedMaximumScanPattern(ScanDateTime begin, ScanDateTime end, IEnumerable<Swell> selectedSwells)
        {
            var dict = this.GetSelectedScanPatternsForTimeRange(begin, end, selectedSwells);

            // Each per-time pattern is already filtered to the selected swells before the union,
            // so the result never holds swells outside the selection.
            return Get(from spk in dict.Keys  select dict[spk]);
        }

        /// <summary>
        /// returns a scan pattern holding all the selected swells used, and the greatest number of images per swell, 
        /// for the set specified by the selected times.
        /// </summary>
        /// <param name="times"></param>
        /// <param name="selectedSwells"></param>
        /// <returns></returns>
        public ScanPattern GetSelectedMaximumScanPattern(IEnumerable<ScanDateTime> times, IEnumerable<Swell> selectedSwells)
        {
            var dict = this.GetSelectedScanPatternsForTimes(times, selectedSwells);

            return Get(from spk in dict.Keys  select dict[spk]);
        } 
        #endregion maximum scan pattern calculations

        /// <summary>
        /// Gets the selected scan patterns for the time range.  Begin and end times are both included.
        /// </summary>
        /// <param name="begin"></param>
        /// <param name="end"></param>
        /// <param name="swells"></param>
        /// <returns></returns>
        public Dictionary<ScanDateTime, ScanPattern> GetSelectedScanPatternsForTimeRange(ScanDateTime begin, ScanDateTime end, IEnumerable<Swell> swells)
        {
            // create a dictionary of all the times in the time font
            Dictionary<ScanDateTime, ScanPattern> spd = new Dictionary<ScanDateTime, ScanPattern>();

            foreach (ScanDateTime spk in this._scanPatternDictionary.Keys.Where(spk => TimeInRange(begin, end, spk)) )
            {
                // swells.ToList is evaluated again for every scan time in range.
                ScanPattern sp = GetSelectedScanPatternForTime(spk.ToDateTime(), swells.ToList());
                spd.Add(spk, sp);
            }

            return spd;
        }

        /// <summary>
        /// Method to get the scan patterns for a given set of times
        /// </summary>
        /// <param name="times">set of scan times</param>
        /// <param name="swells">set of selected swells</param>
        /// <returns>dictionary of times and scan patterns</returns>
        public Dictionary<ScanDateTime, ScanPattern> GetSelectedScanPatternsForTimes(IEnumerable<ScanDateTime> times, IEnumerable<Swell> swells)
        {
            // create a dictionary of all the times in the time set
            var spd = new Dictionary<ScanDateTime, ScanPattern>();

            foreach (var spk in times)
            {
                // Unlike the range version, times are not checked against the stored keys, so a
                // time with no stored pattern throws KeyNotFoundException inside
                // GetSelectedScanPatternForTime; a repeated time throws on Add.
                ScanPattern sp = GetSelectedScanPatternForTime(spk.ToDateTime(), swells.ToList());

                spd.Add(spk, sp);
            }

            return spd;
        }

        /// <summary>
        /// gets the scan pattern for a given date time - includes swells to define the subset of swells that were selected.
        /// IE those that are selected in the tree control or the array view etc.
        /// </summary>
        /// <param name="dateTime">
        /// time of scan
        /// </param>
        /// <param name="swells">
        /// list of swells that define the subset
        /// </param>
        /// <returns>
        /// the selected scan pattern
        /// </returns>
        public ScanPattern GetSelectedScanPatternForTime(DateTime dateTime, List<Swell> swells)
        {
            // The indexer throws KeyNotFoundException when no pattern was stored for this exact
            // time.
            ScanPattern old = this._scanPatternDictionary[new ScanDateTime(dateTime)];

            UserScanPatternEditable tmpPattern = new UserScanPatternEditable(old.Name, old.VesselTypeID, old.ImagesPerSwell, old.Magnification);

            // Matches by zero-based column and row rather than Swell equality, and takes the
            // stored swell t, so selected swells that were not scanned are dropped. A swell listed
            // twice in the selection is added twice.
            var tmpSwells = from s in swells
                join t in old.Swells on new { Column = s.ColumnZeroBased, Row = s.RowZeroBased }
                equals new { Column = t.ColumnZeroBased, Row = t.RowZeroBased }
                select t;

            tmpPattern.Swells.AddRange(tmpSwells);

            return tmpPattern;
        }

        // capped images per swell - for analysis
        public ScanPattern GetSelectedScanPatternForTime(DateTime dateTime, List<Swell> swells, int imagePerSwell)
        {
            ScanPattern old = this._scanPatternDictionary[new ScanDateTime(dateTime)];

            // Caps images per swell at the given limit, e.g. a stored 9 with a limit of 4 gives 4,
            // and a stored 3 stays 3.
            int ips = (old.ImagesPerSwell > imagePerSwell)? imagePerSwell : old.ImagesPerSwell;

            UserScanPatternEditable tmpPattern = new UserScanPatternEditable(old.Name, old.VesselTypeID, ips, old.Magnification);

            var tmpSwells = from s in swells
                            join t in old.Swells on new { Column = s.ColumnZeroBased, Row = s.RowZeroBased }
                            equals new { Column = t.ColumnZeroBased, Row = t.RowZeroBased }
                            select t;

            tmpPattern.Swells.AddRange(tmpSwells);

            return tmpPattern;
        }
        
        /// <summary>
        /// Constructs a dictionary of <see cref="FauxScanPattern"/> instances keyed by scan date time from the internal data.
        /// </summary>
        /// <returns>Returns the new dictionary.</returns>
        public Dictionary<DateTime, FauxScanPattern> ToDateTimeFauxScanPatternDictionary()
        {
            var map = new Dictionary<DateTime, FauxScanPattern>(_scanPatternDictionary.Count);
            foreach (var pair in _scanPatternDictionary)
            {
                // Uses the indexer rather than Add, so two scan times that map to the same
                // DateTime keep the last pattern instead of throwing.
                map[pair.Key.ToDateTime()] = new FauxScanPattern(pair.Value);
            }

            return map;
        }

        /// <summary>
        /// returns all the key/value pairs in the collection.
        /// </summary>
        /// <returns></returns>
        public IEnumerable<KeyValuePair<ScanDateTime, ScanPattern>> GetEntries()
        {
            foreach (var kvp in this._scanPatternDictionary)
            {
                yield return kvp;
            }
        }

        /// <summary>
        /// gets all of the scan date times, in order
        /// </summary>
        /// <returns></returns>
        public IEnumerable<ScanDateTime> GetAllScanTimes()
        {
            // Sorted using the ScanDateTime ordering, unlike the other queries, which follow
            // dictionary order.
            return from k in this._scanPatternDictionary.Keys orderby k select k;
        }

        /// <summary>
        /// Returns every scan time whose pattern contains at least one of the given sites, both its
        /// swell and a site index below that time's images per swell. The vesselId and ipw
        /// parameters are not read.
        /// </summary>
        public IEnumerable<ScanDateTime> GetScanTimesForVesselAndImageSites(IEnumerable<ImageSite> exportSites, int vesselId, int ipw)
        {
            TimeRangeScanPatternSet tsp = this;

            var ret = new List<ScanDateTime>();

            // get the scan time keys
            var dict = tsp.ScanPatternsByTime;

            foreach (var time in dict.Keys)
            {
                var sp = dict[time];

                // find the first swell that we need; determin whether it is used in the scan pattern
                foreach (var swell in exportSites)
                {
                    // Site indexes are zero-based, so with 4 images per swell only site indexes 0
                    // to 3 count as scanned.
                    if (sp.Swells.Contains(new Swell(swell.Swell)) && sp.ImagesPerSwell > swell.SwellSite.ValueZeroBased)
                    {
                        ret.Add(time);
                        // One matching site is enough; break stops the time from being added more
                        // than once.
                        break;
                    }
                }
            }

            return ret.ToArray();
        }
    }
}
