using DevExpress.Utils.MVVM.UI;
using Solletra.IncuCyte.Client.Mvvm.ViewModels.DeepView;

namespace Solletra.IncuCyte.Win.Mvvm.Views.DeepView 
{
    /// <summary>
    /// <see cref="AddVesselInformationNoteViewModel" />'s default IView implementation. Use this class to create a view class through which an Xtra MVVM framework user can communicate with <see cref="AddVesselInformationNoteViewModel" />.
    /// </summary>
    public class AddVesselInformationNoteViewBase : IcControlViewBase<AddVesselInformationNoteViewModel> { }
}
