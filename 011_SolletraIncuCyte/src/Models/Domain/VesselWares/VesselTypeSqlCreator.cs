#region Includes
// IncuCyte Classes
using Solletra.IncuCyte.Models.Data;
using Solletra.IncuCyte.Models.Data.EntityFramework;
using Solletra.IncuCyte.Models.Data.EntityFramework.Extensions;
using Solletra.IncuCyte.Models.Devices.Optics;

// Solletra Extensions
using Solletra.IncuCyte.Models.Domain.Acquisition;
using Solletra.IncuCyte.Models.Domain.Vessels;

//Extension Methods

// Standard Printing Classes

//Standard Classes
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Linq.Expressions;
using System.Text;
using System.Xml.Linq;
#endregion

namespace Solletra.IncuCyte.Models.Domain.VesselWares
{
    using EfScanPattern = Solletra.IncuCyte.Models.Data.EntityFramework.ScanPattern;
    using EfVesselTypeManufacturer = Solletra.IncuCyte.Models.Data.EntityFramework.VesselTypeManufacturer;
    /// <summary>
    /// A class that can be used to generate the SQL to Insert or Update a vessel type derived from one of
    /// the VesselType Xml Wrappers in the IncuCyte/XmlWrappers directory.
    /// 
    /// NOTE: No attempt to validate this SQL is made, validation is left entirely to the caller.
    /// 
    /// WARNING:  Do Not add validation to this class without changing the VesselPersister so that vessels are
    /// validated before being stored on the database.
    /// </summary>
    public class VesselTypeSqlCreator
    {
        /// <summary>
        /// Builds a SQL script that upserts one vessel type from its XML description and appends
        /// the script to a file. GenerateSqlForVesselType parses the XML into a
        /// VesselTypeXmlWrapper, and InsertVessel emits a DECLARE for a per-vessel-type SQL
        /// variable. It then emits a block for each of X04Wrapper, X10Wrapper and X20Wrapper:
        /// manufacturer, vessel type and magnification upserts, deletes of child rows, valid swells
        /// and sample scan patterns. Next come vertices, catalog entries and acquisition types, and
        /// the script ends with GO. Every statement goes through AccumulateVesselDef into one
        /// shared StringBuilder, and WriteFile appends that builder to the file and then empties
        /// it. The format held in _declareSwell names the SQL variable that captures each new scan
        /// pattern's identity so that its swell rows can refer to it.
        /// </summary>
        private const string _declareSwell = " @SpID{0}";

        /// <summary>
        /// The file to dump the SQL to
        /// </summary>
        private FileInfo _sqlFile = null;

        /// <summary>
        /// A string that will build the script for the vessel types as needed to insert into PreProd IncuCyteDB
        /// </summary>
        private StringBuilder _sqlStringBuilder = new StringBuilder();

        #region Constructors
        
        /// <summary>
        /// Constructs this vessel type SQL creator.
        /// </summary>
        /// <param name="sqlFilePath">The filepath of the output SQL file</param>
        public VesselTypeSqlCreator(string sqlFilePath)
        {
            // FileInfo only records the path; the file is neither opened nor checked here, so a
            // missing file is created later when WriteFile appends to it.
            _sqlFile = new FileInfo(sqlFilePath);
        }

        #endregion
        #region Public Methods 
        #region GenerateSqlForVesselType

        /// <summary>
        /// Public entry point; each call appends one complete vessel-type batch to the file, so
        /// calling it for several elements builds up a multi-vessel script.
        /// </summary>
        public void GenerateSqlForVesselType(XElement elem)
        {
            elem.Elements("vesselType");

            //Convert the XElement to an Vessel Type Wrapper to simplify serializing/deserializing
            VesselTypeXmlWrapper wrapper = new VesselTypeXmlWrapper();
            // All later SQL is generated from this wrapper's X04Wrapper, X10Wrapper and X20Wrapper
            // sections, so the element must carry all three.
            wrapper.FromXElement(elem);

            //First turn the elements into vessels
            InsertVessel(wrapper);
            // Writing comes last so the file only receives a vessel type whose whole script was
            // built; an exception thrown earlier, such as from ValidateScanPattern, leaves the
            // file untouched.
            WriteFile();
        }

