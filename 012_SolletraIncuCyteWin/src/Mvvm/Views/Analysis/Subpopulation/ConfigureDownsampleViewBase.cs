/*
 * Gives the downsample configuration view a non-generic base class, fixed to its view model type.
 */
namespace Solletra.IncuCyte.Win.Mvvm.Views.Analysis.Subpopulation
{
    public class ConfigureDownsampleViewBase : IcControlViewBase<Solletra.IncuCyte.Client.Mvvm.ViewModels.Analysis.Subpopulation.ConfigureDownsampleViewModel>
    {
        public ConfigureDownsampleViewBase()
        {
        }
    }
}
