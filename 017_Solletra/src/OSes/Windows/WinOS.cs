using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Security.Principal;
using Solletra.OSes.IO;

namespace Solletra.OSes.Windows
{
    /// <summary>
    /// Calls into the host operating system: disk space, administrator rights, log off, shut
    /// down, restart, wallpaper.
    /// </summary>
    public class WinOS
    {
        private const string AdministratorsGroupSid = "S-1-5-32-544";

        /// <summary>
        /// Space on the drive holding <paramref name="path"/> (e.g. "C:" or a folder); a drive that
        /// cannot be read gives SuccessfullyRead false.
        /// </summary>
        public DiskUsage GetDiskUsage(string path)
        {
            var usage = new DiskUsage { Drive = path, Timestamp = DateTime.Now };
            try
            {
                string root = Path.GetPathRoot(Path.GetFullPath(path.EndsWith(":") ? path + Path.DirectorySeparatorChar : path));
                var drive = new DriveInfo(root);
                usage.FreeBytes = drive.AvailableFreeSpace;
                usage.TotalBytes = drive.TotalSize;
                usage.TotalFreeBytes = drive.TotalFreeSpace;
                usage.SuccessfullyRead = true;
            }
            catch (Exception ex)
            {
                SnTrace.WriteLine(ex);
            }
            return usage;
        }

        /// <summary>
        /// True when the user belongs to the Administrators group, elevated or not.
        /// </summary>
        public bool IsMemberOfAdministrators()
        {
            using (WindowsIdentity identity = WindowsIdentity.GetCurrent())
            {
                return RunsAsAdministrator() || (identity.Groups != null && identity.Groups.Any(g => g.Value == AdministratorsGroupSid));
            }
        }

        /// <summary>
        /// True when this process has administrator rights.
        /// </summary>
        public bool RunsAsAdministrator()
        {
            using (WindowsIdentity identity = WindowsIdentity.GetCurrent())
            {
                return new WindowsPrincipal(identity).IsInRole(WindowsBuiltInRole.Administrator);
            }
        }

        /// <summary>
        /// Has Windows look for newly attached disks, so that their drives are listed.
        /// </summary>
        public void RescanLocalDrives()
        {
            if (Environment.OSVersion.Platform != PlatformID.Win32NT)
            {
                return;
            }
            string script = Path.GetTempFileName();
            try
            {
                File.WriteAllText(script, "rescan" + Environment.NewLine);
                Run("diskpart", "/s \"" + script + "\"");
            }
            finally
            {
                File.Delete(script);
            }
        }

        public void LogOff(bool force)
        {
            ExitWindowsEx(EWX_LOGOFF | (force ? EWX_FORCE : 0), 0);
        }

        public void Shutdown(bool force)
        {
            Run("shutdown", "/s /t 0" + (force ? " /f" : ""));
        }

        public void Reboot(bool force)
        {
            Run("shutdown", "/r /t 0" + (force ? " /f" : ""));
        }

        public void SetWallpaper(string imagePath)
        {
            SystemParametersInfo(SPI_SETDESKWALLPAPER, 0, imagePath, SPIF_UPDATEINIFILE | SPIF_SENDCHANGE);
        }

        private static void Run(string fileName, string arguments)
        {
            using (Process process = Process.Start(new ProcessStartInfo(fileName, arguments) { UseShellExecute = false, CreateNoWindow = true }))
            {
                process.WaitForExit();
            }
        }

        private const uint EWX_LOGOFF = 0x0;
        private const uint EWX_FORCE = 0x4;
        private const int SPI_SETDESKWALLPAPER = 20;
        private const int SPIF_UPDATEINIFILE = 0x1;
        private const int SPIF_SENDCHANGE = 0x2;

        [DllImport("user32.dll", SetLastError = true)]
        private static extern bool ExitWindowsEx(uint flags, uint reason);

        [DllImport("user32.dll", CharSet = CharSet.Unicode, SetLastError = true)]
        private static extern bool SystemParametersInfo(int action, int param, string value, int winIni);
    }
}
