/*
 * Wires the view's buttons to view-model commands, adapts editors to the current user's edit
 * permission and keeps an accordion with at most one group open, sized to fill the space left
 * after the visible headers. When the view model reports a plate map, a grid is rebuilt from it,
 * and the picture box paints that grid whenever it is invalidated. Analysis job details are loaded
 * into an embedded control, and its edits are copied back into view-model properties. Closing the
 * hosting form asks the view model for confirmation unless the view model says unsaved changes may
 * be ignored.
 */
using DevExpress.Utils;
using DevExpress.Utils.MVVM;
using DevExpress.XtraBars.Navigation;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraLayout.Utils;
using Solletra.IncuCyte.Models.Domain.PlateMaps;
using Solletra.IncuCyte.Win.PlateMaps;
using Solletra.Mvvm.Services;
using Solletra.Win.Controls;
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Solletra.IncuCyte.Client.Mvvm.ViewModels.DeepView;

namespace Solletra.IncuCyte.Win.Mvvm.Views.DeepView
{
    public partial class VesselInformationView : VesselInformationViewBase, IWindowView
    {
        /// <summary>
        /// Stays null until PlateMap_Changed receives a non-null map; until then the paint handler
        /// draws nothing.
        /// </summary>
        private PlateMapGrid _plateMapGrid;

        /// <summary>
        /// Each pair binds a button to the view-model method that runs when the button is used.
        /// </summary>
        private void BindCommands(MVVMContextFluentAPI<VesselInformationViewModel> fluentApi)
        {
            fluentApi
                .BindCommand(_createNoteSimpleButton, (vm) => vm.ShowAddNote())
                .BindCommand(_copyNotesSimpleButton, (vm) => vm.CopyNotes())
                .BindCommand(_okSimpleButton, (vm) => vm.Save())
                .BindCommand(_createPlateMapSimpleButton, (vm) => vm.ShowCreatePlateMap())
                .BindCommand(_editPlateMapSimpleButton, (vm) => vm.ShowEditPlateMap())
                .BindCommand(_importPlateMapSimpleButton, (vm) => vm.ShowImportPlateMap())
                .BindCommand(_exportPlateMapSimpleButton, (vm) => vm.ShowExportPlateMap())
                .BindCommand(_removePlateMapSimpleButton, (vm) => vm.RemovePlateMap());
        }

        /// <summary>
        /// A null user leaves every editor as it was. Read-only hides both passage buttons, one of
        /// which clears the value in _passageSpinEdit_ButtonClick, and stops the editor taking
        /// focus.
        /// </summary>
        private void OnCurrentUserChanged(Solletra.IncuCyte.Models.Domain.Users.User currentUser)
        {
            if (currentUser == null) { return; }
            // read-only is the opposite of CanEdit
            var readOnly = !currentUser.PermissionLevel.CanEditVesselNotebook;

            _nameTextEdit.ApplyStandardLookAndFeel(readOnly);
            _cellTypeTextEdit.ApplyStandardLookAndFeel(readOnly);

            _passageSpinEdit.ApplyStandardLookAndFeel(readOnly);
            _passageSpinEdit.Properties.Buttons[0].Visible = !readOnly;
            _passageSpinEdit.Properties.Buttons[1].Visible = !readOnly;
            _passageSpinEdit.Properties.AllowFocused = !readOnly;
            _passageSpinEdit.Properties.Appearance.TextOptions.HAlignment = readOnly ? HorzAlignment.Near : HorzAlignment.Default;
        }

        /// <summary>
        /// FindForm returns null when the view has no containing form, so subscribing here at load
        /// gives the view its hosting form; without one, closing is never intercepted.
        /// </summary>
        private void VesselInformationView_Load(object sender, EventArgs e)
        {
            var form = FindForm();
            if (form != null)
            {
                form.FormClosing += Form_FormClosing;
            }
        }

        #region Close the window elegantly

