using System;
using System.Drawing;
using System.Linq;
using System.Drawing.Imaging;
using System.Collections.Generic;
using System.Data.Linq.Mapping;
using Solletra.SystemNamespaceExtensions;
using Solletra.IncuCyte.Models.Devices.Drawers;
using Solletra.IncuCyte.Models.Domain.VesselWares;

namespace Solletra.IncuCyte.Models.Domain.Schedules {
    /// <summary> Represents a cutout in a tray, which may hold a vessel. </summary>
    public class ScheduleCutout : IScheduleSelectionContext {
        /// <summary>Initializes a new instance of the <see cref="ScheduleCutout" /> class. </summary>
        /// <param name="aName"> The name of this cutout.</param>
        /// <param name="aVertices"> The vertices of the polygon outlining this cutout.</param>
        /// <param name="aOrientation"> The orientation, in degrees.</param>
        /// <param name="aCutoutVesselTypes"> The vessel types this cutout can hold, with their offsets.</param>
        /// <param name="aVessel"> The vessel placed in this cutout; may be null.</param>
        /// <param name="emptyReason"> If not null, a comment as to why this cutout is not occupied.</param>
        /// <param name="unavailable"> True if the cutout is physically unavailable.</param>
        public ScheduleCutout(
            string aName,
            VertexList aVertices,
            int aOrientation,
            List<ScheduleCutoutVesselType> aCutoutVesselTypes,
            ScheduleVessel aVessel,
            string emptyReason,
            bool unavailable = false
        ) {
            // Vertices and vessel types are required. Name, vessel and empty reason may be null.
            SnAssert.NotNull(new object[] { aVertices, aCutoutVesselTypes });
            this.Name = aName;
            _Vertices = aVertices;
            this.Orientation = aOrientation;
            _CutoutVesselTypes = aCutoutVesselTypes;
            // Assigning through the property rather than the field also computes VesselTypeOffset.
            // _CutoutVesselTypes must already be set before this line, because GetOffset reads it.
            this.Vessel = aVessel;
            this.EmptyReason = emptyReason;
            this.Unavailable = unavailable;
        }

        /// <summary> Initializes a new instance of the <see cref="ScheduleCutout" /> class. </summary>
        /// <param name="s"> The scheduleCutoutState. </param>
        public ScheduleCutout(ScheduleCutoutState s)
        : this(
            s.Name,
            new VertexList(s.Vertices),
            s.Orientation,
            s.CutoutVesselTypes.Select(x => new ScheduleCutoutVesselType(x.VesselTypeID, x.Offset)).ToList(),
            ScheduleVessel.CreateScheduleVessel(s.Vessel),
            s.EmptyReason,
            s.Unavailable
        ) {
        }

        /// <summary> Initializes a new, empty instance of the <see cref="ScheduleCutout" /> class from a tray type cutout. </summary>
        /// <param name="ttc"> The tray type cutout. </param>
        public ScheduleCutout(TrayTypeCutout ttc)
        : this(
            ttc.Name,
            new VertexList(ttc.Vertices),
            ttc.Orientation,
            ttc.CutoutVesselTypes.Select(cvt => new ScheduleCutoutVesselType(cvt.VesselTypeID, cvt.Offset)).ToList(),
            null,
            null,
            false
        ) {
        }

        /// <summary>
        /// Both lists are held by reference and not copied. CreateEmptyCopy shares these same
        /// instances with the new cutout.
        /// </summary>
        private List<ScheduleCutoutVesselType> _CutoutVesselTypes;
        private ScheduleVessel _Vessel;
        private VertexList _Vertices;

        /// <summary> Gets the cutout vessel type. </summary>
        /// <value> The cutout vessel type. </value>
        public IEnumerable<ScheduleCutoutVesselType> CutoutVesselTypes { get { return _CutoutVesselTypes; } }

        #region Vessel
        /// <summary> Gets a vesselLocation. </summary>
        /// <value> The vesselLocation. </value>
        public ScheduleVessel Vessel {
            get { return _Vessel; }
            // Setting the vessel also recomputes VesselTypeOffset, so the offset always tracks the
            // vessel currently placed.
            set {
                _Vessel = value;
                this.VesselTypeOffset = GetOffset(Vessel);
            }
        }
        #endregion Vessel

        #region Orientation
        /// <summary> Gets the orientation. </summary>
        /// <value> The orientation in degrees. </value>
        public int Orientation { get; private set; }
        #endregion Orientation