        #endregion
        #endregion

        #region Private Methods 

        /// <summary>
        /// Initializes the global variable for the vessel type ID
        /// </summary>
        /// <param name="vesselTypeID"></param>
        private void InitSql(int vesselTypeID)
        {
            // Must be the first statement of the batch, because every later SET and scan pattern
            // swell insert refers to this variable. For ID 57 this emits "DECLARE  @SpID57 INT;",
            // and the doubled space comes from the leading space in the format.
            AccumulateVesselDef(StringExtensions.FormatSafe("DECLARE {0} INT;", new object[] { GetVariableForVesselTypeID(vesselTypeID) }));
        }

        private string GetVariableForVesselTypeID(int vesselTypeID)
        {
            // Produces the variable name for a vessel type, e.g. 57 gives " @SpID57". The same
            // name is used for the DECLARE, the SET after each scan pattern insert and the swell
            // inserts, so all three must go through this method.
            return StringExtensions.FormatSafe(_declareSwell, new object[] { vesselTypeID });
        }

        /// <summary>
        /// Inserts the vessel into the database with the sql commands
        /// </summary>
        /// <param name="v"></param>
        private void InsertVessel(VesselTypeXmlWrapper v)
        {
            // The variable is declared from the X20 wrapper's ID, so the three wrappers are
            // expected to share one vessel type ID.
            InitSql(v.X20Wrapper.VesselType.ID);
            // Each of these calls emits delete statements keyed on the vessel type ID, clearing
            // acquisition types, catalog entries and vertices. That is why the inserts for those
            // tables below must come after all three calls; placed earlier, a later wrapper's
            // delete would remove them.
            InsertVessel(v.X04Wrapper);
            InsertVessel(v.X10Wrapper);
            InsertVessel(v.X20Wrapper);

            //Get this once.
            short id = Convert.ToInt16(v.X20Wrapper.VesselType.ID);

            // Inserts the group of vertices to the configuration
            VertexList _vertexList = new VertexList(v.X20Wrapper.VesselType.OuterVertices.Distinct());
            // Distinct drops repeated points before indexing, so outer vertices (0,0),(1,0),(0,0)
            // are stored as two rows with VertexIndex 0 and 1.
            InsertVesselTypeOuterVertices(_vertexList, id);
            VertexList _innerVertexList = new VertexList(v.X20Wrapper.VesselType.InnerVertices.Distinct());
            InsertVesselTypeInnerVertices(_innerVertexList, id);
            // Only the X20 wrapper's vessel type supplies vertices, catalog entries and
            // acquisition types; these rows are shared by all magnifications.
            InsertVesselTypeCatalogEntries(v.X20Wrapper.VesselType.CatalogEntries.Distinct().ToList(), id);
            InsertVesselTypeAcquisitionTypes(v.X20Wrapper.VesselType.ValidVesselScanTypesCodes.Distinct().ToList(), id);

            // GO ends the batch, and the SpID variable goes out of scope with it; a following
            // vessel type in the same file declares its own variable.
            AccumulateVesselDef("GO");
        
        }
        #region Vessel Type Magnification
        /// <summary>
        /// Yields the two key columns, vessel type ID and magnification ID, that identify a
        /// magnification row for its upsert, so each magnification of a vessel type has its own
        /// row.
        /// </summary>
        private IEnumerable<ColumnNameValuePair> MagValConditions(VesselTypeObjectiveMagnificationType magVessel)
        {
            yield return new ColumnNameValuePair(magVessel.GetColumnNameForProperty(() => magVessel.VesselTypeID), magVessel.VesselTypeID.ToString());
            yield return new ColumnNameValuePair(magVessel.GetColumnNameForProperty(() => magVessel.ObjectiveMagnificationTypeID), magVessel.ObjectiveMagnificationTypeID.ToString());
        }
        #endregion

