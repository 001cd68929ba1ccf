namespace Solletra.IncuCyte.Apis
{
    /// <summary>
    /// What the new analysis definition wizard needs: the analysis creation wizard's services.
    /// </summary>
    public interface INewProcDefWizardApi : IAnalysisCreationWizardApi
    {
    }
}
