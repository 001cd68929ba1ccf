/*
 * Post-commit task that wraps any Action, asserted non-null at construction, and invokes it when
 * Do runs, ignoring the SpecialIO argument.
 */
using System;
using Solletra.IncuCyte.IO;
using Solletra.IncuCyte.Models.Domain.Jobs.Deleting;

namespace Solletra.IncuCyte.Models.Data.PostCommitTasks
{
    public class DoActionTask : IPostDbContextCommitTask
    {
        private Action A;

        public DoActionTask(Action aAction)
        {
            SnAssert.NotNull(aAction);
            this.A = aAction;
        }

        public void Do(SpecialIO io)
        {
            A();
        }
    }
}
