/*
 * Installs a vesselware database update on the connected device from a zip package the user picks.
 * LoadSetupFiles asks for confirmation, checks that the package holds a signed VesselWare.sql,
 * extracts its version and compares it with the device's web-service version and the current
 * database version, then uploads the raw package bytes. The Api and control stored by
 * LoadSetupFiles are used by every helper, so it must run first. The upload runs off the UI thread
 * behind a wait indicator, and the main form's device status is refreshed through the stored
 * control.
 */
using System;
using System.IO;
using System.Threading.Tasks;
using System.Windows.Forms;
using Solletra.Win.Forms;
using Solletra.IncuCyte.Apis;
using Ionic.Utils.Zip;
using Solletra.IncuCyte.Client.Mvvm.Services.Messaging;
using Solletra.IncuCyte.Models.Domain.VesselWares;
using Solletra.Mvvm.Services;
using Solletra.Validation;
using Solletra.IncuCyte.LicenseValidation;
using Solletra.IncuCyte.Models.Domain;
using Solletra.IncuCyte.Models.Devices;
using Solletra.IncuCyte.Client;
using Solletra.Win.LocalSystem.FileBrowsing;

namespace Solletra.IncuCyte.Win.Configuration
{
    /// <summary>
    /// Handles doing the database update and progress reporting.
    /// </summary>
    public class UpdateVesselwareController
    {
        /// <summary>
        /// Replaced on every LoadSetupFiles call and read by the upload and version helpers.
        /// </summary>
        IUpdateVesselwareApi Api;
        /// <summary>
        /// Control whose UI thread UpdateStatus marshals onto; it is stored even when the API turns
        /// out to be null.
        /// </summary>
        Control _parentControl;

        /// <summary>
        /// Answers the place where you pick the actions for updating.
        /// </summary>
        public async Task LoadSetupFiles(IUpdateVesselwareApi aApi, IWin32Window owner, SnOpenFileDialog fileBrowser, Control controlToDisable)
        {
            Api = aApi;
            _parentControl = controlToDisable;

            // Returning here also skips the final UpdateStatus.
            if (Api == null)
                return;

            try
            {
                // Cancelling the dialog skips everything inside and goes straight to the status
                // refresh below.
                if (fileBrowser.ShowDialog(owner) == DialogResult.OK)
                {
                    var activity = Api.DeviceActivity();
                    var svUpdateability = activity.SoftwareVesselwareLicenseUpdatability;
                    // The first confirmation comes before the file is read, so declining never
                    // touches the file.
                    if (!DevExpress.Mvvm.ServiceContainerExtensions.GetRequiredService<ISoftwareMessageService>(DevExpress.Mvvm.ServiceContainer.Default).UpdateDatabaseConfirm(owner, svUpdateability, activity))
                        return;

                    // These whole-package bytes, not the extracted SQL, are what LaunchUpload
                    // sends.
                    byte[] vWareBytes = File.ReadAllBytes(fileBrowser.FileName);
                    if (vWareBytes.Length == 0)
                    {
                        DevExpress.Mvvm.ServiceContainerExtensions.GetRequiredService<ISoftwareMessageService>(DevExpress.Mvvm.ServiceContainer.Default).EmptyVesselwareFile(owner);
                        return;
                    }

                    // A missing entry or failed signature throws UpdateSignatureCheckException,
                    // which the catch below shows as a setup failure.
                    var xmlVersion = GetXMLVersion(fileBrowser.FileName);

                    // Empty means either no VesselwareVersions text or a version that failed
                    // VesselWareVersionValidation.
                    if (xmlVersion.Length == 0)
                    {
                        DevExpress.Mvvm.ServiceContainerExtensions.GetRequiredService<ISoftwareMessageService>(DevExpress.Mvvm.ServiceContainer.Default).XMLVersionNotValid(owner);
                        return;
                    }

                    //check whether the xml version zip file contains the correct value

                    var proposedVersion = Version.Parse(xmlVersion);
                    // Version.Parse above and both remote calls throw on failure, which the outer
                    // catch reports.
                    var deviceVersion = GetDeviceVersion();
                    var databaseVersion = GetDatabaseVersion();

                    // Only a major-version mismatch with the device is a hard stop; the next two
                    // checks just ask the user, so an older or equal version can still be
                    // installed if accepted.
                    VesselWareUpdateAllowedResult result = new VesselWareUpdateAllowedResult(proposedVersion, databaseVersion, deviceVersion);

                    //check that the proposed version and the controller's version share the same major version

                    if (!result.IsProposedAndControllerSameMajor)
                    {
                        DevExpress.Mvvm.ServiceContainerExtensions.GetRequiredService<ISoftwareMessageService>(DevExpress.Mvvm.ServiceContainer.Default).VersionMajorNotMatching(owner);
                        return;
                    }

                    //so it is the same major
                    if (!result.IsProposedVersionGreaterThanControllerWithinMajor)
                    {                        
                        if (!DevExpress.Mvvm.ServiceContainerExtensions.GetRequiredService<ISoftwareMessageService>(DevExpress.Mvvm.ServiceContainer.Default).UpdateDatabaseConfirmXMLServerVersionConflict(owner, svUpdateability, activity))
                            return;
                    }

                    if (!result.IsProposedGreaterThanCurrentVersion)
                    { 
                        if (!DevExpress.Mvvm.ServiceContainerExtensions.GetRequiredService<ISoftwareMessageService>(DevExpress.Mvvm.ServiceContainer.Default).UpdateDatabaseConfirmXMLDbVersionConflict(owner, svUpdateability, activity))
                            return;
                    }

                    UpdateVesselwareResult r;
                    // Only the awaited upload sits inside the ControlDisableEnabler scope, so it
                    // is disposed as soon as the upload ends, including when LaunchUpload throws.
                    using (new ControlDisableEnabler(controlToDisable))
                    {
                        r = await LaunchUpload(owner, Api, vWareBytes);
                    }
                    // On failure the long message goes to the GUI log and only the short one is
                    // shown to the user.
                    if (r.Success)
                    {
                        DevExpress.Mvvm.ServiceContainerExtensions.GetRequiredService<ISoftwareMessageService>(DevExpress.Mvvm.ServiceContainer.Default).SetupComplete(owner);
                    }
                    else
                    {

                        SnTrace.WriteLine("VesselUpload failed");
                        Solletra.Log.GUILogger.Instance.WriteLog(r.LongMessage);
                        DevExpress.Mvvm.ServiceContainerExtensions.GetRequiredService<ISoftwareMessageService>(DevExpress.Mvvm.ServiceContainer.Default).SetupFailureIncuCyte(owner, r.ShortMessage);
                    }
                }
            }
            catch (Exception ex)
            {
                // Catches failures from reading, signature checks, parsing, remote calls and the
                // upload alike, then falls through to the refresh.
                SnTrace.WriteLine(ex);
                Solletra.Log.GUILogger.Instance.WriteLog(ex);
                DevExpress.Mvvm.ServiceContainerExtensions.GetRequiredService<ISoftwareMessageService>(DevExpress.Mvvm.ServiceContainer.Default).SetupFailureIncuCyte(owner, ex);
            }

            // Reached only after a cancelled dialog, a finished upload or a caught exception;
            // every return inside the try skips it.
            UpdateStatus();
        }

