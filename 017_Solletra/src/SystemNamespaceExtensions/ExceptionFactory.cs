using System;

namespace Solletra.SystemNamespaceExtensions
{
    /// <summary>
    /// Solletra Exception Factory.
    /// </summary>
    public class ExceptionFactory
    {
        /// <summary>
        /// The shared instance is created lazily on first access.
        /// </summary>
        private static ExceptionFactory _one;
        public static ExceptionFactory One
        {
            get
            {
                if (_one == null)
                {
                    _one = new ExceptionFactory();
                }
                return _one;
            }
        }

        /// <summary>
        /// Creates New ArgumentException.
        /// </summary>
        /// <param name="format">The format.</param>
        /// <param name="args">The arguments.</param>
        /// <returns></returns>
        public ArgumentException NewArgumentException(string format, params object[] args)
        {
            // This passes the call on to SnExFactory, so messages are built the same way in both
            // factories.
            return SnExFactory.NewArgumentException(format, args);
        }

        /// <summary>
        /// Creates New InvalidOperationException.
        /// </summary>
        /// <param name="format">The format.</param>
        /// <param name="args">The arguments.</param>
        /// <returns></returns>
        public InvalidOperationException NewInvalidOperationException(string format, params object[] args)
        {
            return SnExFactory.NewInvalidOperationException(format, args);
        }

        /// <summary>
        /// Creates New IOException.
        /// </summary>
        /// <param name="format">The format.</param>
        /// <param name="args">The arguments.</param>
        /// <returns></returns>
        public System.IO.IOException NewIOException(string format, params object[] args)
        {
            return SnExFactory.NewIOException(format, args);
        }
    }
}
