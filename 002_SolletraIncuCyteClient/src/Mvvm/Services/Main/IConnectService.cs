namespace Solletra.IncuCyte.Client.Mvvm.Services.Main
{
    /// <summary>
    /// What the connect dialog's view does for its view model: focus moves and the archive, demo
    /// and folder choosers.
    /// </summary>
    public interface IConnectService
    {
        void HandleConnectToDeviceSelected();

        void HandleOpenArchiveSelected();

        void ResetLoginFields();

        string GetDemoFilePath(string lastDemoFileName);

        IncuCyteArchive GetArchive(IncuCyteUserPreferences prefs, string directory);

        IncuCyteArchiveUri GetDemoURI(IncuCyteUserPreferences prefs, string directory);

        string GetArchiveDirectory(string startDirectory);
    }
}
