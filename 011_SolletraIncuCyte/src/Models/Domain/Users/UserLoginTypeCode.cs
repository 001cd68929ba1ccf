namespace Solletra.IncuCyte.Models.Domain.Users
{
    /// <summary>
    /// How a user signs in: with a device account and password, or as a Windows (domain) user.
    /// </summary>
    public enum UserLoginTypeCode
    {
        IncuCyte = 1,
        Windows = 2
    }
}
