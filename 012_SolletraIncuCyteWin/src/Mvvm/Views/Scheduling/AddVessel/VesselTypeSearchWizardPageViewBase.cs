using System;

using Solletra.IncuCyte.Client.Mvvm.ViewModels.Common;
using Solletra.IncuCyte.Client.Mvvm.ViewModels.Scheduling.AddVessel;

namespace Solletra.IncuCyte.Win.Mvvm.Views.Scheduling.AddVessel
{
    /// <summary>
    /// Base view class for Vessel Type view
    /// </summary>
    public class VesselTypeSearchWizardPageViewBase : IcControlViewBase<VesselTypeSearchWizardPageViewModel>
    {
        #region Creation and cleanup

        #endregion
    }
}
