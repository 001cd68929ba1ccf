/*
 * Event data for a finished job process: a message, a success flag and whether a finish
 * notification is wanted, each set once in the constructor.
 */
using System;

namespace Solletra.IncuCyte.Models.Domain.Jobs {
    public class JobProcessFinishedArgs : EventArgs {
        public JobProcessFinishedArgs(string aMessage, bool aSuccess, bool aNotifyFinish) {
            this.Message = aMessage;
            this.Success = aSuccess;
            this.NotifyFinish = aNotifyFinish;
        }
        public string Message { get; private set; }
        public bool Success { get; private set; }
        public bool NotifyFinish { get; private set; }
    }
}
