using DevExpress.Mvvm;

namespace Solletra.Mvvm.Services
{
    /// <summary>A view model shown as a dialog; Result is the user's answer when it closes.</summary>
    public interface IDialogViewModel
    {
        MessageResult Result { get; }
    }
}
