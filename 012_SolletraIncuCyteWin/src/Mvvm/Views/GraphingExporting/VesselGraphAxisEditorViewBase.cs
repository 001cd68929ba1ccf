/*
 * Gives the vessel graph axis editor view model a non-generic view base type by closing
 * IcControlViewBase over it.
 */
using System.Windows.Forms;
using Solletra.IncuCyte.Client.Mvvm.ViewModels.GraphingExporting;

namespace Solletra.IncuCyte.Win.Mvvm.Views.GraphingExporting
{
  public class VesselGraphAxisEditorViewBase : IcControlViewBase<VesselGraphAxisEditorViewModel>
  {
    /// <summary>
    /// Adds no setup beyond what the base constructor does.
    /// </summary>
    public VesselGraphAxisEditorViewBase()
    {
      
    }
  }
}
