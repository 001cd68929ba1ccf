/*
 * Schedule-side image channels and the sets that hold them, built from saved channel state and
 * tied to a vessel. A color channel copies its acquisition time, stare time, frame count and color
 * name out of its state, and ToColorImageChannelState writes them back. When a color channel is
 * switched to collected, it first checks that the vessel's optical cube defines its color, and
 * afterwards fills a zero acquisition time from that cube. The set classes wrap base channel sets
 * and expose their members under the schedule channel types by casting.
 */
namespace Solletra.IncuCyte.Models.Domain.Schedules.Channels
{
    using Solletra.FlowControl;
    using Solletra.IncuCyte.Models.Domain.Images.Channels;
    using Solletra.IncuCyte.Models.Domain.Images.ChannelTypes;
    using Solletra.IncuCyte.Models.Domain.Images.ColorImages.ChannelTypes;
    using System;
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>
    /// Holds per-channel acquisition settings as plain fields. Only SetStareTime keeps the frame
    /// count in step, so changing the acquisition time never touches the frame count.
    /// </summary>
    public class ScheduleColorImageChannel
        : ScheduleImageChannel
    ,   IColorImageChannel
    {
        private int _AcquisitionTime;
        /// <summary>
        /// Stare time in seconds. The frame count field is derived from it through the vessel's
        /// acquisition type.
        /// </summary>
        private int _StareTime_sec;
        private int _FrameCount;
        private String _ColorName;

        public ScheduleColorImageChannel(
            IScheduleImageChannelVessel   aVessel
        ,   ColorImageChannelState      aState

        ,   ColorChannelType aColorChannelType
        )
    : base(aVessel, aState, aColorChannelType)
        {
            this._AcquisitionTime = aState.AcquisitionTime;
            this._ColorName = aState.ColorName;
            this._StareTime_sec = aState.StareTime;
            this._FrameCount = aState.FrameCount;
        }

        /// <summary>
        /// Hides the base method so that callers holding this type get the color-specific state,
        /// built from this object's current field values.
        /// </summary>
        public new ColorImageChannelState ToColorImageChannelState()
        {
            return new ColorImageChannelState(this);
        }

        /// <summary>
        /// The cast holds because the constructor passes a ColorChannelType to the base.
        /// </summary>
        public new ColorChannelType ChannelType
        {
            get { return (ColorChannelType)base.ChannelType; }
        }



        public int GetAcquisitionTime()
        {
            return _AcquisitionTime;
        }

        public void SetAcquisitionTime(int value)
        {
            _AcquisitionTime = value;
        }

        public int GetStareTime()
        {
            return _StareTime_sec;
        }

        public void SetStareTime(int value_sec)
        {
            this._StareTime_sec = value_sec;
            // Recomputed here so the frame count follows the stare time. Nothing else in this
            // class updates _FrameCount, so a later change of the vessel's acquisition type takes
            // effect only when this setter runs again.
            this._FrameCount = Vessel.AcquisitionType().CalcFrameCount(value_sec);
        }

        public int GetFrameCount()
        {
            return _FrameCount;
        }

        public String ColorName
        {
            get { return this._ColorName; }
        }

        protected override void OnBeforeCollectedTurnedOn(Solletra.FlowControl.Cancelable c)
        {
            base.OnBeforeCollectedTurnedOn(c);

            // Stops if the base step has already canceled, so no cube check or trace message
            // follows a refusal made there.
            if (c.IsCanceled)
            {
                return;
            }

            // A null result means the optical module in the vessel's optics configuration has no
            // entry for this color. The switch-on is then canceled, and a trace line names the
            // channel and the module.
            var cube = this.ChannelType.CubeColor(this.Vessel.Rules.OpticsConfig.Cube);
            if (null == cube)
            {
                var chDesc = this.ChannelType.Description;
                const string type = "Optical Module";
                var cubeName = this.Vessel.Rules.OpticsConfig.Cube.Name;
                SnTrace.WriteLine("The '" + chDesc + "' Image Channel cannot be collected because the " + type + " '" + cubeName + "' does not have it defined.");

                c.IsCanceled = true;
            }
        }

        protected override void OnAfterCollectedTurnedOn()
        {
            base.OnAfterCollectedTurnedOn();

            // Zero is treated as unset, and the cube's minimum acquisition time becomes the
            // default. cubeColor is not checked for null here, so this relies on the cube defining
            // the channel, which OnBeforeCollectedTurnedOn checks.
            if (0 == GetAcquisitionTime())
            {
                var cubeColor = this.ChannelType.CubeColor(this.Vessel.Rules.OpticsConfig.Cube);
                SetAcquisitionTime(cubeColor.MinimumAcquisitionTime);
            }
        }
    }

