/*
 * Connects the backstage connection sub-menu to its view model. The constructor styles the layout
 * and accordion, then takes the view model from the MVVM context. It registers the view as a
 * service and binds the Open and Close items to the session commands. It uses the context and
 * elements directly, so they must already exist when it runs.
 */
using System.Linq;
using DevExpress.Utils.MVVM;
using DevExpress.Utils.MVVM.UI;
using Solletra.Win.Controls;

namespace Solletra.IncuCyte.Win.Mvvm.Views.Main
{
    [ViewType("Main.Backstage.Connection")]
    public partial class BackstageConnectionSubView : BackstageConnectionSubViewBase
    {
        public BackstageConnectionSubView()
        {
            InitializeStyles();
            
            // The context creates this instance from the ViewModelType set on it, and ViewModel
            // keeps it for the view.
            ViewModel = _mvvmContext.GetViewModel<Client.Mvvm.ViewModels.Main.BackstageConnectionSubViewModel>();
            // Registering the view lets the view model reach it through the context's service
            // lookup.
            _mvvmContext.RegisterService(this);

            var fluentApi = _mvvmContext.OfType<Client.Mvvm.ViewModels.Main.BackstageConnectionSubViewModel>();

            InitializeBindings(fluentApi);
            BindCommands(fluentApi);
        }

        #region Форматирование элементов

        private void InitializeStyles()
        {
            _layoutControl.ApplyStandardLookAndFeel();

            _connectionAccordionControl.ApplyBackstageSubMenuStyle();
        }

        #endregion

        #region Привязки данных

        /// <summary>
        /// Empty for now; this sub-view has no property bindings.
        /// </summary>
        private void InitializeBindings(DevExpress.Utils.MVVM.MVVMContextFluentAPI<Client.Mvvm.ViewModels.Main.BackstageConnectionSubViewModel> fluentApi)
        {

        }

        #endregion

        #region Команды

        /// <summary>
        /// Each click on Open or Close runs the matching session method on the view model.
        /// </summary>
        private void BindCommands(DevExpress.Utils.MVVM.MVVMContextFluentAPI<Client.Mvvm.ViewModels.Main.BackstageConnectionSubViewModel> fluentApi)
        {
            fluentApi.BindCommand(
                _openAccordionControlElement,
                vm => vm.OpenSession());

            fluentApi.BindCommand(
                _closeAccordionControlElement,
                vm => vm.CloseSession());
        }

        #endregion
    }
}
