/*
 * Exception type with no members of its own; each constructor forwards to IncuCyteException,
 * including the protected one that serialization uses to rebuild it from SerializationInfo.
 */
using System;
using System.Runtime.Serialization;

namespace Solletra.IncuCyte.Models.Devices.Optics.Cubes
{
    [Serializable]
    public class CubeChangedException : IncuCyteException
    {
        public CubeChangedException() { }
        public CubeChangedException(string messageFormat, params object[] args) : base(messageFormat, args) { }
        public CubeChangedException(Exception innerException) : base(innerException) { }
        public CubeChangedException(Exception innerException, string messageFormat, params object[] args) : base(innerException, messageFormat, args) { }
        protected CubeChangedException(SerializationInfo info, StreamingContext context) : base(info, context) { }
    }
}