        /// <summary>
        /// The finally block hides the indicator and unlocks the screen whether or not the upload
        /// throws; an exception from UpdateDatabase is rethrown by the await into LoadSetupFiles'
        /// catch.
        /// </summary>
        private async Task<UpdateVesselwareResult> LaunchUpload(IWin32Window owner, IUpdateVesselwareApi api, byte[] vWareBytes)
        {
            UpdateVesselwareResult r = null;
            var waitService = DevExpress.Mvvm.ServiceContainerExtensions.GetRequiredService<IWaitService>(DevExpress.Mvvm.ServiceContainer.Default);
            try
            {
                waitService.LockScreen();
                waitService.ShowIndicator("Uploading Vessels...");

                var t = Task.Run(() => Api.UpdateDatabase(vWareBytes));
                // Runs after the upload is queued but before it is awaited, so the refresh happens
                // while the update is in progress.
                UpdateStatus();
                r = await t;
            }
            finally
            {
                waitService.HideIndicator();
                waitService.UnlockScreen();
            }
            return r;
        }

        /// <summary>
        /// Invoke blocks the caller until the main form's refresh has run on the stored control's
        /// UI thread.
        /// </summary>
        private void UpdateStatus()
        {
            _parentControl.Invoke(new System.Action(() =>
            {
                MainForm.Current.RefreshDeviceStatus();                
            }));
        }

        /// <summary>
        /// Returns the embedded version or an empty string, and throws when either required entry
        /// is missing or the signature does not verify.
        /// </summary>
        private string GetXMLVersion(string sFileName)
        {
            string sVersion = "";

            ZipFile zip = ZipFile.Read(sFileName);

            byte[] sqlFileBytes = null;
            byte[] rawDigitalSignature = null;

            // Names are compared by upper-casing both sides, so any letter case matches.
            foreach (ZipEntry entry in zip)
            {
                using (var ms = new MemoryStream())
                {
                    entry.Extract(ms);

                    //If the required file names not available throw

                    if (entry.FileName.ToUpper().Equals(@"VesselWare.sql".ToUpper()))
                        sqlFileBytes = ms.ToArray();

                    if (entry.FileName.ToUpper().Equals(@"Signature.txt".ToUpper()))
                        rawDigitalSignature = ms.ToArray();
                }
            }
            
            if(sqlFileBytes==null || rawDigitalSignature==null)
                throw new UpdateSignatureCheckException("Either the vesselware or the signature file is missing");
            

            // At this point we have the Vesselware sql file and the digital signature to check it with.

            DigitalSignatureHandler dlh = new DigitalSignatureHandler();

            // The signature is checked on the raw SQL bytes before they are decoded or searched.
            if (!dlh.IsValidDataSignature(sqlFileBytes, rawDigitalSignature))                            
                throw new UpdateSignatureCheckException("The updater is not properly signed.");

            string sContents = System.Text.Encoding.UTF8.GetString(sqlFileBytes);

            // An IndexOf of 0 also takes the else branch, so the name must appear after the first
            // character.
            if (sContents.IndexOf("VesselwareVersions") > 0)
            {
               // Skips the eight characters of "VALUES (" plus the opening quote; both searches
               // take the first match in the whole file. Example: VALUES ('2.1.0') gives iStart at
               // the 2 and iEnd at the closing quote, so the substring is 2.1.0.
               int  iStart = sContents.IndexOf("VALUES (") + 9;
               int iEnd = sContents.IndexOf("')");
                sVersion = sContents.Substring(iStart, iEnd - iStart);
               
            }
            else
            { 
                return "";
            }

            if (!new VesselWareVersionValidation(sVersion).IsValid)
                return "";

            return sVersion;

        }

        #region Private methods

        /// <summary>
        /// Passed as the controller version, the third argument of VesselWareUpdateAllowedResult.
        /// </summary>
        private Version GetDeviceVersion()
        {
            return Api.DeviceDescriptor().GetWebServiceVersion().Details;
        }

        /// <summary>
        /// Version.Parse throws if the device reports an empty or malformed version.
        /// </summary>
        private Version GetDatabaseVersion()
        {
            return Version.Parse(Api.GetVesselWareVersion());
        }

        #endregion
    }
}
