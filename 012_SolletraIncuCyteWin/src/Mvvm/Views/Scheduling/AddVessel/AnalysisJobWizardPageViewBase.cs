/*
 * Closes the generic control view base over AnalysisJobWizardPageViewModel and adds no behaviour
 * of its own.
 */
using E = Solletra;
using Solletra.IncuCyte.Client.Mvvm.ViewModels.Scheduling.AddVessel;

namespace Solletra.IncuCyte.Win.Mvvm.Views.Scheduling.AddVessel
{
	public class AnalysisJobWizardPageViewBase : IcControlViewBase<AnalysisJobWizardPageViewModel>
	{
		public AnalysisJobWizardPageViewBase() : base()
		{				
		}			
	}
}
