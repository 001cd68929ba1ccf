/*
 * Converts an IcLicenseSet to and from XML: a licenseItemSet root with one licenseItem child per
 * grant, each named by its name attribute and carrying either a value attribute or a validUntil
 * date. Reading loads the whole file into an XDocument and walks the children once, dispatching on
 * the name. Writing emits items in a fixed order and saves them to the file. Acquisition and
 * AlysJob type items are matched against the codes whose types require a license, so unmatched
 * names and items without a name are ignored on read.
 */
using System;
using System.Linq;
using Solletra.IncuCyte.Models.Domain.Acquisition;

using System.IO;
using System.Xml.Linq;
using Solletra.Xml.Linq;
using Solletra.IO;

using Solletra.IncuCyte.Models.Devices.Editions;
using Solletra.Xml;
using Solletra.IncuCyte.Models.Domain.Jobs;

namespace Solletra.IncuCyte.LicenseValidation {
    public class IcLicenseSetIO {

        #region File IO

        /// <summary>
        /// Fails with an InvalidOperationException from SnExFactory, before any XML is parsed, when
        /// the file is absent.
        /// </summary>
        public IcLicenseSet ReadLicenseSet( FileInfo f ) {
            SnAssert.NotNull( f );
            if ( !f.Exists )
                throw SnExFactory.NewInvalidOperationException( "Saved LicenseSet file '{0}' does not exist.", f.FullName );

            XDocument xdoc = XDocument.Load( f.FullName );
            return FromXElement( xdoc.Root );
        }
        /// <summary>
        /// The target is removed through SnIO.DeleteFile before the new XML is saved to the same
        /// path.
        /// </summary>
        public void WriteLicenseSet( IcLicenseSet val, FileInfo f ) {
            SnAssert.NotNull( val, f );
            SnIO.DeleteFile( f, 2, 200 );
            ToXElement( val ).Save( f.FullName );
        }
        #endregion

        #region XML

        /// <summary>
        /// Later items override earlier ones for the edition, the device tag and the single
        /// features, and a repeated acquisition or AlysJob type is replaced through the Add
        /// methods' rule; objective ID items accumulate instead.
        /// </summary>
        public IcLicenseSet FromXElement( XElement xe ) {
            xe.AssertLocalName( "licenseItemSet" );
            var val = new IcLicenseSet();

            // Computed once so that each item's name can be compared against type codes as
            // strings; only types with RequiresLicense set can be read back, so a saved type
            // without that flag is dropped on load.
            string[] allLicensableAcqTypes = Models.Domain.Acquisition.AcquisitionType.All
                    .Where( acqT => acqT.RequiresLicense )
                    .Select( acqT => acqT.TypeCode.ToString() )
                    .ToArray();

            string[] allLicensableAlysJobTypes = Models.Domain.Jobs.JobType.All
               .Where( alysjT => alysjT.RequiresLicense )
               .Select( alysjT => alysjT.TypeCode.ToString() )
               .ToArray();

            bool editionFound = false;
            string val_txt = "value";
            foreach ( var license in xe.Elements() ) {
                var attName = license.Attribute( "name" );
                if ( attName != null ) {
                    if ( attName.Value == nameof( IcEdition ) ) {
                        editionFound = true;
                        var attVal = license.Attribute( val_txt );
                        if ( attVal != null ) {
                            // The edition is stored as its integer value; int.Parse throws on
                            // non-numeric text, which aborts the whole read.
                            int ed = int.Parse( attVal.Value );
                            val.Edition = ed.ToIcEditionCode();
                        } else {
                            throw GetMissingAttributeEx( attName.Value, val_txt );
                        }

                    } else if (attName.Value == "LicensedObjectiveIdCommaList") {
                        var attVal = license.Attribute( val_txt );
                        if (attVal != null ) {
                            // Splits on commas and trims each part, so "3, 5,7" adds IDs 3, 5 and
                            // 7; a part that is not an integer throws a FormatException.
                            var r = attVal.Value.Split(',');
                            foreach ( var item in r ) {
                                int id = int.Parse( item.Trim() );
                                val.AddLicensedObjectiveID( id );
                            }
                        } else {
                            throw GetMissingAttributeEx( attName.Value, val_txt );
                        }
                    } else if ( attName.Value == "DeviceTag" ) {
                        var attVal = license.Attribute( val_txt );
                        if ( attVal != null ) {
                            val.DeviceTag = attVal.Value;
                        } else {
                            throw GetMissingAttributeEx( attName.Value, val_txt );
                        }
                    } else if ( attName.Value == "ControllerUpdates" ) {
                        // Blank validUntil text yields IcLicense.DefaultUntil (Never) through
                        // GetAttributeValue_DateTimeState.
                        var date = GetAttributeValue_DateTimeState( license, "validUntil" );
                        val.ControllerUpdates = new IcLicense( date );
                    } else if ( attName.Value == "ColorCubeSupport" ) {
                        var date = GetAttributeValue_DateTimeState( license, "validUntil" );
                        val.ColorCubeSupport = new IcLicense( date );
                    } else if ( attName.Value == "MayCreateDemos" ) {
                        var date = GetAttributeValue_DateTimeState( license, "validUntil" );
                        val.MayCreateDemos = new IcLicense( date );
                    } else if ( attName.Value == "KolSnaAnyColor" ) {
                        var date = GetAttributeValue_DateTimeState( license, "validUntil" );
                        val.SnaAnyColor = new IcLicense( date );

                    } else if ( allLicensableAcqTypes.Contains( attName.Value ) ) {
                        var date = GetAttributeValue_DateTimeState( license, "validUntil" );
                        // A failed enum parse or license construction is traced and that item is
                        // skipped, so the rest of the read continues.
                        try {
                            var newLicense = new AcquisitionTypeLicense(
                                (AcquisitionTypeCode)Enum.Parse( typeof( AcquisitionTypeCode ), attName.Value ),
                                date );
                            val.AddAcquisitionType( newLicense );
                            continue;
                        } catch ( Exception ex ) {
                            SnTrace.WriteLine( ex.Message );
                        }
                    } else if ( allLicensableAlysJobTypes.Contains( attName.Value ) ) {
                        var date = GetAttributeValue_DateTimeState( license, "validUntil" );
                        try {
                            var newLicense = new AlysJobTypeLicense(
                                (JobTypeCode)Enum.Parse( typeof( JobTypeCode ), attName.Value ),
                                date );
                            val.AddAlysJobType( newLicense );
                        } catch ( Exception ex ) {
                            SnTrace.WriteLine( ex.Message );
                        }
                    }
                }
            }
            // A file with no edition item gets FullFeatures, and EditionFound records whether the
            // edition came from the file.
            val.EditionFound = editionFound;
            if ( !editionFound ) {
                val.Edition = IcEditionCode.FullFeatures;
            }
            return val;
        }

