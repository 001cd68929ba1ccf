/*
 * Reads vessel type rows and their inner and outer outline vertices from the database and builds
 * VesselType objects for the domain model. Each class maps a private Parameters enum to a named,
 * typed parameter through a switch, and each public read clears and refills a caller-supplied
 * command before running it. Building one vessel type issues further queries on that same command
 * for manufacturer, vertices, valid sectors, catalog entries and experiment types, so the main row
 * is loaded into a DataSet first and the vertex reader is closed before returning. SQL column
 * names use Swell where the code and parameters use Sector.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Data.Common;
using Solletra.IncuCyte.Server.DomainModel;
using System.Drawing;

namespace Solletra.IncuCyte.Server.DAL
{
	/// <summary>
	/// Class for accessing the VesselTypes database table.
	/// </summary>
	public static class VesselTypes
	{
		#region SQL Strings

		/// <summary>
		/// Select all vessel types and all their metadata.
		/// </summary>
		private const string SQL_SELECT_ALL_VESSEL_TYPES =
			"SELECT VesselTypeID, VesselTypeCategoryID, VesselTypeManufacturerID, Name, GrowthArea, Thickness, OffsetX, OffsetY, SwellSizeWidth, SwellSizeHeight, SwellColumns, SwellRows, Generic, FlaskLipDepth, SwellSeparationX, SwellSeparationY, PlateWellDepth, PlateWellShapeID, PlateWellMeniscus, FieldOfViewWidth, FieldOfViewHeight FROM VesselTypes ";

		/// <summary>
		/// Uses the same column list as the all-types query, narrowed to one ID; GetVesselType
		/// reads these columns back through the COLUMN_ constants, so adding or renaming a column
		/// here needs a matching constant and mapping line.
		/// </summary>
		private const string SQL_SELECT_VESSEL_TYPE =
			"SELECT VesselTypeID, VesselTypeCategoryID, VesselTypeManufacturerID, Name, GrowthArea, Thickness, OffsetX, OffsetY, SwellSizeWidth, SwellSizeHeight, SwellColumns, SwellRows, Generic, FlaskLipDepth, SwellSeparationX, SwellSeparationY, PlateWellDepth, PlateWellShapeID, PlateWellMeniscus, FieldOfViewWidth, FieldOfViewHeight FROM VesselTypes WHERE VesselTypeID = @VesselTypeID ";

		private const string SQL_VESSEL_TYPE_EXISTS =
			"SELECT VesselTypeID FROM VesselTypes WHERE VesselTypeID = @VesselTypeID";

		private const string SQL_INSERT_VESSEL_TYPE =
			"INSERT INTO VesselTypes ( VesselTypeID, Name, VesselTypeCategoryID, GrowthArea, Thickness, OffsetX, OffsetY, SwellSizeWidth, SwellSizeHeight, SwellColumns, SwellRows, SwellSeparationX, SwellSeparationY, Generic, FlaskLipDepth, PlateWellDepth, PlateWellShapeID, PlateWellMeniscus, VesselTypeManufacturerID, FieldOfViewWidth, FieldOfViewHeight  ) VALUES ( @VesselTypeID, @Name, @VesselTypeCategoryID, @GrowthArea, @Thickness, @OffsetX, @OffsetY, @SectorSizeWidth, @SectorSizeHeight, @SectorColumns, @SectorRows, @SectorSeparationX, @SectorSeparationY, @Generic, @FlaskLipDepth, @PlateWellDepth, @PlateWellShapeID, @PlateWellMeniscus,  @VesselTypeManufacturerID, @FieldOfViewWidth, @FieldOfViewHeight  )";

		/// <summary>
		/// Updates every column except the key, which only selects the row; the same
		/// Swell-to-Sector pairing as the insert applies.
		/// </summary>
		private const string SQL_UPDATE_VESSEL_TYPE =
			"UPDATE VesselTypes SET Name = @Name, VesselTypeCategoryID = @VesselTypeCategoryID, GrowthArea = @GrowthArea, Thickness = @Thickness, OffsetX = @OffsetX, OffsetY = @OffsetY, SwellSizeWidth = @SectorSizeWidth, SwellSizeHeight = @SectorSizeHeight, SwellColumns = @SectorColumns, SwellRows = @SectorRows, SwellSeparationX = @SectorSeparationX, SwellSeparationY = @SectorSeparationY, Generic = @Generic, FlaskLipDepth = @FlaskLipDepth, PlateWellDepth = @PlateWellDepth, PlateWellShapeID = @PlateWellShapeID, PlateWellMeniscus = @PlateWellMeniscus, VesselTypeManufacturerID = @VesselTypeManufacturerID, FieldOfViewWidth = @FieldOfViewWidth, FieldOfViewHeight = @FieldOfViewHeight WHERE VesselTypeID = @VesselTypeID ";

		/// <summary>
		/// Category 1 is Plate in VesselTypeCategory, and 24 columns by 16 rows gives 24 times 16 =
		/// 384 wells, so a count above zero means at least one such plate type is stored.
		/// </summary>
		private const string Has384WellPlates_SelectSQL =
			@"SELECT count(*) from VesselTypes where VesselTypeCategoryID = 1 and SwellColumns = 24 and SwellRows = 16";
		private const string GetVesselTypeNameForIDSql =
			"SELECT Name FROM VesselTypes WHERE VesselTypeID = @VesselTypeID ";

		#endregion SQL Strings

		#region VesselType, VesselTypeCategories Parameter strings, types and sizes
		/// <summary>
		/// Each parameter below is described by a name, a DbType and, where needed, a size or
		/// nullable flag, which GetParameter passes on to Database.GetParameter.
		/// </summary>
		private const string PARAM_VESSEL_TYPE_MANUFACTURER_ID = "@VesselTypeManufacturerID";
		private const DbType TYPE_VESSEL_TYPE_MANUFACTURER_ID = DbType.Int32;

		private const string PARAM_NAME = "@Name";
		private const DbType TYPE_NAME = DbType.String;
		private const int SIZE_NAME = 50;

		private const string PARAM_VESSEL_TYPE_CATEGORY_ID = "@VesselTypeCategoryID";
		private const DbType TYPE_VESSEL_TYPE_CATEGORY_ID = DbType.Byte;

		private const string PARAM_GROWTH_AREA = "@GrowthArea";
		private const DbType TYPE_GROWTH_AREA = DbType.Single;

		private const string PARAM_THICKNESS = "@Thickness";
		private const DbType TYPE_THICKNESS = DbType.Single;

		private const string PARAM_OFFSET_X = "@OffsetX";
		private const DbType TYPE_OFFSET_X = DbType.Single;

		private const string PARAM_OFFSET_Y = "@OffsetY";
		private const DbType TYPE_OFFSET_Y = DbType.Single;

		private const string PARAM_SECTOR_SIZE_WIDTH = "@SectorSizeWidth";
		private const DbType TYPE_SECTOR_SIZE_WIDTH = DbType.Single;

		private const string PARAM_SECTOR_SIZE_HEIGHT = "@SectorSizeHeight";
		private const DbType TYPE_SECTOR_SIZE_HEIGHT = DbType.Single;

		private const string PARAM_SECTOR_COLUMNS = "@SectorColumns";
		private const DbType TYPE_SECTOR_COLUMNS = DbType.Byte;

		private const string PARAM_SECTOR_ROWS = "@SectorRows";
		private const DbType TYPE_SECTOR_ROWS = DbType.Byte;

		private const string PARAM_SECTOR_SEPARATION_X = "@SectorSeparationX";
		private const DbType TYPE_SECTOR_SEPARATION_X = DbType.Single;

		private const string PARAM_SECTOR_SEPARATION_Y = "@SectorSeparationY";
		private const DbType TYPE_SECTOR_SEPARATION_Y = DbType.Single;

		private const string PARAM_GENERIC = "@Generic";
		private const DbType TYPE_GENERIC = DbType.Boolean;

		private const string PARAM_FLASK_LIP_DEPTH = "@FlaskLipDepth";
		private const DbType TYPE_FLASK_LIP_DEPTH = DbType.Single;
		/// <summary>
		/// Only FlaskLipDepth, PlateWellDepth and PlateWellShapeID carry a nullable flag, and
		/// GetParameter uses the four-argument overload with a flag for just those three.
		/// </summary>
		private const bool NULLABLE_FLASK_LIP_DEPTH = true;

		private const string PARAM_PLATE_WELL_DEPTH = "@PlateWellDepth";
		private const DbType TYPE_PLATE_WELL_DEPTH = DbType.Single;
		private const bool NULLABLE_PLATE_WELL_DEPTH = true;

		private const string PARAM_PLATE_WELL_SHAPE_ID = "@PlateWellShapeID";
		private const DbType TYPE_PLATE_WELL_SHAPE_ID = DbType.Byte;
		private const bool NULLABLE_PLATE_WELL_SHAPE_ID = true;

		private const string PARAM_PLATE_WELL_MENISCUS = "@PlateWellMeniscus";
		private const DbType TYPE_PLATE_WELL_MENISCUS = DbType.Single;

		private const string PARAM_FIELD_OF_VIEW_WIDTH = "@FieldOfViewWidth";
		private const DbType TYPE_FIELD_OF_VIEW_WIDTH = DbType.Single;

		private const string PARAM_FIELD_OF_VIEW_HEIGHT = "@FieldOfViewHeight";
		private const DbType TYPE_FIELD_OF_VIEW_HEIGHT = DbType.Single;

		private const string PARAM_VESSEL_TYPE_ID = "@VesselTypeID";
		/// <summary>
		/// Declared as Int16 here and in VesselTypeVertices, while every caller shown passes an int
		/// vesselTypeID.
		/// </summary>
		private const DbType TYPE_VESSEL_TYPE_ID = DbType.Int16;

		private const string COLUMN_VESSEL_TYPE_ID = "VesselTypeID";
		private const string COLUMN_VESSEL_TYPE_CATEGORY_ID = "VesselTypeCategoryID";
		private const string COLUMN_VESSEL_TYPE_MANUFACTURER_ID = "VesselTypeManufacturerID";
		private const string COLUMN_NAME = "Name";
		private const string COLUMN_GROWTH_AREA = "GrowthArea";
		private const string COLUMN_THICKNESS = "Thickness";
		private const string COLUMN_OFFSET_X = "OffsetX";
		private const string COLUMN_OFFSET_Y = "OffsetY";
		/// <summary>
		/// Sector values are stored in columns named Swell, so these constants hold the database
		/// names, not the property names.
		/// </summary>
		private const string COLUMN_SECTOR_SIZE_WIDTH = "SwellSizeWidth";
		private const string COLUMN_SECTOR_SIZE_HEIGHT = "SwellSizeHeight";
		private const string COLUMN_SECTOR_COLUMNS = "SwellColumns";
		private const string COLUMN_SECTOR_ROWS = "SwellRows";
		private const string COLUMN_GENERIC = "Generic";
		private const string COLUMN_FLASK_LIP_DEPTH = "FlaskLipDepth";
		private const string COLUMN_SECTOR_SEPARATION_X = "SwellSeparationX";
		private const string COLUMN_SECTOR_SEPARATION_Y = "SwellSeparationY";
		private const string COLUMN_PLATE_WELL_DEPTH = "PlateWellDepth";
		private const string COLUMN_PLATE_WELL_SHAPE = "PlateWellShapeID";
		private const string COLUMN_PLATE_WELL_MENISCUS = "PlateWellMeniscus";
		private const string COLUMN_FIELD_OF_VIEW_WIDTH = "FieldOfViewWidth";
		private const string COLUMN_FIELD_OF_VIEW_HEIGHT = "FieldOfViewHeight";
		#endregion VesselType, VesselTypeCategories Parameter strings, types and sizes

		/// <summary>
		/// Keys for the GetParameter switch, listed alphabetically; the switch matches by member,
		/// so their order does not change which parameter is built.
		/// </summary>
		private enum Parameters
		{
			FieldOfViewHeight,
			FieldOfViewWidth,
			FlaskLipDepth,
			Generic,
			GrowthArea,
			Name,
			OffsetX,
			OffsetY,
			PlateWellDepth,
			PlateWellShapeID,
			PlateWellMeniscus,
			SectorColumns,
			SectorRows,
			SectorSeparationX,
			SectorSeparationY,
			SectorSizeWidth,
			SectorSizeHeight,
			Thickness,
			VesselTypeCategoryID,
			VesselTypeID,
			VesselTypeManufacturerID
		}

		#region Parameter Methods
		/// <summary>
		/// Builds the parameter through the switch below and then sets its value; the value is an
		/// object, so ints, floats, bools and DBNull can all go through one method.
		/// </summary>
		private static IDbDataParameter GetParameter(IDbCommand command, Parameters parameter, object value)
		{
			IDbDataParameter param = GetParameter(command, parameter);
			param.Value = value;
			return param;
		}


		/// <summary>
		/// Maps one enum member to its name, DbType and optional size or nullable flag; callers add
		/// the result to command.Parameters themselves.
		/// </summary>
		private static IDbDataParameter GetParameter(IDbCommand command, Parameters parameter)
		{
			switch (parameter)
			{
				case Parameters.FieldOfViewHeight:
					return Database.GetParameter(command, PARAM_FIELD_OF_VIEW_HEIGHT, TYPE_FIELD_OF_VIEW_HEIGHT);

				case Parameters.FieldOfViewWidth:
					return Database.GetParameter(command, PARAM_FIELD_OF_VIEW_WIDTH, TYPE_FIELD_OF_VIEW_WIDTH);

				case Parameters.FlaskLipDepth:
					return Database.GetParameter(command, PARAM_FLASK_LIP_DEPTH, TYPE_FLASK_LIP_DEPTH, NULLABLE_FLASK_LIP_DEPTH);

				case Parameters.Generic:
					return Database.GetParameter(command, PARAM_GENERIC, TYPE_GENERIC);

				case Parameters.GrowthArea:
					return Database.GetParameter(command, PARAM_GROWTH_AREA, TYPE_GROWTH_AREA);

				case Parameters.Name:
					return Database.GetParameter(command, PARAM_NAME, TYPE_NAME, SIZE_NAME);

				case Parameters.OffsetX:
					return Database.GetParameter(command, PARAM_OFFSET_X, TYPE_OFFSET_X);

				case Parameters.OffsetY:
					return Database.GetParameter(command, PARAM_OFFSET_Y, TYPE_OFFSET_Y);

				case Parameters.PlateWellDepth:
					return Database.GetParameter(command, PARAM_PLATE_WELL_DEPTH, TYPE_PLATE_WELL_DEPTH, NULLABLE_PLATE_WELL_DEPTH);

				case Parameters.PlateWellShapeID:
					return Database.GetParameter(command, PARAM_PLATE_WELL_SHAPE_ID, TYPE_PLATE_WELL_SHAPE_ID, NULLABLE_PLATE_WELL_SHAPE_ID);

				case Parameters.PlateWellMeniscus:
					return Database.GetParameter(command, PARAM_PLATE_WELL_MENISCUS, TYPE_PLATE_WELL_MENISCUS);

				case Parameters.SectorColumns:
					return Database.GetParameter(command, PARAM_SECTOR_COLUMNS, TYPE_SECTOR_COLUMNS);

				case Parameters.SectorRows:
					return Database.GetParameter(command, PARAM_SECTOR_ROWS, TYPE_SECTOR_ROWS);

				case Parameters.SectorSeparationX:
					return Database.GetParameter(command, PARAM_SECTOR_SEPARATION_X, TYPE_SECTOR_SEPARATION_X);

				case Parameters.SectorSeparationY:
					return Database.GetParameter(command, PARAM_SECTOR_SEPARATION_Y, TYPE_SECTOR_SEPARATION_Y);

				case Parameters.SectorSizeHeight:
					return Database.GetParameter(command, PARAM_SECTOR_SIZE_HEIGHT, TYPE_SECTOR_SIZE_HEIGHT);

				case Parameters.SectorSizeWidth:
					return Database.GetParameter(command, PARAM_SECTOR_SIZE_WIDTH, TYPE_SECTOR_SIZE_WIDTH);

				case Parameters.Thickness:
					return Database.GetParameter(command, PARAM_THICKNESS, TYPE_THICKNESS);

				case Parameters.VesselTypeCategoryID:
					return Database.GetParameter(command, PARAM_VESSEL_TYPE_CATEGORY_ID, TYPE_VESSEL_TYPE_CATEGORY_ID);

				case Parameters.VesselTypeID:
					return Database.GetParameter(command, PARAM_VESSEL_TYPE_ID, TYPE_VESSEL_TYPE_ID);

				case Parameters.VesselTypeManufacturerID:
					return Database.GetParameter(command, PARAM_VESSEL_TYPE_MANUFACTURER_ID, TYPE_VESSEL_TYPE_MANUFACTURER_ID);

				// Every Parameters member has a case above, so null comes back only for a value
				// cast from outside the enum.
				default:
					return null;
			}
		}
		#endregion Parameter Methods

		/// <summary>
		/// Returns a single vessel type from a data row.
		/// </summary>
		/// <param name="row">The DataRow containing the vessel type fields.</param>
		/// <param name="command">The database command onject to access the vessel type further.</param>
		/// <returns>Returns a single vessel type from a data row.</returns>
		private static VesselType GetVesselType(DataRow row, IDbCommand command)
		{
			// Fields are copied one by one from the row; numeric and boolean columns read without
			// a DBNull check throw InvalidCastException from Convert if the database holds null
			// there.
			VesselType vesselType = new VesselType();

			vesselType.VesselTypeID = Convert.ToInt32(row[COLUMN_VESSEL_TYPE_ID]);
			// The stored ID is cast straight to the enum, so 1 becomes Plate; an ID with no
			// matching member still casts, giving an unnamed enum value.
			vesselType.VesselTypeCategory = (VesselTypeCategory)Convert.ToInt32(row[COLUMN_VESSEL_TYPE_CATEGORY_ID]);
			// A null manufacturer leaves the property at its default; otherwise the manufacturer
			// is fetched with the same command.
			if (row[COLUMN_VESSEL_TYPE_MANUFACTURER_ID] != DBNull.Value)
				vesselType.VesselTypeManufacturer = VesselTypeManufacturers.GetVesselTypeManufacturer(Convert.ToInt32(row[COLUMN_VESSEL_TYPE_MANUFACTURER_ID]), command);
			vesselType.Name = Convert.ToString(row[COLUMN_NAME]);
			vesselType.GrowthArea = Convert.ToSingle(row[COLUMN_GROWTH_AREA]);
			vesselType.Thickness = Convert.ToSingle(row[COLUMN_THICKNESS]);
			vesselType.Offset = new PointF(Convert.ToSingle(row[COLUMN_OFFSET_X]),
				Convert.ToSingle(row[COLUMN_OFFSET_Y]));
			vesselType.SectorSize = new SizeF(Convert.ToSingle(row[COLUMN_SECTOR_SIZE_WIDTH]),
				Convert.ToSingle(row[COLUMN_SECTOR_SIZE_HEIGHT]));
			// Width holds columns and Height holds rows, so a 24-column, 16-row plate gives
			// Size(24, 16).
			vesselType.SizeInSectors = new Size(Convert.ToInt32(row[COLUMN_SECTOR_COLUMNS]),
				Convert.ToInt32(row[COLUMN_SECTOR_ROWS]));
			vesselType.Generic = Convert.ToBoolean(row[COLUMN_GENERIC]);
			if (row[COLUMN_FLASK_LIP_DEPTH] != DBNull.Value)
				vesselType.FlaskLipDepth = Convert.ToSingle(row[COLUMN_FLASK_LIP_DEPTH]);
			// Separation is set only when both X and Y are present; if either is null, neither is
			// applied and the property keeps its default.
			if (row[COLUMN_SECTOR_SEPARATION_X] != DBNull.Value &&
				row[COLUMN_SECTOR_SEPARATION_Y] != DBNull.Value)
				vesselType.SectorSeparation = new SizeF(Convert.ToSingle(row[COLUMN_SECTOR_SEPARATION_X]),
					Convert.ToSingle(row[COLUMN_SECTOR_SEPARATION_Y]));
			if (row[COLUMN_PLATE_WELL_DEPTH] != DBNull.Value)
				vesselType.PlateWellDepth = Convert.ToSingle(row[COLUMN_PLATE_WELL_DEPTH]);
			if (row[COLUMN_PLATE_WELL_SHAPE] != DBNull.Value)
				vesselType.PlateWellShape = Convert.ToInt32(row[COLUMN_PLATE_WELL_SHAPE]);
			if (row[COLUMN_PLATE_WELL_MENISCUS] != DBNull.Value)
				vesselType.PlateWellMeniscus = Convert.ToSingle(row[COLUMN_PLATE_WELL_MENISCUS]);
			// Field of view has no DBNull check, unlike the plate well columns above.
			vesselType.FieldOfView = new SizeF(Convert.ToSingle(row[COLUMN_FIELD_OF_VIEW_WIDTH]),
				Convert.ToSingle(row[COLUMN_FIELD_OF_VIEW_HEIGHT]));
			// These lookups reuse the command, replacing its text and parameters; that works
			// because the row being mapped was already copied into the DataSet, so it no longer
			// depends on the command.
			vesselType.InnerVertices = VesselTypeVertices.GetInnerVertices(vesselType.VesselTypeID, command);
			vesselType.OuterVertices = VesselTypeVertices.GetOuterVertices(vesselType.VesselTypeID, command);
			vesselType.ValidSectors = Sectors.GetVesselTypeValidSectors(vesselType.VesselTypeID, command);
			vesselType.VesselCatalogEntries = VesselTypeCatalogEntries.GetCatalogEntries(vesselType.VesselTypeID, command);
			vesselType.ValidExperimentTypes = VesselTypeExperimentTypes.GetExperimentTypes(vesselType.VesselTypeID, command);

			return vesselType;
		}

		/// <summary>
		/// Returns a single vesseltype for the given vesseltypeID.
		/// </summary>
		public static VesselType GetVesselType(int vesselTypeID, IDbCommand command)
		{
			// Clearing matters because the command is shared, and an earlier query may have left
			// its own parameters behind.
			command.CommandText = SQL_SELECT_VESSEL_TYPE;
			command.Parameters.Clear();
			command.Parameters.Add(GetParameter(command, Parameters.VesselTypeID, vesselTypeID));
			using (DbDataAdapter adapter = Database.GetSelectDataAdapter(command))
			using (DataSet dataSet = new DataSet("VesselTypes"))
			{
				// Fill loads all matching rows into memory before any mapping starts.
				adapter.Fill(dataSet);

				// Only the first row is mapped and returned; the using blocks still dispose the
				// adapter and DataSet on that early return.
				foreach (DataRow row in dataSet.Tables[0].Rows)
				{
					return GetVesselType(row, command);
				}
			}

			// Reached only when no row has the given ID.
			return null;
		}
	}

	/// <summary>
	/// Class for accessing the VesselTypeVertices database table.
	/// </summary>
	public static class VesselTypeVertices
	{
		#region SQL Strings

		/// <summary>
		/// Ordering by VertexIndex keeps the points in outline order, since the returned list
		/// carries no index of its own.
		/// </summary>
		private const string SQL_SELECT_INNER_VERTICES =
			"SELECT VertexX, VertexY FROM VesselTypeInnerVertices " +
			"WHERE VesselTypeID = @VesselTypeID " +
			"ORDER BY VertexIndex ";

		private const string SQL_SELECT_OUTER_VERTICES =
			"SELECT VertexX, VertexY FROM VesselTypeOuterVertices " +
			"WHERE VesselTypeID = @VesselTypeID " +
			"ORDER BY VertexIndex ";

		private const string SQL_DELETE_INNER_VERTICES =
			"DELETE FROM VesselTypeInnerVertices WHERE VesselTypeID = @VesselTypeID ";

		private const string SQL_DELETE_OUTER_VERTICES =
			"DELETE FROM VesselTypeOuterVertices WHERE VesselTypeID = @VesselTypeID ";

		/// <summary>
		/// Each vertex is one row keyed by vessel type and index, the same index that the select
		/// statements order by.
		/// </summary>
		private const string SQL_INSERT_OUTER_VERTICES =
			"INSERT INTO VesselTypeOuterVertices ( VesselTypeID, VertexIndex, VertexX, VertexY ) " +
			" VALUES ( @VesselTypeID, @VertexIndex, @VertexX, @VertexY )  ";

		private const string SQL_INSERT_INNER_VERTICES =
			"INSERT INTO VesselTypeInnerVertices ( VesselTypeID, VertexIndex, VertexX, VertexY ) " +
			" VALUES ( @VesselTypeID, @VertexIndex, @VertexX, @VertexY )  ";

		#endregion SQL Strings

		#region Parameters

		/// <summary>
		/// Both the vessel type ID and the vertex index are bound as Int16.
		/// </summary>
		private const string PARAM_VESSEL_TYPE_ID = "@VesselTypeID";
		private const DbType TYPE_VESSEL_TYPE_ID = DbType.Int16;

		private const string PARAM_VERTEX_INDEX = "@VertexIndex";
		private const DbType TYPE_VERTEX_INDEX = DbType.Int16;

		private const string PARAM_VERTEX_X = "@VertexX";
		private const DbType TYPE_VERTEX_X = DbType.Single;

		private const string PARAM_VERTEX_Y = "@VertexY";
		private const DbType TYPE_VERTEX_Y = DbType.Single;
		#endregion Parameters

		private enum Parameters
		{
			VesselTypeID,
			VertexIndex,
			VertexX,
			VertexY
		}

		#region Parameter Methods

		/// <summary>
		/// Same pattern as in VesselTypes: build the typed parameter through the switch, then
		/// assign the value.
		/// </summary>
		private static IDbDataParameter GetParameter(IDbCommand command, Parameters parameter, object value)
		{
			IDbDataParameter param = GetParameter(command, parameter);
			param.Value = value;
			return param;
		}

		private static IDbDataParameter GetParameter(IDbCommand command, Parameters parameter)
		{
			switch (parameter)
			{
				case Parameters.VesselTypeID:
					return Database.GetParameter(command, PARAM_VESSEL_TYPE_ID, TYPE_VESSEL_TYPE_ID);

				case Parameters.VertexIndex:
					return Database.GetParameter(command, PARAM_VERTEX_INDEX, TYPE_VERTEX_INDEX);

				case Parameters.VertexX:
					return Database.GetParameter(command, PARAM_VERTEX_X, TYPE_VERTEX_X);

				case Parameters.VertexY:
					return Database.GetParameter(command, PARAM_VERTEX_Y, TYPE_VERTEX_Y);

				default:
					// Reached only for a Parameters value outside the four members above.
					return null;
			}
		}
		#endregion Parameter Methods

		/// <summary>
		/// Returns a collection of points for the inner vertices for the given vessel type ID.
		/// </summary>
		public static List<PointF> GetInnerVertices(int vesselTypeID, IDbCommand command)
		{
			// The command text and parameters are replaced here, so a command passed in from
			// another query can be reused without leftover parameters.
			command.CommandText = SQL_SELECT_INNER_VERTICES;
			command.Parameters.Clear();
			command.Parameters.Add(GetParameter(command, Parameters.VesselTypeID, vesselTypeID));
            return GetVertices(command);
		}

		/// <summary>
		/// Reads the outer outline the same way as GetInnerVertices, but from the outer vertex
		/// table.
		/// </summary>
		public static List<PointF> GetOuterVertices(int vesselTypeID, IDbCommand command)
		{
			command.CommandText = SQL_SELECT_OUTER_VERTICES;
			command.Parameters.Clear();
			command.Parameters.Add(GetParameter(command, Parameters.VesselTypeID, vesselTypeID));
            return GetVertices(command);
		}

		/// <summary>
		/// Uses given a command, executes it and gets the resulting vertices back as a list.
		/// </summary>
		/// 
		/// <param name="command">
		/// Database command object, where <c>CommandText</c> 
		/// will return a set of vertices. <c>CommandText</c> must already be set.
		/// </param>
		/// 
		/// <returns>
		/// Collection, sorted by vertex index, containing the vertices.
		/// </returns>
		private static List<PointF> GetVertices(IDbCommand command)
		{
            // An empty list, not null, is returned when the vessel type has no stored vertices.
            List<PointF> vertices = new List<PointF>();

			// The reader is disposed before returning, which lets GetVesselType run the
			// outer-vertex query on the same command right after the inner one.
			using (IDataReader dataReader = command.ExecuteReader(CommandBehavior.Default))
			{
                while (dataReader.Read())
                {
                    // Column 0 is VertexX and column 1 is VertexY, following the select lists;
                    // GetFloat expects single-precision values in both.
                    vertices.Add(new PointF(dataReader.GetFloat(0), dataReader.GetFloat(1)));
                }
            }
            return vertices;
		}
    }
}
