using System.Collections.Generic;
using System.Linq;
using Solletra.IncuCyte.Models.Devices.Optics;

namespace Solletra.IncuCyte.Models.Data.EntityFramework
{
    /// <summary>
    /// All logic about one color channel of interest within a vessel's collected image files
    /// </summary>
    public class Color1ImageChannelPicker : ColorImageChannelPicker
    {
        /// <summary>
        /// Construct
        /// </summary>
        /// <param name="lv">Vessel</param>
        /// <param name="c">Cube feature state</param>
        public Color1ImageChannelPicker(LayoutVessel lv, CubeState c) : base(lv, c) { }

        /// <summary>
        /// Property based upon feature state
        /// </summary>
        public override bool CubeHasThisColor => Cube.Color1 != null;

        /// <summary>
        /// Time acquired for image, or null
        /// </summary>
        public override int? AcquisitionTime => Value.Color1AcquisitionTime_ms;

        /// <summary>
        /// Feature state color's name
        /// </summary>
        public override string ColorName => CubeState.Color1NameSafe(Cube);

        /// <summary>
        /// Whether vessel had this color enabled
        /// </summary>
        public override bool Collected
        {
            get
            {
                // The check runs before the flag is read, so a caller never gets an answer that
                // disagrees with whether an acquisition time was stored.
                if (!CollectedPropertySetConsistent)
                    throw new UnexpectedCaseException("The 'Collected' property set {AcquisitionTime,BackgroundLevel,Width,Height,Mpp} is inconsistent.");
                // Reached only when consistent, so false here also means no acquisition time is
                // stored.
                return Value.Vessel.Color1On;
            }
        }

        /// <summary>
        /// All properties that should be the same since they are all related to collection because the property is set means true
        /// </summary>
        public override bool CollectedPropertySetConsistent
        {
            // The two flags must agree: Distinct leaves one value only when both are true or both
            // are false. For example, AcquisitionTime 200 with Color1On true is consistent, null
            // with Color1On false is consistent, and 200 with Color1On false gives a count of 2.
            get { return (new List<bool> { AcquisitionTime.HasValue, Value.Vessel.Color1On }).Distinct().Count() == 1; }
        }

        /// <summary>
        /// Time to acquire a set of images (sec)
        /// </summary>
        public override int? StareTime => Value.Color1StareTime_sec;

        /// <summary>
        /// Number of frames
        /// </summary>
        public override int? FrameCount => Value.Color1FrameCount;
    }

    /// <summary>
    /// All logic about one color channel of interest within a vessel's collected image files
    /// </summary>
    public class Color2ImageChannelPicker : ColorImageChannelPicker
    {
        /// <summary>
        /// Construct
        /// </summary>
        /// <param name="lv">Vessel</param>
        /// <param name="c">Cube feature state</param>
        public Color2ImageChannelPicker(LayoutVessel lv, CubeState c) : base(lv, c) { }

        /// <summary>
        /// Property based upon feature state
        /// </summary>
        public override bool CubeHasThisColor => Cube.Color2 != null;

        /// <summary>
        /// Time acquired for image, or null
        /// </summary>
        public override int? AcquisitionTime => Value.Color2AcquisitionTime_ms;

        /// <summary>
        /// Feature state color's name
        /// </summary>
        public override string ColorName => CubeState.Color2NameSafe(Cube);

        /// <summary>
        /// Whether vessel had this color enabled
        /// </summary>
        public override bool Collected
        {
            get
            {
                // Throws instead of picking one of the two conflicting sources.
                if (!CollectedPropertySetConsistent)
                    throw new UnexpectedCaseException("The 'Collected' property set {AcquisitionTime,BackgroundLevel,Width,Height,Mpp} is inconsistent.");
                // When this returns true, AcquisitionTime is known to have a value.
                return Value.Vessel.Color2On;
            }
        }

        /// <summary>
        /// All properties that should be the same since they are all related to collection because the property is set means true
        /// </summary>
        public override bool CollectedPropertySetConsistent
        {
            // Same rule as for Color1, using Color2AcquisitionTime_ms and Color2On.
            get { return (new List<bool> { AcquisitionTime.HasValue, Value.Vessel.Color2On }).Distinct().Count() == 1; }
        }

        /// <summary>
        /// Time to acquire a set of images (sec)
        /// </summary>
        public override int? StareTime => Value.Color2StareTime_sec;

        /// <summary>
        /// Number of frames
        /// </summary>
        public override int? FrameCount => Value.Color2FrameCount;
    }
}
