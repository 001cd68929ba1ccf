using System;

namespace Solletra.IncuCyte.Client.Mvvm.ViewModels.Manage
{
    /// <summary>
    /// Names the user that was just created or modified.
    /// </summary>
    public class UserPropertiesViewModelUserSavedEventArgs : EventArgs
    {
        public UserPropertiesViewModelUserSavedEventArgs(string userName)
        {
            UserName = userName;
        }

        public string UserName { get; }
    }
}
