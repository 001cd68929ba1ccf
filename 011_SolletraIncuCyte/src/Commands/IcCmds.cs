/*
 * Builds the retry executer for a command, which is always a SmartUriCmdRetryExec over the given
 * command and retry spec.
 */
using Solletra.Commands;
using Solletra.IO;

namespace Solletra.IncuCyte.Commands
{
    public class IcCmds
    {
        public IExecutable GetRetryExec(ISnCommand cmd, IReadOnlyRetrySpec spec)
        {
            return new SmartUriCmdRetryExec(cmd, spec);
        }
    }
}
