namespace Solletra.IncuCyte.Apis
{
    /// <summary>
    /// What the wizard that adds image stacks to an analysis definition needs: the analysis creation wizard's services.
    /// </summary>
    public interface IAddProcDefImageStackWizardApi : IAnalysisCreationWizardApi
    {
    }
}
