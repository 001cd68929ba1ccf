/*
 * Checks whether a table named by a subclass has a row whose id column equals a given value.
 * Execute runs a parameterized SELECT on the wrapped ADO.NET command and returns true if the
 * reader yields at least one row.
 */
using System.Data;

namespace Solletra.IncuCyte.Models.Data.AdoNets.IncuCyteDBs.Commands
{
    public abstract class HasDeleteBlockCommand : SnAdoNetCommand
    {
        public abstract string TableName
        {
            get;
        }

        public abstract string IdColumnName
        {
            get;
        }

        protected HasDeleteBlockCommand(IDbCommand cmd)
            : base(cmd)
        {
        }

        public bool Execute(int id)
        {

            this.Command.CommandType = CommandType.Text;
            // Clearing first lets the same command be reused across calls without adding a second
            // @id parameter.
            this.Command.Parameters.Clear();

            IDbDataParameter idParameter = this.Command.CreateParameter();
            idParameter.ParameterName = "@id";
            idParameter.Value = id;
            this.Command.Parameters.Add(idParameter);

            // The table and column names are formatted into the text because ADO.NET parameters
            // carry only values; the id itself stays bound as @id.
            this.Command.CommandText = string.Format
                (@"SELECT * FROM {0} where {1} = @id;",
                this.TableName,
                this.IdColumnName);

            using (IDataReader rdr = this.Command.ExecuteReader())
            {
                // The reader is disposed before the result is returned.
                return rdr.Read();
            }
        }
    }
}
