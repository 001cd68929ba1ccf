/*
 * Registry of the four start modes, one instance each, keyed by code. StartModes lists them in a
 * fixed order (immediate, then 5, 10 and 15 minutes) that does not depend on dictionary order.
 * GetStartMode looks one up by its code.
 */
namespace Solletra.IncuCyte.Models.Domain.Schedules.OnDemanding.StartModes
{
    using System.Collections.Generic;

    public class ScanOnDemandStartModeSet
    {
        private Dictionary<ScanOnDemandStartModeCode, ScanOnDemandStartMode> _values;

        public ScanOnDemandStartModeSet()
        {
            _values = new Dictionary<ScanOnDemandStartModeCode, ScanOnDemandStartMode>();
            _values[ScanOnDemandStartModeCode.Immediate] =  new ScanOnDemandImmediateStartMode();
            _values[ScanOnDemandStartModeCode.Delay5Min] =  new ScanOnDemandDelay5MinutesStartMode();
            _values[ScanOnDemandStartModeCode.Delay10Min] = new ScanOnDemandDelay10MinutesStartMode();
            _values[ScanOnDemandStartModeCode.Delay15Min] = new ScanOnDemandDelay15MinutesStartMode();
        }

        public IEnumerable<ScanOnDemandStartMode> StartModes
        {
            get
            {
                yield return _values[ScanOnDemandStartModeCode.Immediate];
                yield return _values[ScanOnDemandStartModeCode.Delay5Min];
                yield return _values[ScanOnDemandStartModeCode.Delay10Min];
                yield return _values[ScanOnDemandStartModeCode.Delay15Min];
            }
        }

        /// <summary>
        /// Throws KeyNotFoundException for a code with no registered mode. Every call returns the
        /// same shared instance for a given code.
        /// </summary>
        public ScanOnDemandStartMode GetStartMode(ScanOnDemandStartModeCode code)
        {
            return this._values[code];
        }
    }
}
