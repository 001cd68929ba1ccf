namespace Solletra.IncuCyte.Models.Domain.Jobs {
    using Images;

    /// <summary>JobTask. </summary>
    public abstract class JobTask : DisposableBase {

        /// <summary>The task result.</summary>
        public JobTaskResult Result { get; set; }

        /// <summary>Rejects injected (i.e. manually-created images).</summary>
        public bool RejectsInjectedImages { get; private set; }
        /// <summary>Create a stack identifier from the specified task spec. </summary>
        protected JobTask(
            ScanVesselImageStackIdentifier aIdentifier,
            bool aRejectsInjectedImages) {
            // The identifier is required because it defines which image stack the task works on.
            SnAssert.NotNull(aIdentifier);
            Identifier = aIdentifier;
            RejectsInjectedImages = aRejectsInjectedImages;
        }

        /// <summary>True scan identifier and swell site. </summary>
        public ScanVesselImageStackIdentifier Identifier { get; private set; }

        /// <summary>Create a new task result. </summary>
        public abstract JobTaskResult CreateNewTaskResult();
    }
}
