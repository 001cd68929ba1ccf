using System;
using System.DirectoryServices.AccountManagement;

namespace Solletra.Log
{
    /// <summary>
    /// Windows account names: "DOMAIN\user" or "user@domain" split into user and domain, and the
    /// account looked up in its domain (or on this machine when it names none).
    /// </summary>
    public static class SolletraLogons
    {
        public static void ParseUserName(string fullName, out string userName, out string domainName)
        {
            fullName = fullName ?? "";
            int slash = fullName.IndexOf('\\');
            int at = fullName.IndexOf('@');
            if (slash >= 0)
            {
                domainName = fullName.Substring(0, slash);
                userName = fullName.Substring(slash + 1);
            }
            else if (at >= 0)
            {
                userName = fullName.Substring(0, at);
                domainName = fullName.Substring(at + 1);
            }
            else
            {
                userName = fullName;
                domainName = "";
            }
        }

        /// <summary>The account, or null when the domain or machine does not know it.</summary>
        public static UserPrincipal GetUserPrincipal(string fullName)
        {
            ParseUserName(fullName, out var userName, out var domainName);
            var context = string.IsNullOrEmpty(domainName) || string.Equals(domainName, Environment.MachineName, StringComparison.OrdinalIgnoreCase)
                ? new PrincipalContext(ContextType.Machine)
                : new PrincipalContext(ContextType.Domain, domainName);
            return UserPrincipal.FindByIdentity(context, IdentityType.SamAccountName, userName);
        }
    }
}
