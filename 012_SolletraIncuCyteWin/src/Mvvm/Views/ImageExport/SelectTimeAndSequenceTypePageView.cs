/*
 * Lets a wizard page pick the scan times and whether to export one movie or a series of images,
 * and writes each choice into the view model's export context. Activating the page fills the
 * date-time picker with the context's scan times, narrowed to the job's scope when a job is set,
 * and restores the earlier selection. The radio buttons and page deactivation both store IsMovie,
 * a processor factory and the first image type that factory accepts. Loading marks the page valid
 * and allows moving back and forward.
 */
using Solletra.IncuCyte.Client.Mvvm.ViewModels.ImageExport.AsDisplayed;
using System;
using System.Linq;
using System.Windows.Forms;

using Solletra.FlowControl;
using Solletra.Log;

using Solletra.IncuCyte.Exports;
using Solletra.IncuCyte.Win.Exports.Sequences;

using Solletra.IncuCyte.Models.Domain.Images.Exports.FormatProviders;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Vessels;

using Solletra.IncuCyte.Win.VesselViewing.DeepViews.FlyoutControls;

namespace Solletra.IncuCyte.Win.Mvvm.Views.ImageExport
{
    using DevExpress.Utils.MVVM.UI;

    [ViewType("ImageAndMoveExport.SelectTimeAndSequence")]
    public partial class SelectTimeAndSequenceTypePageView : SelectTimeAndSequenceTypePageViewBase
    {
        private ToolTip _tt = new ToolTip();

        private DvFlyoutButtonImageManager _sel = new DvFlyoutButtonImageManager();
        private DvFlyoutButtonImageManager _dSel = new DvFlyoutButtonImageManager();
        /// <summary>
        /// Cleared at the end of each activation, so the image set button is focused for
        /// spontaneous synaptic activity vessels only the first time the page opens.
        /// </summary>
        private bool IsFirstTimeActivatingView = true;

        /// <summary>
        /// Muted while OnActivateView reloads the picker, so the selection handler returns early.
        /// ExportTimes is then read back unchanged instead of being overwritten by the picker's own
        /// reload calls.
        /// </summary>
        private Muteable _bindingMute = new Muteable();

        public SelectTimeAndSequenceTypePageView()
        {
            ViewModel = _mvvmContext.GetViewModel<SelectTimeAndSequenceTypePageViewModel>();
            _mvvmContext.RegisterService(this);

            _tt.SetToolTip(_deSelectAllBtn, "Deselect all scans");
            _tt.SetToolTip(_selectAllBtn, "Select all scans");

            _sel.LoadContext(_selectAllBtn);
            _dSel.LoadContext(_deSelectAllBtn);

            _movieRadioButton.CheckedChanged += AnyButtonCheckChanged;
            _imageSetRadioButton.CheckedChanged += AnyButtonCheckChanged;

            _DateTimePicker.SelectionChanged += _DateTimePicker_SelectedTimeChanged;
        }

        /// <summary>
        /// A new factory is built on every read. Movie checked gives MPEG-4, and any other state,
        /// including neither button checked, gives bulk images.
        /// </summary>
        private ISequenceProcessorFactory SelectedFactory
        {
            get
            {
                if (_movieRadioButton.Checked) return new Mpeg4SequenceProcessorFactory();
                else return new BulkImageSequenceProcessorFactory();
            }
        }

        protected override void OnDeactivateView()
        {
            base.OnDeactivateView();
            ViewModel.Manager.ExportContext.IsMovie = _movieRadioButton.Checked;
            ViewModel.Manager.ExportContext.SelectedFactory = SelectedFactory;
            UpdateSelectedImageTypeDescription();
        }

        /// <summary>
        /// Shared by both radio buttons, so switching type updates the context the same way
        /// deactivation does.
        /// </summary>
        private void AnyButtonCheckChanged(object sender, EventArgs e)
        {
            ViewModel.Manager.ExportContext.IsMovie = _movieRadioButton.Checked;
            ViewModel.Manager.ExportContext.SelectedFactory = SelectedFactory;
            UpdateSelectedImageTypeDescription();
        }

