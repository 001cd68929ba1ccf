/*
 * Drives the filter module reset through a status check, a confirmation, a detection step, the
 * reset call and then a polled optics check, and each failure ends in a titled dialog.
 * ActionClickAction asks StatusService.CanStartOpticsReconfiguration before offering the confirm
 * dialog. Confirming runs ResetFilterModuleAction, which detects the module, stores the detected
 * and expected cubes and the lamp house flag in fields, and resets only when something changed.
 * SignalOpticsCheck then starts the optics check and polls its status. Success shows the trimmed
 * module name and calls OnSuccessfulAction; any other outcome shows a failure dialog and
 * re-enables the footer.
 */
using System;
using System.Threading.Tasks;
using Android.OS;
using Android.Views;
using Android.Widget;
using Autofac;
using WebServices.Interfaces;
using Core;
using FrontPanel.Fragments.BaseFragments;
using FrontPanel.Dialogs;
using WebServices.DTO;

namespace FrontPanel.Fragments.Tools
{
    public class ResetFilterModuleActionFragment : BaseActionFragment
    {
        private readonly ISystemToolsService _toolsService = App.Container.Resolve<ISystemToolsService>();

        /// <summary>
        /// Built in OnCreateView and read by the description and by every result dialog.
        /// </summary>
        private FilterModuleMessageBuilder _messageBuilder;
        /// <summary>
        /// Filled by ExecuteCubeIsDifferentCheck and read later by the unchanged and success
        /// messages, so those messages reflect the most recent detection.
        /// </summary>
        private string _detectedCube;
        private string _expectedCube;
        private bool _lampHouseMismatch;
        
	    public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            // Created before base.OnCreateView because SetUpDescription dereferences it and must
            // find it set if the base calls it while creating the view.
            _messageBuilder = new FilterModuleMessageBuilder(Resources);

            return base.OnCreateView(inflater, container, savedInstanceState);
        }

        protected override int GetHeaderTextResource()
        {
            return Resource.String.FilterModuleResetHeader;
        }

        protected override void SetUpDescription(View view)
        {
            // The description embeds Constants.TimeoutCubeOperationsSeconds, the same budget the
            // optics-check polling counts against.
            var desc = _messageBuilder.GetResetFilterModuleDescriptionText(Constants.TimeoutCubeOperationsSeconds);

            _descriptionText.SetText(desc, TextView.BufferType.Normal);
        }

	    protected override int ActionNameResource()
	    {
		    return Resource.String.cubeImplementActionName;
	    }

	    protected override Func<Task> RunAction()
	    {
		    return _toolsService.ResetFilterModule;
	    }

	    protected override async void ActionClickAction()
        {
            ShowCheckingStatusDialog();

            try
            {
                // A false answer stops before the confirm dialog. An exception goes to the catch
                // below, which closes the checking dialog and reports a network failure.
                var canContinue = await StatusService.CanStartOpticsReconfiguration();
                HideCheckingStatusDialog();

                if (!canContinue)
                {
                    ShowAnotherActivityRunningDialog();
                    return;
                }

                ShowConfirmDialog();
            }
            catch
            {
                HideCheckingStatusDialog();
                ShowNetworkFailureDialog();
            }
        }

        protected override void ShowConfirmDialog()
        {
            Activity.RunOnUiThread(() =>
            {
                // The dialog cannot be cancelled, so the user must pick yes or cancel. Cancel
                // re-enables the footer; yes runs the whole reset and check sequence under the
                // activity-running dialog.
                new NormalDialogFragment(this)
                    .SetTitle(GetHeaderTextResource())
                    .SetMessage(Resource.String.cubeImplementConfirmMessage)
                    .SetPositiveButton(Resource.String.optionsYes, async (o, eventArgs) =>
                    {
                        ShowActivityRunningDialog();

                        try
                        {
                            var result = await ResetFilterModuleAction();
                            await SignalOpticsCheck(result);
                        }
                        catch
                        {
                            // Any exception from detection or from the reset call ends here with
                            // the network failure dialog.
                            ShowResultsOfFaultedOrCancelled();
                        }
                    })
                    .SetNegativeButton(Resource.String.optionsCancel, (o, eventArgs) =>
                    {
                        EnableFooterButton();
                    })
                    .SetCancelable(false)
                    .Show(Activity.FragmentManager, "ConfirmDialog");
            });
        }

        /// <summary>
        /// The optics check runs only when the reset reported Success; otherwise the failure
        /// dialog is already shown and the footer is re-enabled.
        /// </summary>
        private async Task SignalOpticsCheck(OpticsTestResults status)
        {
            if (ShowResultsOfFilterModuleReset(status))
            {
                try
                {
                    ShowResultsFromSignalOpticsCheck(await RunActionSignalOpticsCheck());
                }
                catch
                {
                    ShowResultsOfFaultedOrCancelled();
                }
            }
            else
            {
                EnableFooterButtonOnUIThread();
            }
        }

