/*
 * Domain user built either from raw values or from an IUserState. The permission code is turned
 * into a shared UserPermissionLevel object, and the login type defaults to IncuCyte. Only the
 * seven-argument Create sets SID and another login type, after the simpler factory has built the
 * user with ID 0. Availability, password and permission can change later through the Set methods;
 * name and ID cannot.
 */
using System;

namespace Solletra.IncuCyte.Models.Domain.Users
{
    public class User
    {
        public User(
            int aID, 
            string aUserName, 
            string aPasswordEncrypted, 
            UserPermissionLevelTypeCode aPermissionLevel, 
            bool aAvailable, 
            bool aCloaked)
        {
            ID = aID;
            UserName = aUserName;
            // The value is stored as given; nothing here encrypts or checks it.
            Password = aPasswordEncrypted;
            PermissionLevel = aPermissionLevel.ToPermissionLevel();
            Available = aAvailable;
            Cloaked = aCloaked;
            UserLoginType = UserLoginTypeCode.IncuCyte.ToUserLoginType();
        }

        /// <summary>
        /// IUserState carries no SID or login type, so users built this way keep the IncuCyte
        /// default and a null SID.
        /// </summary>
        public User(IUserState aState)
            : this(
            aState.ID,
            aState.UserName,
            aState.Password,
            aState.PermissionLevel,
            aState.Available,
            aState.Cloaked)
        {
        }

        public int ID { get; private set; }
        
        public string UserName { get; private set; }
        
        public string Password { get; private set; }

        public bool Available { get; private set; }
        
        public UserPermissionLevel PermissionLevel { get; private set; }

        public bool Cloaked { get; private set; }

        /// <summary>
        /// How the user logs in; users read from a store log in with their IncuCyte password.
        /// </summary>
        public UserLoginType UserLoginType { get; private set; }

        /// <summary>
        /// The Windows account's security identifier of a Windows user.
        /// </summary>
        public string SID { get; private set; }

        public override string ToString()
        {
            return UserName;
        }

        /// <summary>
        /// Factory Method that creates a user with an ID of 0.
        /// </summary>
        public static User Create(
            String aUserName,
            String aPassword,
            UserPermissionLevelTypeCode aPermissionLevel,
            bool aAvailable,
            bool aCloaked)
        {
            return new User(0, aUserName, aPassword, aPermissionLevel, aAvailable, aCloaked);
        }

        /// <summary>
        /// Factory Method that creates a user of the given login type with an ID of 0.
        /// </summary>
        public static User Create(
            String aUserName,
            String aPassword,
            UserPermissionLevelTypeCode aPermissionLevel,
            bool aAvailable,
            bool aCloaked,
            string aSID,
            UserLoginTypeCode aLoginType)
        {
            var user = Create(aUserName, aPassword, aPermissionLevel, aAvailable, aCloaked);
            // Overwrites the IncuCyte login type set by the constructor; a null aSID leaves SID
            // null.
            user.SID = aSID;
            user.UserLoginType = aLoginType.ToUserLoginType();
            return user;
        }

        public void SetIsActive(bool isActive)
        {
            this.Available = isActive;
        }

        public void SetPassword(string password)
        {
            this.Password = password;
        }

        public void SetPermissionLevel(UserPermissionLevelTypeCode permissionLevel)
        {
            // Goes through ToPermissionLevel, so an unknown code throws UnexpectedCaseException
            // before the assignment and the user's level stays unchanged.
            this.PermissionLevel = permissionLevel.ToPermissionLevel();
        }

        public bool IsAlviRoQCUser
        {
            // Ordinal, case-sensitive match on the exact name; a null UserName throws
            // NullReferenceException.
            get { return UserName.Equals("AlviRoQCUser", StringComparison.Ordinal); }
        }

    }
}
