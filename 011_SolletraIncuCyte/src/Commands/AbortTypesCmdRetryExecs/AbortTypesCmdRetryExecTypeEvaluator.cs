/*
 * Returns true when the exception is an instance of any listed type or of a subclass, tested with
 * IsAssignableFrom. A null list, a null exception or no match gives false; for example, listing
 * IOException aborts on a FileNotFoundException.
 */
using System;
using System.Collections.Generic;

namespace Solletra.IncuCyte.Commands.AbortTypesCmdRetryExecs
{
    public class AbortTypesCmdRetryExecTypeEvaluator
    {
        public bool AbortRetries(IEnumerable<Type> abortTypes, Exception ex)
        {
            if (abortTypes == null || ex == null) return false;
            foreach (var abortType in abortTypes)
            {
                if (abortType.IsAssignableFrom(ex.GetType()))
                {
                    return true;
                }
            }
            return false;
        }
    }
}
