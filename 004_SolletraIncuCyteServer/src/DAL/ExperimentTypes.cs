/*
 * Checks for, and inserts, ExperimentTypeCode rows in the AcquisitionTypes table. The enum's
 * integer value becomes the row ID and its ToString text becomes the name. Each public method
 * takes a caller-supplied IDbCommand, replaces its CommandText and clears its Parameters before
 * adding its own, so one command can serve both calls in either order. Parameters are built
 * through the two private GetParameter overloads, which map the Parameters enum to a name, DbType
 * and size via Database.GetParameter. The existence check and the insert are separate calls that
 * this class never combines.
 */
using System.Data;

namespace Solletra.IncuCyte.Server.DAL
{
    using DomainModel = Solletra.IncuCyte.DomainModel;
  public static class ExperimentTypes
  {
    // Enum for specifying parameters.
    private enum Parameters { Name, ExperimentTypeID }
    
    #region SQL strings -----------------------------------------------------------------------------------------------

    private const string SQL_EXPERIMENT_TYPE_EXISTS = "SELECT AcquisitionTypeID "
                                                      + "FROM AcquisitionTypes "
                                                      + "WHERE AcquisitionTypeID = @ExperimentTypeID ";

    private const string SQL_INSERT_EXPERIMENT_TYPE = "INSERT INTO AcquisitionTypes "
                                                      + "( AcquisitionTypeID, Name ) "
                                                      + "VALUES ( @ExperimentTypeID, "
                                                      + "@Name ) ";

    // Parameter names
    private const string PARAM_EXPERIMENT_TYPE_ID = "@ExperimentTypeID";
    /// <summary>
    /// Bound as a single byte, so an enum value must fall in 0 to 255 to fit this parameter.
    /// </summary>
    private const DbType TYPE_EXPERIMENT_TYPE_ID = DbType.Byte;

    private const string PARAM_NAME = "@Name";
    private const DbType TYPE_NAME = DbType.String;
    /// <summary>
    /// Declared length of the Name parameter; each enum member's ToString text has to fit within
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
        case Parameters.Name:              return Database.GetParameter( command, PARAM_NAME,               TYPE_NAME,          SIZE_NAME );
        case Parameters.ExperimentTypeID:  return Database.GetParameter( command, PARAM_EXPERIMENT_TYPE_ID, TYPE_EXPERIMENT_TYPE_ID   );
        // Reached only for values outside the enum; the value overload would then throw
        // NullReferenceException when setting Value.
        default:                           return null;
      }
    }

    public static bool ExperimentTypeExists( DomainModel.ExperimentTypeCode experimentType, IDbCommand command )
    {
      command.CommandText = SQL_EXPERIMENT_TYPE_EXISTS;

      command.Parameters.Clear();
      // The enum is cast to int before binding, so a member with value 3 binds the number 3, not
      // its name.
      command.Parameters.Add( GetParameter( command, Parameters.ExperimentTypeID, (int)experimentType ) );

      return Database.Exists( command );
    }

    public static void InsertExperimentType( DomainModel.ExperimentTypeCode experimentType, IDbCommand command )
    {
      command.CommandText = SQL_INSERT_EXPERIMENT_TYPE;

      command.Parameters.Clear();
      command.Parameters.Add( GetParameter( command, Parameters.ExperimentTypeID, (int)experimentType ) );
      // Enum ToString gives the member's identifier, so renaming a member changes what later
      // inserts store, and an undefined value such as 99 is stored as the text "99".
      command.Parameters.Add( GetParameter( command, Parameters.Name, experimentType.ToString() ) );
      command.ExecuteNonQuery();
    }
  }
}
