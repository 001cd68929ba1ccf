/*
 * Builds an identifier string: the serial number, a backslash, then the URI's local path with only
 * its first character lowercased.
 */
using Solletra.Drawing;
using System;
using System.Text;

namespace Solletra.IncuCyte.Models.Domain.Images
{
    public abstract class ImageGuid
    {
        protected string MakeValue(string controllerSerialNumber, Uri u)
        {
            string LocalPath = u.LocalPath;
            var sb = new StringBuilder(LocalPath);
            // An empty local path throws here, since index 0 is read.
            char c0 = Convert.ToChar(LocalPath[0].ToString().ToLower());
            sb[0] = c0;
            return "{0}\\{1}".FormatSafe(controllerSerialNumber, sb);
        }
    }
}