        #region Vessel Type InnerVertices
        private void InsertVesselTypeInnerVertices(VertexList vertexList,short vesselTypeID)
        {
            // The inner and outer wrappers differ only in the entity type passed in, which picks
            // the target table for the shared insert loop.
            InsertVerticesCmd(typeof(VesselTypeInnerVertice), vertexList, vesselTypeID);
        }
        #endregion
        #region Vessel Type OuterVertices
        private void InsertVesselTypeOuterVertices(VertexList vertexList, short vesselTypeID)
        {
            InsertVerticesCmd(typeof(VesselTypeOuterVertice),vertexList, vesselTypeID);
        }
        #endregion

        /// <summary>
        /// Emits one insert per vertex, using the list position as VertexIndex, so the stored order
        /// follows the order of the deduplicated list. The type must have a parameterless
        /// constructor for Activator and must implement IVesselTypeVertice; otherwise the cast
        /// yields null and the property assignments fail.
        /// </summary>
        private void InsertVerticesCmd(Type type ,VertexList vertexList, short vesselTypeID)
        {
            for (int i = 0; i < vertexList.Count; i++)
            {
                var sm = Activator.CreateInstance(type) as IVesselTypeVertice;
                PointF vertex = vertexList.ElementAt(i);
                sm.VesselTypeID = vesselTypeID;
                sm.VertexIndex = i;
                sm.VertexX = vertex.X;
                sm.VertexY = vertex.Y;
                AccumulateVesselDef(sm.GetInsertCommand());
            }
        }
        #region Vessel Type Catalog Entries
        /// <summary>
        /// Emits one insert per catalog code, and an empty list emits nothing. Existing rows were
        /// already removed by DeleteForInsert.
        /// </summary>
        private void InsertVesselTypeCatalogEntries(List<string> list, short vesselTypeID)
        {
            foreach (string code in list)
            {
                VesselTypeCatalogEntry vtAt = new VesselTypeCatalogEntry();
                vtAt.VesselTypeID = vesselTypeID;
                vtAt.CatalogEntry = code;
                AccumulateVesselDef(vtAt.GetInsertCommand());
            }
        }
        #endregion
        #region Vessel Type Aquisitions

        /// <summary>
        /// OrderBy records each code's one-based position in the deduplicated list, so codes [A, B,
        /// A] become A=1 and B=2. Convert.ToByte throws an OverflowException past 255 entries, and
        /// it also throws for a code whose numeric value exceeds 255.
        /// </summary>
        private void InsertVesselTypeAcquisitionTypes(List<AcquisitionTypeCode> list, short vesselTypeID)
        {
            List<VesselTypeAcquisitionType> aqType = new List<VesselTypeAcquisitionType>();
            int index = 1;
            foreach (AcquisitionTypeCode code in list)
            {
                VesselTypeAcquisitionType vtAt = new VesselTypeAcquisitionType();
                vtAt.VesselTypeID = vesselTypeID;
                vtAt.AcquisitionTypeID = Convert.ToByte(code);
                vtAt.OrderBy = Convert.ToByte(index);
                aqType.Add(vtAt);
                index++;
            }

            // The inserts are appended only after the whole list is converted, so a conversion
            // failure part way through adds no partial set of statements.
            aqType.ForEach(x => AccumulateVesselDef(x.GetInsertCommand()));
        }
        #endregion

