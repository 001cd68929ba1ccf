/*
 * Exception types for database update failures. Each derives from DataManagementException and is
 * marked serializable with a protected serialization constructor. The two general types forward a
 * format string and its arguments, optionally with an inner exception, to the base class.
 * CantUpdateNewerThanMeDbException instead uses a fixed message and carries the applied update
 * names that no spec recognizes.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Solletra.IncuCyte.Models.Data.Management.DBs.Updaters
{
    [Serializable]
    public class DbUpdateException : DataManagementException
    {
        public DbUpdateException()
        { }


        public DbUpdateException(string messageFormat, params object[] args)
            : base(messageFormat, args)
        { }


        public DbUpdateException(Exception innerException)
            : base(innerException)
        { }


        public DbUpdateException(Exception innerException, string messageFormat, params object[] args)
            : base(innerException, messageFormat, args)
        { }


        protected DbUpdateException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        { }
    }


    [Serializable]
    public class JobDbUpdateException : DataManagementException
    {
        public JobDbUpdateException()
        { }


        public JobDbUpdateException(string messageFormat, params object[] args)
            : base(messageFormat, args)
        { }


        public JobDbUpdateException(Exception innerException)
            : base(innerException)
        { }


        public JobDbUpdateException(Exception innerException, string messageFormat, params object[] args)
            : base(innerException, messageFormat, args)
        { }


        protected JobDbUpdateException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        { }
    }


    [Serializable]
    public class CantUpdateNewerThanMeDbException : DataManagementException
    {
        /// <summary>
        /// Holds the list produced by DbUpdater.GetAppliedUpdatesNotInSpecs.
        /// </summary>
        public List<string> UnexpectedDbUpdateParts { get; }


        /// <summary>
        /// Stores the caller's list reference as given, so later changes to that list show through
        /// this property.
        /// </summary>
        public CantUpdateNewerThanMeDbException(List<string> unexpectedDbUpdateParts)
            : base("The content cannot be updated because it is newer than the code.")
        {
            UnexpectedDbUpdateParts = unexpectedDbUpdateParts;
        }


        /// <summary>
        /// Restores only what the base type serializes. UnexpectedDbUpdateParts is not read here.
        /// </summary>
        protected CantUpdateNewerThanMeDbException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        { }
    }
}
