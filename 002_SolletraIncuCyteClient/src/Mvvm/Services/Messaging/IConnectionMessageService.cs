/*
 * Declares the dialogs raised while connecting to a device controller or a demo. They cover a
 * server that cannot be found or reached, rejected user names, passwords or domain users, clock
 * and time-zone mismatches, a software update in progress, a missing partition and invalid
 * licensing. Most members name the server by a plain string. RecoverLostConnection is the only
 * member returning bool.
 */
using System.ComponentModel;
using Solletra.IncuCyte.Models.Domain.Users;

namespace Solletra.IncuCyte.Client.Mvvm.Services.Messaging
{
    public interface IConnectionMessageService
    {
        [Description("Displayed from Connect when unable to find the device on the network")]
        void CouldNotFindIncuCyte(
            object owner,
            string serverName);

        [Description("Displayed from Connect when an unexpected error occurs during the connect process")]
        void ConnectIncuCyteError(
            object owner, 
            string serverName,
            System.Exception ex);

        /// <summary>
        /// No value is passed, so the minimum length stays with the code that checked it.
        /// </summary>
        [Description("Displayed from Connect when attempting to connect with a username that does not meet the minimum length")]
        void ConnectIncuCyteFailureInvalidUserName(
            object owner);

        [Description("Displayed from Connect when an unexpected error occurs attempting to connect to a demo")]
        void LogonIncuCyteError(
            object owner,
            System.Exception ex);

        [Description("Displayed from Connect when attempting to connect with a password that does not meet the minimum length or when login fails due to bad username and/or password")]
        void ConnectIncuCyteFailureLogin(
            object owner);

        [Description("Displayed from Connect when logging in with a valid domain user, but the domain user does not exist in the user database.")]
        void ConnectDomainUserNotAuthorized(
            object owner );

       
        /// <summary>
        /// Receives the connecting user's permission level along with the server name, as the
        /// time-mismatch member below does.
        /// </summary>
        [Description("Displayed when connecting to a controller with a different time zone than the GUI computer")]
        void UnsynchronizedTimeZoneServerConnected( 
            object owner, 
            UserPermissionLevel level,
            string serverName );

        [Description("Displayed when connecting to a controller with a different time than the GUI computer")]
        void UnsynchronizedTimeServerConnected( 
            object owner, 
            UserPermissionLevel level,
            string serverName );

        /// <summary>
        /// This is the one member here that returns an answer, so the caller gets a decision once
        /// the connection has dropped.
        /// </summary>
        [Description( "Displayed when the GUI has detected a lost connection to the controller" )]
        bool RecoverLostConnection( 
            object owner, 
            string serverName );

        [Description("Displayed when connecting to a controller that is currently updating the software")]
        void ConnectIncuCyteWhileUpdatingSoftware(
            object owner,
            string serverName);

        [Description("Displayed when connecting to a controller that is missing a D Partition")]
        void ConnectIncuCyteFailureDeviceMissingDPartition(
            object owner);

        /// <summary>
        /// The session type tells the licensing refusal which kind of session was being opened.
        /// </summary>
        [Description( "Displayed when connecting to a controller that has invalid licensing" )]
        void ConnectIncuCyteInvalidLicensing( object owner, SessionType sessionType );
	}
}
