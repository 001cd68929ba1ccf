/*
 * Hosts the archive browser: a grid of archives with a nested vessel grid, bound through the MVVM
 * context to ArchiveViewModel, with this control registered as the view model's
 * IArchiveViewService. The constructor fetches the view model first, because the grid setup,
 * context menus and double-click handlers are all built from its methods. Triggers on
 * IsLocalArchive swap the handlers and menus between local and server behaviour. Triggers on
 * SelectedArchive enable or disable the Delete entry. Triggers on AreBrowseItemsAvailable show or
 * hide the folder strip and move the grid into the freed space. Long archive operations run
 * synchronously behind a wait form, and their failures are handed back to the caller instead of
 * being thrown.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils.MVVM;
using DevExpress.Utils.MVVM.UI;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout.Utils;
using Solletra.IncuCyte.Client;
using Solletra.IncuCyte.Client.Mvvm.Services.Archive;
using Solletra.IncuCyte.Client.Mvvm.Services.Messaging;
using Solletra.IncuCyte.Client.Mvvm.ViewModels.Common;
using Solletra.IncuCyte.Client.Mvvm.ViewModels.Main;
using Solletra.IncuCyte.Models.Data.Management.DBs.Updaters.Archives;
using Solletra.IncuCyte.Models.Domain.Users;
using Solletra.IncuCyte.Win.Properties;
using Solletra.Win.Controls;
using DevExpress.XtraLayout;
using ColumnDefinition = Solletra.IncuCyte.Client.Mvvm.ViewModels.Common.ColumnDefinition;

namespace Solletra.IncuCyte.Win.Mvvm.Views.Main
{
    [ViewType("Archiving.Archive")]
    public partial class ArchiveView : ArchiveViewBase, IArchiveViewService
    {
        /// <summary>
        /// Serves both as the caption of the menu item and as the key used to find it later in
        /// UpdateContextMenu, so the two uses stay in step through this single field.
        /// </summary>
        private readonly string DeleteContextMenuCaption = "Delete";
        public ArchiveView()
        {
            // Must come first: the grid builder and menu definitions turn ViewModel methods into
            // delegates, and doing that on a null instance throws.
            ViewModel = _mvvmContext.GetViewModel<ArchiveViewModel>();
            // Registers this control so the view model can reach the wait-form, column-chooser and
            // column-visibility members below.
            _mvvmContext.RegisterService(this);

            var fluentApi = _mvvmContext.OfType<ArchiveViewModel>();
            InitializeBindings(fluentApi);
            BindCommands(fluentApi);
            IntializeEventing();
            InitializeStyles();
            InitializeGrid();
            // Assigned only after InitializeGrid has called Initialize on the grid's view model,
            // so the archive view model receives a configured grid.
            ViewModel.GridViewModel = _customGridControlView.ViewModel;

            // Starts with the browse strip hidden, so the grid spans the top rows; the
            // AreBrowseItemsAvailable trigger adjusts this later.
            UpdatateBrowseLayout(false);
        }

        /// <summary>
        /// The grid is first built in server mode (false). ResetContextMenusAndClickEvents installs
        /// the local variants when IsLocalArchive changes.
        /// </summary>
        private void InitializeGrid()
        {
            var mainColumnDefinitions = new List<ColumnDefinition>
            {
                new ColumnDefinition { FieldName = "ArchiveName", Index = 2, Name = "Name", Width = 150 },
                new ColumnDefinition { FieldName = "SourceDeviceMachineName", Index = 3, Name = "Device Name", Width = 150, Visible = false },
                new ColumnDefinition { FieldName = "SourceDeviceSerialNumber", Index = 4, Name = "Device Serial Number", Width = 200, Visible = false },
                new ColumnDefinition { FieldName = "CreatedAtDateTime", Index = 5, Name = "Created At", Width = 140, DateColumn = true },
                new ColumnDefinition { FieldName = "HasErrors", Index = 6, Name = "Has Errors", Width = 75, ErrorColumn = true, Visible = false},
                new ColumnDefinition { FieldName = "ArchiverName", Index = 7, Name = "Creator", Width = 100 },
                new ColumnDefinition { FieldName = "VolumeName", Index = 8, Name = "Drive", Width = 100, Visible = false },
                new ColumnDefinition { FieldName = "MapLocalArchiveUri", Index = 9, Name = "Path", Width = 250, Visible = false },
            };

            // Detail indexes skip 9 and 14, which HideShowColor3Columns fills with the Color3
            // columns; 15 and 19 are also unused.
            var detailColumnDefinitions = new List<ColumnDefinition>
            {
                new ColumnDefinition { FieldName = "VesselLabel", Index = 1, Name = "Vessel Name", Width = 150 },
                new ColumnDefinition { FieldName = "User", Index = 2, Name = "Owner", Width = 150 },
                new ColumnDefinition { FieldName = "VesselStartTime", Index = 3, Name = "First Scan", Width = 125, DateColumn = true, Visible = false },
                new ColumnDefinition { FieldName = "HasErrors", Index = 4, Name = "Has Errors", Width = 75, ErrorColumn = true, Visible = false },
                new ColumnDefinition { FieldName = "ScanType", Index = 5, Name = "Scan Type", Width = 100 },
                new ColumnDefinition { FieldName = "CellType", Index = 6, Name = "Cell Type", Width = 100, Visible = false },
                new ColumnDefinition { FieldName = "Color1On", Index = 7, Name = "Color1 Data", Width = 80, YesNoColumn = true, Visible = false },
                new ColumnDefinition { FieldName = "Color2On", Index = 8, Name = "Color2 Data", Width = 80, YesNoColumn = true, Visible = false },
                new ColumnDefinition { FieldName = "PhaseOn", Index = 10, Name = "Phase Data", Width = 80, YesNoColumn = true, Visible = false },
                new ColumnDefinition { FieldName = "Objective", Index = 11, Name = "Magnification", Width = 80, Visible = false },
                new ColumnDefinition { FieldName = "Color1Name", Index = 12, Name = "Color1 Name", Width = 100, Visible = false },
                new ColumnDefinition { FieldName = "Color2Name", Index = 13, Name = "Color2 Name", Width = 100, Visible = false },
                new ColumnDefinition { FieldName = "VesselEndTime", Index = 16, Name = "Last Scan", Width = 125, DateColumn = true },
                new ColumnDefinition { FieldName = "FilterModule", Index = 17, Name = "Optical Module", Width = 100, Visible = false },
                new ColumnDefinition { FieldName = "Passage", Index = 18, Name = "Passage", Width = 100, Visible = false },
                new ColumnDefinition { FieldName = "VesselID", Index = 20, Name = "Vessel ID", Width = 100 },
                new ColumnDefinition { FieldName = "VesselType", Index = 21, Name = "Vessel Type", Width = 100, Visible = false },
                new ColumnDefinition { FieldName = "WideMode", Index = 22, Name = "Wide Mode", Width = 100, CheckboxColumn = true, Visible = false },

            };

            var mainContextMenu = GetArchiveContextMenu(false);
            var detailContextMenu = GetVesselContextMenu(false);

            // Main and detail grids get separate user-preference keys, so each persists its own
            // column layout.
            var gridBuilder = new CustomGridWithDetailGridBuilder(null, mainColumnDefinitions, GetMainGridDoubleClick(false), mainContextMenu,
                IncuCyteConstants.UserPrefs.Keys.Partials.ArchivesArchives);
            gridBuilder.SetDetailGrid(null, detailColumnDefinitions, "Vessels", GetDetailGridDoubleClick(false),
                detailContextMenu, IncuCyteConstants.UserPrefs.Keys.Partials.VesselsInArchives);
            gridBuilder.SetLayout(true);
            // The grid's refresh action reloads through the view model rather than through the
            // grid itself.
            gridBuilder.SetRefresh(ViewModel.Refresh);
            _customGridControlView.ViewModel.Initialize(gridBuilder);
        }

        void ResetClickEvents(bool isLocal)
        {
            _customGridControlView.ViewModel.MainGridDoubleClicked = GetMainGridDoubleClick(isLocal);
            _customGridControlView.ViewModel.DetailGridDoubleClicked = GetDetailGridDoubleClick(isLocal);
        }

        Action<object> GetMainGridDoubleClick(bool isLocal)
        {
            // The cast on one branch gives the conditional a delegate type; two bare method groups
            // have no common type of their own.
            return isLocal ? ViewModel.OpenLocalArchive : (Action<object>)ViewModel.OpenServerArchive;
        }

        Action<object> GetDetailGridDoubleClick(bool isLocal)
        {
            return isLocal ? ViewModel.OpenLocalArchiveFromVessel : (Action<object>)ViewModel.OpenServerVessel;
        }

        void ResetContextMenusAndClickEvents()
        {
            // Read once, so the click handlers and both menus are built for the same mode even if
            // the property changes meanwhile.
            var isLocalArchive = ViewModel.IsLocalArchive;

            ResetClickEvents(isLocalArchive);

            var archiveContextMenuDefinitions = GetArchiveContextMenu(isLocalArchive);
            var vesselContextMenuDefinitions = GetVesselContextMenu(isLocalArchive);
            _customGridControlView.ViewModel.MainContextMenuDefinitions = archiveContextMenuDefinitions;
            _customGridControlView.ViewModel.DetailContextMenuDefinitions = vesselContextMenuDefinitions;
        }

        void UpdateContextMenu()
        {
            // Local archives have no Delete item to toggle, because GetArchiveContextMenu(true)
            // only adds Open.
            if (ViewModel.IsLocalArchive)
                return;

            var archive = ViewModel.SelectedArchive;
            // With no selection, or a selection without an ArchiverID, this is false and the &&
            // below short-circuits. That keeps archive.ArchiverID.Value from being read, and
            // Delete ends up disabled.
            var hasArchiverID = archive?.ArchiverID.HasValue ?? false;
            var userCanDeleteArchive = hasArchiverID && ViewModel.CurrentUser.CanDeleteArchive(archive.ArchiverID.Value);
            _customGridControlView.ViewModel.UpdateMainContextMenuItemAvailable(DeleteContextMenuCaption, userCanDeleteArchive);
        }

        /// <summary>
        /// Local mode offers only Open. Server mode offers View Errors, Get Size and Delete, with
        /// indexes 2–4 setting their order.
        /// </summary>
        List<ContextMenuDefinition> GetArchiveContextMenu(bool isLocal)
        {
            var archiveMenu = new List<ContextMenuDefinition>();
            if (isLocal)
            {
                archiveMenu.Add(new ContextMenuDefinition { Caption = "Open", ClickAction = ViewModel.OpenLocalArchive, Index = 1 });
            }
            else
            {
                archiveMenu.Add(new ContextMenuDefinition { Caption = "View Errors", ClickAction = ViewModel.ShowErrors, Index = 2,
                  Glyph = Resources.ErrorExclamationBlue_16x16 });
                archiveMenu.Add(new ContextMenuDefinition { Caption = "Get Size", ClickAction = ViewModel.ShowArchiveSize, Index = 3,
                  Glyph = Resources.Info_16x16 });
                archiveMenu.Add(new ContextMenuDefinition { Caption = DeleteContextMenuCaption, ClickAction = ViewModel.DeleteArchive, Index = 4,
                  Glyph = Resources.trash_red_16x16 });
            }

            return archiveMenu;
        }

        List<ContextMenuDefinition> GetVesselContextMenu(bool isLocal)
        {
            // In server mode the vessel grid gets an empty menu, so right-clicking a vessel offers
            // nothing.
            var vesselMenu = new List<ContextMenuDefinition>();
            if (isLocal)
            {
                vesselMenu.Add(new ContextMenuDefinition { Caption = "Open", ClickAction = ViewModel.OpenLocalArchiveFromVessel, Index = 1 });
            }
            return vesselMenu;
        }

        private void InitializeBindings(MVVMContextFluentAPI<ArchiveViewModel> fluentApi)
        {
            // Preferred Controls
            fluentApi.SetBinding(_customGridControlView.ViewModel, g => g.MainGridData, vm => vm.GridArchiveData);
            // The two-way pairs keep grid data and selections mirrored in ArchiveViewModel, which
            // the SelectedArchive trigger below relies on.
            fluentApi.SetBinding(_customGridControlView.ViewModel, g => g.DetailGridData, vm => vm.GridVesselData);
            fluentApi.SetBinding(_customGridControlView.ViewModel, g => g.SelectedMainItem, vm => vm.SelectedArchive);
            fluentApi.SetBinding(_customGridControlView.ViewModel, g => g.SelectedDetailItem, vm => vm.SelectedVessel);

            // Browse/Demo Archive Layout
            fluentApi.SetBinding(_archiveDirectoryLayoutControlGroup, a => a.Visibility,
                vm => vm.AreBrowseItemsAvailable, arg => LayoutVisibilityConvertor.FromBoolean(arg), null);
            // Visibility alone would leave the strip's 40-pixel row empty, so this trigger also
            // relayouts the grid.
            fluentApi.SetTrigger(vm => vm.AreBrowseItemsAvailable, arg =>
            {
                UpdatateBrowseLayout(arg);
            });
            // The folder box is disabled in the designer, so its text changes only through this
            // binding, for example after the Browse command.
            fluentApi.SetBinding(_folderBox, f => f.Text, vm => vm.ArchiveFolder);

            // Grid events
            fluentApi.SetTrigger(vm => vm.IsLocalArchive, arg =>
            {
                ResetContextMenusAndClickEvents();
            });
            // Each selection change re-evaluates whether the current user may delete the selected
            // archive.
            fluentApi.SetTrigger(vm => vm.SelectedArchive, archive => { UpdateContextMenu(); });
        }

        private void BindCommands(MVVMContextFluentAPI<ArchiveViewModel> fluentApi)
        {
            // The Browse button runs SelectArchiveFolder on the view model; its result reaches the
            // screen through the ArchiveFolder binding.
            fluentApi.BindCommand(_fileBrowse, vm => vm.SelectArchiveFolder());
        }

        private void IntializeEventing()
        {
          // Nothing Right Now
        }

        void InitializeStyles()
        {
            _directoryLabel.ApplyStandardLookAndFeel();
            _fileBrowse.ApplyStandardLookAndFeel();
            _folderBox.ApplyStandardLookAndFeel();
        }

        void UpdatateBrowseLayout(bool enabled)
        {
            // Rows are 40 px absolute, 100 percent and 1 px absolute. When enabled, the grid sits
            // in row 1 under the strip. Otherwise it starts at row 0 and spans two rows, covering
            // the hidden strip's space.
            _gridAreaLayoutControlItem.OptionsTableLayoutItem.RowIndex = enabled ? 1 : 0;
            _gridAreaLayoutControlItem.OptionsTableLayoutItem.RowSpan = enabled ? 1 : 2;
            // Forces the table group to repaint with the new row placement.
            _mainLayoutControlGroup.Invalidate();
        }

        Exception IArchiveViewService.ShowArchivesProgress(string loadMessage, Action archiveAction)
        {
            // Any wait form still open is closed first, so only one is shown and its description
            // is the new message.
            if (_waitSplashScreenManager.IsSplashFormVisible) _waitSplashScreenManager.CloseWaitForm();
            _waitSplashScreenManager.ShowWaitForm();
            _waitSplashScreenManager.SetWaitFormDescription(loadMessage);
            try
            {
                // Runs synchronously on the calling thread; a null action just flashes the wait
                // form and returns null.
                archiveAction?.Invoke();
            }
            catch (Exception ex)
            {
                // Exceptions are returned rather than rethrown; the finally block still closes the
                // wait form before control returns.
                return ex;
            }
            finally
            {
                _waitSplashScreenManager.CloseWaitForm();
            }

            return null;
        }

        bool IArchiveViewService.ShowArchiveUpdateProgress(string message, string initialArchiveVersion, Func<ArchiveDbSetUpdateResult> f)
        {
            if (_waitSplashScreenManager.IsSplashFormVisible) _waitSplashScreenManager.CloseWaitForm();
            _waitSplashScreenManager.ShowWaitForm();
            _waitSplashScreenManager.SetWaitFormDescription(message);
            ArchiveDbSetUpdateResult result = null;
            Exception ex = null;
            try
            {
                // A null delegate leaves result null, which is then treated as an error rather
                // than a success.
                result = f?.Invoke();
            }
            catch (Exception ex0)
            {
                // The exception is logged and kept; result stays null, so resultHasError is also
                // true on this path.
                SnTrace.WriteLine(ex0);
                ex = ex0;
            }
            finally
            {
                _waitSplashScreenManager.CloseWaitForm();
            }

            // For example: no exception but HasAnyError true gives resultHasError true, succeeded
            // false, and the error flag reaches the message service.
            var resultHasError = (result == null || result.HasAnyError);

            var skippedSomeAlysJobDbUpdatesBecauseFileMissing =
              (result != null && result.SomeAlysJobDbUpdatesSkippedBecauseFileMissing);

            var succeeded = (ex == null && !resultHasError);

            // The message service is resolved from the default container at call time and is
            // notified on every path, success or failure, along with the report when a result
            // exists.
            DevExpress.Mvvm.ServiceContainer.Default.GetService<IArchiveMessageService>().UpdateArchiveAttempted(this, resultHasError, skippedSomeAlysJobDbUpdatesBecauseFileMissing,
              result?.GetReport(), initialArchiveVersion, ex, ViewModel.ShowOnlyDemoArchives);

            return succeeded;
        }

        #region IArchiveViewService
        /// <summary>
        /// These four pass straight through to the grid control so the view model can manage the
        /// column chooser and saved layout.
        /// </summary>
        public void HideColumnChooser() { _customGridControlView.HideColumnChooser(); }
        public void CloseColumnChooser() { _customGridControlView.CloseColumnChooser(); }
        public void ReShowColumnChooser() { _customGridControlView.ReShowColumnChooser(); }
        public void LoadColumnLayout() { _customGridControlView.LoadColumnLayout(); }

        /// <summary>
        /// Builds the new definitions list from a copy and assigns it back, so the grid's setter
        /// receives a whole new list rather than an in-place change.
        /// </summary>
        public void HideShowColor3Columns(bool showC3)
        {
            var updatedGridColumns = _customGridControlView.ViewModel.DetailGridColumnDefinitions.ToList();
            // Indexes 9 and 14 fill the gaps left in the detail definitions, placing the Color3
            // columns beside their Color1 and Color2 counterparts.
            var color3DataColumnDefinition = new ColumnDefinition { FieldName = "Color3On", Index = 9, Name = "Color3 Data", Width = 80, YesNoColumn = true, Visible = false };
            var color3DataNameColumnDefinition = new ColumnDefinition { FieldName = "Color3Name", Index = 14, Name = "Color3 Name", Width = 100, Visible = false };
            if (showC3)
            {
              // List.Contains and Remove compare with Equals, so these fresh instances match
              // existing entries only if ColumnDefinition equality compares by value. Otherwise a
              // repeated true call adds duplicates and false removes nothing.
              if (!updatedGridColumns.Contains(color3DataColumnDefinition)) updatedGridColumns.Add(color3DataColumnDefinition);
              if (!updatedGridColumns.Contains(color3DataNameColumnDefinition)) updatedGridColumns.Add(color3DataNameColumnDefinition);
            }
            else
            {
              if (updatedGridColumns.Contains(color3DataColumnDefinition)) updatedGridColumns.Remove(color3DataColumnDefinition);
              if (updatedGridColumns.Contains(color3DataNameColumnDefinition)) updatedGridColumns.Remove(color3DataNameColumnDefinition);
            }
            _customGridControlView.ViewModel.DetailGridColumnDefinitions = updatedGridColumns;
        }
#endregion
    }
}