        /// <summary>
        /// Takes the first description the current factory accepts, or null when none matches.
        /// SelectedFactory is re-read for each description, so each test uses a fresh factory.
        /// </summary>
        private void UpdateSelectedImageTypeDescription()
        {
            var sel =
                ViewModel.Manager.ExportContext.AllDescriptions.Where(
                    d => SelectedFactory.AcceptsExportFormat(d)).FirstOrDefault();
            ViewModel.Manager.ExportContext.SelectedImageType = sel;
        }

        private void _DateTimePicker_SelectedTimeChanged()
        {
            if (_bindingMute.IsMuted) return;

            // A copy of the picker's selection is stored, and any change also drops the stored
            // designer config.
            ViewModel.Manager.ExportContext.ExportTimes = _DateTimePicker.SelectedScanDateTimes.ToList();

            ViewModel.Manager.ExportContext.ExportDesignerConfig = null;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            ViewModel.IsValid = true;
            ViewModel.CanGoBack = true;
            ViewModel.Manager.Wizard.CanGoForward = true;
        }

        private void _selectAllBtn_Click(object sender, EventArgs e)
        {
            _DateTimePicker.SelectAll();
        }

        private void _deSelectAllBtn_Click(object sender, EventArgs e)
        {
            _DateTimePicker.DeSelectAll();
        }

        protected override void OnActivateView()
        {
            try
            {
                _DateTimePicker.Visible = false; //prevent refresh flicker

                //populate with available times
                var available = ViewModel.Manager.ExportContext.GetScanTimesForImageSites();

                var job = ViewModel.Manager.ExportContext.Job;
                if (job != null)
                {
                    // Intersect keeps only the times also in the job's scope and removes
                    // duplicates.
                    available = available.Intersect(job.Scope.ScanDateTimes);
                }

                using (new Mute(_bindingMute))
                {
                    _DateTimePicker.LoadContext(available,
                                                ViewModel.Manager.ExportContext.VesselFirstScan,
                                                null);
                    _DateTimePicker.DeSelectAll();
                    _DateTimePicker.ScrollToTop();
                    _DateTimePicker.SelectedScanDateTimes = ViewModel.Manager.ExportContext.ExportTimes;
                }

                UpdateSelectedImageTypeDescription();
            }
            catch (Exception e)
            {
                SnTrace.WriteLine(e);
                GUILogger.Instance.WriteLog(e, "Error opening image");
            }
            finally
            {
                _DateTimePicker.Visible = true;
            }

            // Runs after the picker setup, even if that setup failed. The disclaimer appears only
            // for spontaneous synaptic activity acquisitions.
            if (ViewModel.Manager.ExportContext.Vessel.AcquisitionType().TypeCode == Solletra.IncuCyte.Models.Domain.Acquisition.AcquisitionTypeCode.SpontaneousSynapticActivity)
            {
                this.snaDisclaimerLabel.Visible = true;
                if (IsFirstTimeActivatingView)
                {
                    _imageSetRadioButton.Select();
                }
            }
            else
            {
                this.snaDisclaimerLabel.Visible = false;
            }

            // Both buttons are set from IsMovie, so exactly one ends up checked. Any change here
            // fires AnyButtonCheckChanged, which writes the factory and image type back to the
            // context.
            _movieRadioButton.Checked = ViewModel.Manager.ExportContext.IsMovie;
            _imageSetRadioButton.Checked = !ViewModel.Manager.ExportContext.IsMovie;
            IsFirstTimeActivatingView = false;
        }
    }

    public class SelectTimeAndSequenceTypePageViewBase : IcControlViewBase<SelectTimeAndSequenceTypePageViewModel>
    {
        public SelectTimeAndSequenceTypePageViewBase() { }
    }
}
