/*
 * Implements the filter module detection prompts by forwarding each one to the management message
 * service, or to the demo message service for the demo case. Every prompt is shown with a null
 * owner.
 */
using DevExpress.Mvvm;
using Solletra.IncuCyte.Client.Mvvm.Services.Messaging;

namespace Solletra.IncuCyte.Win.MainViews.Admin
{
    /// <summary>
    /// The filter module detection prompts, shown through the program's management and demo
    /// message services.
    /// </summary>
    public class DetectFilterModuleMessengerService : IDetectFilterModuleMessengerService
    {
        /// <summary>
        /// Resolved from the default service container on every use rather than held in a field.
        /// </summary>
        private static IManagementMessageService Messages => ServiceContainer.Default.GetRequiredService<IManagementMessageService>();

        public void DisplayDetectedCubeNotChanged(string detectedCube)
        {
            Messages.ShowDetectedCubeHasNotChanged(null, detectedCube);
        }

        public bool AskUserToAcceptNewCube(string expectedCube, string detectedCube)
        {
            // The user's choice is returned exactly as the message service reports it.
            return Messages.DetectedCubeChangedAskUserToUpdateOrNot(null, expectedCube, detectedCube);
        }

        public void DisplaySuccessOrFailMessage(OpticsTestResults result, string cubeName)
        {
            // Success, lamphouse mismatch and server detection failure each have their own
            // message. Every other result shows the general reset failure.
            switch (result)
            {
                case OpticsTestResults.Success:
                    Messages.ResetScheduleAndCubeSuccess(null, cubeName);
                    break;
                case OpticsTestResults.LamphouseMismatch:
                    Messages.ShowPhaseLamphouseMismatch(null);
                    break;
                case OpticsTestResults.ServerDetectionFailed:
                    Messages.DetectedCubeFailure(null);
                    break;
                default:
                    Messages.ResetScheduleAndCubeFail(null);
                    break;
            }
        }

        public void DisplayDemoModeDetectedCubeMessage()
        {
            ServiceContainer.Default.GetRequiredService<IDemoMessageService>().DetectedCube(null);
        }

        public bool AskUserToAcceptLamphouse(string detectedCube)
        {
            return Messages.DetectedLamphouseMismatchedAskUserToUpdateOrNot(null, detectedCube);
        }
    }
}
