/*
 * Installs a signed software updater on a controller. Update runs a fixed chain of checks, each
 * failing with its own exception type: controller only, signature, saving the updater and optional
 * configuration to fixed paths, version validity, license, and current device activity. It then
 * deletes old updater logs, marks the device as updating, and writes a log entry. Last, it queues
 * a task that runs after the database context commits and starts the updater process
 * asynchronously. ActionWrapper and ActionCallback carry that delegate into BeginInvoke and end
 * it, tracing any error.
 */
using Solletra.IncuCyte.LicenseValidation;
using Solletra.IncuCyte.UpdateActions;
using IO = Solletra.IncuCyte.IO;
using Solletra.Log;
using Solletra.IncuCyte.Models.Data.EntityFramework;
using Solletra.IncuCyte.Models.Devices;
using Solletra.IncuCyte.Models.Domain;
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Transactions;

namespace Solletra.IncuCyte.Repositories.Locals
{
    public class UpdateSoftwareRepository : LocalRepository
    {
        public UpdateSoftwareRepository(LocalRepositorySet repository) : base(repository)
        { }
    

        public bool IsClientRunningOnController()
        {
            // Matches by process name first, then by the main module path containing the
            // executable name, ignoring case.
            return (Process.GetProcessesByName("IncuCyte").FirstOrDefault(p => p.MainModule.FileName.ToLower().Contains("IncuCyte.exe".ToLower())) != null);
        }

        public bool IsValidControllerUpdate(Version updaterVersion, string updaterProductName)
        {
            if (!string.IsNullOrEmpty(updaterProductName))
            {
                // A special updater is one whose product name maps to a minimum version string.
                // For example, if it maps to "2.0", updater 2.1 returns true and 1.9 returns
                // false; a malformed string makes the Version constructor throw.
                var versionCheck = IncuCyteConstants.ControllerUpdateActions.SpecialUpdaters
                    .Where(specialUpdater => specialUpdater.Key== updaterProductName)
                    .Select(specialUpdater => specialUpdater.Value)
                    .FirstOrDefault();

                if (!string.IsNullOrEmpty(versionCheck))
                {
                    var specialUpdaterVersion = new Version(versionCheck);
                    if (updaterVersion >= specialUpdaterVersion)
                    {
                        return true;
                    }
                    return false;
                }
            }

            // Ordinary updaters are compared against the device's installed version, which is
            // parsed from the text of the build file.
            var updaterIncuCyteVersion = new IncuCyteVersion(updaterVersion);
            var deviceIncuCyteVersion = IncuCyteVersion.FromVersionDescription(IO.IncuCyteFile.ToString(SIO.Files.IncuCyteBuild));
            return IncuCyteVersion.IsValidUpdateVersion(updaterIncuCyteVersion, deviceIncuCyteVersion);
        }

