namespace Solletra.IncuCyte.Client.Mvvm.ViewModels.Common
{   
    /// <summary>
    /// Allows easy linking back to the currently bound and opened data object from
    /// the window.  In DevEx, the data object is the ViewModel.  What is in actuality
    /// is the connection is what is returned by executing the code:
    /// View.DataContext.  That is equivalent to Resolve&lt;Locator&gt;.ViewModels.CurrentData.
    /// Where CurrentData is the ViewModel currently bound to the View.
    /// </summary>
    public interface ILinkingID
    {
        /// <summary>
        /// Stores the ID of the View that is being linked to. It is possible to retrieve workflow specific
        /// state (such as the currently opened EditUserForm) by inspecting which View is currently open
        /// and then finding the type of dataContext that is bound to it.
        /// </summary>
        string ID { get; set; }
    }
}
