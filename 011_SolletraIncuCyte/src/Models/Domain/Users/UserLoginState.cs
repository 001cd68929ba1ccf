/*
 * Plain holder pairing a user's state with a session description.
 */
namespace Solletra.IncuCyte.Models.Domain.Users
{
    public class UserLoginState
    {
        public UserState User;
        
        public string SessionDescription;
    }
}
