/*
 * Exception raised by the version-set classes for a duplicate or unknown version ID; the protected
 * constructor lets the [Serializable] type be rebuilt from serialized data.
 */
using System;

using System.Runtime.Serialization;




namespace VelveVo

{
    [Serializable]

    public class InteropException : Exception

    {

        protected InteropException (SerializationInfo info, StreamingContext context) 

            : base (info, context)

        {

        }



        public InteropException (string message, Exception inner): base (message, inner)

        {

        }

        

        public InteropException (string message) : base (message)

        {

        }

        

        public InteropException () : base ()

        {

        }

    }

}
