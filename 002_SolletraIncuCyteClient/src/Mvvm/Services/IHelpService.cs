/*
 * Opens help content: vessels, about, manual and technical notes.
 */
namespace Solletra.IncuCyte.Client.Mvvm.Services
{
    public interface IHelpService
    {
        void ShowSupportedVessels();

        void ShowAbout();

        void ShowUserManual();

        void ShowTechnicalNotes();
    }
}
