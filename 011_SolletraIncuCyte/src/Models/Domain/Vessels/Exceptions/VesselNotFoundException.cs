/*
 * Stateless exception derived from IncuCyteException whose constructors forward to the base.
 * Unlike the sibling exceptions, it has no format-string overloads.
 */
using System;
using System.Runtime.Serialization;

namespace Solletra.IncuCyte.Models.Domain.Vessels.Exceptions
{
    [Serializable]
    public class VesselNotFoundException : IncuCyteException
    {
        public VesselNotFoundException()
        {
        }

        public VesselNotFoundException( string message )
            : base( message )
        {
        }

        public VesselNotFoundException( Exception innerException, string message )
            : base( innerException, message )
        {
        }

        /// <summary>
        /// Serialization constructor used when the runtime rebuilds the exception.
        /// </summary>
        protected VesselNotFoundException( SerializationInfo info, StreamingContext context ) 
            : base( info, context )
        {
        }
    }
}
