using System;

namespace Solletra.IncuCyte.Client
{
    /// <summary>
    /// A token the device hands out for Web API calls, and when it stops being valid.
    /// </summary>
    public class AuthorizationInfo
    {
        /// <summary>
        /// A token this close to its expiry is renewed before a request rather than risk a refusal.
        /// </summary>
        public static readonly TimeSpan ExpiringSoonMargin = TimeSpan.FromMinutes(1);

        public string Token { get; set; }

        public DateTime ExpirationDate { get; set; }

        public bool IsExpiredOrIsExpiringSoon
        {
            get { return DateTime.Now + ExpiringSoonMargin >= ExpirationDate; }
        }
    }
}
