/*
 * Exception with no data of its own. Its constructors forward unchanged to IncuCyteException,
 * covering the empty, format-with-arguments, inner-exception and combined forms.
 */
using System;
using System.Runtime.Serialization;

namespace Solletra.IncuCyte.Models.Domain.Jobs.ProcDefs.ImageStacks
{
    [Serializable]
    public class StackSetRequiresUniformPreviewsChipsException : IncuCyteException
    {
        public StackSetRequiresUniformPreviewsChipsException()
            :
            base()
        { }

        public StackSetRequiresUniformPreviewsChipsException(string messageFormat, params object[] args)
            :
            base(messageFormat, args)
        {
        }

        public StackSetRequiresUniformPreviewsChipsException(Exception innerException)
            :
            base(innerException)
        {
        }

        public StackSetRequiresUniformPreviewsChipsException(Exception innerException, string messageFormat, params object[] args)
            :
            base(innerException, messageFormat, args)
        {
        }

        /// <summary>
        /// Serialization constructor. It passes SerializationInfo and StreamingContext to the base,
        /// so the exception can be rebuilt after crossing a serialization boundary.
        /// </summary>
        protected StackSetRequiresUniformPreviewsChipsException(SerializationInfo info, StreamingContext context)
            :
            base(info, context)
        {
        }
    }
}
