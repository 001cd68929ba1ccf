/*
 * Detects whether the client is running as the dedicated console-mode station and applies that
 * mode's startup and shutdown behaviour from the IncuCyteConstants.ZoomConsoleMode settings. The
 * host calls ProgramStart before creating the main form; it may end a second instance and
 * otherwise runs the prepare steps. ProgramExit may log Windows off. A main-form close callback
 * registered with SetCloseMainForm lets a local controller session close the form.
 */
using System;
using System.IO;
using System.Linq;
using Solletra.OSes.Windows;
using Solletra.Reflections;

namespace Solletra.IncuCyte
{
    public static class IncuCyteZoomConsoleMode
    {
        public const string Title = "IncuCyte Console Mode";

        /// <summary>
        /// Null until IsZoomConsoleMode is first read, then holds the cached answer for the life of
        /// the process.
        /// </summary>
        private static bool? _IsZoomConsoleMode = null;

        public static bool IsZoomConsoleMode
        {
            get
            {
                if (_IsZoomConsoleMode == null)
                {
                    var currentPath = SnAssembly.GetCurrentExecutablePath();
                    var currentDir = !string.IsNullOrEmpty(currentPath) ? Path.GetDirectoryName(currentPath) : string.Empty;
                    // All three conditions must hold. The executable must sit in the fixed install
                    // directory, compared ignoring case, the Windows user must not be the excluded
                    // account, and this must not be a developer machine. An unknown executable
                    // path gives an empty directory and so false.
                    if (currentDir.ToLower() == "C:\\ProgSolletraGUI".ToLower() && Environment.UserName.ToLower() != "essentec".ToLower() && !SnDev.IsDeveloperMachine())
                        /* if we are running from c:\progessengui then assume this is the zoom console */
                    {
                        _IsZoomConsoleMode = true;

                    }
                    else
                    {
                        _IsZoomConsoleMode = false;
                    }
                }

                return (bool)_IsZoomConsoleMode;
            }
        }

        public static bool ProgramPrepare(string[] args)
        {
            // The argument must match exactly, including case. On a match only the wallpaper step
            // runs, and true tells the caller this run was a prepare.
            if (args != null && args.Contains("/prepare")) // PREPARE IS COMMON IN ZOOM AND NORMAL MODE
            {
                ProgramPrepare();
                return true;
            }
            return false;
        }

        public delegate void InformationMessageBox(string message);
        /* This is called before the main form is initialized */
        public static void ProgramStart(InformationMessageBox informationMessageBox)
        {
            if (IncuCyteConstants.ZoomConsoleMode.PreventDoubleStart)
            {
                // A second instance shows the message when a callback is given and exits with code
                // 100, so the return below is never reached.
                if (!SnMutex.IsMutexOwner)
                {
                    informationMessageBox?.Invoke(IncuCyteConstants.ZoomConsoleMode.DoubleStartMessage);
                    Environment.Exit(100);
                    return;
                }
            }

            ProgramPrepare();
        }

        /* This is called just before the application is ended */
        public static void ProgramExit()
        {
            if (IncuCyteConstants.ZoomConsoleMode.WindowsAutomaticLogOff) new WinOS().LogOff(true);
        }

        /// <summary>
        /// Compares with this machine's name, ignoring case.
        /// </summary>
        public static bool IsLocalSession(string controllerMachineName)
        {
            if (controllerMachineName.ToLower() == Environment.MachineName.ToLower())
                return true;
            return false;
        }

        private static Action _closeMainForm = null;
        /*should be called before displaying Zoommode*/
        public static void SetCloseMainForm(Action closeMainForm = null)
        {
            _closeMainForm = closeMainForm;
        }
        /// <summary>
        /// Returns true only when the session is local and a callback was registered, after calling
        /// that callback.
        /// </summary>
        public static bool IfLocalSessionCloseMainForm(string controllerMachineName)
        {
            if (IsLocalSession(controllerMachineName) && _closeMainForm != null)
            {
                _closeMainForm();
                return true;
            }
            return false;
        }
        /// <summary>
        /// Null outside console mode. Otherwise the specified-user setting wins, then unknown admin
        /// membership, then plain users versus administrators.
        /// </summary>
        public static string GetLevel() /* e.g - Display Mode */
        {
            string info = null;
            if (IsZoomConsoleMode)
            {
                if (IncuCyteConstants.ZoomConsoleMode.WindowsIsSpecifiedUser)
                    info = "Specified Zoom User";
                else if (IncuCyteConstants.ZoomConsoleMode.WindowsUserIsMemberOfAdministrators == null)
                    info = "Unknown";
                else if (!(bool)IncuCyteConstants.ZoomConsoleMode.WindowsUserIsMemberOfAdministrators)
                    info = "Windows Users";
                else
                    info = "Windows Administrators";
            }

            return info;
        }

        private static void ProgramPrepare()
        {
            // Skipped when no enforced wallpaper is configured.
            if (!string.IsNullOrEmpty(IncuCyteConstants.ZoomConsoleMode.WindowsEnforcedWallpaper))
                new WinOS().SetWallpaper(IncuCyteConstants.ZoomConsoleMode.WindowsEnforcedWallpaper);
        }

        /// <summary>
        /// Read once, when the class is initialized.
        /// </summary>
        public static readonly string InformationText = IncuCyteConstants.ZoomConsoleMode.InformationText;
    }
}
