/*
 * Presents a single image stack as a one-well rectangular plate, so the scan canvas can draw it
 * like any other vessel. Create builds an implied-type state from the stack's size in millimetres,
 * with one swell at (0, 0), a 1×1 grid and no separation. It then centres the outline on the
 * origin and hands the state to the base constructor. The overrides answer geometry queries from
 * the inner vertices, or from the stack's pixel size and area, which is why the stack is kept.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.VesselWares;
using Solletra.IncuCyte.Models.Domain.VesselWares.Drawing;
using Solletra.IncuCyte.Models.Domain.Vessels;


namespace Solletra.IncuCyte.Models.Domain.Jobs.Previewing
{
	public class PreviewVesselType : VesselType
	{
		private readonly ImageStack _stack;

		public static PreviewVesselType Create(ImageStack stack)
		{
			var imageSize = stack.Identifier.Swell;

			var state = new ImpliedTypeVesselTypeState
            {
                ID = 0,
                ManufacturerName = "solletra",
                Available = true,
                SwellSize = stack.ImageSize.Size_mm,
                SwellSeparation = new SizeF(0, 0),
                WellShape = WellShapeTypeCode.Rectangular,
                ValidSwells = new List<SwellState> { new SwellState(0, 0) },
                SizeInSwells = new Size(1, 1),
            };

			var mmBounds = new RectangleF(new PointF(0, 0), stack.ImageSize.Size_mm);
			// Shifting by minus half the size puts the well's centre at the origin; a 2 × 1.5 mm
			// image gives an offset of (-1, -0.75).
			state.Offset = new PointF(-mmBounds.Width/2, -mmBounds.Height/2);
            mmBounds.Center();

		    // Inner and outer vertices come from this same rectangle, which spans from minus half
		    // to plus half of the width and height, so the well has no border between its inner
		    // and outer outlines.
		    var mmBoundsInCentered = new RectangleF(-mmBounds.Width/2, -mmBounds.Height/2, mmBounds.Width,
                mmBounds.Height);
			state.InnerVertices = new VertexList(SnMath.ToPoints(mmBoundsInCentered, 0));
			state.OuterVertices = new VertexList(SnMath.ToPoints(mmBoundsInCentered, 0));

			return new PreviewVesselType(stack, state);
		}
		
        public PreviewVesselType(ImageStack stack, ImpliedTypeVesselTypeState state) : base(state)
		{
			_stack = stack;
		}

	    public override bool IsSwellCircular
	    {
            get{ return false;}
	    }

        // This is how a single image stack in rendered on the scan canvas
        public override SwellTypeCode SwellType
        {
            get { return SwellTypeCode.Well; }
        }

        public override VesselTypeCategoryCode TypeCode
        {
            // Plate is anything consisting of one or more wells. Since we are creating one within this
            // class, we call it a plate.
            get { return VesselTypeCategoryCode.Plate; }
        }

        /// <summary>
        /// This is in pixels, while Bounds and the vertices are in millimetres.
        /// </summary>
        public override SizeF VirtualSwellGridSize
        {
            // The "swell grid" (just to be confusing...) or the "wells grid" 
            get { return _stack.ImageSize.Size_pixels; }
        }

		public override VesselTypePainter CreatePainter(bool isDeepView)
		{
			return new DeepViewWellVesselTypePainter();
		}

        /// <summary>
        /// The swell argument is ignored because the type has only one swell, so the result is the
        /// same as Bounds.
        /// </summary>
        public override RectangleF GetWholeWellBounds_mm(Swell swell)
        {
            return InnerVertices.GetBounds();
        }

        public override float GrowthArea_mmSq()
        {
            return _stack.ImageSize.Area_mmSq.Value;
        }

        public override RectangleF Bounds
        {
            get { return InnerVertices.GetBounds(); }
        }
    }
}
