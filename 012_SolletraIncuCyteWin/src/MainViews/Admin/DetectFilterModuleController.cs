using System;
using System.Threading;
using System.Threading.Tasks;
using Solletra.IncuCyte.Apis;
using Solletra.IncuCyte.Client.Mvvm.ViewModels;
using Solletra.IncuCyte.Hubs.Clients;
using Solletra.IncuCyte.Models;
using Solletra.IncuCyte.Models.Devices;
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.Log;
using Solletra.Mvvm.Services;

namespace Solletra.IncuCyte.Win.MainViews.Admin
{
    /// <summary>
    /// A controller for <see cref="DetectFilterModuleControl"/>. 
    /// </summary>
    public class DetectFilterModuleController
    {
        private IDetectFilterModuleMessengerService _messsageService;
        private IWaitService _waitService;
        private IFilterModuleApi _api;
        private IDeviceStatusHubClientWithEvents _deviceStatusHub;
        private readonly SessionType SessionType;
        private readonly int TimeOutForOpticsCheckMilliSecs;

        private SemaphoreSlim resetEvent;
        private bool _hasBegunOpticsTesting;
        private DeviceActivityTypeCode _currentActivityType;

        public DetectFilterModuleController(
            IDetectFilterModuleMessengerService messageService,
            IFilterModuleApi api,
            IWaitService waitService,
            IDeviceStatusHubClientWithEvents deviceStatusHub,
            int timeOutMSec, 
            SessionType sessionType)
        {
            // Used as the millisecond timeout for the semaphore wait in RunOpticsCheckOnDevice.
            TimeOutForOpticsCheckMilliSecs = timeOutMSec;
            this._messsageService = messageService;
            // A null api clears _api. Detection then throws inside DetectFilterModuleTask and is
            // reported as a server detection failure.
            this.LoadContext(api);
            this._waitService = waitService;
            this._deviceStatusHub = deviceStatusHub;
            this.SessionType = sessionType;
        }

        private void LoadContext(IFilterModuleApi api)
        {
            if (api == null)
            {
                this.ClearContext();
                return;
            }

            _api = api;
        }

        private void ClearContext()
        {
            _api = null;
        }

        public async Task CheckFilterModuleAndPromptUserForAnyActions()
        {
            // Demo sessions show a demo message and never call the filter module api.
            if (this.SessionType.IsDemo)
            {
                _messsageService.DisplayDemoModeDetectedCubeMessage();
                return;
            }

            // A null result means detection threw. That case is reported as ServerDetectionFailed,
            // not as Failed.
            ExpectedAndDetectedCube cubes = await DetectFilterModuleTask();
            if (cubes == null)
            {
                this._messsageService.DisplaySuccessOrFailMessage(OpticsTestResults.ServerDetectionFailed, string.Empty);
            }
            else if (cubes.DetectedDifferentCubeOrLamphouse) 
            {
                try
                {
                    // Any exception from the prompt, the reset or the optics check is logged and
                    // shown as Failed.
                    await HandleCubeChange(cubes);
                }
                catch (Exception e)
                {
                    GUILogger.Instance.WriteLog(e);
                    this._messsageService.DisplaySuccessOrFailMessage(OpticsTestResults.Failed, string.Empty);
                }
            }
            else
            {
                this._messsageService.DisplayDetectedCubeNotChanged(cubes.DetectedCube.Name);
            }
        }

        /// <summary>
        /// Calls the filter module api to for the detected filter module.
        /// </summary>
        private async Task<ExpectedAndDetectedCube> DetectFilterModuleTask()
        {
            ExpectedAndDetectedCube cubes = null;

            try
            {
                // The finally block always hides the indicator and unlocks the screen, whether
                // detection succeeds or throws.
                this._waitService.LockScreen();
                this._waitService.ShowIndicator("Detecting Optical Module");
                
                cubes = await this._api.DetectFilterModuleChanged();
            }
            catch (Exception e)
            {
                cubes = null;
				GUILogger.Instance.WriteLog( e );
            }
            finally
            {
                this._waitService.HideIndicator();
                this._waitService.UnlockScreen();
            }

            return cubes;
        }

        private async Task HandleCubeChange(ExpectedAndDetectedCube cubes)
        {
            bool hasChanged = false;
            // A different cube takes precedence over a lamphouse mismatch, so the user gets only
            // one prompt.
            if (cubes.DetectedDifferentCube)
            {
                hasChanged = this._messsageService.AskUserToAcceptNewCube(cubes.ExpectedCube.Name, cubes.DetectedCube.Name);
            }
            else if (!cubes.LamphouseMatched)
            {
                hasChanged = this._messsageService.AskUserToAcceptLamphouse(cubes.DetectedCube.Name);
            }
            else
            {
				// This is reached only when DetectedDifferentCubeOrLamphouse is true but neither
				// specific flag says so. The caller catches it and shows Failed.
				throw new UnexpectedCaseException( "Entered a state where the cube or lamphouse is expected to be in a mismatched state, but neither are in a mismatched state. This really should be unreachable code if executed correctly." );
            }
            
            // if we've had any changes, we need to rerun optics test.
            if (hasChanged)
            {
                // The device must be reset for the new cube before the optics check runs. A failed
                // reset skips the check, and the reset result is shown instead.
                var deviceResetResponse = await ResetDeviceForNewCube();

                // Reset device goes to new cube detection. If this is successful, we want to proceed to our optic check
                if (deviceResetResponse == OpticsTestResults.Success)
                {
                    deviceResetResponse = await RunOpticsCheckOnDevice();
                }

                // A result is shown only if the user accepted the change, with the detected cube
                // name, whether it succeeded or failed.
                this._messsageService.DisplaySuccessOrFailMessage(deviceResetResponse, cubes.DetectedCube.Name);
            }
        }

