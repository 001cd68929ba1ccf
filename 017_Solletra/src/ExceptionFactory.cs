/*
 * Builds framework exceptions whose message is produced by FormatSafe from a format and arguments.
 * It also builds SqlException instances by calling the non-public constructors of
 * SqlErrorCollection, SqlError and SqlException through reflection. The two fake-exception
 * shortcuts both go through CreateSqlExceptionFake. The deadlock shortcut produces the error
 * number that ExceptionHelper.IsSqlDeadlockEx looks for.
 */
using System;
using System.Data.SqlClient;
using System.IO;
using System.Reflection;

namespace Solletra
{
    public class ExceptionFactory
    {
        public static ArgumentException NewArgumentException(string format, params object[] args)
        {
            return new ArgumentException(format.FormatSafe(args));
        }

        public static InvalidOperationException NewInvalidOperationException(string format, params object[] args)
        {
            return new InvalidOperationException(format.FormatSafe(args));
        }

        public static IOException NewIOException(string format, params object[] args)
        {
            return new IOException(format.FormatSafe(args));
        }

        /// <summary>
        /// Same as the overload above, but keeps ex as InnerException so the original cause stays
        /// reachable.
        /// </summary>
        public static IOException NewIOException(Exception ex, string format, params object[] args)
        {
            return new IOException(format.FormatSafe(args), ex);
        }

        public static SqlException CreateSqlExceptionFake(int number, string message)
        {
            // These three types offer no public constructors for this, so each piece is looked up
            // among non-public instance members.
            const BindingFlags nonPublicFlags =
    BindingFlags.NonPublic | BindingFlags.Instance;

            //Magic to create sql error
            ConstructorInfo errorCollectionConstructor =
                typeof(SqlErrorCollection).GetConstructor(nonPublicFlags, null,
                                                          CallingConventions.Any, new Type[0], null);


            MethodInfo errorCollectionAddMethod =
                typeof(SqlErrorCollection).GetMethod("Add", nonPublicFlags);


            // Starts as an empty collection that receives the single error below;
            // SqlException.Number reports the first error in its collection, so number becomes the
            // fake's Number.
            SqlErrorCollection errorCollection = (SqlErrorCollection)errorCollectionConstructor.Invoke(null);

            var errorConstructor = typeof(SqlError).GetConstructor(nonPublicFlags, null,
                                                           CallingConventions.Any,
                                                           new Type[] { typeof(int), typeof(byte), typeof(byte), typeof(string), typeof(string), typeof(string), typeof(int), typeof(uint) },
                                                           null);

            // Only number comes from the caller; the strings and the remaining numeric arguments
            // are fixed placeholders, identical on every call.
            var error = errorConstructor.Invoke(new object[] { number, (byte)0, (byte)0, "server", "errMsg", "proccedure", 100, 0u });

            errorCollectionAddMethod.Invoke(errorCollection, new[] { error });

            ConstructorInfo sqlExceptionConstructor = typeof(SqlException).GetConstructor(nonPublicFlags, null,
                                                                              CallingConventions.Any, new[] {
                                                                                      typeof(string),
                                                                                      typeof(SqlErrorCollection),
                                                                                      typeof(Exception),
                                                                                      typeof(Guid)
                                                                                  }, null);

            // message becomes the exception's Message, a new DataException is passed as inner
            // exception, and a fresh Guid fills the last constructor argument.
            return (SqlException)
                   sqlExceptionConstructor.Invoke(new object[] { message, errorCollection, new System.Data.DataException(), Guid.NewGuid() });
        }


        public static SqlException CreateDeadlockSqlExceptionFake()
        {
            // 1205 is the number IsSqlDeadlockEx checks, so the result is classed as a deadlock.
            return CreateSqlExceptionFake(1205, SolletraConstants.Data.SqlServer.GetDeadlockExceptionMessage(888));
        }

        public static SqlException CreateNotDeadlockSqlExceptionFake()
        {
            // 1206 differs from 1205, so IsSqlDeadlockEx returns false for this exception.
            return CreateSqlExceptionFake(1206, "This is not a deadlock exception.");
        }
    }
}
