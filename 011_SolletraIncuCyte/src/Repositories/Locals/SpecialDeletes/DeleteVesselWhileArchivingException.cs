/*
 * A serializable IncuCyteException subclass for deleting a vessel during archiving. Every
 * constructor forwards to the base, taking an optional inner exception and a format string with
 * arguments.
 */
using System;
using System.Runtime.Serialization;


namespace Solletra.IncuCyte.Repositories.Locals.SpecialDeletes
{



    [Serializable()]
    public class DeleteVesselWhileArchivingException : IncuCyteException
    {



        public DeleteVesselWhileArchivingException() { }
        public DeleteVesselWhileArchivingException(string messageFormat, params object[] args) : base(messageFormat, args) { }
        public DeleteVesselWhileArchivingException(Exception innerException) : base(innerException) { }
        public DeleteVesselWhileArchivingException(Exception innerException, string messageFormat, params object[] args) : base(innerException, messageFormat, args) { }
        /// <summary>
        /// Together with the Serializable attribute, this constructor lets the exception be rebuilt
        /// from SerializationInfo when it is deserialized.
        /// </summary>
        protected DeleteVesselWhileArchivingException(SerializationInfo info, StreamingContext context) : base(info, context) { }



    }



}
