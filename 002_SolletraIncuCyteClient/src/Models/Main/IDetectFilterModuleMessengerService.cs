
/*
 * User prompts around detecting a filter module: the Display methods only inform and return
 * nothing, while the Ask and Confirm methods return the user's yes-or-no answer. Each call takes a
 * messageOwner first.
 */
namespace Solletra.IncuCyte.Client.Models.Main
{
    public interface IDetectFilterModuleMessengerService
    {
        void DisplayDetectedCubeNotChanged(object messageOwner, string detectedCube);
        bool AskUserToAcceptNewCube(object messageOwner, string expectedCube, string detectedCube);
        void DisplaySuccessOrFailMessage(object messageOwner, OpticsTestResults result, string cubeName);
        void DisplayDemoModeDetectedCubeMessage(object messageOwner);
        bool AskUserToAcceptLamphouse(object messageOwner, string detectedCube);
        bool ConfirmUpdateWithoutDetectedCube(object messageOwner, string expectedCube);
    }
}
