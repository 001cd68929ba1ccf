using System.Drawing;
using System.Drawing.Drawing2D;
using Solletra.IncuCyte.Models.Domain.VesselWares.Drawing;
using Solletra.IncuCyte.Models.Domain.Vessels;

namespace Solletra.IncuCyte.Models.Domain.VesselWares
{

    /// <summary>
    /// Abstract parent class for descriptions of a sector vessel type.
    /// <para/>
    /// The depth view of a sector vessel type is painted by the <see cref="DeepViewSectorVesselTypePainter"/>.
    /// <para/>
    /// The overview of a sector vessel type is painted by the <see cref="SectorVesselTypePainter"/>.
    /// </summary>
    public abstract class SectorVesselType : VesselType
    {
        #region Private Fields

        /// <summary>
        /// The backing field for <see cref="InnerVerticiesBounds_mm"/>, so that it can only be computed once (the first time it is referenced).
        /// </summary>
        private RectangleF? _innerVerticiesBounds_mm;

        #endregion Private Fields

        #region Protected Constructor

        /// <summary> 
        /// Initializes a sector type.
        /// </summary>
        /// <param name="state">
        /// The vessel type state.
        /// </param>
        protected SectorVesselType(ImpliedTypeVesselTypeState state)
            : base(state)
        {
            // Blank
        }
        #endregion

        /// <summary>
        /// Always <c>true</c> for this class.
        /// </summary>
        public override bool IsSectorVesselType
        {
            get { return true; }
        }

        /// <summary>
        /// Always <c>false</c>. This class of vessel does not have a circular swell site.
        /// </summary>
        public override bool IsSwellCircular
        {
            get { return false; }
        }

        /// <summary>
        /// Always <see cref="SwellTypeCode.Sector"/>.
        /// </summary>
        public override SwellTypeCode SwellType
        {
            get { return SwellTypeCode.Sector; }
        }

        /// <inheritdoc/>
        public override Models.Domain.VesselWares.Drawing.VesselTypePainter CreatePainter(bool isDeepView)
        {
            if (isDeepView)
                return new DeepViewSectorVesselTypePainter();
            else
                return new SectorVesselTypePainter();
        }

        /// <summary>
        /// The depth of a sector vessel's lip.
        /// <para/>
        /// The accessor assumes that <see cref="VesselTypeState.FlaskLipDepth"/> has a value.
        /// </summary>
        public float LipDepth
        {
            get { return State.FlaskLipDepth.Value; }
        }

        /// <summary>
        /// the swell parameter is ignored.
        /// </summary>
        /// <returns>
        /// the entire extent of the scannable area for the sector type and whatever swell was selected.
        /// </returns>
        public override RectangleF GetWholeWellBounds_mm(Swell swell)
        {
            return InnerVerticiesBounds_mm;
        }

        private RectangleF InnerVerticiesBounds_mm
        {
            get
            {
                // The bounds are computed on first access and cached; later changes to
                // State.InnerVertices are not picked up.
                if (_innerVerticiesBounds_mm.HasValue == false)
                {
                    // The GraphicsPath holds a GDI+ handle, so it is disposed right after its
                    // bounds are read.
                    using (GraphicsPath gp = State.InnerVertices.ToGraphicsPath())
                    {
                        _innerVerticiesBounds_mm = gp.GetBounds();
                    }
                }
                return _innerVerticiesBounds_mm.Value;
            }
        }

        /// <summary>
        /// A sector vessel uses its swell size as the virtual grid cell size.
        /// </summary>
        public override SizeF VirtualSwellGridSize
        {
            get { return SwellSize; }
        }

        public override float GrowthArea_mmSq()
        {
            // GrowthArea is multiplied by 100 to convert square centimeters to square millimeters,
            // e.g. 25 cm² gives 2500 mm².
            return GrowthArea * 100; // cm to mm
        }
    }
}
