/*
 * A mutable data row for vessel documentation. The value constructor, which the copy constructor
 * also uses, passes Name, CellType and Notes through FilterOutCharsInvalidForXml, while null
 * values stay null through ?.. Values assigned later through setters, or after the parameterless
 * constructor, are not filtered.
 */
using System;
using System.Data.Linq.Mapping;
using Solletra.IncuCyte.Models.Data.Interfaces;

namespace Solletra.IncuCyte.Models.Data.TableRows
{
    public class VesselDocumentationDataRow : IDataVesselDocumentation
    {

        public VesselDocumentationDataRow
            (
            int aVesselDocumentationID, 
            string aName, 
            string aCellType, 
            short aPassage, 
            string aNotes, 
            int aUserID, 
            int? aPlateMapInfoID,
            byte[] version)
        {
            VesselDocumentationID = aVesselDocumentationID;
            // Filtered only here; a later Name assignment is stored as given.
            Name = aName?.FilterOutCharsInvalidForXml();
            CellType = aCellType?.FilterOutCharsInvalidForXml();
            Passage = aPassage;
            Notes = aNotes?.FilterOutCharsInvalidForXml();
            UserID = aUserID;
            PlateMapInfoID = aPlateMapInfoID;
            // The array reference is stored as is, so this row and its source share the same
            // Version bytes.
            Version = version;
        }

        public VesselDocumentationDataRow(IDataVesselDocumentation v) : 
            this(v.VesselDocumentationID, v.Name, v.CellType, v.Passage, v.Notes, v.UserID, v.PlateMapInfoID, v.Version)
        {

        }
  
        public VesselDocumentationDataRow()
        {

        }

        public int VesselDocumentationID { get; set; }

        public string Name { get; set; }

        public string CellType { get; set; }

        public short Passage { get; set; }

        public string Notes { get; set; }

        public int UserID { get; set; }

        public int? PlateMapInfoID { get; set; }

        public Byte[] Version { get; set; }
    }

}
