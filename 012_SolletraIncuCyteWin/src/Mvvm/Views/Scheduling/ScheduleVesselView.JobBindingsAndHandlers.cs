/*
 * Supports the vessel scheduling view by binding vessel notebook and analysis job editors to the
 * view model, highlighting warning values in red bold, and keeping a properties accordion sized so
 * its open group fills the space left below the headers. The fill height comes from walking the
 * accordion's view info recursively, adding header heights and subtracting the total from the
 * control height. Expanding a group, resizing the control and vessel selection changes all pass
 * through this sizing step. The service members rebuild the plate map grid that the picture box's
 * Paint handler draws, and open or collapse groups when the vessel selection changes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils.MVVM;
using DevExpress.XtraBars.Navigation;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout.Utils;
using Solletra.IncuCyte.Client.Mvvm.ViewModels.Scheduling;
using Solletra.IncuCyte.Models.Domain.Images.ColorImages.Unmixing;
using Solletra.IncuCyte.Win.PlateMaps;
using Solletra.Win;
using Solletra.Win.Controls;
using Solletra.IncuCyte.Client.Models.PlateMaps;
using Solletra.IncuCyte.Client.Mvvm.Services.Scheduling;

namespace Solletra.IncuCyte.Win.Mvvm.Views.Scheduling
{
    public partial class ScheduleVesselView : ScheduleVesselViewBase, IScheduleVesselService
    {
        #region Bindings

        private void InitializeVesselNotebookBindings(MVVMContextFluentAPI<ScheduleVesselViewModel> fluentApi)
        {
            fluentApi.SetBinding(_vesselNameTextEdit, l => l.Text, vm => vm.Name);
            fluentApi.SetBinding(_ownerTextEdit, l => l.Text, vm => vm.Owner);
            // Empty or whitespace cell types display as "<None Specified>", so the field never
            // looks blank.
            fluentApi.SetBinding(_cellTypeTextEdit, l => l.Text, vm => vm.CellType, cellType => string.IsNullOrWhiteSpace(cellType) ? "<None Specified>" : cellType);
            // A null passage displays as "N/A"; a passage of 5 displays as "5".
            fluentApi.SetBinding(_passageTextEdit, l => l.Text, vm => vm.Passage, (passage) => passage.HasValue ? passage.Value.ToString() : "N/A");
            fluentApi.SetBinding(_vesselNotesMemoEdit, m => m.EditValue, vm => vm.Notes);
        }

        private void InitializeAnalysisJobBindings(MVVMContextFluentAPI<ScheduleVesselViewModel> fluentApi)
        {
            fluentApi.SetBinding(_jobTypeTextEdit, l => l.Text, vm => vm.Job.SelectedJobType);
            // With no processing definition selected, the null-conditional yields null text
            // instead of throwing.
            fluentApi.SetBinding(_processingDefinitionTextEdit, l => l.Text, vm => vm.Job.SelectedProcDef, procDef => procDef?.Name);

            
            // Analyze Phase checkbox
            fluentApi.SetBinding(_analyzePhaseCheckEdit, c => c.Checked, vm => vm.Job.IsAnalyzePhaseOn);
            // Availability flags drive layout visibility through the boolean converter, so
            // unavailable options are removed from the layout rather than shown disabled.
            fluentApi.SetBinding(_analyzePhaseLayoutControlItem, l => l.Visibility, vm => vm.Job.IsAnalyzePhaseAvailable, LayoutVisibilityConvertor.FromBoolean);

            // Analyze Color 1 checkbox
            fluentApi.SetBinding(_analyzeColor1CheckEdit, c => c.Checked, vm => vm.Job.IsAnalyzeColor1On);
            // The checkbox caption follows the view model's color name, so the label tracks the
            // vessel's color channel.
            fluentApi.SetBinding(_analyzeColor1CheckEdit, c => c.Text, vm => vm.Color1Name);
            fluentApi.SetBinding(_analyzeColor1LayoutControlItem, l => l.Visibility, vm => vm.Job.IsAnalyzeColor1Available, LayoutVisibilityConvertor.FromBoolean);

            // Analyze Color 2 checkbox
            fluentApi.SetBinding(_analyzeColor2CheckEdit, c => c.Checked, vm => vm.Job.IsAnalyzeColor2On);
            fluentApi.SetBinding(_analyzeColor2CheckEdit, c => c.Text, vm => vm.Color2Name);
            fluentApi.SetBinding(_analyzeColor2LayoutControlItem, l => l.Visibility, vm => vm.Job.IsAnalyzeColor2Available, LayoutVisibilityConvertor.FromBoolean);

            // Spectral Unmixing Group
            fluentApi.SetBinding(_spectralUnmixingLayoutControlGroup, l => l.Visibility, vm => vm.Job.IsUnmixingAvailable, LayoutVisibilityConvertor.FromBoolean);

            fluentApi.SetBinding(_jobNotesMemoEdit, m => m.EditValue, vm => vm.Job.Notes);

            // Initialize unmixing editors so the "Visibility" shows properly for the layout control items
            fluentApi.SetTrigger(vm => vm.Job.CollectedUnmixPairs, InitializeUnmixEditors);
        }

        #endregion

        #region Commands

        private void BindCommands(MVVMContextFluentAPI<ScheduleVesselViewModel> fluentApi)
        {
        }

        #endregion

        #region Event Handlers

        /// <summary>
        /// A daily scan count of 0 turns the schedule field red and bold; any other count, such as
        /// 3, restores the standard look.
        /// </summary>
        private void OnDailyScanCountChanged(int scanCount)
        {
            bool makeRedAndBold = (scanCount == 0);
            this.SetTextEditAppearance(_scanScheduleTextEdit, makeRedAndBold);
        }

        private void OnExperimentDurationChanged(string experimentDuration)
        {
            // The passed duration text is not used; the highlight depends only on the vessel's
            // expired flag, and a null vessel counts as not expired because of the == true
            // comparison.
            bool makeRedAndBold = ViewModel.Vessel?.IsScheduleDurationExpired == true;
            this.SetTextEditAppearance(_experimentDurationTextEdit, makeRedAndBold);
        }

        /// <summary>
        /// Only the read-only appearance is changed, so the highlight applies while the editor is
        /// read-only; the else branch calls ApplyStandardLookAndFeel so a field highlighted earlier
        /// does not stay red.
        /// </summary>
        private void SetTextEditAppearance(TextEdit textEdit, bool makeRedAndBold)
        {
            if (makeRedAndBold)
            {
                textEdit.Properties.AppearanceReadOnly.ForeColor = Color.Red;
                textEdit.Properties.AppearanceReadOnly.Font = SolletraWinConstants.StandardBoldFont;
            }
            else
            {
                textEdit.ApplyStandardLookAndFeel();
            }
        }

        private void OnSupportsPlateMapChanged(bool supportsPlateMap)
        {
            // Only the unsupported case acts; regaining plate map support leaves the group's
            // expansion as the user set it.
            if (supportsPlateMap == false)
            {
                _plateMapGroupAccordionControlElement.Expanded = false;
            }
        }

        private void _plateMapPictureBox_Paint(object sender, PaintEventArgs e)
        {
            // Until UpdatePlateMap creates a grid, the field is null and nothing is drawn.
            _plateMapGrid?.Paint(e.Graphics, _plateMapPictureBox.ClientRectangle, PlateMapPaintMode.Screen);
        }

        private void _plateMapPictureBox_Resize(object sender, EventArgs e)
        {
            // Invalidating forces a repaint so the grid is redrawn to fit the new client
            // rectangle.
            _plateMapPictureBox.Invalidate();
        }

        private void _plateMapPictureBox_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)                              // Only left clicking reveals control
            {
                this.ViewModel.ViewReadOnlyPlateMap();
            }
        }

        private void _propertiesAccordionControl_Resize(object sender, EventArgs e)
        {
            this.ResizeAccordionControl();
        }

        private void _propertiesAccordionControl_ExpandStateChanging(object sender, ExpandStateChangingEventArgs e)
        {
            // With no vessel selected, clearing the elements to expand cancels every expansion,
            // while collapsing is still allowed.
            if (ViewModel.IsVesselSelected == false)
            {
                if (e.NewState == AccordionElementState.Expanded)
                {
                    e.ElementsToExpandCollapse.Clear();
                }

                return;
            }

            if (e.NewState == AccordionElementState.Expanded)
            {
                // Collapsing all groups first keeps at most one group open, and sizing the new
                // group before it opens lets it fill the remaining space.
                _propertiesAccordionControl.CollapseAll();
                this.SetAccordionContentHeight(e.Element);

                _propertiesAccordionControl.Refresh();
            }
        }

        private void ResizeAccordionControl()
        {
            // Picks the first expanded element or null; a null element matches no branch below, so
            // nothing is resized.
            var expandedElement = _propertiesAccordionControl.Elements.Where(p => p.Expanded).FirstOrDefault();

            this.SetAccordionContentHeight(expandedElement);

            _propertiesAccordionControl.Refresh();
        }

        /// <summary>
        /// Only the four known groups have containers; any other element leaves every height
        /// unchanged.
        /// </summary>
        private void SetAccordionContentHeight(AccordionControlElement element)
        {
            int height = this.GetAccordionFillHeight();

            if (element == _scanPropertiesGroupAccordionControlElement)
            {
                _scanPropertiesAccordionContentContainer.Height = height;
            }
            else if (element == _plateMapGroupAccordionControlElement)
            {
                _plateMapAccordionContentContainer.Height = height;
            }
            else if (element == _vesselNotebookGroupAccordionControlElement)
            {
                _vesselNotebookAccordionContentContainer.Height = height;
            }
            else if (element == _analysisJobGroupAccordionControlElement)
            {
                _analysisJobAccordionContentContainer.Height = height;
            }
        }

        /// <summary>
        /// Fill height is the control height minus all counted header heights; for example, a
        /// 600-pixel control with four visible 30-pixel group headers gives 480 pixels to the open
        /// group's content.
        /// </summary>
        private int GetAccordionFillHeight()
        {
            int height = 0;

            AccordionControlViewInfo viewInfo = _propertiesAccordionControl.GetViewInfo() as AccordionControlViewInfo;

            // Recalculating first makes header bounds reflect the current layout before they are
            // summed.
            viewInfo.CalcViewInfo();

            foreach (AccordionGroupViewInfo info in viewInfo.ElementsInfo)
            {
                GetAccordionGroupHeaderHeight(ref height, info);
            }

            height = _propertiesAccordionControl.Height - height;

            return height;
        }

        /// <summary>
        /// A visible element adds its own header height, and an expanded element then recurses into
        /// its subgroups and adds its direct items' header heights, so nested headers are
        /// subtracted from the fill space too.
        /// </summary>
        private void GetAccordionGroupHeaderHeight(ref int height, AccordionGroupViewInfo elementInfo)
        {
            if (elementInfo.Element.Visible)
            {
                height += elementInfo.HeaderBounds.Height;
            }

            if (elementInfo?.Element != null && elementInfo.Element.Expanded)
            {
                if (elementInfo?.ElementsInfo != null)
                {
                    if (elementInfo.ElementsInfo.Count > 0)
                    {
                        var groupList = elementInfo.ElementsInfo.OfType<AccordionGroupViewInfo>().ToList();
                        var itemList = elementInfo.ElementsInfo.OfType<AccordionItemViewInfo>().ToList();

                        foreach (var subGroup in groupList)
                        {
                            GetAccordionGroupHeaderHeight(ref height, subGroup);
                        }

                        foreach (var item in itemList)
                        {
                            height += item.HeaderBounds.Height;
                        }
                    }
                }
            }
        }

        #endregion

        #region IScheduleVesselService Members

        /// <summary>
        /// A new grid is built on every update, sized from the map's width and height, and it
        /// replaces the previous grid rather than modifying it.
        /// </summary>
        void IScheduleVesselService.UpdatePlateMap(Solletra.IncuCyte.Models.Domain.PlateMaps.PlateMap map)
        {
            Size size = map.Size;
            _plateMapGrid = new PlateMapGrid(size.Width, size.Height);
            _plateMapGrid.ShowHeaders = true;
            _plateMapGrid.HideAllSelector = true;
            // The empty flag covers a missing or invalid map, while the invalid flag is set only
            // when a map exists but fails validation.
            _plateMapGrid.IsEmptyPlateMap = !ViewModel.PlateMapExistsAndIsValid;
            _plateMapGrid.IsInvalidPlateMap = ViewModel.PlateMapExists && !ViewModel.PlateMapIsValid;
            _plateMapGrid.Font = RegistryPreferences.One.PlateMapEditorFont;
            WellDescriptionGenerator.ApplyPlateMapToGrid(map, _plateMapGrid);
            // Invalidating triggers the Paint handler, which draws the new grid.
            _plateMapPictureBox.Invalidate();
        }

        void IScheduleVesselService.OnVesselSelectionChanged()
        {
            // On selection, the open group is resized for the current layout, and scan properties
            // open when no group is expanded.
            if (ViewModel.IsVesselSelected)
            {
                this.ResizeAccordionControl();

                if (_propertiesAccordionControl.Elements.All(e => ((AccordionControlElementBase)e).Expanded == false))
                {
                    _scanPropertiesGroupAccordionControlElement.Expanded = true;
                }
            }
            else
            {
                // The null-conditionals yield null when there is no repeating schedule or upcoming
                // scan, and GetValueOrDefault treats that null as zero vessels, which collapses
                // the accordion.
                int? upcomingScanVesselCount = ViewModel.ParentSchedule.RepeatingSchedule?.UpcomingScan?.GetVessels().Count();
                if (upcomingScanVesselCount.GetValueOrDefault() == 0)
                {
                    _propertiesAccordionControl.CollapseAll();
                }
            }
        }
        #endregion

        #region Overrides

        /// <summary>
        /// Calls pair with OnEndViewUpdate, suspending the three layout controls so a batch of
        /// binding changes produces a single relayout.
        /// </summary>
        protected override void OnBeginViewUpdate(string updateIdentifier)
        {
            _scanPropertiesLayoutControl.BeginUpdate();
            _vesselNotebookLayoutControl.BeginUpdate();
            _analysisJobLayoutControl.BeginUpdate();
        }

        protected override void OnEndViewUpdate(string updateIdentifier)
        {
            _scanPropertiesLayoutControl.EndUpdate();
            _vesselNotebookLayoutControl.EndUpdate();
            _analysisJobLayoutControl.EndUpdate();
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            // The designer components container is released only on explicit disposal, never
            // during finalization, and the base class is disposed in both cases.
            if (disposing == true)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }

            base.Dispose(disposing);
        }
    }
}