        #region Vessel Types
        /// <summary>
        /// Handles extracting the extra validation from the call to ScanPattern that V2 produces.
        /// The new method which validates this class does not contain any of the other validation
        /// so we will add that here.
        /// </summary>
        /// <param name="vessel"></param>
        private void InsertVessel(VesselStateScanPatternValidSwellsWrapper vessel)
        {
            //Handle the scan pattern validation
            ValidateScanPattern(vessel.ValidSwells.Distinct(), vessel.ScanPattern.Distinct(), vessel);

            // Both entities start empty and are filled by Apply before any SQL is generated from
            // them.
            Solletra.IncuCyte.Models.Data.EntityFramework.VesselType vType = new Solletra.IncuCyte.Models.Data.EntityFramework.VesselType();
            VesselTypeObjectiveMagnificationType magVessel = new VesselTypeObjectiveMagnificationType();

            //Now Apply those changes
            Apply(magVessel, vType, vessel);
            // The manufacturer is upserted by name before the vessel type, so that the vessel
            // type's SQL can resolve the manufacturer row by its name.
            var eManu = new EfVesselTypeManufacturer();
            eManu.Name = vessel.VesselType.ManufacturerName;
            // The name is wrapped in quotes with embedded single quotes doubled, so A'B becomes
            // 'A''B', and a null name becomes ''.
            AccumulateVesselDef(eManu.GetUpsertCommand(new ColumnNameValuePair(eManu.GetColumnNameForProperty(() => eManu.Name), StringExtensions.FormatSafe("'{0}'", new object[] { (eManu.Name ?? String.Empty).Replace("'", "''") }))));

            // The vessel type is upserted on its ID alone. The manufacturer ID set in Apply is
            // only int.MinValue, and the next line passes the generated SQL together with the
            // manufacturer name to AdjustManufacturerSql.
            var mysq = vType.GetUpsertCommand(new ColumnNameValuePair(vType.GetColumnNameForProperty(() => vType.VesselTypeID), vType.VesselTypeID.ToString()));
            mysq = vType.AdjustManufacturerSql(mysq, vessel.VesselType.ManufacturerName);
            AccumulateVesselDef(mysq);

            // This upsert is emitted once per wrapper, and its key conditions come from
            // MagValConditions.
            AccumulateVesselDef(magVessel.GetUpsertCommand(MagValConditions(magVessel).ToArray()));

            // The deletes are emitted right before the valid swell and scan pattern inserts, so
            // that rerunning the script for the same vessel type replaces its rows instead of
            // adding duplicates.
            DeleteForInsert(magVessel.VesselTypeID, magVessel.ObjectiveMagnificationTypeID);
            InsertValidSwells(magVessel, vessel.ValidSwells.Distinct().ToList());
            const int DefaultUserID = 2;
            // The sample scan pattern uses the wrapper's own scan pattern swells, deduplicated,
            // and the fixed user ID.
            InsertSampleScanPattern(magVessel.VesselTypeID, vessel.ScanPattern.Distinct().ToList(), vessel.VesselType.Magnification, vessel.ScanPatternImagesPerSwell, vessel.VesselType.Available, DefaultUserID);
            // A whole-well sample pattern is needed when any of the vessel's acquisition codes
            // maps to an acquisition type with AllWell set; for an empty code list the result is
            // false.
            bool isWholeWellRequired = vessel.VesselType.ValidVesselScanTypesCodes.Where<AcquisitionTypeCode>((a) =>
            {
                return a.ToAcquisitionType().AllWell;
            }).Any();

            bool isSectorVesselType = VesselType.Create(vessel.VesselType).IsSectorVesselType;

            var validSwellScanPattern = vessel.ScanPattern.Distinct().ToList();
            // For a sector vessel type the whole-well pattern covers only the single swell at
            // column 0, row 0 instead of the scan pattern swells.
            if (isSectorVesselType)
            {
                validSwellScanPattern = new List<SwellState>();
                validSwellScanPattern.Add(new SwellState(0, 0));
            }

            if (isWholeWellRequired)
            {
                InsertAllWellSampleScanPattern(magVessel.VesselTypeID, validSwellScanPattern, vessel.VesselType.Magnification, vessel.ScanPatternImagesPerSwell, vessel.VesselType.Available, DefaultUserID);
            }
        }

        /// <summary>
        /// Validates that valid swells contains all of the swells in the scan pattern
        /// </summary>
        /// <param name="validSwells"></param>
        /// <param name="scanPattern"></param>
        /// <param name="vessel"></param>
        private void ValidateScanPattern(IEnumerable<SwellState> validSwells, IEnumerable<SwellState> scanPattern, VesselStateScanPatternValidSwellsWrapper vessel)
        {
            // Checks each scan pattern swell in turn and throws on the first one missing from the
            // valid swells. Because it runs before this wrapper emits any SQL, a failing wrapper
            // adds no statements of its own.
            foreach (var swell in scanPattern)
            {
                if (!validSwells.Contains(swell))
                {
                    throw new VesselWareException(StringExtensions.FormatSafe("Valid Swells does not contain swell {0} from scan pattern for vessel {1} @ {2}", new object[] { swell.ToString(), vessel.VesselType.ID, vessel.VesselType.Magnification }));
                }
            }
        }

