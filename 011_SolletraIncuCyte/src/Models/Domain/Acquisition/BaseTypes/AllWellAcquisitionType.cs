/*
 * Abstract base for acquisition types that image the whole well: it fixes AllWell to true and
 * leaves SupportsPrintingMarks for each subclass to state.
 */
namespace Solletra.IncuCyte.Models.Domain.Acquisition.BaseTypes {

    public abstract class AllWellAcquisitionType : AcquisitionType {

        public override bool AllWell => true;

        public abstract override bool SupportsPrintingMarks { get; }
    }

}