        /// <summary>
        /// Builds the exception thrown when a named item lacks its value attribute, naming both the
        /// item and the attribute so the bad item can be found.
        /// </summary>
        private UnexpectedCaseException GetMissingAttributeEx( string itemName, string attributeName ) {
            return new UnexpectedCaseException( "Found item " + itemName + " but did not find expected attribute " + attributeName + "." );
        }
        /// <summary>
        /// Writes the device tag and edition first, the objective list only when the edition
        /// explicitly licenses objectives, then the four feature dates and one item per acquisition
        /// and AlysJob type; these are the names FromXElement looks for, for example
        /// nameof(IcEdition) gives "IcEdition".
        /// </summary>
        public XElement ToXElement( IcLicenseSet val ) {
            XElement res = new XElement( "licenseItemSet" );
            res.Add( new XElement( "licenseItem",
                MakeNameAttribute( nameof( IcLicenseSet.DeviceTag ) ),
                MakeValueAttribute( val.DeviceTag ) ) );

            // The edition is written as its integer value so that the int.Parse in FromXElement
            // can read it back through ToIcEditionCode.
            res.Add( new XElement( "licenseItem",
                MakeNameAttribute( nameof( IcEdition ) ),
                MakeValueAttribute( val.Edition.ToValue().ToString() ) ) );

            if ( val.Edition.ToIcEdition().ExplicitlyLicensesObjectives ) {
                var idlist = string.Join( ",", val.LicensedObjectiveIDs );
                res.Add( new XElement( "licenseItem",
                    MakeNameAttribute( "LicensedObjectiveIdCommaList" ),
                    MakeValueAttribute( idlist ) ) );
            }

            res.Add( MakeXE( "ControllerUpdates", val.ControllerUpdates.ValidUntil ) );
            res.Add( MakeXE( "ColorCubeSupport", val.ColorCubeSupport.ValidUntil ) );
            res.Add( MakeXE( "MayCreateDemos", val.MayCreateDemos.ValidUntil ) );
            res.Add( MakeXE( "KolSnaAnyColor", val.SnaAnyColor.ValidUntil ) );

            foreach ( var acqT in val.AcquisitionTypes ) {
                res.Add( MakeXE( acqT.AcquisitionType.ToString(), acqT.ValidUntil ) );
            }
            foreach ( var alysT in val.AlysJobTypes ) {
                res.Add( MakeXE( alysT.AlysJobType.ToString(), alysT.ValidUntil ) );
            }

            return res;
        }

        private XElement MakeXE( string name, DateTime validUntil ) {
            return new XElement( "licenseItem",
                MakeNameAttribute( name ),
                MakeValidUntilAttribute( validUntil ) );
        }

        private XAttribute MakeNameAttribute( string name ) {
            return new XAttribute( "name", name );
        }
        private XAttribute MakeValueAttribute( string name ) {
            return new XAttribute( "value", name );
        }

        /// <summary>
        /// Uses the invariant-culture text form, which is paired with ParseDateTimeInvariant on
        /// read.
        /// </summary>
        private XAttribute MakeValidUntilAttribute( DateTime validUntil ) {
            var strState = validUntil.ToStringInvariant();
            return new XAttribute( "validUntil", strState );
        }

        private DateTime GetAttributeValue_DateTimeState(
            XElement xe
            , string attributeName
            ) {
            // Empty or whitespace-only text maps to DefaultUntil; any other text must parse as an
            // invariant date or the read fails.
            var valueStr = xe.Attribute( attributeName ).Value;
            if ( string.IsNullOrWhiteSpace( valueStr ) ) {
                return IcLicense.DefaultUntil;
            }
            return SnDateTime.ParseDateTimeInvariant( valueStr );
        }
        #endregion
    }
}
