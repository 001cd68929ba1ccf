namespace Solletra.IncuCyte.Models.Domain.Users
{
    /// <summary>
    /// How a user logs in: with an IncuCyte user name and password, or as a Windows account. The
    /// friendly name is what the user screens show and compare.
    /// </summary>
    public class UserLoginType
    {
        internal UserLoginType(UserLoginTypeCode typeCode, string friendlyName)
        {
            TypeCode = typeCode;
            FriendlyName = friendlyName;
        }

        public UserLoginTypeCode TypeCode { get; private set; }

        public string FriendlyName { get; private set; }

        public override string ToString()
        {
            return FriendlyName;
        }
    }

    public static class UserLoginTypeCodeExtensions
    {
        private static readonly UserLoginType IncuCyte = new UserLoginType(UserLoginTypeCode.IncuCyte, "IncuCyte");
        private static readonly UserLoginType Windows = new UserLoginType(UserLoginTypeCode.Windows, "Windows");

        /// <summary>
        /// Each code maps to one shared instance. Unknown codes throw.
        /// </summary>
        public static UserLoginType ToUserLoginType(this UserLoginTypeCode code)
        {
            switch (code)
            {
                case UserLoginTypeCode.IncuCyte:
                    return IncuCyte;
                case UserLoginTypeCode.Windows:
                    return Windows;
                default:
                    throw new UnexpectedCaseException(code);
            }
        }
    }
}
