/*
 * Stored fields for an SwJobTaskSpec; a null InitialTaskValues means the task gets no initial
 * wound values or mask.
 */
using Solletra.IncuCyte.Models.Domain.Analysis.ScratchWound.Tasks;
using Solletra.IncuCyte.Models.Domain.Jobs;

namespace Solletra.IncuCyte.Models.Domain.Analysis.ScratchWound.Jobs
{
  public class SwJobTaskSpecState : JobTaskSpecState
  {
    public JobTaskIdentifierState Identifier;
    public SwInitialTaskValuesState InitialTaskValues;
  }
}
