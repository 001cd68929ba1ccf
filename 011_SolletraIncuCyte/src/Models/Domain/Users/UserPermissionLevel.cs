/*
 * Ranks user permission levels and derives every capability flag from that rank. Each enum code
 * has one concrete subclass that only reports its TypeCode, and ToPermissionLevel hands out one
 * cached instance per code. HasAtleastPermission compares numeric enum values, so each capability
 * is a StandardUser, Admin or LimitedUser threshold. Equality and hashing follow TypeCode, and the
 * closing extensions add owner checks for procedure definitions and archives.
 */
namespace Solletra.IncuCyte.Models.Domain.Users
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    using Solletra.Apps;

    public abstract class UserPermissionLevel : IComparable
    {
        /// <summary>
        /// Built once on first read from Enum.GetValues in ascending numeric order, each code
        /// mapped through ToPermissionLevel. An enum member with no case there makes this first
        /// read throw UnexpectedCaseException.
        /// </summary>
        public static IEnumerable<UserPermissionLevel> All
        {
            get
            {
                if (_All == null)
                {
                    _All = Enum.GetValues(typeof(UserPermissionLevelTypeCode))
                        .Cast<UserPermissionLevelTypeCode>()
                        .Select(delegate(UserPermissionLevelTypeCode p)
                                    {return p.ToPermissionLevel();})
                        .ToArray();
                }

                return _All;
            }
        }
        /// <summary>
        /// Cache behind All; null until the first read.
        /// </summary>
        static UserPermissionLevel[] _All;
        
        public abstract UserPermissionLevelTypeCode TypeCode { get; }

        /// <summary>
        /// Relies on the enum's numeric values rising with privilege: a level passes when its code
        /// is numerically at or above the required one.
        /// </summary>
        public bool HasAtleastPermission(UserPermissionLevelTypeCode permissionRequired)
        {
            return (int)this.TypeCode >= (int)permissionRequired;
        }

        /// <summary>
        /// Exact match on Admin, not a threshold.
        /// </summary>
        public bool IsAdmin
        {
            get
            {
                return this.TypeCode == UserPermissionLevelTypeCode.Admin;
            }
        }

        /// <summary>
        /// Needs StandardUser or higher, as do CanDeleteVessels and CanMarkVesselWithPen.
        /// </summary>
        public bool GetsScheduleScansView
        {
            get
            {
                return this.HasAtleastPermission(UserPermissionLevelTypeCode.StandardUser);
            }
        }

        /// <summary>
        /// LimitedUser threshold, shared by most flags below; only codes numerically below
        /// LimitedUser are refused.
        /// </summary>
        public bool GetsAnyDeviceView
        {
            get
            {
                return this.HasAtleastPermission(UserPermissionLevelTypeCode.LimitedUser);
            }
        }

        public bool GetsAnyManageView
        {
            get
            {
                return this.HasAtleastPermission(UserPermissionLevelTypeCode.LimitedUser);
            }
        }

        public bool CanEditVesselDocumentation
        {
            get
            {
                return this.HasAtleastPermission(UserPermissionLevelTypeCode.LimitedUser);
            }
        }

        /// <summary>
        /// Admin threshold, like GetsDiagnosticScanVesselMetrics and CanAdministerOptics.
        /// </summary>
        public bool CanModifyVessels
        {
            get
            {
                return this.HasAtleastPermission(UserPermissionLevelTypeCode.Admin);
            }
        }

        /// <summary>
        /// LimitedUser threshold, so archiving vessels is open to more levels than deleting them,
        /// which needs StandardUser.
        /// </summary>
        public bool CanArchiveVessels
        {
            get
            {
                return this.HasAtleastPermission(UserPermissionLevelTypeCode.LimitedUser);
            }
        }

        public bool CanDeleteVessels
        {
            get
            {
                return this.HasAtleastPermission(UserPermissionLevelTypeCode.StandardUser);
            }
        }

        public bool CanEditVesselNotebook
        {
            get
            {
                return this.HasAtleastPermission(UserPermissionLevelTypeCode.LimitedUser);
            }
        }

        public bool GetsDiagnosticScanVesselMetrics
        {
            get
            {
                return this.HasAtleastPermission(UserPermissionLevelTypeCode.Admin);
            }
        }

        /// <summary>
        /// Uses IsAdmin directly rather than the threshold test.
        /// </summary>
        public bool CanSyncTimeZoneOrTime
        {
            get
            {
                return this.IsAdmin;
            }
        }

        public bool CanAdministerOptics
        {
            get
            {
                return this.HasAtleastPermission(UserPermissionLevelTypeCode.Admin);
            }
        }

        public bool CanLaunchAnalysisJob
        {
            get
            {
                return this.HasAtleastPermission(UserPermissionLevelTypeCode.LimitedUser);
            }
        }

        public bool CanDeleteAnalysisJob
        {
            get
            {
                return this.HasAtleastPermission(UserPermissionLevelTypeCode.LimitedUser);
            }
        }

        public bool CanRenameAnalysisJob
        {
            get { return this.HasAtleastPermission(UserPermissionLevelTypeCode.LimitedUser); }
        }

        public bool CanEditMetrics
        {
            get
            {
                return this.HasAtleastPermission(UserPermissionLevelTypeCode.LimitedUser);
            }
        }

        public bool CanAddProcDef
        {
            get
            {
                return this.HasAtleastPermission(UserPermissionLevelTypeCode.LimitedUser);
            }
        }

        public bool CanDeleteProcDef
        {
            get
            {
                return this.HasAtleastPermission(UserPermissionLevelTypeCode.LimitedUser);
            }
        }

        public bool CanEditProcDef
        {
            get
            {
                return this.HasAtleastPermission(UserPermissionLevelTypeCode.LimitedUser);
            }
        }

        public bool CanSaveCopyProcDefs
        {
            get
            {
                return this.HasAtleastPermission(UserPermissionLevelTypeCode.LimitedUser);
            }
        }

        public bool CanDeleteImageCollection
        {
            get
            {
                return this.HasAtleastPermission(UserPermissionLevelTypeCode.LimitedUser);
            }
        }

        public bool CanEditImageCollection
        {
            get
            {
                return this.HasAtleastPermission(UserPermissionLevelTypeCode.LimitedUser);
            }
        }

        public bool CanSaveCopyImageCollections
        {
            get
            {
                return this.HasAtleastPermission(UserPermissionLevelTypeCode.LimitedUser);
            }
        }

        /// <summary>
        /// Separate from the CanDeleteArchive extension below, which tests the same LimitedUser
        /// threshold but also checks ownership.
        /// </summary>
        public bool CanDeleteArchiveJob
        {
            get
            {
                return this.HasAtleastPermission(UserPermissionLevelTypeCode.LimitedUser);
            }
        }

        public bool CanLaunchToDeviceArchiveJob
        {
            get
            {
                return this.HasAtleastPermission(UserPermissionLevelTypeCode.LimitedUser);
            }
        }

        public bool CanAddImageMarks
        {
            get
            {
                return this.HasAtleastPermission(UserPermissionLevelTypeCode.LimitedUser);
            }
        }
        public bool CanEditImageMarks
        {
            get
            {
                return this.HasAtleastPermission(UserPermissionLevelTypeCode.LimitedUser);
            }
        }

        public bool CanDeleteImageMarks
        {
            get
            {
                return this.HasAtleastPermission(UserPermissionLevelTypeCode.LimitedUser);
            }
        }

        public bool CanMarkVesselWithPen
        {
            get
            {
                return this.HasAtleastPermission(UserPermissionLevelTypeCode.StandardUser);
            }
        }

        public bool CanViewLogs
        {
            get
            {
                return this.HasAtleastPermission(UserPermissionLevelTypeCode.LimitedUser);
            }
        }

        /// <summary>
        /// Compares by TypeCode, so two separately created instances of one level are equal even
        /// though ToPermissionLevel normally returns the same object; any non-level object gives
        /// false.
        /// </summary>
        public override bool Equals(object obj)
        {
            var lp = obj as UserPermissionLevel;
            if (lp == null)
            {
                return false;
            }

            return this.TypeCode == lp.TypeCode;
        }

        /// <summary>
        /// Kept consistent with Equals by hashing only the TypeCode.
        /// </summary>
        public override int GetHashCode()
        {
            return this.TypeCode.GetHashCode();
        }

        public override string ToString()
        {
            // The enum name is passed through SpaceBeforeAnyUpper for display.
            return this.TypeCode.ToString().SpaceBeforeAnyUpper();
        }

        /// <summary>
        /// The result is the other code minus this one. When obj's code is numerically larger the
        /// result is positive, so this level sorts after obj. A null or non-level obj compares as
        /// 0.
        /// </summary>
        public int CompareTo(object obj)
        {
            // We want to sort this list start with Administrator, but TypeCode has Administrator last in the enumeration.
            var comparisonResult = 0;
            var left = obj as UserPermissionLevel;
            if (left != null)
            {
                comparisonResult = (int)left.TypeCode - (int)this.TypeCode;
            }

            return comparisonResult;
        }
    }

    /// <summary>
    /// Each concrete level class only reports its fixed TypeCode; all behaviour lives in the base.
    /// </summary>
    public class AdminPermissionLevel : UserPermissionLevel
    {
        public override UserPermissionLevelTypeCode TypeCode
        {
            get
            {
                return UserPermissionLevelTypeCode.Admin;
            }
        }
    }

    public class StandardUserPermissionLevel : UserPermissionLevel
    {
        public override UserPermissionLevelTypeCode TypeCode
        {
            get
            {
                return UserPermissionLevelTypeCode.StandardUser;
            }
        }
    }

    public class LimitedUserPermissionLevel : UserPermissionLevel
    {
        public override UserPermissionLevelTypeCode TypeCode
        {
            get
            {
                return UserPermissionLevelTypeCode.LimitedUser;
            }
        }
    }

    public class GuestPermissionLevel : UserPermissionLevel
    {
        public override UserPermissionLevelTypeCode TypeCode
        {
            get
            {
                return UserPermissionLevelTypeCode.Guest;
            }
        }
    }

    /// <summary>
    /// Holds one lazily created instance per level, so every user of a given level shares the same
    /// object.
    /// </summary>
    public static class UserPermissionLevelCodeExtensions
    {
        static GuestPermissionLevel Guest;
        
        static LimitedUserPermissionLevel Limited;

        static StandardUserPermissionLevel Standard;

        static AdminPermissionLevel Admin;

        /// <summary>
        /// Creates each level on first request and returns the cached one afterwards. Any other
        /// code, such as a cast integer outside the enum, throws UnexpectedCaseException.
        /// </summary>
        public static UserPermissionLevel ToPermissionLevel(
            this UserPermissionLevelTypeCode code)
        {
            switch (code)
            {
                case UserPermissionLevelTypeCode.Guest:
                    if (Guest == null)
                    {
                        Guest = new GuestPermissionLevel();
                    }
                    return Guest;
                case UserPermissionLevelTypeCode.LimitedUser:
                    if (Limited == null)
                    {
                        Limited = new LimitedUserPermissionLevel();
                    }
                    return Limited;
                case UserPermissionLevelTypeCode.StandardUser:
                    if (Standard == null)
                    {
                        Standard = new StandardUserPermissionLevel();
                    }
                    return Standard;
                case UserPermissionLevelTypeCode.Admin:
                    if (Admin == null)
                    {
                        Admin = new AdminPermissionLevel();
                    }
                    return Admin;
                default:
                    throw new UnexpectedCaseException(code);
            }
        }
    }

    /// <summary>
    /// Extension methods on User that combine the permission level with ownership of an item.
    /// </summary>
    public static class UserPermissionCodeExtensions
    {
        /// <summary>
        /// Admins may edit any procedure definition. Other levels that pass CanEditProcDef may edit
        /// only those whose creator ID equals their own ID, and the rest may not. Example: a
        /// LimitedUser with ID 7 gets true for creator 7 and false for creator 8.
        /// </summary>
        public static bool CanEditProcDef(
            this User user,
            int procDefCreatorID)
        {
            bool answer;
            if (user.PermissionLevel.IsAdmin)
            {
                answer = true;
            }
            else if (user.PermissionLevel.CanEditProcDef)
            {
                answer = user.ID.Equals(procDefCreatorID);
            }
            else
            {
                answer = false;
            }
            return answer;
        }
        
        /// <summary>
        /// Same shape as CanEditProcDef, with the LimitedUser threshold written out. Example: a
        /// StandardUser with ID 5 may delete an archive created by 5 but not one created by 6; an
        /// Admin may delete both.
        /// </summary>
        public static bool CanDeleteArchive(
            this User user,
            int archiveCreatorID)
        {
            bool answer;
            if (user.PermissionLevel.IsAdmin)
            {
                // administrators may delete any archive

                answer = true;
            }
            else if (user.PermissionLevel.HasAtleastPermission(UserPermissionLevelTypeCode.LimitedUser))
            {
                // limited users or above may delete their own archives

                answer = user.ID.Equals(archiveCreatorID);
            }
            else
            {
                // below limited user: cannot delete
                answer = false;
            }
            return answer;
        }

    }
}
