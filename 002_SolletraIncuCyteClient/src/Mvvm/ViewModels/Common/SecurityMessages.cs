namespace Solletra.IncuCyte.Client.Mvvm.ViewModels.Common
{
    /// <summary>
    /// Message passed between the security screens; the token in MessageIdentifiers.Security says
    /// what it asks for.
    /// </summary>
    public class SecurityMessage
    {
        public static readonly SecurityMessage Default = new SecurityMessage();
    }

    /// <summary>
    /// Asks the open security page whether it has unsaved edits. Receivers set ContinueNavigation;
    /// with PromptForSave they may first ask the user.
    /// </summary>
    public class IsChangedSecurityMessage : SecurityMessage
    {
        public bool PromptForSave { get; set; } = true;

        public bool ContinueNavigation { get; set; } = true;
    }

    /// <summary>
    /// Tells the security menu which entry is selected.
    /// </summary>
    public class RefreshMenuSecurityMessage : SecurityMessage
    {
        public bool IsUserMenu { get; set; }

        public bool IsAddUserMenu { get; set; }

        public bool IsAddDomainUserMenu { get; set; }

        public bool IsSettingsMenu { get; set; }
    }

    /// <summary>
    /// Names the user to edit and the user grid's filter to keep.
    /// </summary>
    public class EditUserSecurityMessage : SecurityMessage
    {
        public int UserID { get; set; }

        public string UserGridActiveFilter { get; set; }
    }

    /// <summary>
    /// Names the user whose password is changed.
    /// </summary>
    public class ChangeUserPasswordSecurityMessage : SecurityMessage
    {
        public int UserID { get; set; }
    }
}
