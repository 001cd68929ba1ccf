/*
 * Closes IcControlViewBase over ArchiveViewModel, giving the archive view a non-generic base
 * class.
 */
using DevExpress.Utils.MVVM;

// ReSharper disable once CheckNamespace

namespace Solletra.IncuCyte.Win.Mvvm.Views.Main
{
    public class ArchiveViewBase : IcControlViewBase<Client.Mvvm.ViewModels.Main.ArchiveViewModel>
    {
    }
}
