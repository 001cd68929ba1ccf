/*
 * Wraps a job's integer identifier in the Int32ID base type.
 */
using Solletra.Models.IDs;

namespace Solletra.IncuCyte.Models.Domain.Jobs {
    public class JobID : Int32ID {
        public JobID(int aID) : base(aID) { }
    }
}