        /// <summary>
        /// This is required to register the device that we have a new cube, so that subsequent
        /// calls to update or run optics will properly evaluate cubes and lamphouses.
        /// </summary>
        private async Task<OpticsTestResults> ResetDeviceForNewCube()
        {
            try
            {
                this._waitService.LockScreen();
                this._waitService.ShowIndicator("Resetting device for new Optical Module...");

                return (await this._api.ResetDeviceForNewFilterModule()) ? OpticsTestResults.Success : OpticsTestResults.Failed;
            }
            catch (Exception e)
            {
                GUILogger.Instance.WriteLog(e);
                return OpticsTestResults.Failed;
            }
            finally
            {
                this._waitService.HideIndicator();
                this._waitService.UnlockScreen();
            }

        }

        /// <summary>
        /// This wraps the process of updating the messaging and then requesting an optics check via API
        /// </summary>

        private async Task<OpticsTestResults> RunOpticsCheckOnDevice()
        {
            try
            {
                this._waitService.LockScreen();
                this._waitService.ShowIndicator("Performing optics check for new Optical Module and lamphouse...");


                // our flag used to determine when we worry about the messaging
                _hasBegunOpticsTesting = false;

                //subscribe to device status/messaging
                SubscribeToDeviceStatusMessaging();

                // kick off the device

                if (! await _api.SignalOpticsCheck())
                {
                    // failed to engage optics check
                    return OpticsTestResults.Failed;
                }

                // wait for the optics to complete or hit our timeout
                await this.resetEvent.WaitAsync(TimeOutForOpticsCheckMilliSecs);

                // go through device acitvity types that are defined as an error

                if (_currentActivityType == DeviceActivityTypeCode.LampHouseMismatchError)
                {
                    // The result of the wait is not checked. After a release or a timeout, the
                    // last activity cached by the status handler decides the outcome.
                    return OpticsTestResults.LamphouseMismatch;
                }
                // OpticsTest here means the check was still running when the wait ended, so it
                // counts as a failure, like a filter module mismatch or a device error.
                if (_currentActivityType == DeviceActivityTypeCode.OpticsTest || 
                    _currentActivityType == DeviceActivityTypeCode.OpticsMismatchError ||
                    _currentActivityType == DeviceActivityTypeCode.DeviceError)
                {
                    return OpticsTestResults.Failed;
                }

                // Any other cached activity, including Idle, counts as success.
                return OpticsTestResults.Success;
            }
            catch (Exception e)
            {
                GUILogger.Instance.WriteLog(e);
                return OpticsTestResults.Failed;
            }
            finally
            {
                // Unsubscribing in finally removes the handler even when signalling fails or
                // throws. Otherwise later status changes would keep updating this controller.
                UnsubscribeToDeviceStatusMessaging();
                this._waitService.HideIndicator();
                this._waitService.UnlockScreen();
            }
        }

        private void SubscribeToDeviceStatusMessaging()
        {
            // A new semaphore is made for each check. With count 0 and max 1, WaitAsync blocks
            // until the status handler releases it or the timeout passes.
            resetEvent = new SemaphoreSlim(0, 1);
            if (SessionType.IsDevice)
            {
                // Only device sessions subscribe, and UnsubscribeToDeviceStatusMessaging applies
                // the same test so the subscribe and unsubscribe calls stay paired.
                _deviceStatusHub.DeviceStatusChanged += DeviceStatusHubClient_DeviceStatusChanged;
            }

            // else, we're in demo. we don't need to worry about this.
        }

        private void UnsubscribeToDeviceStatusMessaging()
        {
            if (this.SessionType.IsDevice)
            {
                _deviceStatusHub.DeviceStatusChanged -= DeviceStatusHubClient_DeviceStatusChanged;
            }
        }

        /// <summary>
        /// Device is reporting a change in status. If we've triggered an optics check, we want to release our lock
        /// when appropriate.
        /// </summary>   
        private void DeviceStatusHubClient_DeviceStatusChanged(object sender, DeviceStatusState e)
        {
            // The handler is subscribed only for device sessions, so a demo or archive session
            // here is treated as an invalid operation.
            if (SessionType.IsArchiveOrDemo)
            {
                throw new InvalidIncuCyteOperationException("Unable to check for device status changes in a demo or archive.");
            }

            //cache our device activity
            _currentActivityType = e.DeviceActivity;

            //we've registered that optics testing has begun
            if (_currentActivityType == DeviceActivityTypeCode.OpticsTest)
            {
                // OpticsTest means the check has started. The handler keeps waiting and
                // records that testing began.
                _hasBegunOpticsTesting = true;
                return;
            }

            //We've begun optics testing. res tested here indicates that any kind of optics error has occurred
            if (_currentActivityType == DeviceActivityTypeCode.OpticsMismatchError ||
                _currentActivityType == DeviceActivityTypeCode.LampHouseMismatchError)
            {
                // A filter module or lamphouse event ends the wait even if the start of testing
                // was never seen; the wait is released once only.
                resetEvent.Release();
                return;
            }

            //We've begun optics testing, and our activity has changed to anything other than optics/none (no work in progress).
            if (_hasBegunOpticsTesting &&
                _currentActivityType != DeviceActivityTypeCode.OpticsTest && 
                _currentActivityType != DeviceActivityTypeCode.Idle)
            {
                // Once testing has begun, a change to any activity other than optics or None ends
                // the wait. Idle keeps waiting until the timeout.
                resetEvent.Release();
                return;
            }

        }
    }
}
