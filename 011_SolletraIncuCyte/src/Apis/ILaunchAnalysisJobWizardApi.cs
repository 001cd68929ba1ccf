namespace Solletra.IncuCyte.Apis
{
    /// <summary>
    /// What the launch-analysis-job wizard needs: the analysis creation wizard's services.
    /// </summary>
    public interface ILaunchAnalysisJobWizardApi : IAnalysisCreationWizardApi
    {
    }
}
