/*
 * A scan layout is a tree: an ID, an ordered list of trays, and in each tray an ordered list of
 * cutouts, each holding at most one ScanVessel. The state classes hold the same tree as plain
 * fields, and each constructor rebuilds its level from them. Vessels flattens the tree in tray
 * order, then cutout order, skipping empty cutouts. The lookups report places as zero-based tray
 * and cutout indexes into those lists, with -1 meaning not found. Scan.IsValid treats a layout
 * whose ID is below 0, or that has no trays, as invalid.
 */
using Solletra.IncuCyte.Models.Devices;
using Solletra.IncuCyte.Models.Devices.Drawers;
using DrawerCutoutPosition = Solletra.IncuCyte.Models.Devices.Drawers.DrawerCutoutPosition;
using Drawer = Solletra.IncuCyte.Models.Devices.Drawers.Drawer;
using Solletra.IncuCyte.Models.Domain.Scans.ReferenceLayouts;
using Solletra.IncuCyte.Models.Domain.Vessels;
using Solletra.IncuCyte.Models.Domain.VesselWares;
using Solletra.IncuCyte.Models.Domain.Metrics;
using Solletra.Statistics;
using Solletra.SystemNamespaceExtensions;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace Solletra.IncuCyte.Models.Domain.Scans
{
    public class ScanLayout
    {
        /// <summary>
        /// Each ScanTrayState becomes a ScanTray, which in turn builds its cutouts. A null Trays
        /// list makes Select throw.
        /// </summary>
        public ScanLayout( ScanLayoutState aState )
                : this( aState.ID, new ScanTrayList( aState.Trays.Select<ScanTrayState, ScanTray>( t => { return new ScanTray( t ); } ) ) )
        {
        }

        public ScanLayout( int id, ScanTrayList trays )
        {
            ID = id;
            _trays = trays;
        }

        public int ID { get; private set; }

        public IEnumerable<ScanTray> Trays
        {
            get
            {
                return _trays;
            }
        }

        /// <summary>
        /// This is a lazy iterator, so it walks the current trays again on every enumeration. The
        /// order is tray index first, then cutout index.
        /// </summary>
        public IEnumerable<ScanVessel> Vessels
        {
            get
            {
                foreach ( ScanTray t in Trays )
                {
                    foreach ( ScanCutout c in t.Cutouts )
                    {
                        if ( c.Vessel != null )
                        {
                            yield return c.Vessel;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Goes through Vessels, so empty cutouts are skipped and every held vessel gets the same
        /// method.
        /// </summary>
        public void SetMetricOutlierRemovalMethod( OutlierRemovalMethod method )
        {
            foreach ( ScanVessel v in Vessels )
            {
                v.SetMetricOutlierRemovalMethod( method );
            }
        }

        /// <summary>
        /// Finds the first cutout whose Vessel == v. Both outputs stay -1 for a null vessel or one
        /// not in the layout. For example, a vessel in the third cutout of the second tray gives
        /// trayPosition 1 and cutoutPosition 2.
        /// </summary>
        public void GetPosition( ScanVessel v, out int trayPosition, out int cutoutPosition )
        {
            trayPosition = -1;
            cutoutPosition = -1;
            if ( v == null )
            {
                return;
            }

            foreach ( ScanTray t in Trays )
            {
                foreach ( ScanCutout c in t.Cutouts )
                {
                    if ( c.Vessel == v )
                    {
                        trayPosition = _trays.IndexOf( t );
                        cutoutPosition = t.Cutouts.ToList().IndexOf( c );
                        return;
                    }
                }
            }
        }

        public void GetPosition( int vesselID, out int trayPosition, out int cutoutPosition )
        {
            trayPosition = -1;
            cutoutPosition = -1;
            // A negative ID skips the search, so both outputs stay -1. Otherwise the first vessel
            // whose ID() matches wins.
            if ( vesselID > -1 )
            {
                foreach ( ScanTray t in Trays )
                {
                    foreach ( ScanCutout c in t.Cutouts )
                    {
                        if ( c.Vessel != null && c.Vessel.ID() == vesselID )
                        {
                            trayPosition = _trays.IndexOf( t );
                            cutoutPosition = t.Cutouts.ToList().IndexOf( c );
                            return;
                        }
                    }
                }
            }
        }

        public ScanVessel GetVessel( int trayPosition, int cutoutPosition )
        {
            // Every index is range-checked first. An out-of-range position returns null, just like
            // an empty cutout. For example, with 2 trays, trayPosition 2 fails the check and
            // returns null.
            if ( trayPosition > -1 && trayPosition < _trays.Count && _trays[ trayPosition ] != null &&
                 _trays[ trayPosition ].Cutouts != null && cutoutPosition > -1 &&
                 cutoutPosition < _trays[ trayPosition ].Cutouts.Count() &&
                 _trays[ trayPosition ].Cutouts.ElementAt( cutoutPosition ) != null )
            {
                return _trays[ trayPosition ].Cutouts.ElementAt( cutoutPosition ).Vessel;
            }
            return null;
        }

        public ScanVessel GetVessel( int vesselID )
        {
            // Returns the first match in Vessels order, or null when no vessel has this ID.
            return Vessels.Where( v => v.ID() == vesselID ).FirstOrDefault();
        }

        private ScanTrayList _trays;
    }

    public class ScanLayoutState
    {
        public int ID;
        public List<ScanTrayState> Trays;
        public ScanLayoutState()
        {

        }
    }

    public class ScanTray : TrayBase
    {
        public static ScanTray Empty
        {
            get
            {
                // The empty tray comes from Drawer.EmptyScanTray rather than being built here.
                return Drawer.EmptyScanTray;
            }
        }

        /// <summary>
        /// Cutouts are rebuilt from their states. A null Cutouts list makes Select throw.
        /// </summary>
        public ScanTray( ScanTrayState aState ) : this( aState.ID, aState.Name, aState.Size, new ScanCutoutList( aState.Cutouts.Select( c => { return new ScanCutout( c ); } ) ) )
        {

        }

        public ScanTray( int aID, String aName, SizeF aSize, ScanCutoutList aCutouts ) : base( aID, aName, aSize )
        {
            _Cutouts = aCutouts;
        }

        public IEnumerable<ScanCutout> Cutouts
        {
            get
            {
                return _Cutouts;
            }
        }
        public ScanCutout CutoutAt( int index )
        {
            // This is the plain list indexer, so an index outside 0..Count-1 throws
            // ArgumentOutOfRangeException.
            return _Cutouts[ index ];
        }

        public int IndexOf( ScanCutout c )
        {
            return _Cutouts.IndexOf( c );
        }

        public IEnumerable<DrawerCutoutPosition> CutoutPositions
        {
            get
            {
                // Yields positions lazily, one for each cutout, numbered by the cutout's index in
                // the list.
                for ( int i = 0; i < _Cutouts.Count; i++ )
                {
                    yield return new DrawerCutoutPosition( _Cutouts[ i ].Name, i );
                }
            }
        }

        public IEnumerable<ScanVessel> Vessels
        {
            get
            {
                // Empty cutouts are filtered out, so this can yield fewer items than Cutouts has.
                return Cutouts.Where( c => c.Vessel != null ).Select( c => c.Vessel );
            }
        }

        private ScanCutoutList _Cutouts;
    }

    public class ScanTrayList : List<ScanTray>
    {
        public ScanTrayList()
        {

        }
        public ScanTrayList( IEnumerable<ScanTray> scanTrays )
            : base( scanTrays )
        {
        }

        public ScanTray FindByID( Int32 id )
        {
            // List.Find returns the first tray with a matching ID, or null when none matches.
            return Find( FindByIDPredicate( id ) );
        }

        private Predicate<ScanTray> FindByIDPredicate( Int32 id )
        {
            return t => t.ID == id;
        }
    }

    public class ScanTrayState
    {
        public int ID;
        public String Name;
        public SizeF Size;
        public List<ScanCutoutState> Cutouts;
        public ScanTrayState()
        {

        }
    }
}
