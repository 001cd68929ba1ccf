/*
 * Supplies saved graph user preferences and paths for opening and saving files; the save call
 * takes three graph kind flags.
 */
namespace Solletra.IncuCyte.Client.Mvvm.Services.GraphingSave
{
    public interface IGraphSaveService
    {
        IncuCyteUserPreferences GetSavedGraphUserPreferences();
        string GetOpenFilePath(string defaultPath);
        string GetSaveFilePath(string defaultPath, bool isTimePlot, bool isHistogram, bool isDoseResponse);
    }
}
