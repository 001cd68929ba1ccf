/*
 * Defines a serializable exception for build type mismatches, with parameterless, message and
 * deserialization constructors that each pass through to IncuCyteException.
 */
using System;
using System.Runtime.Serialization;

namespace Solletra.IncuCyte.Models.Devices.BuildTypes
{
    [Serializable]
    public class BuildTypeMismatchException : IncuCyteException
    {
        public BuildTypeMismatchException()
        {
        }

        public BuildTypeMismatchException(string msg)
            : base(msg)
        {
        }

        protected BuildTypeMismatchException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
    }
}
