/*
 * Creates a JobPreviewController for each analysis job type; only chemotaxis takes an argument, a
 * ChemoJobType that picks its variant.
 */
using Solletra.IncuCyte.Models.Domain.Analysis.Chemotaxis;

namespace Solletra.IncuCyte.Models.Domain.Jobs {

    /// <summary>
    /// Returns the concrete JobPreviewController class, not the IJobPreviewController interface.
    /// </summary>
    public interface IJobPreviewControllerFactory {
        JobPreviewController CreateBA();
        JobPreviewController CreateSW();
        JobPreviewController CreateAng();
        JobPreviewController CreateNT();
        JobPreviewController CreateChemo(ChemoJobType jt);
        JobPreviewController CreateSph();
        JobPreviewController CreateSSA();
        JobPreviewController CreateSubPop();
        JobPreviewController CreateAtp();
        JobPreviewController CreateAdherentSubPop();
    }
}
