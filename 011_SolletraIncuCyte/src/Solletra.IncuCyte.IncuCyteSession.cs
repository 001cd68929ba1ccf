/*
 * Abstract base for every connection the client can hold. It defines identity, tooltip, store and
 * API access, plus controller operations that subclasses implement. Sessions compare equal by
 * SessionIdentifier, ignoring case. Every instance is tracked in a process-wide list of weak
 * references: the private constructor adds it under a lock, and the finalizer removes it under the
 * same lock. Subclasses can only enter through the protected constructor, which chains to the
 * private one and then creates the API set around the new session.
 */
using Solletra.IncuCyte.Apis;
using Solletra.IncuCyte.Apis.Implementations;
using Solletra.IncuCyte.Stores;
using Solletra.Win32.DateTimeManagement;
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Solletra.IncuCyte.Models.Domain.Users;
using Solletra.OSes;
using ISessionIdentifierProvider = Solletra.IncuCyte.Apis.ISessionIdentifierProvider;

namespace Solletra.IncuCyte
{
    public abstract class IncuCyteSession
        : IIncuCyteSession
    {
        public IncuCyteUserPreferences UserPrefs { get; set; }

        /// <summary>
        /// ReferenceEquals makes two nulls, or the same object, equal. If only one side is null
        /// they are unequal; otherwise the left side's Equals decides.
        /// </summary>
        public static bool EqualSessions(IIncuCyteSession lhs, IIncuCyteSession rhs)
        {
            if (ReferenceEquals(lhs, rhs))
                return true;
            if (lhs == null && rhs != null)
                return false;
            if (lhs != null && rhs == null)
                return false;
            return lhs.Equals(rhs);
        }

        /// <summary>
        /// Unlike Equals, this comparison is ordinal and case-sensitive.
        /// </summary>
        public static bool EqualSessionIdentifiers(string 
            sessionIdentifier1, string sessionIdentifier2)
        {
            if (ReferenceEquals(sessionIdentifier1, sessionIdentifier2))
                return true;
            if (sessionIdentifier1 == null && sessionIdentifier2 != null)
                return false;
            if (sessionIdentifier1 != null && sessionIdentifier2 == null)
                return false;
            return sessionIdentifier1.Equals(sessionIdentifier2);
        }
        public static bool EqualSessionIdentifiers(ISessionIdentifierProvider a, ISessionIdentifierProvider b)
        {
            return IcUtil.EqualSessionIdentifiers(a, b);

        }




        /// <summary>
        /// A null session yields the prompt text instead of throwing.
        /// </summary>
        public static string GetToolTip(IIncuCyteSession s)
        {
            if (s == null)
                return "Select a Connection";
            return s.ToolTip;
        }

        public abstract string SessionIdentifier { get; }
        public abstract string SessionDescriptor { get; }
        public abstract string Description { get; }
        public abstract SessionType SessionType { get; }
        /// <summary>
        /// Defaults to the full identifier; the archive session's ToString reads this.
        /// </summary>
        public virtual string SessionIdentifierShort { get { return this.SessionIdentifier; } }
        public abstract string ToolTip { get; }
        public abstract string HostMachineName { get; }
        public abstract IStoreSet Stores();
        public abstract Models.Devices.IAboutDeviceDetails AboutDeviceDetails();

        private static readonly object _InstancesWeakLock = new object();
        /// <summary>
        /// Shared by all sessions and changed only under _InstancesWeakLock. InstancesWeak hands
        /// out this same list, not a copy.
        /// </summary>
        private static List<WeakReference> _InstancesWeak = new List<WeakReference>();

        public static List<WeakReference> InstancesWeak
        {
            get { return IncuCyteSession._InstancesWeak; }
        }


        private IncuCyteSession() // A private constructor is to ensure that no objects other than those derived from ICSession can be constructed.
        {
            lock (IncuCyteSession._InstancesWeakLock)
            {
                IncuCyteSession._InstancesWeak.Add(new WeakReference(this));
            }
        }

        /// <summary>
        /// UserPrefs must be non-null. ApiImpl receives this before the subclass constructor bodies
        /// run.
        /// </summary>
        protected IncuCyteSession(IncuCyteUserPreferences aUserPrefs)
            : this()
        {
            SnAssert.NotNull(aUserPrefs);
            this.UserPrefs = aUserPrefs;
            this._apis = new ApiImpl(this);
        }



        /// <summary>
        /// Scans the list under the lock and removes the first reference whose Target is this
        /// instance.
        /// </summary>
        ~IncuCyteSession()
        {
            lock (IncuCyteSession._InstancesWeakLock)
            {
                for (int n = 0; n < IncuCyteSession._InstancesWeak.Count; n++)
                    if (IncuCyteSession._InstancesWeak[n].Target == this)
                    {
                        IncuCyteSession._InstancesWeak.RemoveAt(n);
                        break;
                    }
            }
        }

        /// <summary>
        /// Any IIncuCyteSession, not just a subclass, compares equal when its identifier matches,
        /// ignoring case.
        /// </summary>
        public override bool Equals(object obj)
        {
            var other = obj as IIncuCyteSession;
            if (other == null)
                return false;

            return string.Equals(this.SessionIdentifier, other.SessionIdentifier,
                StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Throws if SessionIdentifier is null.
        /// </summary>
        public override int GetHashCode()
        {
            return this.SessionIdentifier.GetHashCode();
        }
        /// <summary>
        /// Created once in the protected constructor and returned by Apis for the life of the
        /// session.
        /// </summary>
        private Apis.IApiSet _apis;
        public IApiSet Apis()
        {
            return this._apis;
        }

        public abstract void IdentifyToMainCrashReport(
            StringBuilder sb,
            Func<IEnumerable<IScreen>> getAllScreens,
            bool withGui = true
            , int xmlIdent = 0
        );
        public abstract void Shutdown(
            string userName,
            int delay_ms
        );

        public abstract void Restart(
            string userName,
            int delay_ms
        );

        public abstract void SetDynamicTimeZone(
            string userName,
            DynamicTimeZoneInformation tzi
        );

        public abstract void SetTime(
            string userName,
            DateTime dt
        );

        public abstract bool ConsoleGuiUserPresent();
        public abstract bool IsClientRunningOnController();

        /// <summary>
        /// Does nothing by default; subclasses override it when they need the analysis template
        /// databases.
        /// </summary>
        public virtual void EnsureAnalysisTemplateDBs(FileInfo jobDB, FileInfo jobScanDB, FileInfo jobjectDB)
        {
            
        }
        public abstract bool IsValidControllerUpdateVersion(Version updaterVersion, string updaterProductVersion);
        public abstract void UpdateSoftware(User user, byte[] updater, byte[] signature, byte[] configuration);
    }
}
