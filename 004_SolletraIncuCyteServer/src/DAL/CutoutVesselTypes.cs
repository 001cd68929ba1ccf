using System;
using System.Collections.Generic;
using System.Data;
using Solletra.IncuCyte.Server.DomainModel;

namespace Solletra.IncuCyte.Server.DAL
{
  /// <summary>
  /// DAL for interrogating and updating the CutoutVesselTypes table.
  /// </summary>
  public static class CutoutVesselTypes
  {
    // Enum for specifying parameters.
    private enum Parameters { CutoutPosition, OffsetX, OffsetY, TrayTypeID, VesselTypeID }

    #region SQL strings -----------------------------------------------------------------------------------------------

    /// <summary>
    /// No ORDER BY, so vessel types come back in no fixed order.
    /// </summary>
    private const string SQL_SELECT_CUTOUT_VESSEL_TYPES = "SELECT OffsetX, OffsetY, VesselTypeID FROM CutoutVesselTypes "
                                                        + " WHERE TrayTypeID = @TrayTypeID AND CutoutPosition = @CutoutPosition ";

    /// <summary>
    /// Picks the available tray type with the lowest ID, then its lowest position, that accepts the
    /// vessel type; no row when none does.
    /// </summary>
    private const string SelectDefaultCutoutInfoForVesselTypeIDSql =
      "SELECT TOP 1 "
      + "CVT.TrayTypeID, "
      + "CVT.CutoutPosition "
      + "FROM CutoutVesselTypes as CVT inner join TrayTypes as TT on CVT.TrayTypeID = TT.TrayTypeID "
      + "where VesselTypeID = @VesselTypeID "
      + "AND TT.Available = 1 "
      + "order by CVT.TrayTypeID asc, CVT.CutoutPosition asc";

    /// <summary>
    /// Rows are not checked for existence, so callers delete a tray type's rows before inserting
    /// again.
    /// </summary>
    private const string SQL_INSERT_CUTOUT_VESSEL_TYPES = "INSERT INTO CutoutVesselTypes " 
                                                        + "( CutoutPosition, OffsetX, OffsetY, TrayTypeID, VesselTypeID ) "
                                                        + "VALUES ( @CutoutPosition, @OffsetX, @OffsetY, @TrayTypeID, @VesselTypeID ) ";

    private const string SQL_DELETE_CUTOUT_VESSEL_TYPES = "DELETE FROM CutoutVesselTypes WHERE TrayTypeID = @TrayTypeID ";

    // Parameter names
    private const string PARAM_VESSEL_TYPE_ID = "@VesselTypeID";
    /// <summary>
    /// Vessel type ID is sent as Int16; tray type and position as Byte, so their values must fit 0
    /// to 255.
    /// </summary>
    private const DbType TYPE_VESSEL_TYPE_ID = DbType.Int16;
    
    private const string PARAM_TRAY_TYPE_ID = "@TrayTypeID";
    private const DbType TYPE_TRAY_TYPE_ID = DbType.Byte;

    private const string PARAM_CUTOUT_POSITION = "@CutoutPosition";
    private const DbType TYPE_CUTOUT_POSITION = DbType.Byte;

    private const string PARAM_OFFSET_X = "@OffsetX";
    private const DbType TYPE_OFFSET_X = DbType.Single;

    private const string PARAM_OFFSET_Y = "@OffsetY";
    private const DbType TYPE_OFFSET_Y = DbType.Single;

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
      // Reuses the typed parameter built by the enum switch and only attaches the value.
      IDbDataParameter param = GetParameter(command, parameter);
      param.Value = value;

      return param;
    }

    // Gets a parameter based upon the enum passed.
    private static IDbDataParameter GetParameter( IDbCommand command, Parameters parameter )
    {
      // An enum value with no case returns null, and adding null to the parameter collection
      // fails.
      switch( parameter )
      {
        case Parameters.TrayTypeID:     return Database.GetParameter( command, PARAM_TRAY_TYPE_ID,     TYPE_TRAY_TYPE_ID     );
        case Parameters.CutoutPosition: return Database.GetParameter( command, PARAM_CUTOUT_POSITION,  TYPE_CUTOUT_POSITION  );
        case Parameters.VesselTypeID:   return Database.GetParameter( command, PARAM_VESSEL_TYPE_ID,   TYPE_VESSEL_TYPE_ID   );
        case Parameters.OffsetX:        return Database.GetParameter( command, PARAM_OFFSET_X,         TYPE_OFFSET_X         );
        case Parameters.OffsetY:        return Database.GetParameter( command, PARAM_OFFSET_Y,         TYPE_OFFSET_Y         );  
        default:                        return null;
      }
    }

    /// <summary>
    /// Inserts rows into the CutoutVesselTypes table.
    /// </summary>
    /// <param name="trayTypeID">TrayTypeID of Cutout Vessel Types being inserted.</param>
    /// <param name="cutoutPosition">Cutout Position of Cutout Vessel Types being inserted.</param>
    /// <param name="cutoutVesselTypes">Cutout Vessel Type objects to be inserted.</param>
    /// <param name="command">Database command object.</param>
    public static void InsertCutoutVesselTypes( int trayTypeID, int cutoutPosition, List<CutoutVesselType> cutoutVesselTypes, IDbCommand command )
    {
      // Set once outside the loop, since every row uses the same statement.
      command.CommandText = SQL_INSERT_CUTOUT_VESSEL_TYPES;
      
      //go through list of cutout vessel types
      foreach( CutoutVesselType cutoutVesselType in cutoutVesselTypes )
      {
        // Cleared for each row so the parameters from the previous vessel type are not sent again.
        command.Parameters.Clear();
        command.Parameters.Add( GetParameter( command, Parameters.TrayTypeID,     trayTypeID                    ) );
        command.Parameters.Add( GetParameter( command, Parameters.CutoutPosition,  cutoutPosition               ) );
        command.Parameters.Add( GetParameter( command, Parameters.VesselTypeID,    cutoutVesselType.VesselTypeID ) );
        command.Parameters.Add( GetParameter( command, Parameters.OffsetX,         cutoutVesselType.Offset.X     ) );
        command.Parameters.Add( GetParameter( command, Parameters.OffsetY,         cutoutVesselType.Offset.Y     ) );

        command.ExecuteNonQuery();
      }
      
      // Leaves the shared command with no parameters, so the next caller starts empty; an empty
      // list only clears them.
      command.Parameters.Clear();
    }

    /// <summary>
    /// Deletes cutout vessel types for the given TrayTypeID.
    /// </summary>
    /// <param name="trayTypeID"></param>
    /// <param name="command"></param>
    public static void DeleteCutoutVesselTypes( int trayTypeID, IDbCommand command )
    {    
      // Removes vessel types for every cutout of the tray type.
      command.CommandText = SQL_DELETE_CUTOUT_VESSEL_TYPES;
      
      command.Parameters.Clear();
      command.Parameters.Add( GetParameter( command, Parameters.TrayTypeID,     trayTypeID                    ) );
      
      command.ExecuteNonQuery();
    }
  }
}
