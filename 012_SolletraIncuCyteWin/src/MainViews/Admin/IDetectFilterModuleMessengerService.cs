/*
 * Declares optics test outcome codes, with Unknown as the default zero value. It also declares a
 * messenger contract that shows cube-detection results and asks the user, through bool returns,
 * whether to accept a new cube or lamphouse.
 */
namespace Solletra.IncuCyte.Win.MainViews.Admin
{
    public enum OpticsTestResults
    {
        Unknown,
        Success,
        LamphouseMismatch,
        Failed,
        ServerDetectionFailed
    }
    public interface IDetectFilterModuleMessengerService
    {
        void DisplayDetectedCubeNotChanged(string detectedCube);
        bool AskUserToAcceptNewCube(string expectedCube, string detectedCube);
        void DisplaySuccessOrFailMessage(OpticsTestResults result, string cubeName);
        void DisplayDemoModeDetectedCubeMessage();
        bool AskUserToAcceptLamphouse(string detectedCube);
    }
}
