using Solletra.IncuCyte.Models.Devices;
using Solletra.IncuCyte.Models.Domain.Scans.ReferenceLayouts;
using Solletra.IncuCyte.Models.Domain.Vessels;
using Solletra.IncuCyte.Models.Domain.Metrics;
using Solletra.Statistics;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Solletra.IncuCyte.Models.Domain.Scans
{
    public class Scan
    {
        public Scan( ScanState aState )
                : this( ScanDateTime.Create( aState.ScanDateTime ), new ScanLayout( aState.ScanLayout ),
                        aState.ReferenceScanLayoutID )
        {
        }

        /// <summary>
        /// Date and layout are required; the reference layout ID may be null when no schedule
        /// requested the scan.
        /// </summary>
        public Scan( ScanDateTime aScanDateTime, ScanLayout aScanLayout, int? aReferenceScanLayoutID )
        {
            SnAssert.NotNull( aScanDateTime, aScanLayout );
            ScanDateTime = aScanDateTime;
            ScanLayout = aScanLayout;
            ReferenceScanLayoutID = aReferenceScanLayoutID;
        }

        public ScanDateTime ScanDateTime
        {
            get;
            private set;
        }

        public ScanLayout ScanLayout
        {
            get;
            private set;
        }

        public int? ReferenceScanLayoutID
        {
            get;
            private set;
        }

        public void SetMetricOutlierRemovalMethod( OutlierRemovalMethod method )
        {
            ScanLayout.SetMetricOutlierRemovalMethod( method );
        }

        public override string ToString()
        {
            StringBuilder s = new StringBuilder();

            s.AppendFormat( "SDT={0}", ScanDateTime );

            // ScanLayout is checked even though the constructor asserts it is not null.
            if ( ScanLayout != null )
            {
                s.AppendFormat( " VesselCount={0}", ScanLayout.Vessels.Count() );
            }
            else
            {
                s.Append( " scanLayout=null" );
            }

            return s.ToString();
        }

        /// <summary>
        /// convenience method to null safely get the scandatetime instance out of Scan instance
        /// </summary>
        /// <param name="s"></param>
        /// <returns></returns>
        public static ScanDateTime GetScanDateTime( Scan s )
        {
            if ( s == null )
            {
                return null;
            }
            return s.ScanDateTime;
        }

        public static readonly DateTime ZoomMin = IncuCyteConstants.ZoomScanDateTimeMin;

        /// <summary>
        /// A scan counts as valid only with a date, a layout ID of zero or more, and at least one
        /// tray.
        /// </summary>
        public static bool IsValid( Scan s )
        {
            return s != null && s.ScanDateTime != null && s.ScanLayout != null && s.ScanLayout.ID > -1 &&
                   s.ScanLayout.Trays != null && s.ScanLayout.Trays.Any();
        }

        public bool ReasonablyStillProcessingMetrics()
        {
            return ReasonablyStillProcessingMetrics( ScanDateTime );
        }

        /// <summary>
        /// True only for a scan taken under 60 minutes ago; null or future scan times give false.
        /// For example, a scan at 10:00 checked at 10:45 gives true, at 11:00 gives false.
        /// </summary>
        public static bool ReasonablyStillProcessingMetrics( ScanDateTime sdt )
        {
            if ( sdt == null )
            {
                return false;
            }
            // Local time is used on the assumption that ScanDateTime converts to local time too;
            // mixing UTC here would shift the window by the zone offset.
            DateTime now = System.DateTime.Now; //just make it local to avoid eventual time zone issues
            DateTime scanTime = sdt.ToDateTime();
            if ( scanTime > now )
            {
                return false;
            }
            //less then 60 minutes since scan, can't really expect that there are outliers unless there's more than 60 minutes since scan
            return now - scanTime < TimeSpan.FromMinutes( 60 );
        }

        /// <summary>
        /// Marks empty cutouts that held a vessel in the requesting schedule's reference layout as
        /// "Empty" or "Deferred". Runs only when the scan came from a different reference layout
        /// and has vessels.
        /// </summary>
        public void UpdateCutoutLabels( ReferenceLayout related )
        {
            if ( related == null )
            {
                return;
            }
            if ( !ReferenceScanLayoutID.HasValue )
            {
                return;
            }
            if ( ReferenceScanLayoutID.Value == ScanLayout.ID )
            {
                return;
            } // The scan scheduled for this scan layout ISN'T (re)scheduled so don't clobber standard labels set in ScanLayout.AddScan

            if ( !ScanLayout.Vessels.Any() )
            {
                return;
            }

            // Any failure is traced and swallowed, so labels may be only partly updated.
            try
            {
                //reference layout represents the scan schedule that requested the scan
                List<List<ReferenceVessel>> scanOrderedRelatedVessels = new List<List<ReferenceVessel>>();
                // Reference vessels are split into scan groups in scan order; a vessel with a
                // positive post-scan delay closes its group. For example, delays 0,5,0,0 give
                // groups [v0,v1],[v2,v3].
                scanOrderedRelatedVessels.Add( new List<ReferenceVessel>() );
                foreach ( ReferenceVessel v in related.Vessels.OrderBy( v => v.ScanOrderIndex ) )
                {
                    scanOrderedRelatedVessels.Last().Add( v );
                    if ( v.PostScanDelaySeconds > 0 )
                    {
                        scanOrderedRelatedVessels.Add( new List<ReferenceVessel>() );
                    }
                }

                //find the index of the group of reference vessels that contains the start of this scan
                Int32 startIdx = -1;
                // The start group is the group holding the first scanned vessel that appears in
                // any group; it stays -1 if none match.
                foreach ( ScanVessel v1 in ScanLayout.Vessels )
                {
                    foreach ( List<ReferenceVessel> l in scanOrderedRelatedVessels )
                    {
                        if ( l.Find( v2 => v2.VesselID == v1.ID() ) != null )
                        {
                            startIdx = scanOrderedRelatedVessels.IndexOf( l );
                            break;
                        }
                    }
                    if ( startIdx != -1 )
                    {
                        break;
                    }
                }
                //consider what we are scanning to be standard
                //foreach vessel (v) in each tray for the scheduled (scanned) layout
                //  find the reference cutout (tray position) for that vessel (v) in the reference layout
                //  IF it is empty but the reference cutout (maybe related favorite) had a vessel
                //  THEN add an empty reason for deferred (the vessel was SCHEDULED to be scanned in a later delayed (IGNORING post scan delay) scan group/time)
                for ( int t = 0; t < ScanLayout.Trays.Count(); t++ )
                {
                    ScanTray tray = ScanLayout.Trays.ElementAt( t );
                    // Trays are compared by position and ID, and cutouts only when the counts are
                    // equal, because cutouts are matched by index.
                    if ( related.Trays.Count() > t && related.Trays.ElementAt( t ).TrayID == tray.ID )
                    {
                        if ( related.Trays.ElementAt( t ).Cutouts.Count() == tray.Cutouts.Count() )
                        {
                            for ( int c = 0; c < tray.Cutouts.Count(); c++ )
                            {
                                ScanCutout cutout = tray.CutoutAt( c );
                                ReferenceCutout relatedCutout = related.Trays.ElementAt( t ).Cutouts[ c ];
                                if ( relatedCutout.Vessel != null && cutout.Vessel == null )
                                {
                                    Int32 endIdx = -1;
                                    foreach ( List<ReferenceVessel> l in scanOrderedRelatedVessels )
                                    {
                                        if ( l.Find( v => v.VesselID == relatedCutout.Vessel.VesselID ) != null )
                                        {
                                            endIdx = scanOrderedRelatedVessels.IndexOf( l );
                                            break;
                                        }
                                    }
                                    // A vessel in the same group as the scan's start was due now,
                                    // so its absence reads as "Empty"; one in another group, or in
                                    // none, is "Deferred".
                                    cutout.EmptyReason = endIdx == startIdx
                                                                 ? "Empty"
                                                                 : "Deferred";
                                }
                            }
                        }
                    }
                }
            }
            catch ( Exception e )
            {
                SnTrace.WriteLine( e );
            }
        }
    }

    public class ScanState
    {
        public DateTime ScanDateTime;
        public ScanLayoutState ScanLayout;
        public int? ReferenceScanLayoutID;
        public ScanState()
        {

        }
    }

    public class CompletedScan
    {

        public DateTime Start
        {
            get;
            set;
        }
        public DateTime End
        {
            get;
            set;
        }
        public int VesselCount
        {
            get;
            set;
        }
    }
}