        #region Vertices
        /// <summary> Gets the vertices. </summary>
        /// <value> The vertices. </value>
        public IEnumerable<PointF> Vertices { get { return _Vertices; } }
        #endregion Vertices

        #region IsPointInside
        /// <summary> Query if 'point' is point inside. </summary>
        /// <param name="point"> The point. </param>
        /// <returns> . </returns>
        public bool IsPointInside(PointF point) {
            return _Vertices.IsPointInside(point);
        }
        #endregion IsPointInside

        #region GetBounds (cutout)
        /// <summary> Gets the bounds rectangle. </summary>
        /// <returns> The bounds. </returns>
        public RectangleF GetBounds() {
            return _Vertices.GetBounds();
        }
        #endregion GetBounds (cutout)

        #region Name
        /// <summary> Gets the name. </summary>
        /// <value> The name. </value>
        public string Name { get; private set; }
        #endregion Name

        #region EmptyReason
        /// <summary> Gets the empty reason. </summary>
        /// <value> The empty reason. </value>
        public string EmptyReason { get; private set; }
        #endregion EmptyReason

        /// <summary> Gets a value indicating whether the cutout is unavailable. </summary>
        /// <value> True if unavailable, false if not. </value>
        /// <remarks> True means the cutout is physically unavailable and a Vessel cannot be placed there. </remarks>
        public bool Unavailable { get; private set; }

        /// <summary> Gets the offset. </summary>
        /// <param name="v"> The v. </param>
        /// <returns> The offset. </returns>
        private PointF GetOffset(ScheduleVessel v) {
            // Returns a zero offset when there is no vessel, or when the vessel's type is not
            // listed for this cutout. An unsupported vessel is therefore placed at the cutout
            // origin rather than rejected.
            if (v == null) return new PointF(0, 0);
            // Only the first entry with a matching type ID is used if the same type is listed more
            // than once.
            var cvt = CutoutVesselTypes.Where(cvt2 => cvt2.VesselTypeID == v.VesselType().ID).FirstOrDefault();
            if (cvt == null) return new PointF(0, 0);
            return cvt.Offset;
        }

        /// <summary> Gets a center. </summary>
        /// <returns> The center. </returns>
        public PointF GetCenter() {
            // Copies the center into a new PointF, so the caller gets a value independent of the
            // vertex list.
            var c = _Vertices.GetCenter();
            return new PointF(c.X, c.Y);
        }

        /// <summary> Gets the vessel type offset. </summary>
        /// <value> The vessel type offset. </value>
        public PointF VesselTypeOffset { get; private set; }

        /// <summary> Draws. </summary>
        /// <param name="g"> The Graphics to draw into. </param>
        /// <param name="color"> The color. </param>
        protected void Draw(Graphics g, Color color) {
            if (this.Vertices != null) {
                _Vertices.Draw(g, color, Color.Black, true, false, this.Unavailable);
            }
        }
        /// <summary> Setup graphic coordinates. </summary>
        /// <param name="g"> The Graphics to draw into. </param>
        /// <param name="center"> The center. </param>
        /// <param name="tray"> The tray. </param>
        /// <param name="rect"> The rectangle. </param>
        private void SetupGraphicCoords(Graphics g, PointF center, ScheduleTray tray, Rectangle rect) {
            // A missing tray or a zero-sized tray leaves the transform unchanged, which avoids a
            // degenerate mapping.
            if (tray == null || tray.Size.Width == 0 || tray.Size.Height == 0) return;
            // Maps the tray-sized rectangle, shifted so the cutout center is at the origin, onto
            // the pixel rectangle. Example: a 100 by 50 tray drawn into a 201 by 101 rect scales
            // by 2 on each axis, with corners at pixel 0 and pixel 200 or 100.
            g.Transform = new System.Drawing.Drawing2D.Matrix(
                new RectangleF(-center.X, -center.Y, tray.Size.Width, tray.Size.Height),
                new PointF[3] {
                    new PointF(0, 0),
                    new PointF(rect.Width - 1, 0),
                    new PointF(0, rect.Height - 1)
                }
            );
        }

        /// <summary> Draws. </summary>
        /// <param name="g"> The graphics. </param>
        /// <param name="tray"> The tray. </param>
        /// <param name="rect"> The rectangle. </param>
        /// <param name="color"> The color. </param>
        public void Draw(Graphics g, ScheduleTray tray, Rectangle rect, Color color) {
            // The cutout is filled before the coordinate transform is set, so the fill uses
            // whatever transform g already holds.
            this.Draw(g, color);
            SetupGraphicCoords(g, _Vertices.GetCenter(), tray, rect);
            // The two rotations cancel out, leaving g with only the transform set just above.
            g.RotateTransform(this.Orientation);
            g.RotateTransform(-1 * this.Orientation);
        }

