/*
 * A scan cutout is one polygon-shaped slot of a tray. It may hold a vessel together with that
 * vessel type's offset, and it also carries an orientation, a name and a reason text for when it
 * is empty. The geometry queries hand off to the cutout's VertexList. ScanCutoutState is the plain
 * field form that the first constructor rebuilds a cutout from. ScanCutoutList turns list order
 * into DrawerCutoutPosition values, so a cutout's index in the list is its position number.
 */
using Solletra.IncuCyte.Models.Devices;
using Solletra.IncuCyte.Models.Domain.VesselWares;
using Solletra.IncuCyte.Models.Domain.Vessels;
using Solletra.IncuCyte.Models.Devices.Drawers;
using DrawerCutoutPosition = Solletra.IncuCyte.Models.Devices.Drawers.DrawerCutoutPosition;
using Solletra.SystemNamespaceExtensions;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace Solletra.IncuCyte.Models.Domain.Scans
{
    public class ScanCutout
    {
        /// <summary>
        /// Builds the cutout from state. ConvertVesselAndOffset pairs the vessel with its offset,
        /// and the vertices are copied one by one into a new VertexList. A null Vertices list makes
        /// Select throw.
        /// </summary>
        public ScanCutout( ScanCutoutState aState )
                : this( ConvertVesselAndOffset( aState ), aState.Orientation,
                        new VertexList( aState.Vertices.Select<PointF, PointF>( v => { return v; } ) ), aState.Name, aState.EmptyReason )
        {

        }

        /// <summary>
        /// A null tuple means the cutout is empty: Vessel stays null and the offset defaults to (0,
        /// 0).
        /// </summary>
        public ScanCutout( Tuple<ScanVessel, PointF> aVesselAndOffset, Int32 aOrientation, VertexList aVertices, String aName, String aEmptyReason )
        {
            if ( aVesselAndOffset != null )
            {
                Vessel = aVesselAndOffset.Item1;
                VesselTypeOffset = aVesselAndOffset.Item2;
            }
            else
            {
                VesselTypeOffset = new PointF( 0, 0 );
            }
            Orientation = aOrientation;
            _Vertices = aVertices;

            Name = aName;
            EmptyReason = aEmptyReason;
        }

        private static Tuple<ScanVessel, PointF> ConvertVesselAndOffset( ScanCutoutState aState )
        {
            // Returns null when the state has no vessel. When a vessel is present, Offset must
            // have a value, or reading Offset.Value throws InvalidOperationException.
            return aState.Vessel == null ? null : new Tuple<ScanVessel, PointF>( new ScanVessel( aState.Vessel ), aState.Offset.Value );
        }

        public ScanVessel Vessel
        {
            get;
            private set;
        }

        public Int32 Orientation
        {
            get;
            private set;
        }

        public IEnumerable<PointF> Vertices
        {
            get
            {
                return _Vertices;
            }
        }

        public Boolean IsPointInside( PointF point )
        {
            return _Vertices.IsPointInside( point );
        }

        public RectangleF GetBounds()
        {
            return _Vertices.GetBounds();
        }

        public String Name
        {
            get;
            private set;
        }

        /// <summary>
        /// This is the only publicly settable property. Scan.UpdateCutoutLabels writes "Empty" or
        /// "Deferred" here when the reference layout had a vessel in this slot but this scan does
        /// not.
        /// </summary>
        public String EmptyReason
        {
            get;
            set;
        }

        public PointF GetCenter()
        {
            // The center comes from the vertex list and is rebuilt as a new PointF from its X and
            // Y.
            var p = _Vertices.GetCenter();
            return new PointF( p.X, p.Y );
        }

        public PointF VesselTypeOffset
        {
            get;
            private set;
        }


        protected void Draw( Graphics g, Color color )
        {
            if ( Vertices != null )
            {
                _Vertices.Draw( g, color, color, true, false, false );
            }
        }


        /// <summary>
        /// Maps a tray-sized rectangle whose corner sits at minus the center onto the pixel
        /// rectangle. It uses the three-point Matrix constructor, whose points are the upper-left,
        /// upper-right and lower-left targets. For example, a 100×50 tray drawn into a 201×101
        /// rectangle scales by (201-1)/100 = 2 and (101-1)/50 = 2. A null tray or one with zero
        /// width or height returns early and leaves the transform unchanged.
        /// </summary>
        private void SetupGraphicCoords( Graphics g, PointF center, ScanTray tray, Rectangle rect )
        {
            if ( tray == null || tray.Size.Width == 0 || tray.Size.Height == 0 )
            {
                return;
            }
            g.Transform = new System.Drawing.Drawing2D.Matrix( new RectangleF( -1 * center.X, -1 * center.Y, tray.Size.Width, tray.Size.Height ),
                    new PointF[] {
                            new PointF( 0, 0 ),
                            new PointF( rect.Width - 1, 0 ),
                            new PointF( 0, rect.Height - 1 ) } );
        }

        /// <summary>
        /// First draws with whatever transform g already has, then replaces g.Transform with the
        /// tray mapping. The caller's Graphics is left with that new transform.
        /// </summary>
        public void Draw( Graphics g, ScanTray tray, Rectangle rect, Color color )
        {
            Draw( g, color );
            SetupGraphicCoords( g, _Vertices.GetCenter(), tray, rect );

            g.RotateTransform( Orientation );
            g.RotateTransform( -1 * Orientation );
        }

        private VertexList _Vertices;
    }

    public class ScanCutoutList : List<ScanCutout>
    {
        public ScanCutoutList()
        {

        }

        public ScanCutoutList( IEnumerable<ScanCutout> cutouts )
                : base( cutouts )
        {
        }

        public IEnumerable<DrawerCutoutPosition> CutoutPositions
        {
            get
            {
                // Each position pairs a cutout's Name with its list index. For example, three
                // cutouts give indexes 0, 1 and 2.
                List<DrawerCutoutPosition> ret = new List<DrawerCutoutPosition>( Count );
                DrawerCutoutPosition position = null;

                for ( Int32 iii = 0; iii < Count; iii++ )
                {
                    position = new DrawerCutoutPosition( this[ iii ].Name, iii );
                    ret.Add( position );
                }

                return ret;
            }
        }

        public DrawerCutoutPosition GetCutoutPosition( Int32 index )
        {
            // Only indexes past the end are rejected here, through ExceptionFactory. Any other
            // index goes straight to the list indexer.
            if ( index >= Count )
            {
                throw Solletra.SystemNamespaceExtensions.ExceptionFactory.One.NewArgumentException( "Passed index {0} does not exist.", index );
            }

            return new DrawerCutoutPosition( this[ index ].Name, index );
        }

    }

    /// <summary>
    /// Plain public fields that the ScanCutout(ScanCutoutState) constructor converts back into a
    /// cutout.
    /// </summary>
    public class ScanCutoutState
    {
        public ScanVesselState Vessel;
        public PointF? Offset;
        public int Orientation;
        public List<PointF> Vertices;
        public String Name;
        public String EmptyReason;
        public ScanCutoutState()
        {

        }
    }
}
