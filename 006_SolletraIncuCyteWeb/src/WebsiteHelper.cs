using System.IO;
using System.Web;

namespace Solletra.IncuCyte.Web
{
    /// <summary>
    /// Small helpers for the site's pages.
    /// </summary>
    public static class WebsiteHelper
    {
        /// <summary>
        /// Sends a file to the browser as a download under its own name and ends the response.
        /// </summary>
        public static void DownloadFile(HttpResponse response, string fullPath)
        {
            response.Clear();
            response.ContentType = "application/octet-stream";
            response.AddHeader("Content-Disposition", "attachment; filename=\"" + Path.GetFileName(fullPath) + "\"");
            response.TransmitFile(fullPath);
            response.End();
        }
    }
}
