namespace Solletra.Mvvm.Services
{
    /// <summary>Lets the user choose a folder; ResultPath holds the last folder chosen.</summary>
    public interface ISnFolderBrowserService
    {
        string ResultPath { get; set; }

        bool ShowDialog(object owner, string lastPath);
    }
}
