/*
 * Gathers the license grants for one device: a device tag, an edition, licensed objective IDs,
 * four single-feature licenses and per-code lists of acquisition type and AlysJobType licenses.
 * Loading and saving go through IcLicenseSetIO as XML. The feature setters replace null with a
 * fresh IcLicense, so once constructed these properties are never null and Description can format
 * them without checks. The two lists are exposed read-only, and changes go through the Add, Remove
 * and Clear methods, which keep at most one entry per code.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Solletra.IncuCyte.Models.Domain.Acquisition;
using System.IO;
using Solletra.IncuCyte.Models.Devices.Editions;
using Solletra.IncuCyte.Models.Domain.Jobs;


namespace Solletra.IncuCyte.LicenseValidation {
    public class IcLicenseSet {

        #region File I/O

        /// <summary>
        /// Delegates to a new IcLicenseSetIO on each call; reading throws if the file is missing or
        /// its root element is not licenseItemSet.
        /// </summary>
        public static IcLicenseSet Load( FileInfo fi ) {
            IcLicenseSetIO io = new IcLicenseSetIO();
            return io.ReadLicenseSet( fi );
        }
        /// <summary>
        /// Writes through IcLicenseSetIO, which removes the old file before saving the XML.
        /// </summary>
        public static void Save( IcLicenseSet val, FileInfo fi ) {
            IcLicenseSetIO io = new IcLicenseSetIO();
            io.WriteLicenseSet( val, fi );
        }
        #endregion

        #region Constructors

        public IcLicenseSet(): this( "" ) { }

        /// <summary>
        /// Starts every feature at the default license (Never) and the edition at Uninitialized;
        /// IcLicenseSetIO uses the empty-tag overload and then fills the values from XML.
        /// </summary>
        public IcLicenseSet( string aDeviceTag ) {
            DeviceTag = aDeviceTag;
            ControllerUpdates = new IcLicense();
            ColorCubeSupport = new IcLicense();
            MayCreateDemos = new IcLicense();
            SnaAnyColor = new IcLicense();
            AcquisitionTypes = new List<AcquisitionTypeLicense>();
            AlysJobTypes = new List<AlysJobTypeLicense>();
            Edition = IcEditionCode.Uninitialized; 
            _LicensedObjectiveIDs = new List<int>();
        }
        #endregion

        #region properties


        public string DeviceTag{ get; set; }

        /// <summary>
        /// Backing field for ControllerUpdates; the setter swaps null for a default (Never)
        /// license, and the feature properties below follow the same pattern.
        /// </summary>
        IcLicense _ControllerUpdates;
        public IcLicense ControllerUpdates {
            get { return _ControllerUpdates; }
            set {
                if ( value == null ) {
                    _ControllerUpdates = new IcLicense();
                } else {
                    _ControllerUpdates = value;
                }
            }
        }
        IcLicense _ColorCubeSupport;
        public IcLicense ColorCubeSupport {
            get { return _ColorCubeSupport; }
            set {
                if ( value == null ) {
                    _ColorCubeSupport = new IcLicense();
                } else {
                    _ColorCubeSupport = value;
                }
            }
        }
        IcLicense _MayCreateDemos;
        public IcLicense MayCreateDemos {
            get { return _MayCreateDemos; }
            set {
                if ( value == null ) {
                    _MayCreateDemos = new IcLicense();
                } else {
                    _MayCreateDemos = value;
                }
            }
        }

        List<AcquisitionTypeLicense> _AcquisitionTypes;
        /// <summary>
        /// The getter returns the backing list itself as an IEnumerable; the private setter copies
        /// any given sequence into a new list and turns null into an empty one, which is how
        /// ClearAcquisitionTypes works.
        /// </summary>
        public IEnumerable<AcquisitionTypeLicense> AcquisitionTypes {
            get { return _AcquisitionTypes; }
            private set {
                if ( value == null ) {
                    _AcquisitionTypes = new List<AcquisitionTypeLicense>();
                } else {
                    _AcquisitionTypes = new List<AcquisitionTypeLicense>( value );
                }
            }
        }

        public void ClearAcquisitionTypes() {
            AcquisitionTypes = null;
        }

        public void AddAcquisitionType( AcquisitionTypeCode acqT, DateTime validUntil ) {
            AddAcquisitionType( new AcquisitionTypeLicense( acqT, validUntil ) );
        }
        /// <summary>
        /// Removes every existing entry with the same code before adding, so a later license for a
        /// code replaces an earlier one: adding a code with one date and then with another leaves
        /// only the second.
        /// </summary>
        public void AddAcquisitionType( AcquisitionTypeLicense val ) {
            SnAssert.NotNull( val );
            RemoveAllAcquisitionTypes( val.AcquisitionType );
            _AcquisitionTypes.Add( val );
        }
        public void RemoveAllAcquisitionTypes( AcquisitionTypeCode val ) {
            _AcquisitionTypes.RemoveAll( x => x.AcquisitionType == val );
        }

        /// <summary>
        /// Returns the single entry for the code, or the default (null) when none was added.
        /// </summary>
        public AcquisitionTypeLicense GetAcquisitionType( AcquisitionTypeCode val ) {
            return AcquisitionTypes.Where( x => x.AcquisitionType == val ).FirstOrDefault();
        }



        List<AlysJobTypeLicense> _AlysJobTypes;
        public IEnumerable<AlysJobTypeLicense> AlysJobTypes {
            get { return _AlysJobTypes; }
            private set {
                if ( value == null ) {
                    _AlysJobTypes = new List<AlysJobTypeLicense>();
                } else {
                    _AlysJobTypes = new List<AlysJobTypeLicense>( value );
                }
            }
        }

        public void ClearAlysJobTypes() {
            AlysJobTypes = null;
        }

        public void AddAlysJobType( JobTypeCode alysjT, DateTime validUntil ) {
            AddAlysJobType( new AlysJobTypeLicense( alysjT, validUntil ) );
        }
        /// <summary>
        /// Follows the same replace-by-code rule as AddAcquisitionType, keyed on AlysJobType.
        /// </summary>
        public void AddAlysJobType( AlysJobTypeLicense val ) {
            SnAssert.NotNull( val );
            RemoveAllAlysJobTypes( val.AlysJobType );
            _AlysJobTypes.Add( val );
        }
        public void RemoveAllAlysJobTypes( JobTypeCode val ) {
            _AlysJobTypes.RemoveAll( x => x.AlysJobType == val );
        }

        public AlysJobTypeLicense GetAlysJobType( JobTypeCode val ) {
            return AlysJobTypes.Where( x => x.AlysJobType == val ).FirstOrDefault();
        }




        /// <summary>
        /// Backing field for SnaAnyColor, which is read from and written to XML under the
        /// KolSnaAnyColor name.
        /// </summary>
        IcLicense _KolSnaAnyColor;
        public IcLicense SnaAnyColor {
            get { return _KolSnaAnyColor; }
            set {
                if ( value == null ) {
                    _KolSnaAnyColor = new IcLicense();
                } else {
                    _KolSnaAnyColor = value;
                }
            }
        }

        /// <summary>
        /// set to true if found in a license. 
        /// Used to set default to full feature when the license 
        /// does not specify a specific edition
        /// </summary>
        public bool EditionFound { get; set; }

        /// <summary>
        /// Stays Uninitialized until set; IcLicenseSetIO sets it from the file or, when the file
        /// has no edition item, to FullFeatures.
        /// </summary>
        public IcEditionCode Edition { get; set; }

        List<int> _LicensedObjectiveIDs;

        public IEnumerable<int> LicensedObjectiveIDs { get { return _LicensedObjectiveIDs; } }

        /// <summary>
        /// There is no duplicate check: each call appends, so repeated IDs stay in the list.
        /// </summary>
        public void AddLicensedObjectiveID( int id ) {
            _LicensedObjectiveIDs.Add( id );
        }


        #endregion

        #region Output

        /// <summary>
        /// Builds a one-line summary for tracing; objective IDs are included only when the edition
        /// explicitly licenses objectives.
        /// </summary>
        public string Description {
            get {
                var sb = new StringBuilder();
                sb.AppendFormat( "DeviceTag={0} ", DeviceTag );

                sb.AppendFormat( "{0}={1} ({2})",
                    nameof( Edition ),
                    Edition, 
                    EditionFound );
                // Any exception from converting the edition is traced and only drops the objective
                // IDs, so the rest of the summary is still built.
                try {
                    var ed = Edition.ToIcEdition();
                    if ( ed.ExplicitlyLicensesObjectives ) {
                        sb.Append( "\tObjectiveIDs: " + string.Join( ", ", LicensedObjectiveIDs ) );
                    }
                } catch ( Exception ex ) {
                    SnTrace.WriteLine( ex );
                }

                sb.AppendFormat( "ControllerUpdates={0} ", ControllerUpdates.ToString() );
                sb.AppendFormat( "ColorCubeSupport={0} ", ColorCubeSupport.ToString() );
                sb.AppendFormat( "MayCreateDemos={0} ", MayCreateDemos.ToString() );
                sb.AppendFormat( "KOLEnabled=" + SnaAnyColor.ToString() );

                sb.Append( "AcquisitionTypes={" );
                // Remembers the length right after the opening brace, and a separator is added
                // only once something follows it, so the list reads {A, B} with no leading comma.
                var startLength = sb.Length;
                foreach ( var s in AcquisitionTypes ) {
                    if ( sb.Length > startLength ) sb.AppendFormat( ", " );
                    sb.Append( s.ToString() );
                }
                sb.Append( "} " );


                sb.Append( "AlysJobTypes={" );
                startLength = sb.Length;
                foreach ( var s in AlysJobTypes ) {
                    if ( sb.Length > startLength ) sb.AppendFormat( ", " );
                    sb.Append( s.ToString() );
                }
                sb.Append( "}" );

                return sb.ToString();
            }
        }
        #endregion
    }
}
