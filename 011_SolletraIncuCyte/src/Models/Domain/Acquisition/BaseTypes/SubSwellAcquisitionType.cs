namespace Solletra.IncuCyte.Models.Domain.Acquisition.BaseTypes {
    /// <summary>
    /// Base for scan kinds that image part of a well.
    /// </summary>
    public abstract class SubSwellAcquisitionType : AcquisitionType {
        public override bool AllWell => false;

    }
}
