/*
 * Retrying command executer that stops retrying once a thrown exception matches one of the
 * configured abort types.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solletra.Commands;
using Solletra.IO;

namespace Solletra.IncuCyte.Commands.AbortTypesCmdRetryExecs
{
    public class AbortTypesCmdRetryExec : RetryingCommandExecuter
    {
        private Type[] AbortTypes { get; set; }

        public AbortTypesCmdRetryExec(ISnCommand command, IReadOnlyRetrySpec retrySpec, IEnumerable<Type> abortTypes) : base(command, retrySpec)
        {
            // The ?? belongs to the false branch, so a null abortTypes becomes an empty array and
            // no exception aborts the retries.
            AbortTypes = abortTypes != null ? abortTypes.ToArray() : null ?? new Type[]{};
        }

        /// <summary>
        /// The base calls this with each failure, and a match also covers subclasses of a listed
        /// type.
        /// </summary>
        protected override bool AbortRetries(Exception ex)
        {
            var evaluator = new AbortTypesCmdRetryExecTypeEvaluator();
            return evaluator.AbortRetries(AbortTypes, ex);
        }

    }
}
