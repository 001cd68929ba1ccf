/*
 * Formats log text; DeleteVesselFailed puts the user name, vessel ID and exception message into
 * one fixed sentence, so ex must not be null.
 */
using System;
using Solletra.IncuCyte.Models.Domain.Users;

namespace Solletra.IncuCyte.Activities.Logging
{
public static class CommonLogEntryFormatter
    {
        #region public functionality
        #region Vessel Delete
        public static string DeleteVesselFailed(string deletingUserName, int vesselID, Exception ex)
        {
            // Example: user 'admin', vessel 12 and message 'Access denied' end in "attempted to
            // delete vessel ID 12: 'Access denied'.".
            string message = StringExtensions.FormatSafe(   "The following error occurred when user '{0}' attempted to delete vessel ID {1}: '{2}'.",
                                                            deletingUserName,
                                                            vesselID,
                                                            ex.Message );
            return message;
        }
        #endregion Vessel Delete
        #endregion public functionality
    }
}
