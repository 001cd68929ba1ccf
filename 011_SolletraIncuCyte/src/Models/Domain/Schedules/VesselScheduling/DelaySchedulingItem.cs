/*
 * Scheduling item for a delay: it reports kind "Cooling" with an empty label and owner, is
 * orderable, is flagged as a delay and uses a fixed delay color.
 */
using System;
using System.Drawing;

using Solletra.IncuCyte.Models.Domain;
using Solletra.IncuCyte.Models.Domain.Schedules.VesselScheduling;


namespace Solletra.IncuCyte.Models.Domain.Schedules.VesselScheduling {
    public class DelaySchedulingItem : SchedulingItem {
        private const Int32 MinDelayMinutes = 10;
        private const Int32 MaxDelayMinutes = 718;
        public  static readonly Color Color=SolletraConstants.DelaySchedulingItemColor;


        public DelaySchedulingItem(Int32 delayMinutes) : base(delayMinutes) { }


        private Int32? _delayMinutes;

        public override string Kind { get { return "Cooling"; } }
        public override string Label { get { return ""; } }
        public override string Owner { get { return ""; } }

        public override Int32? DelayMinutes {
            get { return _delayMinutes; }
            // Clamps to 10 through 718 minutes, and a null value is treated as 10. For example, 5
            // becomes 10 and 800 becomes 718.
            set { _delayMinutes=Math.Min(MaxDelayMinutes, Math.Max(MinDelayMinutes, value??MinDelayMinutes)); }
            }

        public override Int32 DurationMinutes {
            // The duration equals the clamped delay, so it also stays within 10 through 718.
            get { return DelayMinutes.Value; }
            }
        
        public override Boolean IsOrderable {
            get { return true; }
            }
        public override Boolean IsDelay {
            get { return true; }
            }

        public override Color ItemColor { get { return Color; } }
        } ///~DelaySchedulingItem

} ///~space
