/*
 * Checks for, and inserts, rows of the PlateWellShapes table keyed by an integer shape ID. As
 * Name, it stores the text of the WellShapeTypeCode member with that value. Both public methods
 * reuse the caller's IDbCommand, and each replaces CommandText and clears Parameters first, so
 * they can run in any order on one command. Parameters come from the Parameters enum through the
 * two private GetParameter overloads. These attach a name, a DbType and, for Name, a size via
 * Database.GetParameter.
 */
using System.Data;

namespace Solletra.IncuCyte.Server.DAL
{
    using DomainModel = Solletra.IncuCyte.Models.Domain.VesselWares;
  public static class PlateWellShapes
  {
    // Enum for specifying parameters.
    private enum Parameters { Name, PlateWellShapeID }
    
    #region SQL strings -----------------------------------------------------------------------------------------------

    private const string SQL_PLATE_WELL_SHAPE_EXISTS = "SELECT PlateWellShapeID "
                                                      + "FROM PlateWellShapes "
                                                      + "WHERE PlateWellShapeID = @PlateWellShapeID ";

    private const string SQL_UPDATE_PLATE_WELL_SHAPE = "UPDATE PlateWellShapes SET "
                                                      + "Name = @Name "
                                                      + "WHERE PlateWellShapeID = @PlateWellShapeID ";
      
    private const string SQL_INSERT_PLATE_WELL_SHAPE = "INSERT INTO PlateWellShapes "
                                                      + "( PlateWellShapeID, Name ) "
                                                      + "VALUES ( @PlateWellShapeID, "
                                                      + "@Name ) ";

    // Parameter names
    private const string PARAM_PLATE_WELL_SHAPE_ID = "@PlateWellShapeID";
    /// <summary>
    /// Bound as a single byte, so shape IDs must lie in 0 to 255.
    /// </summary>
    private const DbType TYPE_PLATE_WELL_SHAPE_ID = DbType.Byte;
    
    private const string PARAM_NAME = "@Name";
    private const DbType TYPE_NAME = DbType.String;
    /// <summary>
    /// Declared length of the Name parameter; each WellShapeTypeCode member name has to fit within
    /// it.
    /// </summary>
    private const int SIZE_NAME = 50;

    #endregion // SQL strings

    /// <summary>
    /// Gets a parameter object from a parameter within this DAL.
    /// </summary>
    /// <param name="command">The command the parameters are to be added to.</param>
    /// <param name="parameter">The parameter having its value set.</param>
    /// <param name="value">The value to set the parameter to.</param>
    /// <returns>Parameter object.</returns>
    private static IDbDataParameter GetParameter( IDbCommand command, Parameters parameter, object value )
    {
      // Builds the named, typed parameter first and then sets its value, so callers add a ready
      // parameter in one step.
      IDbDataParameter param = GetParameter( command, parameter );
      param.Value = value;

      return param;
    }

    // Gets a parameter based upon the enum passed.
    private static IDbDataParameter GetParameter( IDbCommand command, Parameters parameter )
    {
      switch( parameter )
      {
        case Parameters.Name:                 return Database.GetParameter( command, PARAM_NAME,                   TYPE_NAME,          SIZE_NAME );
        case Parameters.PlateWellShapeID:     return Database.GetParameter( command, PARAM_PLATE_WELL_SHAPE_ID,    TYPE_PLATE_WELL_SHAPE_ID   );
        // Reached only for values outside the enum; the value overload would then throw
        // NullReferenceException when setting Value.
        default:                              return null;
      }
    }

    public static bool PlateWellShapeExists( int plateWellShapeID, IDbCommand command )
    {
      command.CommandText = SQL_PLATE_WELL_SHAPE_EXISTS;

      command.Parameters.Clear();
      command.Parameters.Add( GetParameter( command, Parameters.PlateWellShapeID, plateWellShapeID ) );

      // The shape ID is the only filter of the SELECT, so this reports whether any row already
      // uses that ID.
      return Database.Exists( command );
    }

    /// <summary>
    /// Inserts without looking for an existing row; PlateWellShapeExists is the separate check for
    /// that.
    /// </summary>
    public static void InsertPlateWellShape( int plateWellShapeID, IDbCommand command )
    {
      command.CommandText = SQL_INSERT_PLATE_WELL_SHAPE;

      command.Parameters.Clear();
      command.Parameters.Add( GetParameter( command, Parameters.PlateWellShapeID, plateWellShapeID ) );
      // The int is cast to WellShapeTypeCode before ToString, so the stored name is the member
      // with that number; an ID that matches no member, such as 42, stores the text "42".
      command.Parameters.Add( GetParameter( command, Parameters.Name, ( (DomainModel.WellShapeTypeCode)plateWellShapeID ).ToString() ) );
      command.ExecuteNonQuery();
    }
  }
}
