using System;
using System.Collections.Generic;

namespace Solletra.Drawing.FreeImages
{
    /// <summary>
    /// This ia for testing purposes only
    /// When this value is not null is the Fi was not dispose..
    /// </summary>
    public class FiDebugger
    {
        /// <summary>
        /// Declared for synchronising tracking but no member here takes it.
        /// </summary>
        private static readonly object _lockAddUpdateDelete = new object();

        private FiDebugger()
        {
        }

        /// <summary>
        /// Every tracking query returns null and records nothing, so callers must allow for null
        /// results.
        /// </summary>
        public static long? AddUpdateDelete(FiBase fiImage, Action action)
        {
            return null;
        }

        public static IEnumerable<FiDebugger> All()
        {
            return null;
        }

        public static IEnumerable<FiDebugger> NotDisposed()
        {
            return null;
        }

        /// <summary>
        /// Does nothing, so no message is ever shown.
        /// </summary>
        public static void NotDisposedMessage(Action<string, string> showMessage_msg_caption)
        {
        }

        #region Action enum

        public enum Action
        {
            /// <summary>
            /// Numbering starts at 1, leaving 0 as no action.
            /// </summary>
            Constructor = 1,
            Metadata,
            Dispose
        }

        #endregion
    }
}
