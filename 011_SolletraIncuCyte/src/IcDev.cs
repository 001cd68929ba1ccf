/*
 * Decides, from developer marker files, whether a developer machine should swap in a different
 * device descriptor. It returns null unless developer behavior is on.
 */
using System;
using System.IO;

namespace Solletra.IncuCyte
{
    public static class IcDev
    {
        /// <summary>
        /// Checks run in order, and any of them can return null early: a job-ID ceiling file, then
        /// a suppression file for private image-stack use, then a choice between the controller
        /// machine name and a stated descriptor.
        /// </summary>
        public static string GetDeveloperDeviceDescriptorRedirect(Func<string> getControllerMachineName, int? jobID, bool procDefImageStackPrivateUsage)
        {
            string result = null;

            if (SnDev.DoDeveloperBehavior(null))
            {
                //jobID.HasValue means we're in the connected device code path.
                string path = SnDev.Developers.Current.RedirectBelowAlysJobIdFileName;
                // The ceiling applies only on the connected-device path, where jobID is present.
                // Without jobID the file is not read.
                if (jobID.HasValue && File.Exists(path))
                {
                    string data = File.ReadAllText(path);
                    try
                    {
                        int redirectBelowJobID = int.Parse(data);
                        // With the file holding "500", job 500 or higher gets no redirect and job
                        // 499 continues. Unparsable text is traced and also disables the redirect.
                        if (jobID.Value >= redirectBelowJobID)
                        {
                            return null;
                        }
                    }
                    catch (Exception ex)
                    {
                        SnTrace.WriteLine(ex);
                        return null;
                    }
                }

                string suppressRedirectFile = SnDev.Developers.Current.SuppressRedirectProcDefImageStackSetsFileName;
                if (procDefImageStackPrivateUsage)
                {
                    if (File.Exists(suppressRedirectFile))
                    {
                        return null;
                    }
                }
                if (File.Exists(SnDev.Developers.Current.RedirectDeviceDescriptorFromAppSettingsFileName))
                {
                    // The delegate is invoked only in this branch. An empty or null name leaves
                    // the result null.
                    string devDesc = getControllerMachineName();
                    if (!String.IsNullOrEmpty(devDesc))
                    {
                        result = devDesc;
                    }
                }
                else
                {
                    string devDesc = SnDev.Developers.Current.RedirectDeviceDescriptorStated;
                    if (devDesc != null)
                    {
                        result = devDesc;
                    }
                }
            }
            return result;
        }
    }
}
