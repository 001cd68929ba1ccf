/*
 * Base for vessel types made of wells. It fixes the swell type to Well, picks a painter by view
 * mode, treats swells as circular when the well shape is round, and sizes the virtual swell grid
 * from swell size plus separation. WellShapeCodeExtensions maps a shape code to a WellShape
 * object.
 */
using System.Drawing;
using Solletra.IncuCyte.Models.Domain.VesselWares.Drawing;
using Solletra.IncuCyte.Models.Domain.Vessels;

namespace Solletra.IncuCyte.Models.Domain.VesselWares
{
	public abstract class WellVesselType : VesselType
	{
		protected WellVesselType(ImpliedTypeVesselTypeState state)
			: base(state) { }

		public WellShapeTypeCode WellShape
		{
			// Throws InvalidOperationException when the state has no WellShape.
			get { return State.WellShape.Value; }
		}

		public override bool IsWellVesselType
		{
			get { return true; }
		}

		public override SwellTypeCode SwellType
		{
			get { return SwellTypeCode.Well; }
		}

		public override VesselTypePainter CreatePainter(bool isDeepView)
		{
			// Deep view gets its own painter; every other view uses the plain well painter.
			if (isDeepView)
				return new DeepViewWellVesselTypePainter();
			return new WellVesselTypePainter();
		}
		public static readonly Color DefaultWellBrushColor = Color.FromArgb(0xFF, 0xFF, 0xFF);
		public static readonly Color DefaultWellOutlineColor = Color.FromArgb(0xDD, 0xDD, 0xDD);

		public override bool IsSwellCircular
		{
			get
			{
				return WellShape == WellShapeTypeCode.Round;
			}
		}

		public override RectangleF GetWholeWellBounds_mm(Swell swell)
		{
			return SwellToRectangleF(swell);
		}

		public override SizeF VirtualSwellGridSize
		{
			get
			{
				// The pitch is well size plus gap. For example, 6.4 mm wells with 2.6 mm
				// separation give a 9 mm grid cell.
				var horizontalCellSeparation_mm = SwellSize.Width + SwellSeparation.Width;
				var verticalCellSeparation_mm = SwellSize.Height + SwellSeparation.Height;
				return new SizeF(horizontalCellSeparation_mm, verticalCellSeparation_mm);
			}
		}

		public override float GrowthArea_mmSq()
		{
			return GrowthArea;
		}
	}

	public static class WellShapeCodeExtensions
	{
		public static WellShape ToWellShape(this WellShapeTypeCode code)
		{
			if (code == WellShapeTypeCode.Rectangular)
				return new RectangularWellShape();
			if (code == WellShapeTypeCode.Round)
				return new RoundWellShape();
			// Any code other than Rectangular or Round throws UnexpectedCaseException.
			throw new UnexpectedCaseException(code);
		}
	}
}
