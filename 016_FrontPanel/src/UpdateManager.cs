/*
 * Downloads a replacement APK through the system status service and installs it over the running
 * app when it is newer and signed the same way. A modal loading dialog is shown on the UI thread
 * first and dismissed at the end. The download goes into the app cache directory. The archive's
 * version code and signatures are compared with the installed package, and a match is installed
 * through su with pm install -r. Any archive that fails the check is deleted. The hosting fragment
 * must stay attached throughout, because its Activity is used for UI-thread calls, the package
 * manager and the cache path.
 */
using System;
using Android.App;
using Core.OutputLoggers;
using FrontPanel.Dialogs;
using WebServices.Interfaces;
using Java.IO;
using System.Threading.Tasks;
using Android.Content;
using Android.Content.PM;

namespace FrontPanel
{
    public class UpdateManager
    {
        /// <summary>
        /// Non-null only while a dialog is showing; it is read and written only inside
        /// RunOnUiThread callbacks, so the show and hide calls never race.
        /// </summary>
        private NormalDialogFragment _loadingDialog;

        private readonly Fragment _fragment;

        /// <summary>
        /// Constructor, requires context to properly test activity state
        /// </summary>
        /// <param name="fragment"></param>
        public UpdateManager(Fragment fragment) => _fragment = fragment;

        #region Dialog Convenience Methods
        /// <summary>
        /// Show the dialog on the UI thread
        /// </summary>
        private void ShowLoadingDialog()
        {
            _fragment.Activity.RunOnUiThread(() =>
            {
                // Stops a second call from stacking another dialog on top of the one already
                // showing.
                if (_loadingDialog != null)
                {
                    return;
                }

                _loadingDialog = new NormalDialogFragment(_fragment)
                    .SetTitle(Resource.String.CheckingForUpdatesTitle)
                    .SetMessage(Resource.String.CheckingForUpdatesDescription)
                    .SetCancelable(false);

                _loadingDialog.Show(_fragment.Activity.FragmentManager, "StatusDialog");
            });
        }

        /// <summary>
        /// Dismiss the dialog on the UI thread
        /// </summary>
        private void HideLoadingDialog()
        {
            _fragment.Activity.RunOnUiThread(() => 
            {
                // The null check lets hide run even if show never did; clearing the field lets the
                // next show create a fresh dialog.
                _loadingDialog?.Dismiss();
                _loadingDialog = null;
            });
        }
        #endregion

        /// <summary>
        /// Task that checks for updated software and logs information
        /// </summary>
        /// <param name="systemStatusService">The web service to use</param>
        public async Task<bool> CheckForAndUpdateApplication(ISystemStatusService systemStatusService)
        {
            ShowLoadingDialog();
            var storageDirectory = _fragment.Activity.BaseContext.CacheDir.AbsolutePath;

            // Download failures are ignored, so the steps below work on whatever file is at the
            // path, or none, in which case the archive info is null and neither branch runs.
            try
            {
                // Wait this out
                await systemStatusService.DownloadNewApk(storageDirectory, "incucyte.zoomplus.frontpanel-Aligned.apk").ConfigureAwait(true);
            }
            catch (Exception)
            {
                // Swallow the exception
            }

            string filePath = storageDirectory + "/" + "incucyte.zoomplus.frontpanel-Aligned.apk";

            // If the update is newer than we are and signed like us, install it.
            PackageInfo apkInfo = _fragment.Activity.PackageManager.GetPackageArchiveInfo(filePath, PackageInfoFlags.Signatures);

            Java.IO.File file = new Java.IO.File(filePath);
            // Makes the file readable by all users, not only the owner, so the root install
            // process can read it from the app-private cache.
            file.SetReadable(true, false);

            PackageInfo installedInfo = _fragment.Activity.PackageManager.GetPackageInfo(_fragment.Activity.PackageName, PackageInfoFlags.Signatures);
            int installedVersionCode = installedInfo.VersionCode;

            // For example, installed version 41 with a same-signed archive at 42 installs; an
            // archive at 41 or 40 goes to the delete branch.
            if (apkInfo != null && apkInfo.VersionCode > installedVersionCode && IsSameSignedPackage(apkInfo, installedInfo))
            {
                try
                {
                    Java.Lang.Process p = Java.Lang.Runtime.GetRuntime().Exec(new[] { "/system/xbin/su", "-c", "pm install -r \"" + filePath + "\"" });
                    // The \A delimiter makes the whole error stream one token, so no error output
                    // counts as success; this return skips the toast and the dialog dismissal
                    // below.
                    Java.Util.Scanner s = new Java.Util.Scanner(p.ErrorStream).UseDelimiter("\\A");
                    if (!s.HasNext)
                    {
                        return true;
                    }

                    // Error output is logged, then control falls through to the toast and a false
                    // result.
                    BasicLogger.LogInfo("Update", "ErrorStream: " + s.Next());
                }
                catch (Exception ex)
                {
                    // Swallow it
                    BasicLogger.LogException(ex, "Update");
                }
            }
            else if (apkInfo != null)
            {
                // Delete the apk, it's an old one
                await systemStatusService.DeleteOldApk(storageDirectory, "incucyte.zoomplus.frontpanel-Aligned.apk");
            }


            // We're done
            _fragment.Activity.RunOnUiThread(() =>
            {
                // Shown on every path that does not return true, including a failed install.
                Android.Widget.Toast.MakeText(_fragment.Activity, Resource.String.NoUpdatesNeeded, Android.Widget.ToastLength.Long).Show();
            });
            
            HideLoadingDialog();

            return false;
        }

        /// <summary>
        /// True if the archive is this application's package and carries the same signing certificates
        /// </summary>
        private static bool IsSameSignedPackage(PackageInfo candidate, PackageInfo installed)
        {
            if (candidate.PackageName != installed.PackageName)
            {
                return false;
            }

            var candidateSignatures = candidate.Signatures;
            var installedSignatures = installed.Signatures;
            // Rejects missing signature lists, an empty candidate list and any difference in
            // count.
            if (candidateSignatures == null || installedSignatures == null ||
                candidateSignatures.Count == 0 || candidateSignatures.Count != installedSignatures.Count)
            {
                return false;
            }

            // Each candidate signature must equal some installed one by its char string, in any
            // order: {A,B} against {B,A} passes.
            foreach (var signature in candidateSignatures)
            {
                bool found = false;
                foreach (var other in installedSignatures)
                {
                    if (signature.ToCharsString() == other.ToCharsString())
                    {
                        found = true;
                        break;
                    }
                }

                if (!found)
                {
                    return false;
                }
            }

            return true;
        }
    }
}
