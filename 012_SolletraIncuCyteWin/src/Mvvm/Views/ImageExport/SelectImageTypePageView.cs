/*
 * A wizard page that lists still-image export formats and records the chosen one in the shared
 * export context. The list is built on the first activation only. It creates a bulk image sequence
 * factory and stores it in the context. It then keeps Images-group descriptions that the factory
 * accepts, one per type group, and preselects using the user's last group preference. Selection
 * changes update the context and the description label. Leaving the page writes the current
 * selection again.
 */
using Solletra.IncuCyte.Client.Mvvm.ViewModels.ImageExport.AsStored;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils.MVVM;
using DevExpress.Utils.MVVM.UI;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using Solletra.IncuCyte.Client.Mvvm.ViewModels.Common;
using Solletra.IncuCyte.Models.Domain.Images.Exports.FormatProviders;
using Solletra.IncuCyte.Win.Exports;
using Solletra.IncuCyte.Win.Exports.Sequences;
using Solletra.Log;
using Solletra.Win;

namespace Solletra.IncuCyte.Win.Mvvm.Views.ImageExport
{
    [ViewType("ImageAndMoveExport.SelectImageType")]
    public partial class SelectImageTypePageView : SelectImageTypePageViewBase
    {
        /// <summary>
        /// Guards the one-time list load. It is set before the work starts, so a load that throws
        /// is not retried on later activations.
        /// </summary>
        private bool _activated = false;


        public SelectImageTypePageView()
        {
            ViewModel = _mvvmContext.GetViewModel<SelectImageTypePageViewModel>();
            _mvvmContext.RegisterService(this);
            _imgTypeBox.SelectedProviderChanged += _imgTypeBox_SelectedProviderChanged;
            _imgTypeBox.BackColor = SolletraWinConstants.DateTimePicker.RowBackColorNormal;
            _imgTypeBox.DrawItem += _imgTypeBox_DrawItem;
        }

        /// <summary>
        /// Paints every row with the normal fore color and gives the selected row its own back
        /// color.
        /// </summary>
        private void _imgTypeBox_DrawItem(object sender, DevExpress.XtraEditors.ListBoxDrawItemEventArgs e)
        {
            e.Appearance.ForeColor = SolletraWinConstants.DateTimePicker.RowForeColorNormal;
            e.Appearance.BackColor = e.Index == _imgTypeBox.SelectedIndex ? SolletraWinConstants.DateTimePicker.GroupRowForeColorExpanded : SolletraWinConstants.DateTimePicker.RowBackColorNormal;
        }

        void _imgTypeBox_SelectedProviderChanged()
        {
            GenericImageFormatProviderDescription providerDescription = _imgTypeBox.SelectedItem;
            // A cleared selection is ignored, leaving the previous SelectedImageType and label
            // text in place.
            if(null == providerDescription) return;

            ViewModel.Manager.ExportContext.SelectedImageType = providerDescription;
            _exportTypeDescriptionLabel.Text = providerDescription.ToolTipText;
        }

        protected override void OnDeactivateView()
        {
            base.OnDeactivateView();
            GenericImageFormatProviderDescription providerDescription = _imgTypeBox.SelectedItem;
            // Unlike the change handler, this stores the selection even when it is null.
            ViewModel.Manager.ExportContext.SelectedImageType = providerDescription;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            ViewModel.Manager.Wizard.CanGoForward = true;
            ViewModel.CanGoBack = true;
            ViewModel.IsValid = true;
        }

        protected override void OnActivateView()
        {
            _imgTypeBox.Focus();
            // Runs on every activation, before the guard, so returning to this page always resets
            // IsMovie to false.
            ViewModel.Manager.ExportContext.IsMovie = false;
            if (_activated) return;
            try
            {
                 _activated = true;
                BulkImageSequenceProcessorFactory factory = new BulkImageSequenceProcessorFactory();
                ViewModel.Manager.ExportContext.SelectedFactory = factory;
                // Grouping keeps the first description of each TypeGroup in enumeration order. For
                // example, three accepted image descriptions sharing one TypeGroup plus one with
                // its own group give two list entries.
                IEnumerable<GenericImageFormatProviderDescription> choices = from description in ImageExportService.InitializeFormatDiscriptions(ViewModel.Manager.ExportContext.AllDescriptions)
                                                                             where description.ExportFormatGroup == ImageExportFormatGroup.Images && factory.AcceptsExportFormat(description)
                                                                             group description by description.TypeGroup into itemGroup
                                                                             select itemGroup.First();
                // The user's last chosen type group is passed to LoadProviders so it can preselect
                // the matching entry.
                string lastGroup = ViewModel.Manager.Api.UserPrefs().ExportSequenceLastImageTypeGroup;
                _imgTypeBox.LoadProviders(choices, lastGroup);
            }
            catch (Exception ex)
            {
                // Errors are logged and swallowed, and _activated stays true, so the list may
                // remain empty.
                SnTrace.WriteLine(ex);
                GUILogger.Instance.WriteLog(ex);
            }
        }
    }

    public class SelectImageTypePageViewBase : IcControlViewBase<SelectImageTypePageViewModel>
    {
    }
}
