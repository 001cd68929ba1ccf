/*
 * Manage-style view with up to five tabs, the set chosen per session from user role, session type
 * and permissions. LoadContext clears on a null API, only refreshes the selected page for the same
 * session, and for a new session clears grids and loaded flags, rebuilds the tab list under
 * _loadingContext and then refreshes. RefreshSelectedPage loads the selected tab's child on
 * demand: vessels, jobs and definitions once per session through their flags, delete-vessels and
 * user accounts on every visit. Only the user accounts tab publishes a view model through
 * CurrentViewModel, and OnSelectedPageChanging consults it before leaving a page with unsaved
 * changes.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Windows.Forms;
using DevExpress.XtraTab;
using Solletra.IncuCyte.Apis;
using Solletra.IncuCyte.Client.Mvvm.ViewModels.Common;
using Solletra.IncuCyte.Win.Controls;
using Solletra.IncuCyte.Win.Jobs.ProcDefs;
using Solletra.IncuCyte.Win.Jobs.ProcDefs.Contexts;
using Solletra.Mvvm.ViewModels;

namespace Solletra.IncuCyte.Win.MainViews.Search
{
  public partial class SearchViewControl : IcControlBase
  {
    #region Fields

    private ISearchViewControlApi      _api;
    private bool                       _loadedVessels;
    private bool                       _loadedJobs;
    private bool                       _loadedProcDefs;
    private bool                       _loadingContext;
    private IcViewModelBase _currentViewModel;

    private string _sessionIdentifer;
    private bool   IsNewSession
    {
      // Calls _api directly, so it is only evaluated after LoadContext has rejected a null API.
      get { return !IncuCyteSession.EqualSessionIdentifiers(_sessionIdentifer, _api.SessionIdentifier()); }
    }

    #endregion

    #region IncuCyteViewElement members

    /// <summary>
    /// Setting this always raises CurrentViewModelChanged, even when the same value (such as null)
    /// is set again.
    /// </summary>
    public IcViewModelBase CurrentViewModel
    {
      get { return _currentViewModel; }
      set
      {
        _currentViewModel = value;
        OnCurrentViewModelChanged();
      }
    }

    public event EventHandler CurrentViewModelChanged;

    public void OnCurrentViewModelChanged()
    {
      CurrentViewModelChanged?.Invoke(this, EventArgs.Empty);
    }

    #endregion

    #region View Construction

    public SearchViewControl()
    {
      _tabControl.SelectedPageChanging += OnSelectedPageChanging;
      _tabControl.SelectedPageChanged  += OnSelectedPageChanged;
    }

    #endregion
    
    #region User API

    public void LoadContext(ISearchViewControlApi aApi)
    {
      _api = aApi;

      if (null == _api)
      {
        ClearContext();
        return;
      }

      if (!IsNewSession)
      {
        RefreshSelectedPage();
        return;
      }

      _sessionIdentifer = _api.SessionIdentifier();
      ClearContext();

      _loadingContext = true;

      // Pages are removed and re-added so the visible set matches the new session; page-change
      // events raised meanwhile are ignored because _loadingContext is set.
      _tabControl.TabPages.Clear();
      _tabControl.SuspendLayout();
      try
      {
        // Power users get scanned vessels and analysis jobs; other users get analysis jobs only on
        // one named machine where a marker file exists.
        if (MainForm.IsPowerUser)
        {
          _tabControl.TabPages.Add(_scannedVesselsTab);
          _tabControl.TabPages.Add(_analysisJobsTab);
        }
        else if (Environment.MachineName == "devbox01.example" &&
                 System.IO.File
                        .Exists("C:\\0T\\IncuCyteControl\\JaneSample Wants To Use The IncuCyte Manage AnalysisJobs View.txt"))
        {
          _tabControl.TabPages.Add(_analysisJobsTab);
        }
        _tabControl.TabPages.Add(_procDefTab);
        // Delete needs both the session type to offer it and the user's permission level to allow
        // it.
        if (_api.SessionType().OffersManageViewDeleteVessel && _api.User().PermissionLevel.CanDeleteVessels)
        {
          _tabControl.TabPages.Add(_deleteVesselsTab);
        }
        if (_api.SessionType().OffersManageViewUserAccount)
        {
          _tabControl.TabPages.Add(_userAccountsTab);
        }
      }
      finally
      {
        _tabControl.ResumeLayout();
        // Reset in finally so an exception from an API call cannot leave RefreshSelectedPage
        // permanently disabled.
        _loadingContext = false;
      }

      RefreshSelectedPage();
    }

    public void ClearContext()
    {
      _loadedVessels   = false;
      _loadedJobs      = false;
      _loadedProcDefs  = false;

      _vesselGrid.ClearContext();
      _alysJobGrid.ClearContext();
      _procDefGrid.ClearContext();
      _deleteVesselsGridControl.ClearContext();
    }

    #endregion

    #region Tab Page (Analysis Def) Management

    private async void OnSelectedPageChanging(object sender, TabPageChangingEventArgs e)
    {
      e.Cancel = false;

      // With no current view model, or one without unsaved changes, the change is allowed;
      // otherwise a false result from HandleUnsavedChanges(true) cancels it.
      if (CurrentViewModel?.HasUnsavedChanges() ?? false)
      {
        e.Cancel = !await CurrentViewModel.HandleUnsavedChanges(true);
      }
    }

    private void OnSelectedPageChanged(object sender, TabPageChangedEventArgs e)
    {
      RefreshSelectedPage();
    }

    private void RefreshSelectedPage()
    {
      // Skipped while tabs are being rebuilt; LoadContext calls it once afterwards.
      if (_loadingContext) return;
      HideColumnChooser();

      if (_tabControl.SelectedTabPage == _analysisJobsTab)
      {
        CurrentViewModel = null;
        _alysJobGrid.ReShowColumnChooser();
        // Once loaded for this session the grid keeps its data; ClearContext resets the flag on a
        // session change. This return also skips the BringToFront below.
        if (_loadedJobs) return;
        _alysJobGrid.LoadContext(_api.AlysJobGridApi(), true);
        _loadedJobs = true;
      }
      else if (_tabControl.SelectedTabPage == _procDefTab)
      {
        CurrentViewModel = null;
        _procDefGrid.ReShowColumnChooser();
        if (_loadedProcDefs) return;
        _procDefGrid.LoadContext(new ManageProcDefsContext(_api.ProcDefGridApi()));
        _loadedProcDefs = true;
      }
      else if (_tabControl.SelectedTabPage == _scannedVesselsTab)
      {
        CurrentViewModel = null;
        _vesselGrid.ReShowColumnChooser();
        if (_loadedVessels) return;
        _vesselGrid.LoadContext(_api.ScannedVesselsApi());
        _loadedVessels = true;
      }
      else if (_tabControl.SelectedTabPage == _deleteVesselsTab)
      {
        CurrentViewModel = null;
        _deleteVesselsGridControl.ReShowColumnChooser();
        // No loaded flag here, so the delete grid reloads from the API on every visit.
        _deleteVesselsGridControl.LoadContext(_api.DeleteVesselsApi());
      }
      else if (_tabControl.SelectedTabPage == _userAccountsTab)
      {
        // The user admin view model becomes current so page-change vetoes can check its unsaved
        // changes; it is re-initialized on every visit.
        CurrentViewModel = this._userAdminView.ViewModel;
        this._userAdminView.ViewModel.Initialize(this._api.UserApi());
      }
      _tabControl.SelectedTabPage.BringToFront();
    }

    public void HideColumnChooser()
    {
      _vesselGrid.HideColumnChooser();
      _alysJobGrid.HideColumnChooser();
      _procDefGrid.HideColumnChooser();
      _deleteVesselsGridControl.HideColumnChooser();
    }

    public void ResetUserPrefs()
    {
      _vesselGrid.ManageVisibilities();
      // Job and definition grids reset their prefs, vessel grids only re-apply visibilities; the
      // user admin view is not touched.
      _alysJobGrid.ResetUserPrefs();
      _procDefGrid.ResetUserPrefs();
      _deleteVesselsGridControl.ManageVisibilities();
    }

    #endregion
  }
}
