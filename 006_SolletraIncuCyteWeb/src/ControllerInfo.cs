/*
 * Reads a one-time snapshot of controller state for display: machine name, current activity,
 * ownership flag, version strings, disk usage, a license summary and a relative download link for
 * a GUI installer. Every value is read inside one IncuCyteDeviceServer scope during construction,
 * so the properties only expose what was read then. Version strings come from fixed positions in a
 * colon-separated details text. Used disk space is derived from total minus free.
 */
using System;
using System.Linq;
using System.IO;
using Solletra;
using Solletra.OSes;
using Solletra.OSes.IO;
using Solletra.Text;
using Solletra.OSes.Windows;
using System.Collections.Generic;
using Solletra.IncuCyte.Models.Devices;
using Solletra.IncuCyte;
using Solletra.IncuCyte.Server;
using Solletra.IncuCyte.Models.Domain.Licenses;

namespace Solletra.IncuCyte.Web
{
    public class ControllerInfo
    {
        public string ControllerMachineName { get; private set; }
        public DeviceActivityTypeCode CurrentDeviceStatus { get; private set; }
        public string ControllerVersion { get; private set; }
        public string FirmwareVersion { get; private set; }
        public string WebServiceVersion { get; private set; }
        public string MotionControllerVersion { get; private set; }

        public bool IsSolletraOwnedDevice { get; private set; }

        public long HardDiskCapacity { get; private set; }
        public long HardDiskUsedSpace { get; private set; }
        public long HardDiskFreeSpace { get; private set; }

        public string GuiInstallerDownloadLink { get; private set; }

        public string ControllerUpdatesLicenseValidUntilDescription { get; private set; }
        public List<AcquisitionOrAnalysisReportItem> LicenseSetItems { get; private set; } = new List<AcquisitionOrAnalysisReportItem>();

        /// <summary>
        /// Loads everything eagerly, so a caller gets either a populated snapshot or the exception
        /// from a device query. Reading the properties later never refreshes them.
        /// </summary>
        public ControllerInfo()
        {
            LoadDataFromDevice();
        }

        private void LoadDataFromDevice()
        {
            using (var s = new IncuCyteDeviceServer())
            {
                this.ControllerMachineName = s.AppSettings.ControllerMachineName;
                this.CurrentDeviceStatus = s.DeviceStatuses.CurrentDeviceActivity;
                this.IsSolletraOwnedDevice = s.AppSettings.IsSolletraOwnedDevice();


                string details = s.DeviceDetails;
                string[] lines = details.Split('\n');
                // Takes entry N of the newline-split details, splits it on colons and returns the
                // trimmed second piece. For example, "Firmware Version: 3.1 " gives "3.1". Only
                // indices 0, 1, 3 and 6 are read.
                Func<int, string> getDetail = lineNumber => lines[lineNumber].Split(':')[1].Trim();
                this.ControllerVersion = getDetail(0);
                this.FirmwareVersion = getDetail(1);
                this.WebServiceVersion = getDetail(3);
                this.MotionControllerVersion = getDetail(6);

                var overallHardDiskUsage = s.Utils.GetDiskUsage();
                this.HardDiskCapacity = overallHardDiskUsage.TotalBytes;
                this.HardDiskFreeSpace = overallHardDiskUsage.FreeBytes;
                // Used space is computed rather than queried: 500 GB total with 120 GB free gives
                // 380 GB used.
                this.HardDiskUsedSpace = this.HardDiskCapacity - this.HardDiskFreeSpace;

                LicensesReport licensesReport = s.Licenses.GetLicensesReport(null);
                // When licensing is invalid, LicenseSetItems stays the empty list it was
                // initialised with and the description becomes the literal text Invalid.
                if (licensesReport.IsLicensingValid)
                {
                    var acquisitionOrAnalysisReportItems = licensesReport.GetAcquisitionOrAnalysisReportItems();
                    this.LicenseSetItems.AddRange(acquisitionOrAnalysisReportItems);

                    this.ControllerUpdatesLicenseValidUntilDescription = licensesReport.GetControllerUpdateDescription();
                }
                else
                {
                    this.ControllerUpdatesLicenseValidUntilDescription = $"Invalid";
                }

                string targetDirectory = IncuCyteConstants.DirPathes.WebserviceDownloadsPath;
                if (Directory.Exists(targetDirectory))
                {
                    // Only the first file matching the IncuCyte*GuiSetup.zip pattern is used. If
                    // the folder or a matching file is absent, GuiInstallerDownloadLink stays
                    // null.
                    string fullPathOfGuiInstaller = Directory.GetFiles(targetDirectory, "IncuCyte*GuiSetup.zip")
                        .FirstOrDefault();
                    if (fullPathOfGuiInstaller != null)
                    {

                        /// e.g. GuiInstallerDownloadLink = "/IncuCyteWS/Downloads/IncuCyteController-2018B-HF2-GuiSetup.zip";
                        string pathToDownloads = $"/IncuCyteWS/Downloads";
                        string justFilename = Path.GetFileName(fullPathOfGuiInstaller);


                        // Path.Combine joins with the platform separator, so backslashes are
                        // replaced to form a URL path such as /IncuCyteWS/Downloads/name.zip.
                        this.GuiInstallerDownloadLink = Path.Combine(pathToDownloads, justFilename)
                            .Replace("\\", "/");
                    }

                }
            }
        }
    }
}
