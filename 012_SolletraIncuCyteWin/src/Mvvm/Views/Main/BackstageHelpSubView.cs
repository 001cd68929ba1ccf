/*
 * Connects the backstage help sub-menu to its view model. The constructor styles the controls,
 * gets the view model from the MVVM context and registers the view as a service. It then binds the
 * Supported Vessels item's visibility to a view-model flag. Finally it binds the User Manual,
 * Supported Vessels and About items to the view-model methods that show each one.
 */
using DevExpress.Utils.MVVM.UI;
using Solletra.Win.Controls;

// ReSharper disable once CheckNamespace
namespace Solletra.IncuCyte.Win.Mvvm.Views.Main
{
    [ViewType("Main.Backstage.Help")]
    public partial class BackstageHelpSubView : BackstageHelpSubViewBase
    {
        public BackstageHelpSubView()
        {
            InitializeStyles();

            // The context builds this from its configured view model type, so the generic argument
            // must match it.
            ViewModel = _mvvmContext.GetViewModel<Client.Mvvm.ViewModels.Main.BackstageHelpSubViewModel>();
            _mvvmContext.RegisterService(this);

            var fluentApi = _mvvmContext.OfType<Client.Mvvm.ViewModels.Main.BackstageHelpSubViewModel>();

            InitializeBindings(fluentApi);
            BindCommands(fluentApi);
        }

        #region Форматирование элементов
        private void InitializeStyles()
        {
            _layoutControl.ApplyStandardLookAndFeel();

            _helpAccordionControl.ApplyBackstageSubMenuStyle();
        }
        #endregion

        #region Привязки
        private void InitializeBindings(DevExpress.Utils.MVVM.MVVMContextFluentAPI<Client.Mvvm.ViewModels.Main.BackstageHelpSubViewModel> fluentApi)
        {
            // This is a property binding, so the item shows or hides whenever
            // IsSupportedVesselsAvailable changes; when the flag is false the item is hidden.
            fluentApi.SetBinding(_supportedVesselsAccordionControlElement,
                element => element.Visible, vm => vm.IsSupportedVesselsAvailable);
        }
        #endregion

        #region Команды
        private void BindCommands(DevExpress.Utils.MVVM.MVVMContextFluentAPI<Client.Mvvm.ViewModels.Main.BackstageHelpSubViewModel> fluentApi)
        {
            // The command stays bound even while the item is hidden, and it runs again once the
            // item is visible and clicked.
            fluentApi.BindCommand(
                _supportedVesselsAccordionControlElement,
                vm => vm.ShowSupportedVessels());

            // Clicking About calls ShowAbout on the view model.
            fluentApi.BindCommand(
                _aboutAccordionControlElement,
                vm => vm.ShowAbout());

            // Clicking User Manual calls ShowUserManual on the view model.
            fluentApi.BindCommand(
                _userManualAccordionControlElement,
                vm => vm.ShowUserManual());
        }
        #endregion
    }
}
