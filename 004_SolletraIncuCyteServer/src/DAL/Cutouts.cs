using System;
using System.Collections.Generic;
using System.Data;
using Solletra.IncuCyte.Server.DomainModel;

namespace Solletra.IncuCyte.Server.DAL
{
  /// <summary>
  /// Summary description for Cutouts.
  /// </summary>
  public static class Cutouts
  {
    // Enum for specifying parameters.
    private enum Parameters { CutoutPosition, Name, Orientation, TrayTypeID }

    #region SQL strings -----------------------------------------------------------------------------------------------

    /// <summary>
    /// Rows come back ordered by position, so readers see cutouts in position order.
    /// </summary>
    private const string SQL_SELECT_CUTOUTS = "SELECT CutoutPosition, Name, Orientation FROM Cutouts WHERE TrayTypeID = @TrayTypeID ORDER BY CutoutPosition ";

    private const string SQL_INSERT_CUTOUT = "INSERT INTO Cutouts "
                                           + " ( TrayTypeID, CutoutPosition, Name, Orientation ) " 
                                           + " VALUES ( @TrayTypeID, @CutoutPosition, @Name, @Orientation ) ";
    
    private const string SQL_UPDATE_CUTOUT = "UPDATE Cutouts SET Name = @Name, Orientation = @Orientation WHERE TrayTypeID = @TrayTypeID AND CutoutPosition = @CutoutPosition";

    private const string SQL_CUTOUT_EXISTS = "SELECT TrayTypeID FROM Cutouts WHERE TrayTypeID = @TrayTypeID AND CutoutPosition = @CutoutPosition ";

    /// <summary>
    /// Has no WHERE clause and would clear the table for every tray type.
    /// </summary>
    private const string SQL_DELETE_CUTOUTS = "DELETE FROM Cutouts ";

    private const string CutoutCount_SelectSql = "SELECT count(*) from Cutouts WHERE TrayTypeID = @TrayTypeID";

