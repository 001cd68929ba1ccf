/*
 * Runs a connect-and-login attempt against a device and turns its result into one outcome
 * callback. ConnectAndLogin asks the services object to connect, then checks in order for a device
 * critical error, an updating device, and finally version compatibility. Only a compatible
 * connection is returned; every other case yields null. Exceptions are sorted into a login
 * failure, a missing web method, or a generic failure whose callback depends on whether the device
 * still answers a ping. The private relays forward to the outcomes object given at construction.
 */
using Solletra.IncuCyte.Automations.ConnectionProviders;
using Solletra.IncuCyte.Models.Devices;
using Solletra.IncuCyte.Models.Domain;
using System;

namespace Solletra.IncuCyte.Activities.Connections
{

public class IncuCyteConnectionProvider
    {
        #region construction, disposal
        private IIncuCyteConnectionProviderServices Services;
        private IIncuCyteConnectionProviderOutcomes  Outcomes;
        private readonly string      DeviceDescriptor;
        private readonly string      UserName;
        private readonly string      UserPasswordEncrypted;
        /// <summary>
        /// Fetched once in the constructor and reused for every version check, so later changes in
        /// what GetClientVersion returns are not seen.
        /// </summary>
        private readonly IncuCyteVersion ClientVersion;

        public IncuCyteConnectionProvider(IIncuCyteConnectionProviderServices   services,
                                    IIncuCyteConnectionProviderOutcomes          outcomes,
                                    string                                      deviceDescriptor,
                                    string                                      userName,
                                    string                                      userPasswordEncrypted)
        {
            SnAssert.NotNull(services, outcomes);
            SnAssert.NotNullOrWhiteSpace(deviceDescriptor, userName, userPasswordEncrypted);

            this.Services = services;
            Outcomes  = outcomes;
            DeviceDescriptor        = deviceDescriptor;
            UserName                = userName;
            UserPasswordEncrypted   = userPasswordEncrypted;

            ClientVersion           = services.GetClientVersion();
        }
        #endregion construction, disposal

        #region functionality
        #region public
        public ConnectState ConnectAndLogin()
        {
            ConnectState    result = null;

            // Outcome callbacks run inside this try, so an exception thrown by a callback also
            // goes through the catch clauses below; only the pass-through type leaves unchanged.
            try
            {
                // *May* throw UnauthorizedAccessException
                ConnectState    cs = Services.ConnectAndLogin(DeviceDescriptor, 
                                                            UserName, 
                                                            UserPasswordEncrypted);
                
                // A state of 0 counts as normal alongside DeviceNormal; any other value reports
                // the error and skips the activity and version checks.
                if (!( DeviceCriticalErrorState.DeviceNormal == cs.DeviceErrorState || 0 == cs.DeviceErrorState ))
                {
                    OnDeviceError(cs.DeviceErrorState);
                }
                else if (Models.Devices.DeviceActivityTypeCode.Updating == cs.CurrentDeviceActivity)
                {
                    OnUpdating();
                }
                else
                {
                    var serverVersion   = cs.WebVersion;
                    var clientVersion   = ClientVersion;
                    // When the server gives no minimum GUI version, the server's web version
                    // serves as the minimum.
                    var minGuiVersion   = cs.MinimumGuiVersion ?? serverVersion;

                    {
                        var cv = Services.GetClientVersion();
                        // Compatibility is judged with the client version cached at construction.
                        var b = Services.IsVersionConnectable(clientVersion, serverVersion, minGuiVersion);
                        if (b)
                        {
                            // result is set only here; every other path returns null.
                            result = cs;
                            OnConnectCompleted(cs);
                        }
                        else
                        {
                            OnNotConnectable(cs);
                        }
                    }
                }
            }
            catch ( AutomationIncuCyteConnectionProviderOutcomesPassThroughException )
            {
                // This clause must stay before the general Exception clause, which would otherwise
                // turn this exception into an outcome callback.
                throw;
            }
            catch ( UnauthorizedAccessException ex )
            {
                SnTrace.WriteLine( ex );
                // An UnauthorizedAccessException becomes a login failure with no ping attempt.
                OnLoginFailed();
            }
            catch ( Exception ex )
            {
                SnTrace.WriteLine( ex );

                // The missing web method check comes first, and the device is pinged only when
                // that check is false; if the ping succeeds, the exception is passed on to the
                // callback.
                if (Services.IndicatesMissingWebMethod(ex))
                {
                    OnWebMethodNotFound();
                }
                else if ( !IsPingable)
                {
                    OnExceptionPingFailed();
                }
                else
                {
                    OnExceptionPingSucceeded(ex);
                }
            }

            return result;
        }
        #endregion public

        #region private
        /// <summary>
        /// Pings once on each read. Any exception from PingIncuCyte, a null reply, or any status
        /// other than Success gives false, and a non-Success status is traced.
        /// </summary>
        private bool IsPingable
        {
            get 
            {
                IPingReply  reply;
                try
                {
                    reply = Services.PingIncuCyte(this.DeviceDescriptor);
                }
                catch (Exception ex)
                {
                    SnTrace.WriteLine(ex);
                    return false;
                }

                if (null == reply)
                {
                    return false;
                }

                if (System.Net.NetworkInformation.IPStatus.Success == reply.Status)
                {
                    return true;
                }
                else
                {
                    SnTrace.WriteLine("Unsuccessful Ping with ping status = " + reply.Status.ToString());
                    return false;
                }
            }
        }
        #endregion private

        #region trace
        #region private outcome relays
        /// <summary>
        /// Each relay forwards its argument unchanged to the matching Outcomes method.
        /// </summary>
        private void OnDeviceError(Models.Devices.DeviceCriticalErrorState val)
        {
            Outcomes.OnDeviceError(val);
        }
        private void OnUpdating()
        {
            Outcomes.OnUpdating();
        }
        private void OnConnectCompleted(ConnectState val)
        {
            Outcomes.OnConnectCompleted(val);
        }
        private void OnNotConnectable(ConnectState val)
        {
            Outcomes.OnNotConnectable(val);
        }
        private void OnLoginFailed()
        {
            Outcomes.OnLoginFailed();
        }
        private void OnWebMethodNotFound()
        {
            Outcomes.OnWebMethodNotFound();
        }
        private void OnExceptionPingFailed()
        {
            Outcomes.OnExceptionPingFailed();
        }
        private void OnExceptionPingSucceeded(Exception val)
        {
            Outcomes.OnExceptionPingSucceeded(val);
        }
        #endregion private outcome relays
        #endregion trace
        #endregion functionality
    }
}
