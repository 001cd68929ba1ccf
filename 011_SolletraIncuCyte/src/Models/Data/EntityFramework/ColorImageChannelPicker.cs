/*
 * Base for per-color views over a layout vessel and a cube state. The pixel size and
 * microns-per-pixel come straight from the vessel.
 */
using Solletra.IncuCyte.Models.Devices.Optics;

namespace Solletra.IncuCyte.Models.Data.EntityFramework
{
	public abstract class ColorImageChannelPicker
	{
		protected LayoutVessel Value { get; private set; }
		protected CubeState Cube { get; private set; }

		public ColorImageChannelPicker(LayoutVessel lv, CubeState c)
		{
			Value = lv;
			Cube = c;
		}

		public int Width { get { return Value.Vessel.Width_pixels; } }
		public int Height { get { return Value.Vessel.Height_pixels; } }
		public float Mpp { get { return Value.Vessel.MicronsPerPixel; } }

		/// <summary>
		/// Subclasses supply the color-specific answers, such as whether the cube carries that
		/// color and its acquisition settings.
		/// </summary>
		public abstract bool CubeHasThisColor { get; }
		public abstract bool Collected { get; }
		public abstract int? AcquisitionTime { get; }
		public abstract string ColorName { get; }
		public abstract bool CollectedPropertySetConsistent { get; }
		public abstract int? StareTime { get; }
		public abstract int? FrameCount { get; }
	}
}
