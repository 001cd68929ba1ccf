/*
 * Models where and when an image stack was taken: a scan time, a swell and a site within it.
 * ScanVesselImageStackIdentifier adds a vessel ID and gives value equality over all four parts, so
 * it can key dictionaries such as the counting bag here. State classes flatten identifiers and
 * scopes into DateTime values and state objects for serialization, and the domain constructors
 * rebuild from them. ImageStackTimeSpaceScope describes a grid of times, swells and sites and
 * reports how many images it spans and whether an identifier falls inside it.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Linq;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Images.ImageLoaders;
using Solletra.IncuCyte.Models.Domain.Vessels;

namespace Solletra.IncuCyte.Models.Domain.Images
{
    /// <summary>
    /// Plain holder for the time and place parts; the identifier constructor taking a vessel ID
    /// reads them back out.
    /// </summary>
    public class ImageStackTimeSpace
    {
        public ImageStackTimeSpace(ScanDateTime aScanDateTime, Swell aSwell, SwellSite aSwellSite)
        {
            ScanDateTime = aScanDateTime;
            Swell = aSwell;
            SwellSite = aSwellSite;
        }

        public ScanDateTime ScanDateTime { get; private set; }
        public Swell Swell { get; private set; }
        public SwellSite SwellSite { get; private set; }
    }
    /// <summary>
    /// Public fields with no checks; Median is nullable and starts as null.
    /// </summary>
    public class NewScanVesselImageInfo
    {
        public ImageFileTypeCode FileType;

        public int VesselID;
        public System.DateTime ScanDateTime;

        public SwellState Swell;

        public SwellSiteState Site;

        public System.DateTime AcquiredAt;

        public ScanVesselImageTypeCode ImageType;

        public Nullable<Int32> Median;
    }
    public class ScanVesselImageStackIdentifier : IScanVesselImageStackIdentifier
    {
        /// <summary>
        /// Passes the numeric swell row, column and site straight to the plain constructors.
        /// </summary>
        public static ScanVesselImageStackIdentifier Create0(int vid, int year, int month, int day, int hour24, int minute, int swellRow0, int swellCol0, int swellSite0)
        {
            var sdt = new ScanDateTime(year, month, day, hour24, minute);
            var sw = new Swell(swellRow0, swellCol0);
            var sws = new SwellSite(swellSite0);
            return new ScanVesselImageStackIdentifier(vid, sdt, sw, sws);
        }

        /// <summary>
        /// Unlike Create0, the swell comes from text via Swell.Parse and the site goes through
        /// SwellSite.Create1.
        /// </summary>
        public static ScanVesselImageStackIdentifier Create1(int vid, int year, int month, int day, int hour24, int minute, string swell, int swellSite1)
        {
            var sdt = new ScanDateTime(year, month, day, hour24, minute);
            var sw = Swell.Parse(swell);
            var sws = SwellSite.Create1(swellSite1);
            return new ScanVesselImageStackIdentifier(vid, sdt, sw, sws);
        }

        public ScanVesselImageStackIdentifier(
                    int aVesselID,
                    ScanDateTime aScanDateTime,
                    Swell aSwell, SwellSite aSite)
        {
            // All three parts must be non-null; the vessel ID is any int.
            SnAssert.NotNull(aScanDateTime, aSwell, aSite);

            VesselID = aVesselID;
            ScanDateTime = aScanDateTime;
            Swell = aSwell;
            SwellSite = aSite;
        }

        /// <summary>
        /// Builds new ScanDateTime, Swell and SwellSite objects from the source's parts rather than
        /// reusing its objects.
        /// </summary>
        public ScanVesselImageStackIdentifier(ScanVesselImageStackIdentifierState aSourceIdentifier)
            :
            this(
                aSourceIdentifier.VesselID,
                new ScanDateTime(aSourceIdentifier.ScanDateTime),
                new Swell(aSourceIdentifier.Swell),
                new SwellSite(aSourceIdentifier.SwellSite)
                )
        {
            // EMPTY.
        }

        public ScanVesselImageStackIdentifier(IScanVesselImageStackIdentifier aIdentifier)
          :
            this(
                aIdentifier.VesselID,
                new ScanDateTime(aIdentifier.ScanDateTime),
                new Swell(aIdentifier.Swell),
                new SwellSite(aIdentifier.SwellSite)
                )
        {
            // EMPTY.
        }

        /// <summary>
        /// Passes the time-space parts on as they are, without building new ones.
        /// </summary>
        public ScanVesselImageStackIdentifier(
            int aVesselID,
            ImageStackTimeSpace aTimeSpace
        ) : this(aVesselID, aTimeSpace.ScanDateTime, aTimeSpace.Swell, aTimeSpace.SwellSite)
        {
        }

        public int VesselID { get; private set; }
        public ScanDateTime ScanDateTime { get; private set; }
        public Swell Swell { get; private set; }
        public SwellSite SwellSite { get; private set; }

        /// <summary>
        /// Accepts any IScanVesselImageStackIdentifier, so a match on vessel ID, swell, site and
        /// scan time counts as equal regardless of the other's concrete type.
        /// </summary>
        public override bool Equals(object obj)
        {
            var asIdentifier = obj as IScanVesselImageStackIdentifier;
            if (asIdentifier == null)
            {
                return false;
            }
            return VesselID == asIdentifier.VesselID &&
                Swell.Equals(asIdentifier.Swell) &&
                SwellSite.Equals(asIdentifier.SwellSite) &&
                ScanDateTime.Equals(asIdentifier.ScanDateTime);
        }

        /// <summary>
        /// XOR of the same four parts that Equals compares keeps equal identifiers on equal hashes.
        /// </summary>
        public override int GetHashCode()
        {
            return VesselID.GetHashCode() ^
                ScanDateTime.GetHashCode() ^
                Swell.GetHashCode() ^
                SwellSite.GetHashCode();
        }


        /// <summary>
        /// Example: vessel 7 gives text starting VId=7, then the scan time in quotes, then swell
        /// and site joined by a dash.
        /// </summary>
        public override string ToString()
        {
            return "VId={0} '{1}' {2}-{3}"
                .FormatSafe(
                VesselID,
                ScanDateTime.ToStringDebug(),
                Swell.ToString(),
                SwellSite.ToString());
        }

        /// <summary>
        /// A null identifier yields an empty string instead of throwing.
        /// </summary>
        public static string ToString(ScanVesselImageStackIdentifier svi)
        {
            if (svi != null)
            {
                return svi.ToString();
            }
            return "";
        }

        /// <summary>
        /// The same reference, including both null, gives true; exactly one null gives false;
        /// otherwise the instance Equals of lhs decides.
        /// </summary>
        public static bool Equals(IScanVesselImageStackIdentifier lhs, IScanVesselImageStackIdentifier rhs)
        {
            if (Object.ReferenceEquals(lhs, rhs))
            {
                return true;
            }
            if (lhs == null)
            {
                return false;
            }
            if (rhs == null)
            {
                return false;
            }
            return lhs.Equals(rhs);
        }

        /// <summary>
        /// Chips are compared only after the identifiers already match.
        /// </summary>
        public static bool EqualsIdentifierExtended(IScanVesselImageStackIdentifier lhsA, Models.Domain.Jobs.ProcDefs.ImageStacks.ProcDefImageStackChip lhsB, IScanVesselImageStackIdentifier rhsA, Models.Domain.Jobs.ProcDefs.ImageStacks.ProcDefImageStackChip rhsB)
        {
            if (!Equals(lhsA, rhsA))
            {
                return false;
            }

            return Models.Domain.Jobs.ProcDefs.ImageStacks.ProcDefImageStackChip.EqualChips(lhsB, rhsB);
        }

        /// <summary>
        /// Both conversions build new swell and site objects, so the result does not hold this
        /// identifier's part objects.
        /// </summary>
        public SwellSitePair ToSwellSitePair()
        {
            var w = new Swell(this.Swell);
            var s = new SwellSite(this.SwellSite);
            return new SwellSitePair(w, s);
        }

        public ImageSite ToImageSite()
        {
            var w = new Swell(this.Swell);
            var s = new SwellSite(this.SwellSite);
            return new ImageSite(w, s);
        }
    }

    /// <summary>
    /// Counts how often each identifier is added, using the value equality above, so separate but
    /// equal identifiers count together. Example: adding A, B, then an equal copy of A gives
    /// GetCount(A) = 2 and GetCount(B) = 1.
    /// </summary>
    public class ScanVesselImageStackIdentifierBag
    {
        private System.Collections.Generic.Dictionary<ScanVesselImageStackIdentifier, Int32> CountByID;

        public ScanVesselImageStackIdentifierBag()
        {
            CountByID = new global::System.Collections.Generic.Dictionary<ScanVesselImageStackIdentifier, int>();
        }

        /// <summary>
        /// A null identifier throws ArgumentNullException from the dictionary.
        /// </summary>
        public void Add(ScanVesselImageStackIdentifier i)
        {
            int Value;
            if (CountByID.TryGetValue(i, out Value))
            {
                CountByID[i] = Value + 1;
                return;
            }
            CountByID[i] = 1;
        }

        public int GetCount(ScanVesselImageStackIdentifier i)
        {
            Int32 Value;
            // TryGetValue leaves Value at 0 for an unseen identifier, so the result is 0 without a
            // separate check.
            CountByID.TryGetValue(i, out Value);
            return Value;
        }
    }

    /// <summary>
    /// Serializable snapshot with public fields; the parameterless constructor is the one Json.NET
    /// is told to use when reading.
    /// </summary>
    [Newtonsoft.Json.JsonObjectAttribute]
    public class ScanVesselImageStackIdentifierState
    {
        public int                  VesselID;
        public System.DateTime      ScanDateTime;
        public SwellState           Swell;
        public SwellSiteState       SwellSite;

        [Newtonsoft.Json.JsonConstructorAttribute]
        public ScanVesselImageStackIdentifierState()
        {

        }

        /// <summary>
        /// Chosen for ScanVesselImageStackIdentifier arguments at compile time and does the same
        /// conversion as the interface overload below.
        /// </summary>
        public ScanVesselImageStackIdentifierState(ScanVesselImageStackIdentifier s)
        {
            this.VesselID           = s.VesselID;
            this.ScanDateTime       = s.ScanDateTime.ToDateTime();
            this.Swell              = new SwellState(s.Swell);
            this.SwellSite          = new SwellSiteState(s.SwellSite);
        }

        public ScanVesselImageStackIdentifierState(IScanVesselImageStackIdentifier s)
        {
            this.VesselID           = s.VesselID;
            this.ScanDateTime       = s.ScanDateTime.ToDateTime();
            this.Swell              = new SwellState(s.Swell);
            this.SwellSite          = new SwellSiteState(s.SwellSite);
        }
    }

    /// <summary>
    /// Stores the arrays as given, without copying, so later changes to them change the scope.
    /// </summary>
    public class ImageStackTimeSpaceScope
    {
        private ScanDateTime[]          _ScanDateTimes;
        private Swell[]                 _Swells;
        private SwellSite[]             _SwellSites;

        /// <summary>
        /// Converts each state array back to domain objects; a null array throws from Select before
        /// the null check in the other constructor is reached.
        /// </summary>
        public ImageStackTimeSpaceScope(ImageStackTimeSpaceScopeState aState)
            :
            this(
                aState.ScanDateTimes.Select(sdt => new ScanDateTime(sdt)).ToArray(),
                aState.Swells.Select(s => new Swell(s)).ToArray(),
                aState.SwellSites.Select(ss => new SwellSite(ss)).ToArray()
             )
        {
        }

        public ImageStackTimeSpaceScope(ScanDateTime[] scanDateTimes, Swell[] swells, SwellSite[] swellSites)
        {
            SnAssert.NotNull(scanDateTimes, swells, swellSites);
            _ScanDateTimes          = scanDateTimes;
            _Swells                 = swells;
            _SwellSites             = swellSites;
        }

        public System.Collections.Generic.IEnumerable<ScanDateTime>  ScanDateTimes { get { return _ScanDateTimes; } }
        public System.Collections.Generic.IEnumerable<Swell>  Swells { get { return _Swells; } }
        public System.Collections.Generic.IEnumerable<SwellSite> SwellSites { get { return _SwellSites; } }

        /// <summary>
        /// Counts every combination: 3 times, 4 swells and 2 sites give 24; any empty array gives
        /// 0.
        /// </summary>
        public Int32 ImageCount
        {
            get
            {
                return _ScanDateTimes.Length * _Swells.Length * _SwellSites.Length;
            }
        }

        /// <summary>
        /// Checks each part against its own set using the parts' Equals; the vessel ID is not
        /// compared.
        /// </summary>
        public bool Contains(IScanVesselImageStackIdentifier identifer)
        {
            return this.ScanDateTimes.Contains(identifer.ScanDateTime) &&
                    this.Swells.Contains(identifer.Swell) &&
                    this.SwellSites.Contains(identifer.SwellSite);
        }
    }

    /// <summary>
    /// The parameterless constructor leaves all three arrays null, which the scope constructor
    /// taking this state cannot convert.
    /// </summary>
    public class ImageStackTimeSpaceScopeState
    {
        public System.DateTime[]            ScanDateTimes;
        public SwellState[]                 Swells;
        public SwellSiteState[]             SwellSites;

        public ImageStackTimeSpaceScopeState()
        {
        }

        public ImageStackTimeSpaceScopeState(ImageStackTimeSpaceScope val)
        {
            this.ScanDateTimes  = val.ScanDateTimes.Select(x => x.ToDateTime()).ToArray();
            this.Swells         = val.Swells.Select(x => new SwellState(x)).ToArray();
            this.SwellSites     = val.SwellSites.Select(x => new SwellSiteState(x)).ToArray();
        }
    }
        
}