        /// <summary>
        /// The acquisition type, catalog entry and vertex deletes match on vessel type ID alone.
        /// Valid swells also match on the magnification, so each wrapper clears only the swells of
        /// its own magnification.
        /// </summary>
        private void DeleteForInsert(int vesselTypeID, int objectiveMagnificatioNTypeID)
        {
            //Delete FOR Insert wants to delete the Acquisition Types first, then the _CatalogEntry's , then the Inner Vertices,
            //then the OuterVertices, then the ValidSwells
            VesselTypeAcquisitionType vTypeAcqType = new VesselTypeAcquisitionType();
            AccumulateVesselDef(vTypeAcqType.GetDeleteCommand(new ColumnNameValuePair(vTypeAcqType.GetColumnNameForProperty(() => vTypeAcqType.VesselTypeID), vesselTypeID.ToString()))); ;
            VesselTypeCatalogEntry catEntries = new VesselTypeCatalogEntry();
            AccumulateVesselDef(catEntries.GetDeleteCommand(new ColumnNameValuePair(catEntries.GetColumnNameForProperty(() => catEntries.VesselTypeID), vesselTypeID.ToString())));
            VesselTypeInnerVertice innerVerts = new VesselTypeInnerVertice();
            AccumulateVesselDef(innerVerts.GetDeleteCommand(new ColumnNameValuePair(innerVerts.GetColumnNameForProperty(() => innerVerts.VesselTypeID), vesselTypeID.ToString())));
            VesselTypeOuterVertice outerVerts = new VesselTypeOuterVertice();
            AccumulateVesselDef(outerVerts.GetDeleteCommand(new ColumnNameValuePair(outerVerts.GetColumnNameForProperty(() => outerVerts.VesselTypeID), vesselTypeID.ToString())));
            VesselTypeValidSwell validSwells = new VesselTypeValidSwell();
            ColumnNameValuePair vdsCN = new ColumnNameValuePair(validSwells.GetColumnNameForProperty(() => validSwells.VesselTypeID),vesselTypeID.ToString());
            ColumnNameValuePair vdsMagCN = new ColumnNameValuePair(validSwells.GetColumnNameForProperty(() => validSwells.ObjectiveMagnificationTypeID), objectiveMagnificatioNTypeID.ToString());
            AccumulateVesselDef(validSwells.GetDeleteCommand(vdsCN, vdsMagCN));
        }

        /// <summary>
        /// An empty list adds no statements, leaving the magnification with no valid swells after
        /// the earlier delete.
        /// </summary>
        private void InsertValidSwells(VesselTypeObjectiveMagnificationType existingMagVessel, List<SwellState> list)
        {
            if(list.Any())
                GetInsertValidSwellsCommand(list, existingMagVessel);
        }

        /// <summary>
        /// Each swell row is stamped with the magnification row's vessel type and magnification
        /// IDs, and its zero-based column and row.
        /// </summary>
        private void GetInsertValidSwellsCommand(List<SwellState> list, VesselTypeObjectiveMagnificationType magVessel)
        {
            foreach (SwellState swell in list)
            {
                var vessel = new VesselTypeValidSwell();
                vessel.VesselTypeID = magVessel.VesselTypeID;
                vessel.SwellColumn = swell.ColumnZeroBased;
                vessel.SwellRow = swell.RowZeroBased;
                vessel.ObjectiveMagnificationTypeID = magVessel.ObjectiveMagnificationTypeID;
                AccumulateVesselDef(vessel.GetInsertCommand());
            }
        }



