using System;

namespace Solletra
{
    /// <summary>
    /// Std Nav Exception Factory.
    /// </summary>
    public static class SnExFactory
    {
        /// <summary>
        /// Creates New ArgumentException.
        /// </summary>
        /// <param name="format">The format.</param>
        /// <param name="args">The arguments.</param>
        /// <returns></returns>
        public static ArgumentException NewArgumentException(string format, params object[] args)
        {
            // The message is built by FormatSafe from the format and the arguments. No inner
            // exception is attached.
            return new ArgumentException(format.FormatSafe(args));
        }

        /// <summary>
        /// Creates New InvalidOperationException.
        /// </summary>
        /// <param name="format">The format.</param>
        /// <param name="args">The arguments.</param>
        /// <returns></returns>
        public static InvalidOperationException NewInvalidOperationException(string format, params object[] args)
        {
            // This builds its message the same way as NewArgumentException.
            return new InvalidOperationException(format.FormatSafe(args));
        }

        /// <summary>
        /// Creates New IOException.
        /// </summary>
        /// <param name="format">The format.</param>
        /// <param name="args">The arguments.</param>
        /// <returns></returns>
        public static System.IO.IOException NewIOException(string format, params object[] args)
        {
            // This builds an IOException with no inner exception, so the message is the only
            // detail the caller gets.
            return new System.IO.IOException(format.FormatSafe(args));
        }

        /// <summary>
        /// Creates New IOException, based on base exception..
        /// </summary>
        /// <param name="ex">The base exception.</param>
        /// <param name="format">The format.</param>
        /// <param name="args">The arguments.</param>
        /// <returns></returns>
        public static System.IO.IOException NewIOException(System.Exception ex, string format, params object[] args)
        {
            // The exception passed in becomes InnerException, so the original cause stays
            // reachable from the new IOException.
            return new System.IO.IOException(format.FormatSafe(args), ex);
        }
    }
}
