/*
 * Gives each autoscale mode code an object that carries its code and a display description, so
 * modes can be listed and labelled. The three subclasses return fixed values. ToAutoScaleMode
 * hands out one shared instance per code, created the first time it is asked for. All enumerates
 * those shared instances in the order None, Swell, Vessel.
 */
using System.Collections.Generic;

namespace Solletra.IncuCyte.Drawing.DeepView
{
    public abstract class DvAutoScaleMode
    {
        public abstract DvAutoScaleModeCode TypeCode { get; }
        /// <summary>
        /// Rebuilt on each enumeration, but every pass yields the same three cached instances, so
        /// modes can be compared by reference.
        /// </summary>
        public static IEnumerable<DvAutoScaleMode> All
        {
            get
            {
                yield return DvAutoScaleModeCode.None.ToAutoScaleMode();
                yield return DvAutoScaleModeCode.Swell.ToAutoScaleMode();
                yield return DvAutoScaleModeCode.Vessel.ToAutoScaleMode();
            }
        }
        public abstract string Description { get; }
    }

    public class DvNoneAutoScaleMode : DvAutoScaleMode
    {
        public override DvAutoScaleModeCode TypeCode{ get { return DvAutoScaleModeCode.None; }}
        public override string Description
        {
            get { return "None"; }
        }
    }
    public class DvSwellAutoScaleMode : DvAutoScaleMode
    {
        public override DvAutoScaleModeCode TypeCode { get { return DvAutoScaleModeCode.Swell; }}
        public override string Description
        {
            get { return "Swell"; }
        }
    }
    public class DvVesselAutoScaleMode : DvAutoScaleMode
    {
        public override DvAutoScaleModeCode TypeCode { get { return DvAutoScaleModeCode.Vessel; }}
        public override string Description
        {
            get { return "Vessel"; }
        }
    }

    public static class DvAutoScaleModeCodeExtensions
    {
        /// <summary>
        /// These backing fields stay null until the matching property first runs.
        /// </summary>
        private static DvNoneAutoScaleMode _None;
        private static DvSwellAutoScaleMode _Swell;
        private static DvVesselAutoScaleMode _Vessel;

        private static DvNoneAutoScaleMode None
        {
            get
            {
                if (_None == null)
                    _None = new DvNoneAutoScaleMode();
                return _None;
            }
        }
        private static DvSwellAutoScaleMode Swell
        {
            get
            {
                if (_Swell == null)
                    _Swell = new DvSwellAutoScaleMode();
                return _Swell;
            }
        }
        private static DvVesselAutoScaleMode Vessel
        {
            get
            {
                if (_Vessel == null)
                    _Vessel = new DvVesselAutoScaleMode();
                return _Vessel;
            }
        }

        /// <summary>
        /// Codes that alias None, Swell or Vessel share those values, so they map to the same
        /// instance. For example, Manual returns the None mode and Selected returns the Swell mode.
        /// </summary>
        public static DvAutoScaleMode ToAutoScaleMode(this DvAutoScaleModeCode code)
        {
            switch (code)
            {
                case DvAutoScaleModeCode.None:
                    return None;
                case DvAutoScaleModeCode.Swell:
                    return Swell;
                case DvAutoScaleModeCode.Vessel:
                    return Vessel;
                // VesselPersistent, and any value cast from an unlisted integer, ends up here and
                // throws UnexpectedCaseException.
                default:
                    throw new UnexpectedCaseException(code);
            }
        }
    }
}
