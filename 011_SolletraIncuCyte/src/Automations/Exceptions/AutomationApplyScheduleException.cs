/*
 * Declares a serializable IncuCyteException subtype with no state of its own. Every constructor
 * forwards its arguments unchanged to the base constructor of the same shape, so formatting, inner
 * exceptions and serialization behave as in the base, and only the type differs.
 */
using System;
using System.Runtime.Serialization;

namespace Solletra.IncuCyte.Automations.Exceptions
{
    [Serializable]
    public class AutomationApplyScheduleException : IncuCyteException
    {
        public AutomationApplyScheduleException()
        {
        }

        public AutomationApplyScheduleException(string messageFormat, params object[] args) : base(messageFormat, args)
        {
        }

        public AutomationApplyScheduleException(Exception innerException) : base(innerException)
        {
        }

        public AutomationApplyScheduleException(Exception innerException, string messageFormat, params object[] args) : base(innerException, messageFormat, args)
        {
        }
        
        protected AutomationApplyScheduleException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }
    }
}
