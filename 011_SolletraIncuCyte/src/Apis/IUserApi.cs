namespace Solletra.IncuCyte.Apis {
  using System.Collections.Generic;

  using Solletra.IncuCyte.Models.Domain.Users;

  /// <summary>
  /// User administration for the current session; session identity comes from
  /// ISessionIdentifierProvider.
  /// </summary>
  public interface IUserApi : ISessionIdentifierProvider{
    User User();
    string SessionDescriptor();
    SessionType SessionType();

    /// <summary>
    /// Returns every user, not only the current one.
    /// </summary>
    IEnumerable<User> GetUsers();

    /// <remarks>
    /// Contextual data:
    ///   - 'user' the new user data to add
    /// Important usage note - call <see cref="ChangePassword"/> with the new user data *after* calling this method to change 
    /// the user's password.
    /// </remarks>
    /// <param name="user"></param>
    void AddUser(User user);

    /// <summary>
    /// Change the user's password. This method is primarily intended to allow administrators to change any user's password.
    /// Create/update/delete are not permitted on the 'demo' user.  Users should be allowed to change their own passwords so that they can change the temporary password
    /// when they become active. This method adds that capability to change both passwords.
    /// </summary>
    /// <param name="user"></param>
    /// <param name="newPassword"></param>
    void ChangePassword(User user, string newPassword);
    
    /// <summary>
    /// These take the caller's session descriptor in addition to the user being changed.
    /// </summary>
    void ModifyUser(User user, string sessionDescriptor);
    void DeleteUser(User user, string sessionDescriptor);
  }
}