        /// <summary>
        /// IgnoreUnsavedChangesOnClose is tested first, so ConfirmClose is not called at all when
        /// it is true; setting e.Cancel keeps the form open.
        /// </summary>
        private void Form_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!ViewModel.IgnoreUnsavedChangesOnClose && !ViewModel.ConfirmClose())
            {
                e.Cancel = true;
            }
        }

        #endregion

        #region Accordion Methods

        private void _accordionControl_Resize(object sender, EventArgs e)
        {
            ResizeAccordionControl();
        }

        private void _analysisGroupAccordionControlElement_VisibleChanged(object sender, EventArgs e)
        {
            ResizeAccordionControl();
        }

        /// <summary>
        /// Takes the first expanded top-level element; if none is expanded, elem is null and
        /// SetAccordionContentHeight matches no branch, so no height changes.
        /// </summary>
        private void ResizeAccordionControl()
        {
            var elem = _accordionControl.Elements
                .Where(p => p.Expanded)
                .FirstOrDefault();

            SetAccordionContentHeight(elem);
            _accordionControl.Refresh();
        }

        /// <summary>
        /// Collapsing everything before the new element expands keeps a single group open, and that
        /// group's content is then sized to the remaining space.
        /// </summary>
        private void _accordionControl_ExpandStateChanging(object sender, ExpandStateChangingEventArgs e)
        {
            if (e.NewState == AccordionElementState.Expanded)
            {
                _accordionControl.CollapseAll();
                SetAccordionContentHeight(e.Element);
                _accordionControl.Refresh();
            }

            // The copy-grid button shows only while the analysis group is expanding and the
            // analysis control allows it; any other change, including collapsing the analysis
            // group, hides it.
            if (e.Element == _analysisGroupAccordionControlElement && e.NewState == AccordionElementState.Expanded)
            {
                _copyGridLayoutControlItem.Visibility = LayoutVisibilityConvertor.FromBoolean(_analysisJobDetailsControl.ShowCopyGridButton);
            }
            else
            {
                _copyGridLayoutControlItem.Visibility = LayoutVisibility.Never;
            }
        }

        #endregion

        /// <summary>
        /// Only the button at index 1 acts here: it sets EditValue to null, leaving the passage
        /// empty rather than zero.
        /// </summary>
        private void _passageSpinEdit_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            if (e.Button.Index == 1)
                _passageSpinEdit.EditValue = null;
        }

        #region Event Handlers - PlateMap

        private void _plateMapPictureBox_Paint(object sender, PaintEventArgs e)
        {
            // With no grid yet, the null-conditional call skips painting and the picture box stays
            // blank.
            _plateMapGrid?.Paint(
                e.Graphics,
                _plateMapPictureBox.ClientRectangle,
                PlateMapPaintMode.Screen);
        }

        private void _plateMapPictureBox_Resize(object sender, EventArgs e)
        {
            // The grid is painted into the client rectangle, so a resize must force a repaint at
            // the new size.
            _plateMapPictureBox.Invalidate();
        }

        private void _plateMapPictureBox_MouseClick(object sender, MouseEventArgs e)
        {
            // Left clicks open the read-only plate map through the view model; other buttons do
            // nothing.
            if (e.Button == MouseButtons.Left)
            {
                ViewModel.ViewReadOnlyPlateMap();
            }
        }

        #endregion
        private void _copyNotesSimpleButton_Click(object sender, EventArgs e)
        {
            // Clipboard.SetText throws on a null or empty string, so empty notes leave the
            // clipboard untouched.
            if (!string.IsNullOrEmpty(_notesMemoEdit.Text))
                Clipboard.SetText(_notesMemoEdit.Text);
        }

        private void _copyGridSimpleButton_Click(object sender, EventArgs e)
        {
            _analysisJobDetailsControl.CopyGridToClipboard();
        }

        /// <summary>
        /// Only the four known groups have a container to size; any other element, or null, changes
        /// nothing.
        /// </summary>
        private void SetAccordionContentHeight(AccordionControlElement element)
        {
            var AccordianFillHeight = GetAccordionFillHeight();
            if (element == _scanPropertiesGroupAccordionControlElement)
            {
                _scanPropertiesAccordionContentContainer.Height = AccordianFillHeight;
            }
            else if (element == _plateMapGroupAccordionControlElement)
            {
                _plateMapAccordionContentContainer.Height = AccordianFillHeight;
            }
            else if (element == _notebookGroupAccordionControlElement)
            {
                _notebookAccordionContentContainer.Height = AccordianFillHeight;
            }
            else if (element == _analysisGroupAccordionControlElement)
            {
                _analysisAccordionContentContainer.Height = AccordianFillHeight;
            }
        }

        /// <summary>
        /// Fill height is the control height minus its bottom margin minus every counted header
        /// height. Example: a 600-pixel control, a 3-pixel bottom margin and four collapsed
        /// 30-pixel headers give 600 - 3 - 120 = 477. The result can be negative when the headers
        /// are taller than the control.
        /// </summary>
        private int GetAccordionFillHeight()
        {
            var filltHeight = 0;
            var viewInfo = _accordionControl.GetViewInfo() as AccordionControlViewInfo;
            // Recalculating first makes the header bounds match the current size and expand state
            // before they are summed.
            viewInfo.CalcViewInfo();
            foreach (AccordionGroupViewInfo child in viewInfo.ElementsInfo)
            {
                GetAccordionGroupHeaderHeight(ref filltHeight, child);
            }
            filltHeight = _accordionControl.Height - _accordionControl.Margin.Bottom - filltHeight;
            return filltHeight;
        }

        /// <summary>
        /// Adds the group's own header, and only for expanded groups recurses into nested groups
        /// and adds each item's header. A collapsed group therefore counts just its header.
        /// </summary>
        private void GetAccordionGroupHeaderHeight(ref int height, AccordionGroupViewInfo elementInfo)
        {
            height += elementInfo.HeaderBounds.Height;

            if (elementInfo?.Element != null && elementInfo.Element.Expanded)
            {
                if (elementInfo?.ElementsInfo != null && elementInfo.ElementsInfo.Count > 0)
                {
                    // Nested groups are summed before items whatever their display order, which
                    // does not change the total.
                    var groups = elementInfo.ElementsInfo.OfType<AccordionGroupViewInfo>().ToList();
                    var items = elementInfo.ElementsInfo.OfType<AccordionItemViewInfo>().ToList();
                    foreach (var infoGroup in groups)
                    {
                        GetAccordionGroupHeaderHeight(ref height, infoGroup);
                    }
                    foreach (var infoItem in items)
                    {
                        height += infoItem.HeaderBounds.Height;
                    }
                }
            }
        }

        /// <summary>
        /// Runs only when both the API and the job info are present. LoadingAnalysisInfo stays true
        /// during LoadContext and is reset in finally even if loading throws.
        /// </summary>
        private void LoadAnalysisInfo()
        {
            if (ViewModel.AnalysisJobDetailApi != null && ViewModel.JobDetailsInfo != null)
            {
                try
                {
                    ViewModel.LoadingAnalysisInfo = true;
                    _analysisJobDetailsControl.LoadContext(ViewModel.AnalysisJobDetailApi, ViewModel.JobDetailsInfo);

                    // Reached only if LoadContext succeeded; the visibility change raises
                    // VisibleChanged, which resizes the accordion.
                    _analysisGroupAccordionControlElement.Visible = true;
                }
                finally
                {
                    ViewModel.LoadingAnalysisInfo = false;
                }
            }
        }

        /// <summary>
        /// Switching tabs can change whether the grid can be copied, so the button's visibility is
        /// re-read from the control.
        /// </summary>
        private void _analysisJobDetailsControl_TabPageSelectionChanged()
        {
            _copyGridLayoutControlItem.Visibility = LayoutVisibilityConvertor.FromBoolean(_analysisJobDetailsControl.ShowCopyGridButton);
        }

        /// <summary>
        /// Every definition change copies the current editor's definition and both validation
        /// results into the view model, so its state follows the editor.
        /// </summary>
        private void _analysisJobDetailsControl_ProcDefChanged()
        {
            ViewModel.AnalysisDefinition = _analysisJobDetailsControl.CurrentProcDefEditor.ProcDef;
            ViewModel.DoesProcDefHaveOtherValidationIssues = _analysisJobDetailsControl.CurrentProcDefEditor.HasOtherValidationIssues();
            ViewModel.DoesProcDefHavePreValidationIssues = _analysisJobDetailsControl.CurrentProcDefEditor.HasPreValidationIssues();
        }

        private void _analysisJobDetailsControl_NotesChanged()
        {
            ViewModel.AnalysisNotes = _analysisJobDetailsControl.Notes;
        }

        #region Vessel Information Callbacks
        /// <summary>
        /// Each activation re-applies the accordion layout for the current PlateMapExists value.
        /// </summary>
        protected override void OnActivateView()
        {
            base.OnActivateView();
            PlateMapExists_Changed(ViewModel.PlateMapExists);
        }

        /// <summary>
        /// A null or whitespace-only name marks the label with a red asterisk using the layout
        /// item's HTML-style text and adds a prompt tooltip. Any other name restores the plain
        /// label and clears the tooltip.
        /// </summary>
        private void Name_Changed(string name)
        {
            if (!string.IsNullOrEmpty(name?.Trim()))
            {
                _nameLayoutControlItem.Text = "Name";
                _nameLayoutControlItem.OptionsToolTip.ToolTip = "";
            }
            else
            {
                _nameLayoutControlItem.Text = "Name <b><color=red>*</color></b>";
                _nameLayoutControlItem.OptionsToolTip.ToolTip = "Please enter a name for the vessel";
            }
        }

        /// <summary>
        /// Exactly one of the notebook and plate map groups is expanded: the plate map group when a
        /// map exists, otherwise the notebook.
        /// </summary>
        private void PlateMapExists_Changed(bool plateMapExists)
        {
            if (plateMapExists)
            {
                _notebookGroupAccordionControlElement.Expanded = false;
                _plateMapGroupAccordionControlElement.Expanded = true;
            }
            else
            {
                _notebookGroupAccordionControlElement.Expanded = true;
                _plateMapGroupAccordionControlElement.Expanded = false;
            }
        }

        private void PlateMap_Changed(PlateMap plateMap)
        {
            // A null map keeps the previous grid, so the last plate map stays on screen.
            if (plateMap != null)
            {
                _plateMapGrid = new PlateMapGrid(plateMap.Size.Width, plateMap.Size.Height);
                _plateMapGrid.ShowHeaders = true;
                _plateMapGrid.HideAllSelector = true;
                // A missing map and an invalid map both count as empty, but only an existing
                // invalid map is flagged as invalid.
                _plateMapGrid.IsEmptyPlateMap = !ViewModel.PlateMapExistsAndIsValid;
                _plateMapGrid.IsInvalidPlateMap = ViewModel.PlateMapExists && !ViewModel.PlateMapIsValid;
                _plateMapGrid.Font = RegistryPreferences.One.PlateMapEditorFont;

                // Wells are filled in before invalidating, so the next paint shows the new map.
                Solletra.IncuCyte.Client.Models.PlateMaps.WellDescriptionGenerator.ApplyPlateMapToGrid(plateMap, _plateMapGrid);

                _plateMapPictureBox.Invalidate();
            }
        }
        #endregion

        #region IWindowView Methods
        /// <summary>
        /// The view can never be sized below 970 by 725, and can be resized, minimized, maximized
        /// and shown in the taskbar.
        /// </summary>
        Size IWindowView.MinimumViewSize => new Size(970, 725);
        bool IWindowView.AllowResizing => true;
        bool IWindowView.AllowMinimize => true;
        bool IWindowView.AllowMaximize => true;
        bool IWindowView.ShowInTaskbar => true;
        #endregion

        /// <summary>
        /// The designer components container is disposed only on explicit disposal and only if it
        /// was created; base disposal always follows.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
