using System;

namespace Solletra
{
    /// <summary>
    /// Two failures that belong together (an attempt and its retry, a channel and its unmixing
    /// partner): the message names both, the first is the inner exception.
    /// </summary>
    public class ExceptionPairException : SolletraApplicationException
    {
        public ExceptionPairException(Exception first, Exception second)
            : base(first, "{0} | {1}", first?.Message, second?.Message)
        {
            First = first;
            Second = second;
        }

        public Exception First { get; }

        public Exception Second { get; }
    }
}
