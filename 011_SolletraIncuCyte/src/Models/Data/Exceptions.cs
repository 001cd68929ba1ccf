/*
 * Declares five serializable exception types, each mirroring IncuCyteException's constructor
 * shapes: empty, message format with arguments, inner exception, inner exception with message, and
 * the protected serialization constructor. DataModelException and IcDataException derive directly
 * from IncuCyteException. SnSqlException, SnSqlCeLockTimeoutException and SnSqlCeException derive
 * from DataModelException, so a handler for DataModelException also catches those three, but not
 * IcDataException.
 */
using System;
using System.Data.SqlServerCe;
using System.Runtime.Serialization;

namespace Solletra.IncuCyte.Models.Data
{
    /// <summary>
    /// Base for the three SQL-related exceptions below.
    /// </summary>
    [Serializable()]
    public class DataModelException : IncuCyteException
    {
        public DataModelException() { }
        /// <summary>
        /// Format and arguments pass unchanged to IncuCyteException, which decides how they are
        /// combined.
        /// </summary>
        public DataModelException(string messageFormat, params object[] args)
            : base(messageFormat, args) { }
        public DataModelException(Exception innerException) : base(innerException) { }
        public DataModelException(Exception innerException, string messageFormat, params object[] args)
            : base(innerException, messageFormat, args) { }
        /// <summary>
        /// Serialization constructor, needed so a [Serializable] exception can be rebuilt from
        /// SerializationInfo.
        /// </summary>
        protected DataModelException(SerializationInfo info, StreamingContext context) : base(info, context) { }
    }

    /// <summary>
    /// Sibling of DataModelException rather than a subtype, so DataModelException handlers do not
    /// catch it.
    /// </summary>
    [Serializable()]
    public class IcDataException : IncuCyteException
    {
        public IcDataException() { }
        public IcDataException(string messageFormat, params object[] args)
            : base(messageFormat, args) { }
        public IcDataException(Exception innerException) : base(innerException) { }
        public IcDataException(Exception innerException, string messageFormat, params object[] args)
            : base(innerException, messageFormat, args) { }
        protected IcDataException(SerializationInfo info, StreamingContext context) : base(info, context) { }
    }

    /// <summary>
    /// Subtype of DataModelException for SQL errors; it is caught by DataModelException handlers.
    /// </summary>
    [Serializable()]
    public class SnSqlException : DataModelException
    {
        public SnSqlException() { }
        public SnSqlException(string messageFormat, params object[] args)
            : base(messageFormat, args) { }
        public SnSqlException(Exception innerException) : base(innerException) { }
        public SnSqlException(Exception innerException, string messageFormat, params object[] args)
            : base(innerException, messageFormat, args) { }
        protected SnSqlException(SerializationInfo info, StreamingContext context) : base(info, context) { }
    }

    /// <summary>
    /// A separate subtype of DataModelException, not of SnSqlCeException, so handlers for
    /// SnSqlCeException do not catch it.
    /// </summary>
    [Serializable()]
    public class SnSqlCeLockTimeoutException : DataModelException
    {
        public SnSqlCeLockTimeoutException() { }
        public SnSqlCeLockTimeoutException(string messageFormat, params object[] args)
            : base(messageFormat, args) { }
        public SnSqlCeLockTimeoutException(Exception innerException) : base(innerException) { }
        public SnSqlCeLockTimeoutException(Exception innerException, string messageFormat, params object[] args)
            : base(innerException, messageFormat, args) { }
        protected SnSqlCeLockTimeoutException(SerializationInfo info, StreamingContext context)
            : base(info, context) { }
    }

    /// <summary>
    /// Subtype of DataModelException for SQL Server CE errors, parallel to the two classes above.
    /// </summary>
    [Serializable()]
    public class SnSqlCeException : DataModelException
    {
        public SnSqlCeException() { }
        public SnSqlCeException(string messageFormat, params object[] args)
            : base(messageFormat, args) { }
        public SnSqlCeException(Exception innerException) : base(innerException) { }
        public SnSqlCeException(Exception innerException, string messageFormat, params object[] args)
            : base(innerException, messageFormat, args) { }
        protected SnSqlCeException(SerializationInfo info, StreamingContext context)
            : base(info, context) { }
    }
}
