/*
 * Deletes an .apk file named by a client path, but only when the resolved path lies under the web
 * application's root; it answers false on a wrong extension, an outside path or any exception,
 * which goes to the trace.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Web.Http;

namespace Solletra.IncuCyte.Web.Controllers.Api.FrontPanel
{
    [RoutePrefix("api/FrontPanel/Apk")]
    public class ApkController :
        ApiController
    {
        [Route]
        [HttpDelete]
        public bool DeleteApkFile(string filePath)
        {
            // The extension test ignores case, so "app.APK" passes while "app.apk.txt" is refused.
            if (!filePath.EndsWith(".apk", StringComparison.CurrentCultureIgnoreCase))
            {
                return false;
            }

            try
            {
                var basePath = System.IO.Path.GetFullPath(System.Web.Hosting.HostingEnvironment.MapPath("~"));
                // The trailing separator makes the prefix check match a whole folder: with root
                // C:\site\, "..\site2\a.apk" resolves to C:\site2\a.apk and is refused.
                if (!basePath.EndsWith(System.IO.Path.DirectorySeparatorChar.ToString(), StringComparison.Ordinal))
                {
                    basePath += System.IO.Path.DirectorySeparatorChar;
                }

                var fullPath = System.IO.Path.GetFullPath(System.IO.Path.Combine(basePath, filePath));
                if (!fullPath.StartsWith(basePath, StringComparison.OrdinalIgnoreCase))
                {
                    return false;
                }

                File.Delete(fullPath);
                return true;
            }
            catch (Exception exception)
            {
                Trace.WriteLine(exception.Message);
                return false;
            }
        }
    }
}