    // Parameter names
    private const string PARAM_ORIENTATION = "@Orientation";
    // Parameter types
    private const DbType TYPE_ORIENTATION = DbType.Int16;
    private const string PARAM_TRAY_TYPE_ID = "@TrayTypeID";
    /// <summary>
    /// Tray type IDs and positions are sent as Byte, so values must lie in 0 to 255.
    /// </summary>
    private const DbType TYPE_TRAY_TYPE_ID = DbType.Byte;
    private const string PARAM_CUTOUT_POSITION = "@CutoutPosition";
    private const DbType TYPE_CUTOUT_POSITION = DbType.Byte;
    private const string PARAM_NAME = "@Name";
    private const DbType TYPE_NAME = DbType.String;
    /// <summary>
    /// Name parameter size; longer names cannot be stored in full.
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
      // Reuses the typed parameter built by the enum switch and only attaches the value.
      IDbDataParameter param = GetParameter( command, parameter );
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
        case Parameters.Orientation:    return Database.GetParameter( command, PARAM_ORIENTATION,    TYPE_ORIENTATION   );
        case Parameters.Name:           return Database.GetParameter( command, PARAM_NAME,           TYPE_NAME,          SIZE_NAME );
        case Parameters.TrayTypeID:     return Database.GetParameter( command, PARAM_TRAY_TYPE_ID,   TYPE_TRAY_TYPE_ID  );
        case Parameters.CutoutPosition: return Database.GetParameter( command, PARAM_CUTOUT_POSITION,TYPE_CUTOUT_POSITION );
        default:                        return null;
      }
    }

    /// <summary>
    /// Checks to see if a cutout has already been added for the current type and position.
    /// </summary>
    /// <param name="trayTypeID"></param>
    /// <param name="cutoutPosition"></param>
    /// <param name="command"></param>
    /// <returns></returns>
    private static bool CutoutExists( int trayTypeID, int cutoutPosition, IDbCommand command )
    {
      // Clears the command's parameters, so the caller's previous parameters do not survive this
      // call.
      command.CommandText = SQL_CUTOUT_EXISTS;
      command.Parameters.Clear();
      command.Parameters.Add( GetParameter( command, Parameters.TrayTypeID,     trayTypeID     ) );
      command.Parameters.Add( GetParameter( command, Parameters.CutoutPosition, cutoutPosition ) );

      // Positive when a row exists for this tray type and position.
      return Database.Exists( command );
    }

    /// <summary>
    /// Inserts rows into the Cutouts table.
    /// </summary>
    /// <param name="trayTypeID">TrayTypeID of cutouts being inserted.</param>
    /// <param name="cutouts">Cutout objects to be inserted.</param>
    /// <param name="command">Database command object.</param>
    public static void InsertCutouts( int trayTypeID, List<Cutout> cutouts, IDbCommand command )
    {
      //clear any existing cutout vertices and vessel types to prepare for the new inserts
      CutoutVertices.DeleteVertices( trayTypeID, command );
      // Vertices and vessel types for the whole tray type are deleted first, so each cutout's
      // children are rewritten rather than appended, and children of cutouts absent from the list
      // are removed too. Cutout rows themselves are never deleted here.
      CutoutVesselTypes.DeleteCutoutVesselTypes( trayTypeID, command );

      //go through list of cutouts
      foreach( Cutout cutout in cutouts )
      {
      //  if the cutout already exists, then update rather than insert 
        if( !CutoutExists( trayTypeID, cutout.CutoutPosition, command ) )
        {
          // Each existence check reuses the shared command, so it must finish before the insert or
          // update resets CommandText and parameters.
          InsertCutout( trayTypeID, cutout, command );
        }
        else 
        {
          // An existing row keeps its key; only Name and Orientation change.
          UpdateCutout( trayTypeID, cutout, command );
        }
        
      //for each cutout, also insert its vertices and the type of vessels stored there
        CutoutVertices.InsertCutoutVertices( trayTypeID, cutout.CutoutPosition, cutout.Vertices, command );  
        // Children are written after the cutout row, so a parent row exists when they are
        // inserted.
        CutoutVesselTypes.InsertCutoutVesselTypes( trayTypeID, cutout.CutoutPosition, cutout.CutoutVesselTypes, command );  
      }
    }

    /// <summary>
    /// Insert a single cutout record.
    /// </summary>
    private static void InsertCutout( int trayTypeID, Cutout cutout, IDbCommand command )
    {
      // Every statement shares one command, and therefore one connection and transaction, so the
      // whole tray layout is saved together.
      command.CommandText = Cutouts.SQL_INSERT_CUTOUT;
      command.Parameters.Clear();

      command.Parameters.Add( GetParameter( command, Parameters.TrayTypeID, trayTypeID ) );
      command.Parameters.Add( GetParameter( command, Parameters.CutoutPosition, cutout.CutoutPosition ) );
      command.Parameters.Add( GetParameter( command, Parameters.Name, cutout.Name ) );
      command.Parameters.Add( GetParameter( command, Parameters.Orientation, cutout.Orientation ) );
      command.ExecuteNonQuery();
    }


    /// <summary>
    /// Updates a cutout record.
    /// </summary>
    /// <param name="trayTypeID"></param>
    /// <param name="cutout"></param>
    /// <param name="command"></param>
    private static void UpdateCutout( int trayTypeID, Cutout cutout, IDbCommand command )
    {
      command.CommandText = Cutouts.SQL_UPDATE_CUTOUT;
      command.Parameters.Clear();

      command.Parameters.Add( GetParameter( command, Parameters.TrayTypeID, trayTypeID ) );
      command.Parameters.Add( GetParameter( command, Parameters.CutoutPosition, cutout.CutoutPosition ) );
      command.Parameters.Add( GetParameter( command, Parameters.Name, cutout.Name ) );
      command.Parameters.Add( GetParameter( command, Parameters.Orientation, cutout.Orientation ) );
      // Updates at most the one row keyed by tray type and position; zero rows are affected if it
      // was removed in the meantime.
      command.ExecuteNonQuery();
    }
  }
}
