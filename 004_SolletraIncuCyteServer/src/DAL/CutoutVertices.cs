using System;
using System.Collections.Generic;
using System.Data;
using Solletra.IncuCyte.Server.DomainModel;
using System.Drawing;

namespace Solletra.IncuCyte.Server.DAL
{
  /// <summary>
  /// Summary description for CutoutVertices.
  /// </summary>
  public static class CutoutVertices
  {
    // Enum for specifying parameters.
    private enum Parameters { TrayTypeID, CutoutPosition, VertexIndex, VertexX, VertexY }

    #region SQL strings -----------------------------------------------------------------------------------------------

    /// <summary>
    /// Ordering by VertexIndex rebuilds the outline in the order the points were stored.
    /// </summary>
    private const string SQL_SELECT_CUTOUT_VERTICES = "SELECT VertexX, VertexY FROM CutoutVertices WHERE TrayTypeID = @TrayTypeID AND CutoutPosition = @CutoutPosition ORDER BY VertexIndex ";

    /// <summary>
    /// Has no WHERE clause and would clear vertices for every tray type.
    /// </summary>
    private const string SQL_DELETE_CUTOUT_VERTICES = "DELETE FROM CutoutVertices ";

    /// <summary>
    /// Removes every cutout's vertices for the tray type, not just one cutout's.
    /// </summary>
    private const string SQL_DELETE_CUTOUT_VERTICES_BY_TRAY_TYPE_ID = "DELETE FROM CutoutVertices WHERE TrayTypeID = @TrayTypeID ";

    private const string SQL_INSERT_CUTOUT_VERTICES = "INSERT INTO CutoutVertices " 
                                                    + " (TrayTypeID, CutoutPosition, VertexIndex, VertexX, VertexY) " 
                                                    + " VALUES (@TrayTypeID, @CutoutPosition, @VertexIndex, @VertexX, @VertexY) ";
    
    
    // Parameter names
    private const string PARAM_TRAY_TYPE_ID = "@TrayTypeID";
    private const DbType TYPE_TRAY_TYPE_ID = DbType.Byte;
    
    private const string PARAM_CUTOUT_POSITION = "@CutoutPosition";
    private const DbType TYPE_CUTOUT_POSITION = DbType.Byte;
    
    private const string PARAM_VERTEX_INDEX = "@VertexIndex";
    /// <summary>
    /// Vertex index is sent as Int16, which caps an outline at 32768 points.
    /// </summary>
    private const DbType TYPE_VERTEX_INDEX = DbType.Int16;
    
    private const string PARAM_VERTEX_X = "@VertexX";
    /// <summary>
    /// X and Y go as Single, matching the float fields of PointF.
    /// </summary>
    private const DbType TYPE_VERTEX_X = DbType.Single;
    
    private const string PARAM_VERTEX_Y = "@VertexY";
    private const DbType TYPE_VERTEX_Y = DbType.Single;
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
        case Parameters.TrayTypeID:     return Database.GetParameter( command, PARAM_TRAY_TYPE_ID,    TYPE_TRAY_TYPE_ID    );
        case Parameters.CutoutPosition: return Database.GetParameter( command, PARAM_CUTOUT_POSITION, TYPE_CUTOUT_POSITION );
        case Parameters.VertexIndex:    return Database.GetParameter( command, PARAM_VERTEX_INDEX,    TYPE_VERTEX_INDEX    );
        case Parameters.VertexX:        return Database.GetParameter( command, PARAM_VERTEX_X,        TYPE_VERTEX_X        );
        case Parameters.VertexY:        return Database.GetParameter( command, PARAM_VERTEX_Y,        TYPE_VERTEX_Y        );
        default:                        return null;
      }
    }

    /// <summary>
    /// Deletes all vertices for the given tray type ID.
    /// </summary>
    /// <param name="trayTypeID">ID of all the vertices to be deleted.</param>
    /// <param name="command">Database command object.</param>
    public static int DeleteVertices( int trayTypeID, IDbCommand command )
    {
      command.CommandText = SQL_DELETE_CUTOUT_VERTICES_BY_TRAY_TYPE_ID;

      command.Parameters.Clear();
      command.Parameters.Add( GetParameter( command, Parameters.TrayTypeID,     trayTypeID     ) );

      // Returns the number of vertex rows removed; zero when the tray type had none.
      return command.ExecuteNonQuery();
    }

    /// <summary>
    /// Inserts rows into the CutoutVertices table.
    /// </summary>
    /// <param name="trayTypeID">TrayTypeID of Cutout Vertices being inserted.</param>
    /// <param name="cutoutPosition">Cutout Position of Cutout Vertices being inserted.</param>
    /// <param name="vertices">Vertices to be inserted.</param>
    /// <param name="command">Database command object.</param>
    public static void InsertCutoutVertices( int trayTypeID, int cutoutPosition, List<PointF> vertices, IDbCommand command )
    {
      // Each vertex insert sets CommandText again, so this assignment alone has no effect.
      command.CommandText = SQL_INSERT_CUTOUT_VERTICES;
      
      //go through list of Cutout Vertices
      int vertexIndex = 0; //index for each vertex needs to be consistent with the order stored in the object

      // Indices run 0, 1, 2 in list order; e.g. three points get indices 0 to 2, which the ordered
      // select restores. An empty list writes nothing.
      foreach( PointF vertex in vertices )
      {
        // Calling this for a cutout that already has vertices would repeat existing keys, so the
        // tray's vertices must be deleted first.
        InsertCutoutVertex( trayTypeID, cutoutPosition, vertexIndex, vertex, command );
        vertexIndex++;
      }
    }

    /// <summary>
    /// Insert a single cutout vertex record.
    /// </summary>
    private static void InsertCutoutVertex( int trayTypeID, int cutoutPosition, int vertexIndex, PointF vertex, IDbCommand command )
    {
      command.CommandText = SQL_INSERT_CUTOUT_VERTICES;
      
      // Parameters are rebuilt for every row because each vertex carries different values.
      command.Parameters.Clear();
      command.Parameters.Add( GetParameter( command, Parameters.TrayTypeID,     trayTypeID     ) );
      command.Parameters.Add( GetParameter( command, Parameters.CutoutPosition, cutoutPosition ) );
      command.Parameters.Add( GetParameter( command, Parameters.VertexIndex,    vertexIndex    ) );
      command.Parameters.Add( GetParameter( command, Parameters.VertexX,        vertex.X       ) );
      command.Parameters.Add( GetParameter( command, Parameters.VertexY,        vertex.Y       ) );
      
      command.ExecuteNonQuery();
    }
  }
}