        private async Task<OpticsTestResults> RunActionSignalOpticsCheck()
        {
            // The caller gets Failed both when the check cannot be started and when polling runs
            // out of time.
            var resultsWhenSignalTestingFails = OpticsTestResults.Failed;
            if (!await _toolsService.SignalOpticsCheck())
            {
                return resultsWhenSignalTestingFails;
            }

            var recheckDelayAmountSecs = 5;
            var initialWaitSecs = 15;
            // The first poll comes after the 15-second initial wait plus one 5-second delay, so at
            // least 20 seconds pass before any status is read.
            await Task.Delay(initialWaitSecs * 1000);

            // attempt counts elapsed seconds, not tries. If the timeout were 60, timeoutSecs would
            // be 45 and attempt would step 0, 5 through 40, giving nine polls. A timeout of 15 or
            // less skips the loop and returns Failed.
            var timeoutSecs = Constants.TimeoutCubeOperationsSeconds - initialWaitSecs;
            var attempt = 0;
            while (attempt < timeoutSecs)
            {
                await Task.Delay(recheckDelayAmountSecs * 1000);

                var status = await StatusService.GetStatusResultsOfOpticsTest();
                // Unknown means the test is still running; any other value ends the wait.
                if (status != OpticsTestResults.Unknown)
                    return status;

                attempt += recheckDelayAmountSecs;
            }

            return resultsWhenSignalTestingFails;

        }

        private void ShowResultsFromSignalOpticsCheck(OpticsTestResults result)
        {
            // Only Success counts here; every other polled status goes to the failure dialog.
            if (result == OpticsTestResults.Success)
            {
                OnSuccessfulResetCubeAndScheduleAction();
                return;
            }

            HideActivityRunningDialog();
            ShowOpticsTestFailureDialog(result);
            EnableFooterButtonOnUIThread();
        }

        private async Task<OpticsTestResults> ResetFilterModuleAction()
        {
            // When the cube does not differ and the lamp house does not mismatch, no reset is sent
            // and CubeUnchanged is reported.
            if (!await ExecuteCubeIsDifferentCheck())
            {
                return OpticsTestResults.CubeUnchanged;
            }

            return await _toolsService.ResetFilterModule() ? OpticsTestResults.Success : OpticsTestResults.Failed;
        }
        
        private bool IsCubeMismatched
        {
            get
            {
                // A null on either side counts as not mismatched, so detected "A" with expected
                // null gives false.
                return _detectedCube != null && _expectedCube != null &&
                       _detectedCube != _expectedCube;
            }
        }

        private async Task<bool> ExecuteCubeIsDifferentCheck()
        {
            var result = await _toolsService.DetectFilterModule();
            _detectedCube = result.DetectedCube;
            _expectedCube = result.ExpectedCube;
            _lampHouseMismatch = result.LampHouseMismatch;

            // A lamp house mismatch alone is enough to go ahead with the reset.
            return IsCubeMismatched || _lampHouseMismatch;
        }

        private bool ShowResultsOfFilterModuleReset(OpticsTestResults result)
        {
            if (result == OpticsTestResults.Success)
            {
                return true;
            }

            // Closes the running dialog before the failure dialog appears; the caller re-enables
            // the footer.
            HideActivityRunningDialog();
            ShowOpticsTestFailureDialog(result);
            return false;
        }

        private void ShowResultsOfFaultedOrCancelled()
        {
            HideActivityRunningDialog();
            ShowNetworkFailureDialog();
        }

        /// <summary>
        /// Unknown and Failed, along with any unlisted value, fall back to the generic failure text.
        /// </summary>
        private void ShowOpticsTestFailureDialog(OpticsTestResults result)
        {
	        var message = "";
			var title = "";
            
            switch (result)
            {
                case OpticsTestResults.CubeUnchanged:
                    title = _messageBuilder.GetDetectedCubeHasNotChangedTitle();
                    // Uses the cube stored by the latest detection.
                    message = _messageBuilder.GetDetectedCubeHasNotChangedMessage(_detectedCube);
	                break;

                case OpticsTestResults.LamphouseMismatch:
					title = _messageBuilder.GetLamphouseMismatchTitle();
					message = _messageBuilder.GetLamphouseMismatchMessage();
	                break;

                case OpticsTestResults.ServerDetectionFailed:
					title = _messageBuilder.GetFailedCubeDetectionTitle();
					message = _messageBuilder.GetFailedCubeDetectionMessage();
	                break;

                case OpticsTestResults.Unknown:
                case OpticsTestResults.Failed:
	            default:
					title = _messageBuilder.ResetScheduleAndCubeFailTitle();
		            message = _messageBuilder.ResetScheduleAndCubeFailMessage();
					break;
            }

            ShowMessage(message, title);
        }

        private void OnSuccessfulResetCubeAndScheduleAction()
        {
            HideActivityRunningDialog();
            // The builder removes the " Optical Module" marker from the name, without the
            // 20-character limit.
            var message = _messageBuilder.GetResetScheduleAndCubeSuccessMessage(_detectedCube);
            var title = _messageBuilder.GetResetScheduleAndCubeSuccessTitle();

            ShowMessage(message, title);
            OnSuccessfulAction();
        }

        private void ShowMessage(string message, string title)
        {
            // Posted to the UI thread because callers reach it from continuations after awaits.
            Activity.RunOnUiThread(() =>
            {
                new NormalDialogFragment(this)
                    .SetMessage(message)
                    .SetTitle(title)
                    .SetCancelable(false)
                    .SetPositiveButton(Resource.String.optionsYes, null)
                    .Show(Activity.FragmentManager, "CubeFailDialog");
            });
        }

        private void EnableFooterButtonOnUIThread()
        {
            // Lets result handlers that may run off the UI thread re-enable the footer.
            Activity.RunOnUiThread(() => { EnableFooterButton(); });
        }

    }
}
