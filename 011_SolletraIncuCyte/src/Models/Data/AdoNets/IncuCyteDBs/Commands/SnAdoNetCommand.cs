/*
 * Base for the command wrappers: it keeps the IDbCommand given to the constructor, and the private
 * setter stops it from being reassigned from outside.
 */
using System.Data;

namespace Solletra.IncuCyte.Models.Data.AdoNets.IncuCyteDBs.Commands
{
    public abstract class SnAdoNetCommand 
    {
        protected SnAdoNetCommand(IDbCommand cmd)
        {
            this.Command = cmd;
        }

        public IDbCommand Command
        {
            get;
            private set;
        }
    }
}
