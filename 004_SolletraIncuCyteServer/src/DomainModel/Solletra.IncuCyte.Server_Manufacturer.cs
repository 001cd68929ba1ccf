/*
 * Holds a vessel type manufacturer's name in a plain mutable object, and defines an exception type
 * for vessel ware errors whose constructors all forward to the IncuCyteException base.
 */
using System;
using System.Runtime.Serialization;
using Solletra.IncuCyte;
  

namespace Solletra.IncuCyte.Server.DomainModel
{
    public class VesselTypeManufacturer
    {
        /// <summary>
        /// Starts empty, so an instance built with no arguments reports an empty name; the
        /// one-argument constructor stores whatever it is given, null included.
        /// </summary>
        private string name = string.Empty;

        public VesselTypeManufacturer()
        {

        }

        public VesselTypeManufacturer(string name)
        {
            this.name = name;
        }

        public string Name
        {
            get { return name; }
            set { name = value; }
        }

    }

    [Serializable]
    public class VesselWareException : IncuCyteException
    {
        public VesselWareException() :
            base("VesselWare Error")
        {
        }

        public VesselWareException(string message) : base(message)
        {
        }

        public VesselWareException(string messageFormat, params object[] args) : base(messageFormat, args)
        {
        }

        public VesselWareException(Exception innerException, string message) : base(innerException, message)
        {
        }

        public VesselWareException(Exception innerException, string messageFormat, params object[] args)
            : base(innerException, messageFormat, args)
        {
        }

        /// <summary>
        /// Deserialization constructor, which the [Serializable] exception pattern relies on to
        /// rebuild instances.
        /// </summary>
        protected VesselWareException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }
    }

}
