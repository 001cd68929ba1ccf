/*
 * An image channel belonging to a schedule vessel. Changes to its collected flag are guarded by
 * the vessel's ImmutablesOn setting and by a cancelable hook that runs before the flag is turned
 * on. Subclasses can override the before and after hooks to veto or react to turning collection
 * on.
 */
using Solletra.FlowControl;
using Solletra.IncuCyte.Models.Domain;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Images.ChannelTypes;
using Solletra.IncuCyte.Models.Domain.Images.Channels;
using System;

namespace Solletra.IncuCyte.Models.Domain.Schedules.Channels
{
    public abstract class ScheduleImageChannel : ImageChannel
    {
        protected ScheduleImageChannel(IScheduleImageChannelVessel aVessel, ImageChannelState aState, ImageChannelType aImageChannelType)
                : base(aState, aVessel, aImageChannelType)
        {
        }

        public new IScheduleImageChannelVessel Vessel
        {
            get
            {
                return ((IScheduleImageChannelVessel)(base.Vessel));
            }
        }

        public bool ImmutablesOn
        {
            get
            {
                return Vessel.ImmutablesOn;
            }
        }

        protected void AssertImmutablesOff()
        {
            if (ImmutablesOn)
            {
                throw new InvalidOperationException();
            }
        }

        public void SetCollected(bool c)
        {
            // The unchanged-value check runs before AssertImmutablesOff, so setting the current
            // value is a no-op even while immutables are on.
            if (GetCollected() == c)
            {
                return;
            }

            AssertImmutablesOff();

            if (c)
            {
                // Only turning collection on can be vetoed. If the hook cancels, nothing is stored
                // and the after hook is not run.
                Cancelable x = new Cancelable();
                OnBeforeCollectedTurnedOn(x);
                if (x.IsCanceled)
                {
                    return;
                }
            }

            SetCollectedProtected(c);

            // Turning collection off stores the value and calls no hook.
            if (c)
            {
                OnAfterCollectedTurnedOn();
            }
        }

        protected virtual void OnBeforeCollectedTurnedOn(Cancelable c)
        {

        }

        protected virtual void OnAfterCollectedTurnedOn()
        {

        }
    }
}
