/*
 * Wraps the user-account calls on Services, with one class per call: add, list, delete, modify and
 * password change. Each Do passes a lambda to RetryableDo, so the service call runs inside that
 * method. The response is returned as it comes back.
 */
using System;
using Solletra.Diagnostics;
using Solletra.IncuCyte.Client.StandardWebServices;
using Solletra.Messaging.WebServices;
using Solletra.IO;
using Solletra.Messaging;

namespace Solletra.IncuCyte.Client.WebServices.Requests
{
	public class AddUserReq : WebServicesRequest
    {
        public AddUserResp Do( UserState u )
        {
			return RetryableDo( () =>
			{
				return Services.AddUser( u );
			}
			);
		}
	}

    public class GetUsersReq : WebServicesRequest
    {
        public GetUsersResp Do()
        {
            return RetryableDo(() =>
            {
                return Services.GetUsers();
            }
            );
        }
    }

    public class DeleteUserReq : WebServicesRequest
    {
        public DeleteUserResp Do(UserState u)
        {
            return RetryableDo(() =>
            {
                return Services.DeleteUser(u);
            }
            );
        }
    }

    public class ModifyUserReq : WebServicesRequest
    {
        public ModifyUserResp Do( UserState u )
		{
			return RetryableDo( () =>
			{
				return Services.ModifyUser( u );
			}
			);
		}
	}

	public class ChangePasswordReq : WebServicesRequest
	{
		/// <summary>
		/// The user state and the new password are forwarded together in one call. Nothing in this
		/// class checks or alters the password.
		/// </summary>
		public ChangePasswordResp Do( UserState u, String password )
		{
			return RetryableDo( () =>
			{
				return Services.ChangePassword( u, password );
			}
			);
		}
	}
}
