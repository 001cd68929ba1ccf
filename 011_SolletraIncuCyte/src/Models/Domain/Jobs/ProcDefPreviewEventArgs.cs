/*
 * Event data for preview progress, holding a message and a training flag; JobPreviewController
 * forwards it to PreviewerStatusChanged.
 */
using System;

namespace Solletra.IncuCyte.Models.Domain.Jobs {

    public class ProcDefPreviewEventArgs : EventArgs {
        public ProcDefPreviewEventArgs(string s, bool training) {
            this.Message = s;
            this.Training = training;
        }
        public string Message { get; private set; }
        public bool Training { get; private set; }
    }
}