        /// <summary>
        /// Copies the XML vessel type's geometry and category onto the vessel type entity.
        /// Convert.ToInt16 and Convert.ToByte throw an OverflowException when the ID exceeds 32767
        /// or the well shape or type code exceeds 255.
        /// </summary>
        private void Apply(VesselTypeObjectiveMagnificationType magVessel, Solletra.IncuCyte.Models.Data.EntityFramework.VesselType existing, VesselStateScanPatternValidSwellsWrapper vessel)
        {
            GetManufacturer(vessel.VesselType.ManufacturerName);
            existing.VesselTypeID = Convert.ToInt16(vessel.VesselType.ID);
            // int.MinValue is kept as the manufacturer ID; the real manufacturer is tied in
            // through AdjustManufacturerSql.
            existing.VesselTypeManufacturerID = int.MinValue;
            existing.FieldOfViewHeight = vessel.VesselType.FieldOfView.Height;
            existing.FieldOfViewWidth = vessel.VesselType.FieldOfView.Width;
            existing.FlaskLipDepth = vessel.VesselType.FlaskLipDepth;
            existing.GrowthArea = vessel.VesselType.GrowthArea;
            existing.Name = vessel.VesselType.Name;
            existing.PlateWellDepth = vessel.VesselType.PlateWellDepth;
            existing.PlateWellShapeID = Convert.ToByte(vessel.VesselType.WellShape);
            existing.VesselTypeCategoryID = Convert.ToByte(vessel.VesselType.TypeCode);
            existing.VesselTypeID = Convert.ToInt16(vessel.VesselType.ID);
            existing.Thickness = vessel.VesselType.Thickness;
            ApplyToMagVessel(magVessel, vessel, vessel.VesselType.ID);

        }

        /// <summary>
        /// Fills the per-magnification row. The swell grid size is converted to bytes, so a vessel
        /// wider or taller than 255 swells throws an OverflowException.
        /// </summary>
        private void ApplyToMagVessel(VesselTypeObjectiveMagnificationType magVessel, VesselStateScanPatternValidSwellsWrapper vessel, int vesselTypeID)
        {
            magVessel.VesselTypeID = Convert.ToInt16(vesselTypeID);
            magVessel.Available = vessel.VesselType.Available;
            magVessel.ObjectiveMagnificationTypeID = Convert.ToByte(vessel.VesselType.Magnification);
            magVessel.OffsetX = vessel.VesselType.Offset.X;
            magVessel.OffsetY = vessel.VesselType.Offset.Y;
            magVessel.SwellSeparationX = vessel.VesselType.SwellSeparation.Width;
            magVessel.SwellSeparationY = vessel.VesselType.SwellSeparation.Height;
            magVessel.SwellColumns = Convert.ToByte(vessel.VesselType.SizeInSwells.Width);
            magVessel.SwellRows = Convert.ToByte(vessel.VesselType.SizeInSwells.Height);
            magVessel.SwellSizeHeight = vessel.VesselType.SwellSize.Height;
            magVessel.SwellSizeWidth = vessel.VesselType.SwellSize.Width;
        }

        private int GetManufacturer(string manName)
        {
            EfVesselTypeManufacturer man = new EfVesselTypeManufacturer();
            return man.VesselTypeManufacturerID;
        }

        #endregion

        #region Scan Patterns

