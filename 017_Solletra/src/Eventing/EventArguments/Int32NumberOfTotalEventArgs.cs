using System;

namespace Solletra.Eventing.EventArguments
{
    /// <summary>
    /// Int32 number of total event arguments.
    /// </summary>
    public class Int32NumberOfTotalEventArgs : EventArgs
    {
        /// <summary>
        /// Gets or sets the current value.
        /// </summary>
        public Int32 Current { get; set; }

        /// <summary>
        /// Gets or sets the total value.
        /// </summary>
        public Int32 Total { get; set; }
    }
}
