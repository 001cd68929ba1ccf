/*
 * Event data that pairs an exception with its image stack identifier; JobPreviewController
 * forwards it from the previewer to the setup controller.
 */
using System;

using Solletra.IncuCyte.Models.Domain.Images;

namespace Solletra.IncuCyte.Models.Domain.Jobs {
    public class JobTaskExceptionArgs : EventArgs {

        public JobTaskExceptionArgs(Exception ex, ScanVesselImageStackIdentifier aIdentifier) {
            this.Exception = ex;
            this.Identifier = aIdentifier;
        }
        public Exception Exception { get; private set; }

        public ScanVesselImageStackIdentifier Identifier { get; private set; }
    }
}
