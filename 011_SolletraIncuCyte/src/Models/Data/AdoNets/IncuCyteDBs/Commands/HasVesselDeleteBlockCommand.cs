/*
 * Points the shared delete-block lookup at the VesselDeleteBlocks table, so Execute(id) reports
 * whether any row has that VesselID.
 */
using System.Data;

namespace Solletra.IncuCyte.Models.Data.AdoNets.IncuCyteDBs.Commands
{
    public class HasVesselDeleteBlockCommand : HasDeleteBlockCommand
    {
        public HasVesselDeleteBlockCommand(IDbCommand cmd)
            : base(cmd)
        {
        }

        public override string TableName
        {
            get { return "VesselDeleteBlocks"; }
        }

        public override string IdColumnName
        {
            get { return "VesselID"; }
        }
    }
}