        /// <summary> Include this cutout in an applied schedule. </summary>
        /// <returns> to apply. </returns>
        public ApplyScheduleCutoutState ToApplyState() {
            // Only the vessel and the name are carried into the apply state. Geometry,
            // orientation, vessel types, empty reason and the unavailable flag are dropped.
            var rslt = new ApplyScheduleCutoutState {
                Vessel = this.Vessel != null ? this.Vessel.ToApplyState() : null,
                Name = this.Name,
            };
            return rslt;
        }
        /// <summary> Creates an empty copy of this instance. </summary>
        /// <returns> The empty copy. </returns>
        /// <remarks> This method helps when it comes time to display after deserialization. </remarks>
        public ScheduleCutout CreateEmptyCopy() {
            // Unavailable is passed, so the copy keeps this cutout's availability.
            return new ScheduleCutout(Name, _Vertices, Orientation, _CutoutVesselTypes, null, EmptyReason, Unavailable);
        }
    } ////end of ScheduleCutout

    /// <summary> A schedule cutout list. </summary>
    /// <seealso cref="T:System.Collections.Generic.List{Schedules.ScheduleCutout}" />
    public class ScheduleCutoutList : List<ScheduleCutout> {
        /// <summary> Creates a new ScheduleCutoutList. </summary>
        public ScheduleCutoutList()
        : base() {}

        /// <summary> Creates a new ScheduleCutoutList. </summary>
        /// <param name="cutouts"> The cutouts. </param>
        public ScheduleCutoutList(IEnumerable<ScheduleCutout> cutouts)
        : base(cutouts) {}

        /// <summary> Gets the cutout positions. </summary>
        /// <value> The cutout positions. </value>
        public IEnumerable<DrawerCutoutPosition> CutoutPositions {
            get {
                // Each position pairs a cutout's name with its zero-based list index. Example:
                // three cutouts give indices 0, 1 and 2.
                var rslt = new List<DrawerCutoutPosition>(this.Count); DrawerCutoutPosition cp = null;
                for (int i = 0; i < this.Count; i++) {
                    cp = new DrawerCutoutPosition(this[i].Name, i);
                    rslt.Add(cp);
                }
                return rslt;
            }
        }

        /// <summary> Gets the cutout position. </summary>
        /// <param name="index"> Zero-based index of the. </param>
        /// <returns> The cutout position. </returns>
        public DrawerCutoutPosition GetCutoutPosition(int index) {
            // Only the upper bound is checked. A negative index throws from the list indexer
            // instead of producing the argument exception.
            if (index >= Count)
                throw SystemNamespaceExtensions.ExceptionFactory.One.NewArgumentException("Passed index {0} does not exist.", new object[] { index });
            return new DrawerCutoutPosition(this[index].Name, index);
        }
    }

    /// <summary> A schedule cutout state. </summary>
    /// <seealso cref="T:ScheduleState" />
    /// <remarks> This class can be serialized between Client and Server. </remarks>
    public class ScheduleCutoutState {
        /// <summary> The cutout vessel types. </summary>
        public List<ScheduleCutoutVesselTypeState> CutoutVesselTypes;

        /// <summary> The vessel condition. </summary>
        public ScheduleVesselState Vessel;

        /// <summary> The orientation. </summary>
        public int Orientation;

        /// <summary> The vertices. </summary>
        public List<PointF> Vertices;

        /// <summary> The name. </summary>
        public string Name;

        /// <summary> The empty reason. </summary>
        public string EmptyReason;

        /// <summary> A value indicating whether the cutout is unavailable. </summary>
        /// <value> True if unavailable, false if not. </value>
        /// <remarks> True means the cutout is physically unavailable and a Vessel cannot be placed there. </remarks>
        public bool Unavailable;
    } //// end of ScheduleCutoutState

    /// <summary> A schedule cutout state. </summary>
    /// <seealso cref="T:ScheduleState" />
    /// <remarks> This class can be serialized between Client and Server. </remarks>
    public class ApplyScheduleCutoutState {
        /// <summary> The vessel condition. </summary>
        public ApplyScheduleVesselState Vessel;

        /// <summary> The name. </summary>
        public string Name;
    } //// end of ApplyScheduleCutoutState
}