    /// <summary>
    /// Three fixed color slots. The default constructor leaves all three null.
    /// </summary>
    public class ScheduleColorImageChannelSet
        : ColorImageChannelSet
    ,   IScheduleColorImageChannelSet
    {
        public ScheduleColorImageChannelSet()
            : this(null, null, null)
        {}

        public ScheduleColorImageChannelSet(ScheduleColorImageChannel c1, ScheduleColorImageChannel c2, ScheduleColorImageChannel c3)
            : base(c1, c2, c3)
        {}

        /// <summary>
        /// Each slot getter casts the base slot, so a slot holding another IColorImageChannel type
        /// throws InvalidCastException. The setters are private, so from this class the slots are
        /// filled through the constructor.
        /// </summary>
        public new ScheduleColorImageChannel Color1
        {
            get { return (ScheduleColorImageChannel)base.Color1; }
            private set { base.Color1 = value; }
        }

        public new ScheduleColorImageChannel Color2
        {
            get { return (ScheduleColorImageChannel)base.Color2; }
            private set { base.Color2 = value; }
        }

        public new ScheduleColorImageChannel Color3
        {
            get { return (ScheduleColorImageChannel)base.Color3; }
            private set { base.Color3 = value; }
        }

        public new IEnumerable<ScheduleColorImageChannel> Collected
        {
            // Uses as rather than Cast, so an item of another channel type comes out here as null
            // instead of throwing.
            get { return base.Collected.Select(c => c as ScheduleColorImageChannel); }
        }

        public new IEnumerable<ScheduleColorImageChannel> All
        {
            // Cast throws InvalidCastException when enumeration reaches an item of another type.
            // The trailing Select is an identity projection.
            get { return base.All.Cast<ScheduleColorImageChannel>().Select(scic => scic); }
        }
    }

    /// <summary>
    /// Pairs one phase channel with a color set. Both constructors fill Colors with an empty
    /// ScheduleColorImageChannelSet when none is given.
    /// </summary>
    public class ScheduleImageChannelSet
        : ImageChannelSet
    ,   IScheduleImageChannelSet
    {
        public ScheduleImageChannelSet()
        {
            base.Colors = new ScheduleColorImageChannelSet();
        }

        public ScheduleImageChannelSet(IPhaseImageChannel phase, IColorImageChannelSet colors)
        {
            base.Phase = phase;
            base.Colors = colors ?? new ScheduleColorImageChannelSet();
        }

        /// <summary>
        /// The cast throws if Phase holds another IPhaseImageChannel type. A null phase passes
        /// through as null.
        /// </summary>
        public new SchedulePhaseImageChannel Phase { get { return (SchedulePhaseImageChannel)base.Phase; } }

        public new ScheduleColorImageChannelSet Colors { get { return (ScheduleColorImageChannelSet)base.Colors; } }
        /// <summary>
        /// Explicit interface member, so the interface sees the same color set without needing the
        /// class cast.
        /// </summary>
        IScheduleColorImageChannelSet IScheduleImageChannelSet.Colors { get { return (IScheduleColorImageChannelSet)base.Colors; } }

        public new IEnumerable<ScheduleImageChannel> All
        {
            get { return base.All.Cast<ScheduleImageChannel>().Select(sic => sic); }
        }

        public new IEnumerable<ScheduleImageChannel> Collected
        {
            get { return base.Collected.Cast<ScheduleImageChannel>().Select(sic => sic); }
        }
    }

    /// <summary>
    /// The channel type is fixed to the phase type. Wide mode is read live from the vessel, not
    /// from stored state.
    /// </summary>
    public class SchedulePhaseImageChannel
        : ScheduleImageChannel
    ,   IPhaseImageChannel
    {
        public SchedulePhaseImageChannel(IScheduleImageChannelVessel aVessel, PhaseImageChannelState aState)
            : base(aVessel, aState, Solletra.IncuCyte.Models.Domain.Images.ChannelTypes.ImageChannelTypeCode.Phase.ToImageChannelType())
        {}

        public Boolean GetWideMode()
        {
            return Vessel.WideMode();
        }
    }
}
