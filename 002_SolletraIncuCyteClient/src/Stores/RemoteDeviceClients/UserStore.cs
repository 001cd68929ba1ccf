/*
 * Lists, adds, modifies and deletes the device's users and changes passwords, each as one Standard
 * service request to the set's device. Users travel as the service's UserState, converted in
 * ToState. Modify and delete raise their events after the request returns.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solletra.IncuCyte.Client.WebServices;
using Solletra.IncuCyte.Client.WebServices.Requests;
using Solletra.IncuCyte.Models.Domain.Users;
using Solletra.IncuCyte.Stores;
using WsUserState = Solletra.IncuCyte.Client.StandardWebServices.UserState;

namespace Solletra.IncuCyte.Client.Stores.RemoteDeviceClients
{
    /// <summary>
    /// The device's users, read and changed through its Standard service; Current is the user this
    /// session logged in as.
    /// </summary>
    public class UserStore : IUserStore
    {
        private readonly RemoteDeviceClientStoreSet StoreSet;

        public UserStore(RemoteDeviceClientStoreSet aStoreSet)
        {
            SnAssert.NotNull(aStoreSet);
            StoreSet = aStoreSet;
        }

        public User Current
        {
            get { return StoreSet.CurrentUser; }
        }

        /// <summary>
        /// Raised only after the device request returns, so a failing request raises nothing. The
        /// string is the session descriptor the caller passed in.
        /// </summary>
        public event Action<User, string> UserDeleted;
        public event Action<User, string> UserModified;

        public IEnumerable<User> GetUsers()
        {
            var resp = new GetUsersReq { DeviceDescriptor = StoreSet.DeviceDescriptor }.Do();
            // A null list becomes empty, and each state becomes a User in a list that is built
            // before returning.
            return (resp.Value ?? new WsUserState[0]).Select(s => new User(s)).ToList();
        }

        public void AddUser(User u)
        {
            // Adding raises no event, unlike modify and delete.
            new AddUserReq { DeviceDescriptor = StoreSet.DeviceDescriptor }.Do(ToState(u));
        }

        public void ModifyUser(User u, string sessionDescriptor)
        {
            new ModifyUserReq { DeviceDescriptor = StoreSet.DeviceDescriptor }.Do(ToState(u));
            UserModified?.Invoke(u, sessionDescriptor);
        }

        public void DeleteUser(User u, string sessionDescriptor)
        {
            new DeleteUserReq { DeviceDescriptor = StoreSet.DeviceDescriptor }.Do(ToState(u));
            UserDeleted?.Invoke(u, sessionDescriptor);
        }

        public void ChangePassword(User u, string newPassword)
        {
            // The user is sent as its whole converted state, with the new password beside it.
            new ChangePasswordReq { DeviceDescriptor = StoreSet.DeviceDescriptor }.Do(ToState(u), newPassword);
        }

        private static WsUserState ToState(User u)
        {
            // Two steps: the domain user becomes the model's UserState, and WsConvert then turns
            // it into the service's type of the same name.
            return WsConvert.To<WsUserState>(new UserState(u));
        }
    }
}