        /// <summary>
        /// Generates A Sample Scan Pattern
        /// </summary>
        /// <param name="vesselTypeID"></param>
        /// <param name="swells"></param>
        /// <param name="magCode"></param>
        /// <param name="imagesPerSwell"></param>
        /// <param name="available"></param>
        /// <param name="userID"></param>
        private void InsertSampleScanPattern(int vesselTypeID, List<SwellState> swells, ObjectiveMagnificationCode magCode, int imagesPerSwell, bool available, int userID)
        {
            // This entity only supplies column names for the WHERE and SET clauses of the update
            // below; it is never inserted.
            EfScanPattern existingSp = new EfScanPattern();
            existingSp.VesselTypeID = vesselTypeID;
            existingSp.Available = false;
            existingSp.IsSample = true;
            existingSp.Name = IncuCyteConstants.SamplePatternName;
            ColumnNameValuePair isSample = new ColumnNameValuePair(existingSp.GetColumnNameForProperty(() => existingSp.IsSample), existingSp.IsSample.ToInt().ToString());
            ColumnNameValuePair vesselTypeIdColumn = new ColumnNameValuePair(existingSp.GetColumnNameForProperty(() => existingSp.VesselTypeID), existingSp.VesselTypeID.ToString());
            ColumnNameValuePair columnNameValuePair = new ColumnNameValuePair(existingSp.GetColumnNameForProperty(() => existingSp.Name), StringExtensions.FormatSafe("'{0}'", new object[] { existingSp.Name.ToString() }));
            ColumnNameValuePair columnNameValuePair2 = new ColumnNameValuePair(existingSp.GetColumnNameForProperty(() => existingSp.ObjectiveMagnificationTypeID), Convert.ToByte(magCode).ToString());

            ColumnNameValuePair NewColumnValue = new ColumnNameValuePair(existingSp.GetColumnNameForProperty(() => existingSp.Available), existingSp.Available.ToInt().ToString());
            
            // First marks any existing sample pattern with the same vessel type, name and
            // magnification as unavailable (Available = 0). The new pattern inserted next then
            // becomes the available one.
            AccumulateVesselDef(existingSp.GetUpdateCommand(new[] { NewColumnValue }, new[] { isSample, vesselTypeIdColumn, columnNameValuePair, columnNameValuePair2 }));
            EfScanPattern nonExistingSp = new EfScanPattern();
            nonExistingSp.Available = true;     //The sample scan pattern is always available.
            nonExistingSp.VesselTypeID = vesselTypeID;
            nonExistingSp.IsSample = true;
            nonExistingSp.Name = IncuCyteConstants.SamplePatternName;
            nonExistingSp.ImagesPerSwell = Convert.ToByte(imagesPerSwell);
            nonExistingSp.ObjectiveMagnificationTypeID = Convert.ToByte(magCode);
            nonExistingSp.UserID = userID;
            AccumulateVesselDef(nonExistingSp.GetInsertCommand());
            // @@IDENTITY holds the last identity value generated on the connection, here the new
            // scan pattern's ID. It is stored in the SpID variable so that the swell inserts below
            // can reference it.
            AccumulateVesselDef(StringExtensions.FormatSafe("SET {0} = @@IDENTITY;", new object[] { GetVariableForVesselTypeID(vesselTypeID) }));
            foreach (SwellState swell in swells)
            {
                //We NEED and ID in here to be able to get a scan pattern, so we use something fake
                //and then replace it
                ScanPatternSwell sw = new ScanPatternSwell { ScanPatternID = int.MinValue, SwellColumn = swell.ColumnZeroBased, SwellRow = swell.RowZeroBased };
                // The insert is generated with the int.MinValue placeholder, and the next call
                // passes the SpID variable name so the placeholder in the SQL text can be
                // replaced.
                var sqlScanPattern = sw.GetInsertCommand();
                sqlScanPattern = sw.GetCorrectScanPatternID(sqlScanPattern, GetVariableForVesselTypeID(vesselTypeID));
                AccumulateVesselDef(sqlScanPattern);
            }
        }

