/*
 * Describes what each session mode can do. The abstract SessionType derives most Offers flags from
 * the three IsDevice, IsArchive and IsDemo properties, leaving mode-specific values abstract.
 * IcSessionEventArgs carries a non-null session to event handlers. Session types compare equal by
 * TypeCode alone, so separate instances of the same mode count as the same type.
 */
using System;

namespace Solletra.IncuCyte
{
    public class IcSessionEventArgs : EventArgs
    {
        public IcSessionEventArgs(IncuCyteSession aSession)
        {
            // Rejects a null session, so handlers can use Session without a null check.
            SnAssert.NotNull(aSession);
            Session = aSession;
        }
        public IncuCyteSession Session { get; private set; }
    }

    public abstract class SessionType
    {
        #region instance objects

        public abstract SessionTypeCode TypeCode { get; }
        public abstract Exception GetFunctionalityNotExpectedException();
        public abstract String Description { get; }
        public virtual bool IsDevice
        {
            get { return false; }
        }

        public virtual bool IsArchive
        {
            get { return false; }
        }

        public virtual bool IsDemo
        {
            get { return false; }
        }

        public bool IsArchiveOrDemo
        {
            get { return (IsArchive || IsDemo); }
        }

        /// <summary>
        /// Only the device mode processes metrics.
        /// </summary>
        public bool ProcessesMetrics
        {
            get { return IsDevice; }
        }

        public bool OffersAlysJobProcessing
        {
            get { return true; }
        }

        public bool OffersAlysJobStatus
        {
            get { return true; }
        }

        /// <summary>
        /// This and the other flags returning IsDevice || IsDemo are true for device and demo and
        /// false for archive, so the demo imitates a device's views.
        /// </summary>
        public bool OffersScheduleScansView
        {
            get { return (IsDevice || IsDemo); }
        }

        public bool OffersDeviceView
        {
            get { return (IsDevice || IsDemo); }
        }

        public bool OffersManageView
        {
            get { return true; }
        }

        public bool OffersManageViewUserAccount
        {
            get { return (IsDevice || IsDemo); }
        }

        public bool OffersManageViewDeleteVessel
        {
            get { return (IsDevice || IsDemo); }
        }

        public bool OffersScanLog
        {
            get { return (IsDevice || IsDemo); }
        }

        /// <summary>
        /// The flags that return true apply to every mode.
        /// </summary>
        public bool OffersLaunchAlysJob
        {
            get { return true; }
        }

        public bool OffersRenameAlysJob
        {
            get { return true; }
        }

        public bool OffersSearchProcDefGrid
        {
            //Search for ProcDef and Edit ProcDef are linked.
            get { return true; }
        }

        public bool OffersNewProcDef
        {
            get { return true; }
        }

        public bool OffersSearchImageStackSetGrid
        {
            //Search for StackSet and StackSet Create are linked.
            get { return true; }
        }

        public bool OffersAddImageStackToSet
        {
            get { return true; }
        }

        public bool OffersEditProcDefs
        {
            get { return true; }
        }

        public bool OffersEditStackSets
        {
            get { return true; }
        }

        public bool OffersSupportedVesselsView
        {
            get { return (IsDevice || IsDemo); }
        }

        public bool OffersImportExportProcDefs
        {
            get { return true; }
        }

        /// <summary>
        /// Utilities are offered only for a device.
        /// </summary>
        public bool OffersUtilitiesSets
        {
            get { return IsDevice; }
        }
        public bool UsesDeviceStatus
        {
            get { return (IsDevice || IsDemo); }
        }
        public abstract bool DeleteAlysConsidersAlysJobID { get; }
        public abstract bool CanScan { get; }
        public abstract long IncuCyteDbMaxSize_bytes { get; }
        public abstract bool AnalysisRejectsInjectedImages { get; }
        public abstract bool EnforcesIsLicensingValid { get; }
        /// <summary>
        /// A getter-only auto-property with no initializer returns false unless overridden. Device
        /// returns true and the archive/demo base returns false.
        /// </summary>
        public virtual bool ConsidersDeviceStatusBeforeProcessing { get; }
        public bool OffersOpenVesselViewFromGraph
        {
            // The one flag that excludes demo: true for device and archive.
            get { return !IsDemo; }
        }

        public override bool Equals(object obj)
        {
            // Equality ignores the concrete class: any SessionType with the same TypeCode is
            // equal, and GetHashCode uses the same key.
            var that = obj as SessionType;
            if (that == null)
            {
                return false;
            }
            return this.TypeCode == that.TypeCode;
        }

        public override int GetHashCode()
        {
            return this.TypeCode.GetHashCode();
        }

        public override string ToString()
        {
            return "SessionType={0}".FormatSafe(this.Description);
        }

        public abstract String ConnectDescription { get; }

        #endregion
    }

    /// <summary>
    /// The live-instrument mode: it can scan, checks device status before processing, enforces
    /// licensing and uses the larger SQL Server size limit.
    /// </summary>
    public class DeviceSessionType : SessionType
    {
        public override SessionTypeCode TypeCode
        {
            get { return SessionTypeCode.Device; }
        }

        public override bool IsDevice { get { return true; } }

        public override string Description
        {
            get { return "Device"; }
        }

        public override Exception GetFunctionalityNotExpectedException()
        {
            return new IcNotExpectedFunctionalityException();
        }

        public override long IncuCyteDbMaxSize_bytes
        {
            get { return IncuCyteConstants.SqlServerDbMaxSize_bytes; }
        }

        public override bool AnalysisRejectsInjectedImages
        {
            get { return false; }
        }

        public override bool ConsidersDeviceStatusBeforeProcessing { get { return true; } }

        public override bool EnforcesIsLicensingValid
        {
            get { return true; }
        }

        public override string ConnectDescription
        {
            get { return "Connect to IncuCyte"; }
        }

        public override bool CanScan { get { return true; } }

        /// <summary>
        /// Unlike archive and demo, deleting analyses does not take the analysis job ID into
        /// account.
        /// </summary>
        public override bool DeleteAlysConsidersAlysJobID { get { return false; } }
    }
}
