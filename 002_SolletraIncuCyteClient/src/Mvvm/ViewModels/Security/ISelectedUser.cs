
namespace Solletra.IncuCyte.Client.Mvvm.ViewModels.Security
{
    /// <summary>
    /// Gives a common interface that UsersViewModel classes can use to expose their
    /// selected user.
    /// </summary>
    public interface ISelectedUser
    {
        /// <summary>
        /// This property defines what is considered to be the "selected" user, as in the
        /// user that is selected by the user in the GUI.
        /// </summary>
        UserGridItem SelectedUser { get; set; }
    }
}
