namespace Solletra.IncuCyte.Models.Devices
{
    using System;
    using Newtonsoft.Json;

    /// <summary>
    /// Provides details about a device.
    /// </summary>
    public class AboutDeviceDetails : IAboutDeviceDetails
    {
        /// <summary>
        /// The parameterless constructor lets a serializer create the object before filling in its
        /// properties.
        /// </summary>
        public AboutDeviceDetails()
        {
        }

        public AboutDeviceDetails(string aIncuCyteBuild, string aWebServiceVersion, string aDeviceDetails)
        {
            this.IncuCyteBuild = aIncuCyteBuild;
            this.WebServiceVersion = aWebServiceVersion;
            this.DeviceDetails = aDeviceDetails;
        }

        /// <summary>
        /// Gets or sets the Build/Version string of the IC3 application (HCCoreService.exe) that is executing on
        /// the server.
        /// </summary>
        public string IncuCyteBuild { get; set; }

        /// <summary>
        /// Gets or sets the version of the Web Service which hosts the client request (In this case this service,
        /// *this.Request.Url.LocalPath).
        /// </summary>
        public string WebServiceVersion { get; set; }

        /// <summary>
        /// Gets or sets the Device Type. IncuCyte S3, ZOOM, HD.
        /// </summary>
        public string DeviceDetails { get; set; }
    }
}
