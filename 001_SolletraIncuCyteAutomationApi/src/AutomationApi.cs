/*
 * Wraps an IcAutomationClient behind the IAutomationClient interface. The constructor logs on by
 * creating that client, and each public method then forwards one call to it. Results are converted
 * into the API's own enum and status types, and the client's exceptions are traced and then
 * rethrown as the API's exception types. Exceptions that no specific catch matches become
 * AutomationException, so callers mostly see one family of errors. Vessel documentation has to
 * round-trip: UpdateVesselDocumentation accepts only the object that GetVesselDocumentation
 * returned, because that object carries the snapshot that was read. A static extension class
 * decides whether a device activity code allows a scan or a restart by reverse-mapping the code to
 * the underlying activity type codes.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

using Solletra;
using Solletra.IncuCyte.AutomationApi.Exceptions;
using Solletra.IncuCyte.AutomationApi.Implementation;
using Solletra.IncuCyte.Client.Automations;
using Solletra.IncuCyte.Models.Devices;
using Solletra.IncuCyte.Models.Devices.PowerDowns;
using Solletra.IncuCyte.Models.Domain.Vessels;
using Solletra.IncuCyte.Models.Domain.Vessels.Exceptions;

namespace Solletra.IncuCyte.AutomationApi
{
    public class AutomationClient : IAutomationClient
    {
        /// <summary>
        /// Created during construction by LogonAndAssertVersion, and every public member forwards
        /// to it. If creating it fails, the constructor throws, so no instance ever exists with
        /// this field unset.
        /// </summary>
        private IcAutomationClient Client;

        /// <summary>
        /// Supplies the enum conversions used when BeginScan and RestartIncuCyte wrap
        /// blocked-action exceptions. It is assigned after logon, and the logon does not use it.
        /// </summary>
        private IAutomationClientServices Services;

        /// <summary>
        /// Holds the descriptor and user name given at logon. The user name is also used to prefix
        /// notes added in UpdateVesselDocumentation.
        /// </summary>
        private AutomationClientContext _Context;

        /// <summary>
        /// Delegates to the full constructor, supplying the default AutomationClientServices for
        /// the enum conversions.
        /// </summary>
        public AutomationClient(
            string deviceDescriptor,
            string userName,
            string userPassword,
            DirectoryInfo errorLogDir)
            : this(
                deviceDescriptor,
                userName,
                userPassword,
                errorLogDir,
                new AutomationClientServices())
        {
        }

        public AutomationClient(
            string deviceDescriptor,
            string userName,
            string userPassword,
            DirectoryInfo errorLogDir,
            IAutomationClientServices services)
        {
            // The inputs are checked before the log directory is set or any logon is attempted.
            SnAssert.NotNullOrWhiteSpace(deviceDescriptor, userName, userPassword);
            SnAssert.NotNull(errorLogDir);

            // The log directory is stored in a setting reached through SolletraConstants, not on
            // this instance. It is set before logon, so it is already in place while the logon
            // runs.
            SolletraConstants.Program.LogDir = errorLogDir.FullName;
            _Context = LogonAndAssertVersion(deviceDescriptor, userName, userPassword);
            Services = services;
        }

        /// <summary>
        /// Creating IcAutomationClient is what performs the logon. A configuration incompatibility
        /// from it is traced and rewrapped as the API's IncompatibleConfigurationException. Any
        /// other failure becomes an AutomationException carrying the original message.
        /// </summary>
        private AutomationClientContext LogonAndAssertVersion(
            string deviceDescriptor,
            string userName,
            string userPassword)
        {
            try
            {
                Client = new IcAutomationClient(deviceDescriptor, userName, userPassword);
            }
            catch (Solletra.IncuCyte.Automations.Exceptions.IncompatibleConfigurationException ex)
            {
                Trace(ex);
                throw new Exceptions.IncompatibleConfigurationException(ex);
            }
            catch (Exception ex)
            {
                throw new AutomationException(ex.Message, ex);
            }

            // Only the descriptor and user name are kept in the context; the password is not
            // stored there.
            return new AutomationClientContext()
            {
                DeviceDescriptor = deviceDescriptor,
                UserName = userName
            };
        }

        public IAutomationClientContext Context { get { return _Context; } }

        /// <summary>
        /// Read from the context recorded at logon rather than from Client.
        /// </summary>
        public string DeviceDescriptor { get { return Context.DeviceDescriptor; } }

        public string UserName { get { return Context.UserName; } }

        public string ClientVersion { get { return Client.ClientVersion.Description; } }

        /// <summary>
        /// The server version is cast to IncuCyteVersion to reach Description. A value of any other
        /// type makes the cast throw InvalidCastException.
        /// </summary>
        public string ServerVersion { get { return ((Solletra.IncuCyte.Models.Domain.IncuCyteVersion)Client.ServerVersion).Description; } }

        /// <summary>
        /// Reading Description reads both version properties, so it goes through Client as well as
        /// the stored context.
        /// </summary>
        public string Description { get { return this.GetType().FullName
                + " device:" + DeviceDescriptor
                + " user:" + UserName
                + " clientVersion:" + ClientVersion
                + " serverVersion:" + ServerVersion; } }

        /// <summary>
        /// Follows the pattern of the other forwarding methods. The client's configuration
        /// exception is traced and rewrapped, and anything else is traced and wrapped in
        /// AutomationException. The direct SnTrace call here does the same thing as Trace.
        /// </summary>
        public bool GetIsAutomationModeEnabled()
        {
            try
            {
                return Client.GetIsAutomationModeEnabled();
            }
            catch (Solletra.IncuCyte.Automations.Exceptions.IncompatibleConfigurationException ex)
            {
                Trace(ex);
                throw new Exceptions.IncompatibleConfigurationException(ex);
            }
            catch (Exception ex)
            {
                SnTrace.WriteLine(ex.GetFullReport());
                throw new AutomationException(ex);
            }
        }

        public void DisableAutomationMode()
        {
            try
            {
                Client.DisableAutomationMode();
            }
            catch (Solletra.IncuCyte.Automations.Exceptions.IncompatibleConfigurationException ex)
            {
                Trace(ex);
                throw new Exceptions.IncompatibleConfigurationException(ex);
            }
            catch (Exception ex)
            {
                SnTrace.WriteLine(ex.GetFullReport());
                throw new AutomationException(ex);
            }
        }

        public void EnableAutomationMode()
        {
            try
            {
                Client.EnableAutomationMode();
            }
            catch (Solletra.IncuCyte.Automations.Exceptions.IncompatibleConfigurationException ex)
            {
                Trace(ex);
                throw new Exceptions.IncompatibleConfigurationException(ex);
            }
            catch (Exception ex)
            {
                SnTrace.WriteLine(ex.GetFullReport());
                throw new AutomationException(ex);
            }
        }

        /// <summary>
        /// AutomationEnumConverter maps the client's drawer status to DrawerStateCode. Because the
        /// conversion runs inside the try, a failure there lands in the general catch and becomes
        /// AutomationException.
        /// </summary>
        public DrawerStateCode GetDrawerState()
        {
            try
            {
                return AutomationEnumConverter.ToDrawerStateCode(Client.GetDrawerState());
            }
            catch (Solletra.IncuCyte.Automations.Exceptions.IncompatibleConfigurationException ex)
            {
                Trace(ex);
                throw new Exceptions.IncompatibleConfigurationException(ex);
            }
            catch (Exception ex)
            {
                Trace(ex);
                throw new AutomationException(ex);
            }
        }

        /// <summary>
        /// An AutomationModeException from the client is rewrapped as the API's own
        /// AutomationModeException. Catch clauses are tested in order, so the specific types must
        /// stay above the general Exception handler.
        /// </summary>
        public void OpenDrawer()
        {
            try
            {
                Client.OpenDrawer();
            }
            catch (Solletra.IncuCyte.Automations.Exceptions.IncompatibleConfigurationException ex)
            {
                Trace(ex);
                throw new Exceptions.IncompatibleConfigurationException(ex);
            }
            catch (Solletra.IncuCyte.Automations.Exceptions.AutomationModeException ex)
            {
                Trace(ex);
                throw new Exceptions.AutomationModeException(ex);
            }
            catch (Exception ex)
            {
                Trace(ex);
                throw new AutomationException(ex);
            }
        }

        public void CloseDrawer()
        {
            try
            {
                Client.CloseDrawer();
            }
            catch (Solletra.IncuCyte.Automations.Exceptions.IncompatibleConfigurationException ex)
            {
                Trace(ex);
                throw new Exceptions.IncompatibleConfigurationException(ex);
            }
            catch (Solletra.IncuCyte.Automations.Exceptions.AutomationModeException ex)
            {
                Trace(ex);
                throw new Exceptions.AutomationModeException(ex);
            }
            catch (Exception ex)
            {
                Trace(ex);
                throw new AutomationException(ex);
            }
        }

        /// <summary>
        /// Builds a new DeviceStatus from the client's status. The activity is converted to
        /// DeviceActivityCode and the percent complete is copied unchanged.
        /// </summary>
        public IDeviceStatus GetDeviceStatus()
        {
            try
            {
                var ics = Client.GetDeviceStatus();

                return new Implementation.DeviceStatus()
                {
                    Activity = AutomationEnumConverter.ToDeviceActivityCode(ics.Activity),
                    ActivityPercentComplete = ics.ActivityPercentComplete
                };
            }
            catch (Solletra.IncuCyte.Automations.Exceptions.IncompatibleConfigurationException ex)
            {
                Trace(ex);
                throw new Exceptions.IncompatibleConfigurationException(ex);
            }
            catch (Exception ex)
            {
                Trace(ex);
                throw new AutomationException(ex);
            }
        }

        /// <summary>
        /// Returns the client's int result unchanged. Each lookup or compatibility failure maps to
        /// a matching API exception. For example, ProcDefNotFoundException becomes
        /// AnalysisDefinitionNotFoundException, and ScanVesselNotFoundException becomes
        /// ScanNotFoundException.
        /// </summary>
        public int CreateVessel(
            string vesselName,
            int sourceVesselID,
            int sourceAnalysisDefinitionID)
        {
            try
            {
                return Client.CreateVessel(vesselName, sourceVesselID, sourceAnalysisDefinitionID);
            }
            catch (Solletra.IncuCyte.Automations.Exceptions.IncompatibleConfigurationException ex)
            {
                Trace(ex);
                throw new Exceptions.IncompatibleConfigurationException(ex);
            }
            catch (Solletra.IncuCyte.Models.Domain.Vessels.Exceptions.VesselNotFoundException ex)
            {
                Trace(ex);
                throw new Exceptions.VesselNotFoundException(ex);
            }
            catch (Solletra.IncuCyte.Models.Domain.Scans.ScanVesselNotFoundException ex)
            {
                Trace(ex);
                throw new Exceptions.ScanNotFoundException(ex);
            }
            catch (Solletra.IncuCyte.Models.Domain.Jobs.ProcDefs.ProcDefNotFoundException ex)
            {
                Trace(ex);
                throw new Exceptions.AnalysisDefinitionNotFoundException(ex);
            }
            catch (Solletra.IncuCyte.Automations.Exceptions.IncompatibleProcDefException ex)
            {
                Trace(ex);
                throw new Exceptions.IncompatibleAnalysisDefinitionException(ex);
            }
            catch (Solletra.IncuCyte.Models.Devices.Optics.OpticsMismatchException ex)
            {
                Trace(ex);
                throw new Exceptions.OpticsMismatchException(ex);
            }
            catch (Solletra.IncuCyte.Automations.Exceptions.AutomationApplyScheduleException ex)
            {
                Trace(ex);
                throw new Exceptions.AutomationApplyScheduleException(ex);
            }
            catch (Exception ex)
            {
                Trace(ex);
                throw new AutomationException(ex);
            }
        }

        /// <summary>
        /// Wraps the client's documentation together with vesselID in an
        /// AutomationVesselDocumentation, which is the only type UpdateVesselDocumentation will
        /// accept.
        /// </summary>
        public IVesselDocumentation GetVesselDocumentation(int vesselID)
        {
            try
            {
                var value = Client.GetVesselDocumentation(vesselID);

                return new AutomationVesselDocumentation(vesselID, value);
            }
            catch (Solletra.IncuCyte.Models.Domain.Vessels.Exceptions.VesselNotFoundException ex)
            {
                Trace(ex);
                throw new Exceptions.VesselNotFoundException(ex);
            }
            catch (ArgumentNullException ex)
            {
                Trace(ex);
                throw;
            }
            catch (Exception ex)
            {
                Trace(ex);
                throw new AutomationException(ex);
            }
        }

        /// <summary>
        /// Requires the object returned by GetVesselDocumentation, because the snapshot it holds in
        /// Value is the base for the update.
        /// </summary>
        public void UpdateVesselDocumentation(IVesselDocumentation value, string noteAdditionOptional = null)
        {
            SnAssert.NotNull(value);

            // The as-cast and the is-check test the same type, so once the check passes, temp is
            // non-null. These checks run outside any try, so their exceptions reach the caller
            // unwrapped.
            var temp = value as AutomationVesselDocumentation;

            if (!(value is AutomationVesselDocumentation))
            {
                var msg = "Method " + nameof(UpdateVesselDocumentation) + " must be passed an instance of "
                    + nameof(IVesselDocumentation) + " from method " + nameof(GetVesselDocumentation) + ". "
                    + "Required internal state is missing.";

                throw new InvalidOperationException(msg);
            }

            var orgVessel = temp.Value;
            // newVessel is constructed from the snapshot. Only Label, CellType, Passage and,
            // optionally, Notes are assigned below, and orgVessel itself is not changed here.
            var newVessel = new VesselDocumentation(orgVessel);

            // The interface's Name is written to the documentation's Label.
            newVessel.Label = value.Name;
            newVessel.CellType = value.CellType;
            newVessel.Passage = value.Passage;

            // A null, empty or whitespace addition leaves Notes as constructed. Otherwise the note
            // is rebuilt from the logon user name, the addition and the snapshot's existing notes.
            if (!string.IsNullOrWhiteSpace(noteAdditionOptional))
            {
                newVessel.Notes = VesselDocumentation.CreatePrefixedNote(
                    _Context.UserName,
                    noteAdditionOptional,
                    orgVessel.Notes);
            }

            try
            {
                // Both the edited documentation and the snapshot read earlier are passed. A
                // VesselDocumentationStaleException from the client is rewrapped as the API's type
                // of that name.
                Client.UpdateVesselDocumentation(newVessel, orgVessel);
            }
            catch (Solletra.IncuCyte.Models.Domain.Vessels.Exceptions.VesselDocumentationStaleException ex)
            {
                Trace(ex);
                throw new Exceptions.VesselDocumentationStaleException(ex);
            }
            catch (Exception ex)
            {
                Trace(ex);
                throw new AutomationException(ex);
            }
        }

        /// <summary>
        /// Returns the client's int result unchanged. Beyond the shared mappings, two blocked-start
        /// exceptions carry codes that must be converted before rewrapping.
        /// </summary>
        public int BeginScan(int vesselID)
        {
            try
            {
                return Client.BeginScan(vesselID);
            }
            catch (Solletra.IncuCyte.Automations.Exceptions.IncompatibleConfigurationException ex)
            {
                Trace(ex);
                throw new Exceptions.IncompatibleConfigurationException(ex);
            }
            catch (Solletra.IncuCyte.Automations.Exceptions.AutomationModeException ex)
            {
                Trace(ex);
                throw new Exceptions.AutomationModeException(ex);
            }
            catch (Solletra.IncuCyte.Models.Domain.Vessels.Exceptions.VesselNotFoundException ex)
            {
                Trace(ex);
                throw new Exceptions.VesselNotFoundException(ex);
            }
            catch (Solletra.IncuCyte.Models.Devices.Optics.OpticsMismatchException ex)
            {
                Trace(ex);
                throw new Exceptions.OpticsMismatchException(ex);
            }
            catch (Solletra.IncuCyte.Automations.Exceptions.AutomationApplyScheduleException ex)
            {
                Trace(ex);
                throw new Exceptions.AutomationApplyScheduleException(ex);
            }
            catch (Solletra.IncuCyte.Models.Domain.Schedules.Exceptions.DeviceActivityBlocksApplyScheduleException ex)
            {
                // The blocking activity is converted through Services. If that conversion throws,
                // a message-only exception is built instead, so the caller still receives
                // DeviceActivityBlocksBeginScanException rather than the conversion error.
                Trace(ex);
                Exceptions.DeviceActivityBlocksBeginScanException wrapped;
                try
                {
                    wrapped = new Exceptions.DeviceActivityBlocksBeginScanException(
                        Services.ToDeviceActivityCode(ex.DeviceActivity));
                }
                catch (Exception ex2)
                {
                    wrapped = new Exceptions.DeviceActivityBlocksBeginScanException(
                        "BeginScan prohibited for device activity but failed wrapping application exception. ERROR: " + ex2?.Message);
                }
                // An exception thrown inside a catch block is not handled by the sibling catch
                // clauses of the same try. The wrapper therefore reaches the caller without being
                // turned into AutomationException.
                throw wrapped;
            }
            catch (Solletra.IncuCyte.Models.Devices.Activities.DrawerStatusBlocksActionException ex)
            {
                // Follows the same pattern for drawer status. The status goes through
                // Services.ToDrawerStatusCode with the action named "BeginScan", and a
                // message-only exception is used as the fallback if the conversion fails.
                Trace(ex);
                Exceptions.DrawerStatusBlocksActionException wrapped;
                try
                {
                    wrapped = new Exceptions.DrawerStatusBlocksActionException(
                        Services.ToDrawerStatusCode(ex.Status),
                        "BeginScan");
                }
                catch (Exception ex2)
                {
                    wrapped = new Exceptions.DrawerStatusBlocksActionException(
                        "BeginScan prohibited for drawer status but failed wrapping application exception. ERROR: " + ex2?.Message);
                }
                throw wrapped;
            }
            catch (Exception ex)
            {
                Trace(ex);
                throw new AutomationException(ex);
            }
        }

        /// <summary>
        /// Passes the client's count through unchanged. An unknown vessel becomes
        /// VesselNotFoundException.
        /// </summary>
        public int GetScanCount(int vesselID)
        {
            try
            {
                return Client.GetScanCount(vesselID);
            }
            catch (Solletra.IncuCyte.Automations.Exceptions.IncompatibleConfigurationException ex)
            {
                Trace(ex);
                throw new Exceptions.IncompatibleConfigurationException(ex);
            }
            catch (Solletra.IncuCyte.Models.Domain.Vessels.Exceptions.VesselNotFoundException ex)
            {
                Trace(ex);
                throw new Exceptions.VesselNotFoundException(ex);
            }
            catch (Exception ex)
            {
                Trace(ex);
                throw new AutomationException(ex);
            }
        }

        /// <summary>
        /// Absolute and relative scan times come straight from the client. An unknown vessel maps
        /// to VesselNotFoundException, and an unknown scan maps to ScanNotFoundException.
        /// </summary>
        public DateTime GetAbsoluteScanTime(int vesselID, int scanIndex)
        {
            try
            {
                return Client.GetAbsoluteScanTime(vesselID, scanIndex);
            }
            catch (Solletra.IncuCyte.Automations.Exceptions.IncompatibleConfigurationException ex)
            {
                Trace(ex);
                throw new Exceptions.IncompatibleConfigurationException(ex);
            }
            catch (Solletra.IncuCyte.Models.Domain.Vessels.Exceptions.VesselNotFoundException ex)
            {
                Trace(ex);
                throw new Exceptions.VesselNotFoundException(ex);
            }
            catch (Solletra.IncuCyte.Models.Domain.Scans.ScanVesselNotFoundException ex)
            {
                Trace(ex);
                throw new Exceptions.ScanNotFoundException(ex);
            }
            catch (Exception ex)
            {
                Trace(ex);
                throw new AutomationException(ex);
            }
        }

        public TimeSpan GetRelativeScanTime(int vesselID, int scanIndex)
        {
            try
            {
                return Client.GetRelativeScanTime(vesselID, scanIndex);
            }
            catch (Solletra.IncuCyte.Automations.Exceptions.IncompatibleConfigurationException ex)
            {
                Trace(ex);
                throw new Exceptions.IncompatibleConfigurationException(ex);
            }
            catch (Solletra.IncuCyte.Models.Domain.Vessels.Exceptions.VesselNotFoundException ex)
            {
                Trace(ex);
                throw new Exceptions.VesselNotFoundException(ex);
            }
            catch (Solletra.IncuCyte.Models.Domain.Scans.ScanVesselNotFoundException ex)
            {
                Trace(ex);
                throw new Exceptions.ScanNotFoundException(ex);
            }
            catch (Exception ex)
            {
                Trace(ex);
                throw new AutomationException(ex);
            }
        }

        /// <summary>
        /// Copies the complete and incomplete task counts into a new ScanConfluenceStatus. A
        /// JobNotFoundException becomes AnalysisNotFoundException.
        /// </summary>
        public IScanConfluenceStatus GetScanConfluenceStatus(
            int vesselID,
            int scanIndex)
        {
            try
            {
                var ics = Client.GetScanConfluenceStatus(vesselID, scanIndex);

                return new ScanConfluenceStatus()
                {
                    CompleteTaskCount = ics.CompleteTaskCount,
                    IncompleteTaskCount = ics.IncompleteTaskCount
                };
            }
            catch (Solletra.IncuCyte.Automations.Exceptions.IncompatibleConfigurationException ex)
            {
                Trace(ex);
                throw new Exceptions.IncompatibleConfigurationException(ex);
            }
            catch (Solletra.IncuCyte.Models.Domain.Vessels.Exceptions.VesselNotFoundException ex)
            {
                Trace(ex);
                throw new Exceptions.VesselNotFoundException(ex);
            }
            catch (Solletra.IncuCyte.Models.Domain.Scans.ScanVesselNotFoundException ex)
            {
                Trace(ex);
                throw new Exceptions.ScanNotFoundException(ex);
            }
            catch (Solletra.IncuCyte.Models.Domain.Jobs.JobNotFoundException ex)
            {
                Trace(ex);
                throw new Exceptions.AnalysisNotFoundException(ex);
            }
            catch (Exception ex)
            {
                Trace(ex);
                throw new AutomationException(ex);
            }
        }

        public IConfluenceDataSet GetScanConfluence(
            int vesselID,
            int scanIndex)
        {
            // Declared outside the try so the result can be mapped after the try ends.
            Solletra.IncuCyte.Automations.IcConfluenceDataSet ics;

            try
            {
                ics = Client.GetScanConfluence(vesselID, scanIndex);
            }
            catch (Solletra.IncuCyte.Automations.Exceptions.IncompatibleConfigurationException ex)
            {
                Trace(ex);
                throw new Exceptions.IncompatibleConfigurationException(ex);
            }
            catch (Solletra.IncuCyte.Automations.Exceptions.AutomationModeException ex)
            {
                Trace(ex);
                throw new Exceptions.AutomationModeException(ex);
            }
            catch (Solletra.IncuCyte.Models.Domain.Vessels.Exceptions.VesselNotFoundException ex)
            {
                Trace(ex);
                throw new Exceptions.VesselNotFoundException(ex);
            }
            catch (Solletra.IncuCyte.Models.Domain.Scans.ScanVesselNotFoundException ex)
            {
                Trace(ex);
                throw new Exceptions.ScanNotFoundException(ex);
            }
            catch (Solletra.IncuCyte.Models.Domain.Jobs.JobNotFoundException ex)
            {
                Trace(ex);
                throw new Exceptions.AnalysisNotFoundException(ex);
            }
            catch (Exception ex)
            {
                Trace(ex);
                throw new AutomationException(ex);
            }

            // The mapping runs outside the try, so an exception here reaches the caller unwrapped
            // rather than as AutomationException.
            var data = new System.Collections.Generic.List<ConfluenceData>();

            // Produces one ConfluenceData per client entry, in enumeration order, copying Image
            // and Value. For example, three client entries yield a three-item list, with
            // MeanVesselConfluence copied alongside.
            foreach (Solletra.IncuCyte.Automations.IcConfluenceData ic in ics.AllConfluenceValues)
            {
                var value = new ConfluenceData()
                {
                    Image = ic.Image,
                    Value = ic.Value
                };

                data.Add(value);
            }

            return new ConfluenceDataSet()
            {
                AllConfluenceValues = data,
                MeanVesselConfluence = ics.MeanVesselConfluence
            };
        }

        public void StopActivity()
        {
            try
            {
                Client.StopActivity();
            }
            catch (Solletra.IncuCyte.Automations.Exceptions.IncompatibleConfigurationException ex)
            {
                Trace(ex);
                throw new Exceptions.IncompatibleConfigurationException(ex);
            }
            catch (Solletra.IncuCyte.Automations.Exceptions.AutomationModeException ex)
            {
                Trace(ex);
                throw new Exceptions.AutomationModeException(ex);
            }
            catch (Exception ex)
            {
                Trace(ex);
                throw new AutomationException(ex);
            }
        }

        /// <summary>
        /// Beyond the shared mappings, a power-down blocked by device activity is wrapped with the
        /// activity converted through Services. As in BeginScan, a message-only exception is the
        /// fallback if the conversion fails.
        /// </summary>
        public void RestartIncuCyte()
        {
            try
            {
                Client.RestartIncuCyte();
            }
            catch (Solletra.IncuCyte.Automations.Exceptions.IncompatibleConfigurationException ex)
            {
                Trace(ex);
                throw new Exceptions.IncompatibleConfigurationException(ex);
            }
            catch (Solletra.IncuCyte.Automations.Exceptions.AutomationModeException ex)
            {
                Trace(ex);
                throw new Exceptions.AutomationModeException(ex);
            }
            catch (Solletra.IncuCyte.Models.Devices.PowerDowns.DeviceActivityBlocksPowerDownException ex)
            {
                Trace(ex);
                Exceptions.DeviceActivityBlocksPowerDownException wrapped;
                try
                {
                    wrapped = new Exceptions.DeviceActivityBlocksPowerDownException(
                        Services.ToDeviceActivityCode(ex.DeviceActivity));
                }
                catch (Exception ex2)
                {
                    wrapped = new Exceptions.DeviceActivityBlocksPowerDownException(
                        "RestartIncuCyte prohibited for device activity but failed wrapping application exception. ERROR: " + ex2?.Message);
                }
                throw wrapped;
            }
            catch (Exception ex)
            {
                Trace(ex);
                throw new AutomationException(ex);
            }
        }

        /// <summary>
        /// Writes the exception's full report to SnTrace. The catches call this before throwing
        /// their wrapper, so the details are logged even when the caller sees only the wrapper.
        /// </summary>
        private void Trace(Exception ex)
        {
            SnTrace.WriteLine(ex.GetFullReport());
        }
    }

    /// <summary>
    /// Decides what a DeviceActivityCode allows by finding each DeviceActivityTypeCode that
    /// converts to it and requiring those sources to agree.
    /// </summary>
    public static class DeviceActivityCodeExtensions
    {
        public static bool CanBeginScan(this DeviceActivityCode val)
        {
            // Unknown always returns false without being looked up.
            if (val == DeviceActivityCode.Unknown) return false;

            // Example: if two type codes convert to val and both are on-demand startable, Distinct
            // leaves {true} and the method returns true. If one is startable and the other is not,
            // {true, false} has a count of 2 and the method throws.
            var sources = GetSources(val);
            var booleans = sources
                .Select(x => x.IsOnDemandScanStartable())
                .Distinct()
                .ToArray();

            var count = booleans.Count();

            // A count of 0 means no type code converts to val, and a count of 2 means the sources
            // disagree. Both cases throw AutomationException instead of picking a value.
            if (count != 1)
            {
                var msg = $"{nameof(CanBeginScan)} expected to find a single value from the sources but found {count}.";

                throw new AutomationException(msg);
            }

            return booleans.First();
        }

        public static bool CanRestartIncuCyte(this DeviceActivityCode val)
        {
            if (val == DeviceActivityCode.Unknown) return false;

            var sources = GetSources(val);
            // Any availability other than Prohibited counts as permitting a restart, so the method
            // throws if the sources mix Prohibited with other availabilities.
            var booleans = sources
                .Select(x => x.GetPowerDownAvailabilityCode() != PowerDownAvailabilityCode.Prohibited)
                .Distinct()
                .ToArray();

            var count = booleans.Count();

            if (count != 1)
            {
                var msg = $"{nameof(CanRestartIncuCyte)} expected to find a single value from the sources but found {count}.";

                throw new AutomationException(msg);
            }

            return booleans.First();
        }

        /// <summary>
        /// Performs a reverse lookup through AutomationEnumConverter. It tries every
        /// DeviceActivityTypeCode value and keeps those whose conversion equals val, in the order
        /// Enum.GetValues returns them.
        /// </summary>
        private static IEnumerable<DeviceActivityTypeCode> GetSources(DeviceActivityCode val)
        {
            var result = new List<DeviceActivityTypeCode>();
            var findings = Enum.GetValues(typeof(DeviceActivityTypeCode));

            foreach (DeviceActivityTypeCode finding in findings)
            {
                var value = AutomationEnumConverter.ToDeviceActivityCode(finding);

                if (value == val) result.Add(finding);
            }

            return result;
        }
    }
}