        public void Update(string userName, byte[] updater, byte[] signature, byte[] configuration)
        {
            if (!ControllerUpdateActions.IsController())
            {
                throw new UpdateSoftwareIsControllerCheckException(IncuCyteConstants.ControllerUpdateActions.NotController);
            }

            DigitalSignatureHandler digitalSignatureHandler = new DigitalSignatureHandler();
            // The signature is checked before anything is written to disk.
            if (!digitalSignatureHandler.IsValidDataSignature(updater, signature))
            {
                throw new UpdateSignatureCheckException("The updater is not properly signed.");
            }

            string updaterFilename = null;
            string configurationFilename = null;

            try
            {
                updaterFilename = RepositorySet.SpecialIO.Files.Updater;
                // Any previous updater file is deleted first, and the new bytes are then written
                // in full.
                if (File.Exists(updaterFilename))
                {
                    File.Delete(updaterFilename);
                }
                using (FileStream fileStream = new FileStream(updaterFilename, FileMode.Create))
                {
                    fileStream.Write(updater, 0, updater.Length);
                }
                configurationFilename = RepositorySet.SpecialIO.Files.UpdaterConfig;
                if (File.Exists(configurationFilename))
                {
                    File.Delete(configurationFilename);
                }
                // A null or empty configuration leaves no config file and nulls its name, so the
                // launch later passes no configuration path.
                if (configuration != null && configuration.Length > 0)
                {
                    using (FileStream fileStream2 = new FileStream(configurationFilename, FileMode.Create))
                    {
                        fileStream2.Write(configuration, 0, configuration.Length);
                    }
                }
                else
                {
                    configurationFilename = null;
                }
            }
            catch (Exception exception)
            {
                SnTrace.WriteLine(exception);
                
                // Either name may still be null here; File.Exists returns false for null, so the
                // cleanup skips it.
                DeleteUpdaterFiles(configurationFilename, updaterFilename);
                
                throw new UpdateSoftwareFileSaveException(exception, "Updater and/or configuration cannot be saved on controller.");
            }            

            // Version, product name and release date are read from the saved file, which is why
            // saving comes before these checks.
            if (!IsValidControllerUpdate(ControllerUpdateActions.GetUpdaterProductVersion(updaterFilename), ControllerUpdateActions.GetUpdaterProductName(updaterFilename)))
            {
                throw new UpdateSoftwareUpdaterValidityCheckVersion("This version of the updater cannot be installed on this controller.");
            }

            if (!RepositorySet.Licenses.IsValidControllerUpdate(ControllerUpdateActions.GetUpdaterMajorRelaseDate(updaterFilename)))
            {
                throw new UpdateSoftwareUpdaterValidityCheckLicense("This controller does not have a valid license to install this updater.");
            }

            var deviceActivityTypeCode = RepositorySet.DeviceStatuses.CurrentDeviceActivity;
            // The current device activity decides whether updates are allowed; the message names
            // that activity.
            if (deviceActivityTypeCode.GetSoftwareVesselwareLicenseUpdatability() == DeviceUpdatabilityCode.Disallowed)
            {
                throw new UpdateSoftwareControllerStatusCheck("Update not allowed during {0}.".FormatSafe(deviceActivityTypeCode));
            }

            try
            {
                // Old logs are removed so that any log present after the run comes from this
                // update.
                string updaterLogFilename = RepositorySet.SpecialIO.Files.UpdaterLog;
                if (File.Exists(updaterLogFilename))
                {
                    File.Delete(updaterLogFilename);
                }
                string updaterLogSummaryFilename = RepositorySet.SpecialIO.Files.UpdaterLogSummary;
                if (File.Exists(updaterLogSummaryFilename))
                {
                    File.Delete(updaterLogSummaryFilename);
                }
            }
            catch (Exception exception2)
            {
                SnTrace.WriteLine(exception2);
                throw new UpdateSoftwareLogFilesDelete(exception2, "Old log cannot be deleted on controller.");
            }

            try
            {
                // The device is marked Updating before the log entry and the launch. A log failure
                // is wrapped first as UpdateSoftwareLogEntry and then again by the outer catch as
                // UpdateSoftwareException.
                RepositorySet.DeviceStatuses.UpdateDeviceActivity(DeviceActivityTypeCode.Updating, 0, 0);

                try
                {
                    FileVersionInfo versionInfo = FileVersionInfo.GetVersionInfo(updaterFilename);
                    string arg = !string.IsNullOrEmpty(versionInfo.OriginalFilename) ? versionInfo.OriginalFilename : versionInfo.InternalName;
                    var entry = "'{0}' did '{1}' using '{2} ({3} [{4}])'."
                    .FormatSafe(
                        userName,
                        "Update IncuCyte",
                        arg,
                        versionInfo.ProductName,
                        versionInfo.ProductVersion
                        );
                    RepositorySet.Logs.AddUpdateEntry(entry);                
                }
                catch (Exception exception3)
                {
                    SnTrace.WriteLine(exception3);
                    throw new UpdateSoftwareLogEntry(exception3, "Client log entry cannot be created on controller.");
                }

                var callback = new UpdateSoftwareRepository.ActionCallback();
                var actionWrapper = new UpdateSoftwareRepository.ActionWrapper(delegate
                {
                    // With a configuration the arguments become /execute="<config path>"; without
                    // one they are just "/execute=".
                    string args = "/execute=";
                    if (!string.IsNullOrEmpty(configurationFilename))
                    {
                        args += "\"{0}\"".FormatSafe(configurationFilename);
                    }   
                    // UseShellExecute = false is needed for CreateNoWindow to take effect; the
                    // process is started without waiting for it to exit.
                    Process.Start(new ProcessStartInfo(updaterFilename, args)
                    {
                        CreateNoWindow = true,
                        UseShellExecute = false
                    });
                }, callback);

                // Deferring to post-commit means the updater starts only once the Updating status
                // has been committed. BeginInvoke runs the delegate on a thread-pool thread and
                // passes the wrapper as async state.
                RepositorySet.DbContext.AddPostCommitTask(delegate
                {
                    actionWrapper.Action.BeginInvoke(new AsyncCallback(callback.Callback), actionWrapper);
                });
            }
            catch (Exception ex)
            {
                SnTrace.WriteLine(ex);
                throw new UpdateSoftwareException(ex, "Update raised an exception.");
            }
        }

        /// <summary>
        /// Each delete has its own try, so a failure on the configuration file still lets the
        /// updater file be removed; errors are only traced.
        /// </summary>
        private void DeleteUpdaterFiles(string configurationFilename, string updaterFilename)
        {
            //delete lingering stuff if throwing an exception.
            try
            {
                if (File.Exists(configurationFilename))
                {
                    File.Delete(configurationFilename);
                }               
            }
            catch (Exception exception)
            {
                SnTrace.WriteLine(exception);
            }

            try
            {
                if (File.Exists(updaterFilename))
                {
                    File.Delete(updaterFilename);
                }
            }
            catch (Exception exception)
            {
                SnTrace.WriteLine(exception);
            }
        }

        public class ActionCallback
        {
            /// <summary>
            /// EndInvoke rethrows whatever the action threw, for example a Process.Start failure;
            /// it is traced here rather than propagated.
            /// </summary>
            public void Callback(IAsyncResult ar)
            {
                try
                {
                    ((ActionWrapper)ar.AsyncState).Action.EndInvoke(ar);
                }
                catch (Exception exception)
                {
                    SnTrace.WriteLine(exception);
                }
            }
        }

        /// <summary>
        /// Holds the launch delegate so the callback can recover it from the async state and call
        /// EndInvoke on the same delegate.
        /// </summary>
        public class ActionWrapper
        {
            public ActionCallback ActionCallback;

            public Action Action;

            public ActionWrapper(Action action, ActionCallback callback)
            {
                Action = action;
                ActionCallback = callback;
            }
        }
    }
}
