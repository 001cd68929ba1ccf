/*
 * Points the shared delete-block lookup at the AlysJobDeleteBlocks table, so Execute(id) reports
 * whether any row has that AlysJobID.
 */
using System.Data;


namespace Solletra.IncuCyte.Models.Data.AdoNets.IncuCyteDBs.Commands
{
    public class HasAlysJobDeleteBlockCommand : HasDeleteBlockCommand
    {
        public HasAlysJobDeleteBlockCommand(IDbCommand cmd)
            : base(cmd)
        {
        }

        public override string TableName
        {
            get { return "AlysJobDeleteBlocks"; }
        }

        public override string IdColumnName
        {
            get { return "AlysJobID"; }
        }
    }
}
