/*
 * Handles the client connect call at api/utils/connect. It logs the user in on a device session
 * and returns a ConnectState with the service version, minimum GUI version, device ownership,
 * activity, build type, licensing, drive state and an optional installer download URL. All device
 * reads happen inside one using block from Device(). A failed login yields 401, and other
 * exceptions are recorded on a WebResponse returned with HTTP 200.
 */
using System;
using System.IO;
using System.Linq;
using System.Web.Http;
using Solletra.IncuCyte.Devs;
using Solletra.IncuCyte.Models.Devices;
using Solletra.IncuCyte.Models.Domain;
using Solletra.IncuCyte.Models.Domain.Users;
using Solletra.IncuCyte.Models.Services;
using Solletra.IncuCyte.Repositories.Locals;
using Solletra.IncuCyte.Server;

namespace Solletra.IncuCyte.Web.Controllers.Api.Utils
{
    [RoutePrefix("api/utils")]
    public class ConnectController : SnApiController
    {
        [HttpPost, Route("connect")]
        public IHttpActionResult Login(UserLoginState userLoginState)
        {
            var response = new WebResponse<ConnectState>();

            try
            {
                // In debug builds, local connection validation runs before any session is opened.
                if (SnDev.IsDebug)
                    IcDevValidator.LocalDeviceConnectValidateAll();

                using (var server = Device())
                {
                    var webServiceVersion = new WebServiceVersion(server.WebServiceVersion);

                    var userLogin = server.Users.DoUserLogin(userLoginState.User.UserName, userLoginState.User.Password);

                    // The minimum GUI version is a fixed string here, not a value read from the
                    // device.
                    var currentGuiVersion = new IncuCyteVersion("20202.1");

                    var isSolletraOwned = server.AppSettings.IsSolletraOwnedDevice();

                    var deviceActivity = server.DeviceStatuses.CurrentDeviceActivity;

                    string installerFullPath = null;

                    var hwConfig = server.DeviceStatuses.GetHardwareConfig();
                    var buildTypeId = hwConfig.BuildTypeID;
                    var isLicensingValid = server.Licenses.IsLicensingValid;

                    // The installer lookup runs before the login result is checked, so it also
                    // runs for requests that end in 401.
                    if (Directory.Exists(IncuCyteConstants.DirPathes.WebserviceDownloadsPath))
                    {
                        // Only the first file matching the pattern is used; if several match,
                        // which one comes first depends on Directory.GetFiles ordering, which is
                        // not guaranteed.
                        var installerFileName =
                            Directory.GetFiles(IncuCyteConstants.DirPathes.WebserviceDownloadsPath, "IncuCyte*GuiSetup.zip")
                            .FirstOrDefault();

                        if (installerFileName != null)
                        {
                            var downloadsUrl = "http://" + userLoginState.SessionDescription + "/IncuCyteWS/Downloads";
                            
                            var installerName = Path.GetFileName(installerFileName);

                            // On Windows, Path.Combine joins with a backslash, giving e.g.
                            // .../Downloads\IncuCyteGuiSetup.zip, and Replace turns every
                            // backslash into a slash to form the URL. The host comes from the
                            // client's SessionDescription.
                            installerFullPath = Path.Combine(downloadsUrl, installerName).Replace("\\", "/");
                        }
                    }

                    // A null login result ends the request with a bare 401 that carries an empty
                    // authentication header list.
                    if (userLogin == null)
                    {
                        return Unauthorized(System.Array.Empty<System.Net.Http.Headers.AuthenticationHeaderValue>());
                    }

                    // Whether the default files drive path exists decides DeviceErrorState:
                    // present gives DeviceNormal, absent gives DPartitionMissing.
                    var driveIsMapped =
                        Directory.Exists(IncuCyteConstants.DirPathes.SolletraFilesDriveLetterDefault);

                    var state = new ConnectState
                        {
                            WebVersion = webServiceVersion,
                            UserLogin = userLogin,
                            MinimumGuiVersion = currentGuiVersion,
                            IsSolletraOwned = isSolletraOwned,
                            InstallerNetworkPath = installerFullPath,
                            CurrentDeviceActivity = deviceActivity,
                            DeviceErrorState = driveIsMapped ?
                                DeviceCriticalErrorState.DeviceNormal : DeviceCriticalErrorState.DPartitionMissing,
                            BuildTypeID = buildTypeId,
                            IsLicensingValid = isLicensingValid
                        };

                    response.Data = state;
                }
            }
            catch (Exception e)
            {
                response.Exception(e);
            }

            return Ok(response);
        }
    }
}