        /// <summary>
        /// Generates A Sample Scan Pattern with all of it's swells
        /// </summary>
        /// <param name="vesselTypeID"></param>
        /// <param name="swells"></param>
        /// <param name="magCode"></param>
        /// <param name="imagesPerSwell"></param>
        /// <param name="available"></param>
        /// <param name="userID"></param>
        private void InsertAllWellSampleScanPattern(int vesselTypeID, List<SwellState> swells, ObjectiveMagnificationCode magCode, int imagesPerSwell, bool available, int userID)
        {
            // Same sequence as InsertSampleScanPattern, but it targets the whole-well sample
            // pattern name, so the two sample patterns are disabled and replaced separately.
            EfScanPattern existingSp = new EfScanPattern();
            existingSp.VesselTypeID = vesselTypeID;
            existingSp.Available = false;
            existingSp.IsSample = true;
            existingSp.Name = IncuCyteConstants.WholeWellSampleScanPatternName;
            ColumnNameValuePair isSample = new ColumnNameValuePair(existingSp.GetColumnNameForProperty(() => existingSp.IsSample), existingSp.IsSample.ToInt().ToString());
            ColumnNameValuePair vesselTypeIdColumn = new ColumnNameValuePair(existingSp.GetColumnNameForProperty(() => existingSp.VesselTypeID), existingSp.VesselTypeID.ToString());
            ColumnNameValuePair columnNameValuePair = new ColumnNameValuePair(existingSp.GetColumnNameForProperty(() => existingSp.Name), StringExtensions.FormatSafe("'{0}'", new object[] { existingSp.Name.ToString() }));
            ColumnNameValuePair columnNameValuePair2 = new ColumnNameValuePair(existingSp.GetColumnNameForProperty(() => existingSp.ObjectiveMagnificationTypeID), Convert.ToByte(magCode).ToString());

            ColumnNameValuePair NewColumnValue = new ColumnNameValuePair(existingSp.GetColumnNameForProperty(() => existingSp.Available), existingSp.Available.ToInt().ToString());
            
            // Only whole-well sample patterns of this vessel type and magnification are set
            // unavailable here; the ordinary sample pattern written earlier stays available.
            AccumulateVesselDef(existingSp.GetUpdateCommand(new[] { NewColumnValue }, new[] { isSample, vesselTypeIdColumn, columnNameValuePair, columnNameValuePair2 }));
            EfScanPattern nonExistingSp = new EfScanPattern();
            nonExistingSp.Available = true;     //The all well sample scan pattern is always available.
            nonExistingSp.VesselTypeID = vesselTypeID;
            nonExistingSp.IsSample = true;
            nonExistingSp.Name = IncuCyteConstants.WholeWellSampleScanPatternName;
            // The whole-well pattern always takes one image per swell, whatever the wrapper's
            // images per swell value.
            nonExistingSp.ImagesPerSwell = Convert.ToByte(1);
            nonExistingSp.ObjectiveMagnificationTypeID = Convert.ToByte(magCode);
            nonExistingSp.UserID = userID;
            AccumulateVesselDef(nonExistingSp.GetInsertCommand());
            // This overwrites the variable set by the earlier sample pattern insert. The swell
            // inserts below therefore attach to the whole-well pattern, and the ordinary pattern's
            // swells were already written before this point.
            AccumulateVesselDef(StringExtensions.FormatSafe("SET {0} = @@IDENTITY", new object[] { GetVariableForVesselTypeID(vesselTypeID) }));
            foreach (SwellState swell in swells)
            {
                //We NEED and ID in here to be able to get a scan pattern, so we use something fake
                //and then replace it
                ScanPatternSwell sw = new ScanPatternSwell { ScanPatternID = int.MinValue, SwellColumn = swell.ColumnZeroBased, SwellRow = swell.RowZeroBased };
                var sqlScanPattern = sw.GetInsertCommand();
                sqlScanPattern = sw.GetCorrectScanPatternID(sqlScanPattern, GetVariableForVesselTypeID(vesselTypeID));
                AccumulateVesselDef(sqlScanPattern);
            }
        }
        #endregion
        #region File Writing
        private void AccumulateVesselDef(string appendableString)
        {
            // Each fragment goes on its own line, so statements and the GO separator stay on
            // separate lines in the script.
            _sqlStringBuilder.AppendLine(appendableString);
        }

        /// <summary>
        /// Writes a file to the sql file location
        /// </summary>
        private void WriteFile()
        {
            // AppendText adds to the end of any existing file instead of overwriting it, so
            // repeated calls collect several vessel types in one script.
            StreamWriter _fileWriter = _sqlFile.AppendText();
            _fileWriter.WriteLine(_sqlStringBuilder.ToString());
            _fileWriter.Flush();
            _fileWriter.Close();
            // The builder is emptied after writing so that the next GenerateSqlForVesselType call
            // does not write this vessel type again.
            _sqlStringBuilder.Clear();
        }

        #endregion
        #endregion

    }
}
