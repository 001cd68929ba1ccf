using System;
using System.Linq;
using System.IO;
using Solletra;
using Solletra.OSes;
using Solletra.OSes.IO;
using Solletra.Text;
using Solletra.OSes.Windows;
using System.Reflection;
using Solletra.IncuCyte.Models.Devices;
using Solletra.IncuCyte;
using Solletra.IncuCyte.Server;
using Solletra.IncuCyte.Models.Domain.Licenses;
using System.Web.UI.WebControls;
using System.Web;

namespace Solletra.IncuCyte.Web
{
    public partial class Home : System.Web.UI.Page
    {
        /// <summary>
        /// Page_Load
        /// </summary>
        /// <param name="sender">Event Source.</param>
        /// <param name="e">Event details.</param>
        protected void Page_Load(object sender, EventArgs e)
        {
            // Fields are filled only on the initial request, not on postbacks, so the device is
            // queried once per page visit.
            if (!this.Page.IsPostBack)
            {
                UpdateFields();
            }
        }

        private void UpdateFields()
        {
            // Constructing ControllerInfo performs all device queries, so every field set below
            // reads from this single snapshot.
            ControllerInfo ci = new ControllerInfo();

            this.Title = $"{ci.ControllerMachineName} - IncuCyte Controller Overview";

            this.lblDeviceName.Text = ci.ControllerMachineName;

            this.UpdateStatusField(ci);

            // A null link means no installer zip was found, so the hyperlink gets an empty target
            // and explanatory text instead of a URL.
            if (ci.GuiInstallerDownloadLink == null)
            {
                this.lnkDownloadGui.NavigateUrl = "";
                this.lnkDownloadGui.Text = "(GUI Installer Missing)";
            }
            else
            {
                this.lnkDownloadGui.NavigateUrl = ci.GuiInstallerDownloadLink;
            }

            this.lblIncuCyteControllerVersion.Text = ci.ControllerVersion;
            this.lblFirmwareVersion.Text = ci.FirmwareVersion;
            this.lblWebserviceVersion.Text = ci.WebServiceVersion;
            this.lblMotionControllerVersion.Text = ci.MotionControllerVersion;

            UpdateHardDiskFields(ci);

            this.lblAmericaSupport.Text = $"support-americas@vendor.example<br>+1 555 0100";
            this.lblEuropeSupport.Text = $"support-europe@vendor.example<br>+44 555 0101";
            this.lblAsiaSupport.Text = $"support-asia@vendor.example<br>+81 555 0102";

            this.lnkWebpage.Text = $"www.vendor.example";
            this.lnkWebpage.NavigateUrl = $"http://www.vendor.example";
            this.lnkWebpage.Target = "_blank";

            this.lblCopyright.Text = $"Copyright © 2020 Example Instruments Inc.";
        }

        private void UpdateStatusField(ControllerInfo ci)
        {
            this.lblDeviceStatus.Text = ci.CurrentDeviceStatus.ToString();

            var deviceActivity = ci.CurrentDeviceStatus.ToDeviceActivity();
            // The CSS color drops the first two characters of the color's name and prefixes #. For
            // an eight-digit ARGB hex name such as ff00c000, this strips the alpha pair and yields
            // #00c000.
            this.divStatusColoredSquare.Style.Add("background-color", $"#{deviceActivity.Color.Name.Substring(2)}");
        }

        private void UpdateHardDiskFields(ControllerInfo ci)
        {
            BestBinaryUnitDescriber describer = new BestBinaryUnitDescriber();

            var bestDescriptionOfFreeBytes = describer.Describe(ci.HardDiskFreeSpace);
            var bestDescriptionOfHardDiskCapacity = describer.Describe(ci.HardDiskCapacity);
            var bestDescriptionOfHardDiskUsedSpace = describer.Describe(ci.HardDiskUsedSpace);

            double freeSpacePercent = IcCalc.GetPercentFree(ci.HardDiskFreeSpace, ci.HardDiskCapacity);
            // bound to realistic UI minimum and maximum (these cannot be exactly .Min and .Max)
            freeSpacePercent = (freeSpacePercent > 99) ? 99 : freeSpacePercent;
            // For example, 0.3% free becomes 1%, so the page shows 1% free and 99% used. The used
            // percentage is always 100 minus the clamped free value.
            freeSpacePercent = (freeSpacePercent < 1) ? 1 : freeSpacePercent;


            // The #.0 format prints one decimal place, so 465.76 becomes 465.8, while # rounds
            // percentages to whole numbers.
            this.lblCapacity.Text = $"{bestDescriptionOfHardDiskCapacity.Value:#.0} {bestDescriptionOfHardDiskCapacity.Unit}";
            this.lblFreeSpace.Text = $"{bestDescriptionOfFreeBytes.Value:#.0} {bestDescriptionOfFreeBytes.Unit} ({freeSpacePercent:#}%)";
            this.lblUsedSpace.Text = $"{bestDescriptionOfHardDiskUsedSpace.Value:#.0} {bestDescriptionOfHardDiskUsedSpace.Unit} ({(100 - freeSpacePercent):#}%)";
        }



        /// <summary>
        /// Static page method that client script can call without a page instance. It returns the
        /// server's local time formatted with the current culture.
        /// </summary>
        [System.Web.Services.WebMethod]
        public static string WebMethodTest()
        {
            string time = DateTime.Now.ToString();
            return time;                          
        }

        /// <summary>
        /// Streams the first installer zip found in the downloads folder through this page's
        /// response via WebsiteHelper.
        /// </summary>
        private void DownloadGuiInstaller()
        {
            string fullPathOfGuiInstaller = Directory.GetFiles(IncuCyteConstants.DirPathes.WebserviceDownloadsPath, "IncuCyte*GuiSetup.zip")
                .FirstOrDefault();
            try
            {
                WebsiteHelper.DownloadFile(this.Response, fullPathOfGuiInstaller);
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }
    }
}
