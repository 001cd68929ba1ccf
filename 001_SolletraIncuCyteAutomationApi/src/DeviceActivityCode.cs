/*
 * Public device activity states that AutomationEnumConverter folds the device model's finer
 * activity codes into, with Unknown for a null code.
 */
namespace Solletra.IncuCyte.AutomationApi
{
    public enum DeviceActivityCode
    {
        Unknown,
        Idle,
        Scanning,
        DeviceError,
        DeviceWarning,
        Calibrating,
        OtherActivityWaitToScan,
        OtherActivityCanScan,
        Restarting,
        Updating,
        FrontPanelOpen,
        RaidRebuilding
    }
}
