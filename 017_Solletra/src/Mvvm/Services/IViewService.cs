namespace Solletra.Mvvm.Services
{
    /// <summary>
    /// What a view model may ask of its view.
    /// </summary>
    public interface IViewService
    {
        void Activate();
        void Deactivate();
        void BeginUpdate(string updateIdentifier);
        void EndUpdate(string updateIdentifier);
        void Invalidate(string updateIdentifier);
        void Focus();
        object GetView();
    }
}
