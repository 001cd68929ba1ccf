/*
 * Shows a read-only card with one object-count row and up to eight subpopulation rows, each
 * pairing a caption with a value. The constructor gets the view model from the MVVM context and
 * registers the view as a service. It then binds every row's caption, value and visibility to that
 * view model. Wheel events on the layout control are marked as not handled, so they are not
 * treated as consumed there.
 */
using DevExpress.Utils.MVVM;
using Solletra.IncuCyte.Client.Mvvm.ViewModels.Analysis.Subpopulation;
using System.Windows.Forms;

namespace Solletra.IncuCyte.Win.Mvvm.Views.Analysis.Subpopulation
{
    public partial class MetricCardView : MetricCardViewBase
    {
        /// <summary>
        /// Data binding comes last: the view model must be fetched and the view registered before
        /// the fluent API is used. Both calls go through _mvvmContext, so it must already be
        /// created with its view model type set.
        /// </summary>
        public MetricCardView()
        {
            this.InitializeStyles();
            this.InitializeProperties();
            this.InitializeEventing();

            this.ViewModel = _mvvmContext.GetViewModel<MetricCardViewModel>();
            // Registering the view lets the view model reach it through the context's service
            // lookup.
            this._mvvmContext.RegisterService(this);

            MVVMContextFluentAPI<MetricCardViewModel> fluentApi = _mvvmContext.OfType<MetricCardViewModel>();
            this.InitializeBindings(fluentApi);
            this.BindCommands(fluentApi);
        }

        private void InitializeStyles()
        {
        }

        private void InitializeProperties()
        {
        }

        private void InitializeEventing()
        {
            // Only wheel events are hooked here. Clicks and other mouse input keep the layout
            // control's default handling.
            this._rootLayoutControl.MouseWheel += SetMouseEventNotHandled;
        }

        private void InitializeBindings(MVVMContextFluentAPI<MetricCardViewModel> fluentApi)
        {
            // Row captions come from the view model's name properties. The designer gives each
            // caption a fixed 400-pixel text area to the left of its editor.
            fluentApi.SetBinding(this._subpopObjCountLayoutControlItem, f => f.Text, vm => vm.SubpopObjCountName);
            fluentApi.SetBinding(this._subpop1LayoutControlItem, f => f.Text, vm => vm.SubpopName1);
            fluentApi.SetBinding(this._subpop2LayoutControlItem, f => f.Text, vm => vm.SubpopName2);
            fluentApi.SetBinding(this._subpop3LayoutControlItem, f => f.Text, vm => vm.SubpopName3);
            fluentApi.SetBinding(this._subpop4LayoutControlItem, f => f.Text, vm => vm.SubpopName4);
            fluentApi.SetBinding(this._subpop5LayoutControlItem, f => f.Text, vm => vm.SubpopName5);
            fluentApi.SetBinding(this._subpop6LayoutControlItem, f => f.Text, vm => vm.SubpopName6);
            fluentApi.SetBinding(this._subpop7LayoutControlItem, f => f.Text, vm => vm.SubpopName7);
            fluentApi.SetBinding(this._subpop8LayoutControlItem, f => f.Text, vm => vm.SubpopName8);

            // These conversions only format doubles for display with string.Format under the
            // current culture. For example, an ObjectCount of 1532 shows as "1532", and a Percent1
            // of 12.5 shows as "12.5%". The editors are read-only, so nothing is parsed back.
            fluentApi.SetBinding(this._subpopObjCountTextEdit, f => f.EditValue, vm => vm.ObjectCount, (double f) => string.Format("{0}", f));
            fluentApi.SetBinding(this._subpop1TextEdit, f => f.EditValue, vm => vm.Percent1, (double f) => string.Format("{0}%", f));
            fluentApi.SetBinding(this._subpop2TextEdit, f => f.EditValue, vm => vm.Percent2, (double f) => string.Format("{0}%", f));
            fluentApi.SetBinding(this._subpop3TextEdit, f => f.EditValue, vm => vm.Percent3, (double f) => string.Format("{0}%", f));
            fluentApi.SetBinding(this._subpop4TextEdit, f => f.EditValue, vm => vm.Percent4, (double f) => string.Format("{0}%", f));
            fluentApi.SetBinding(this._subpop5TextEdit, f => f.EditValue, vm => vm.Percent5, (double f) => string.Format("{0}%", f));
            fluentApi.SetBinding(this._subpop6TextEdit, f => f.EditValue, vm => vm.Percent6, (double f) => string.Format("{0}%", f));
            fluentApi.SetBinding(this._subpop7TextEdit, f => f.EditValue, vm => vm.Percent7, (double f) => string.Format("{0}%", f));
            fluentApi.SetBinding(this._subpop8TextEdit, f => f.EditValue, vm => vm.Percent8, (double f) => string.Format("{0}%", f));

            // Visibility is only bound for the eight subpopulation rows. The object-count row has
            // no such binding, so the view model cannot hide it here.
            fluentApi.SetBinding(this._subpop1LayoutControlItem, f => f.Visibility, vm => vm.SubpopVisible1, DevExpress.XtraLayout.Utils.LayoutVisibilityConvertor.FromBoolean);
            fluentApi.SetBinding(this._subpop2LayoutControlItem, f => f.Visibility, vm => vm.SubpopVisible2, DevExpress.XtraLayout.Utils.LayoutVisibilityConvertor.FromBoolean);
            fluentApi.SetBinding(this._subpop3LayoutControlItem, f => f.Visibility, vm => vm.SubpopVisible3, DevExpress.XtraLayout.Utils.LayoutVisibilityConvertor.FromBoolean);
            fluentApi.SetBinding(this._subpop4LayoutControlItem, f => f.Visibility, vm => vm.SubpopVisible4, DevExpress.XtraLayout.Utils.LayoutVisibilityConvertor.FromBoolean);
            fluentApi.SetBinding(this._subpop5LayoutControlItem, f => f.Visibility, vm => vm.SubpopVisible5, DevExpress.XtraLayout.Utils.LayoutVisibilityConvertor.FromBoolean);
            fluentApi.SetBinding(this._subpop6LayoutControlItem, f => f.Visibility, vm => vm.SubpopVisible6, DevExpress.XtraLayout.Utils.LayoutVisibilityConvertor.FromBoolean);
            fluentApi.SetBinding(this._subpop7LayoutControlItem, f => f.Visibility, vm => vm.SubpopVisible7, DevExpress.XtraLayout.Utils.LayoutVisibilityConvertor.FromBoolean);
            fluentApi.SetBinding(this._subpop8LayoutControlItem, f => f.Visibility, vm => vm.SubpopVisible8, DevExpress.XtraLayout.Utils.LayoutVisibilityConvertor.FromBoolean);
        }

        private void BindCommands(MVVMContextFluentAPI<MetricCardViewModel> fluentApi)
        {
        }

        /// <summary>
        /// Only HandledMouseEventArgs carries a Handled flag, so other MouseEventArgs pass through
        /// unchanged. Setting the flag to false keeps the wheel event from being marked as consumed
        /// by the layout control.
        /// </summary>
        void SetMouseEventNotHandled(object sender, MouseEventArgs e)
        {
            if (e is HandledMouseEventArgs)
            {
                ((HandledMouseEventArgs)e).Handled = false;
            }
        }
    }
}
