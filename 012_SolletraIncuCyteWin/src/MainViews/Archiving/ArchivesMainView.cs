/*
 * Hosts two tabs, one for building a new archive from a vessel grid and one for viewing archives
 * attached to the IncuCyte. LoadContext stores the API and, when the API is null or reports a
 * different session identifier from the stored one, records the new identifier and clears both
 * child views, which also moves the selection back to the create tab. Every load and every tab
 * change goes through DoSelectedTab, which hides the other tab's column chooser, reshows the
 * current one's and feeds the selected child from its matching sub-API. _suppressDoSelectedTab
 * lets ClearContext switch tabs without starting a load.
 */
using Solletra.IncuCyte.Apis;
using Solletra.IncuCyte.Win.Controls;

namespace Solletra.IncuCyte.Win.MainViews.Archiving
{
  public partial class ArchivesMainView : IcControlBase, ISessionIdentifierProvider
  {
    private IArchivesMainViewApi Api;
    private bool IsNewSession
    {
      // Compares the identifier this control last stored (exposed through
      // ISessionIdentifierProvider) with the API's current one, so Api must be non-null when read.
      get { return !IncuCyteSession.EqualSessionIdentifiers(this, Api); }
    }

    string ISessionIdentifierProvider.SessionIdentifier()
    {
      return this._sessionIdentifier;
    }

    private string _sessionIdentifier = null;
    private bool _suppressDoSelectedTab = false;
    /// <summary>
    /// Set once and never reset by ClearContext, so the attached view's column layout is loaded
    /// only on the first visit to that tab in this control's lifetime.
    /// </summary>
    private bool HasLoadedViewDeviceAttachedArchives = false;

    public ArchivesMainView()
    {

    }

    public void LoadContext(IArchivesMainViewApi aApi)
    {
      this.Api = aApi;
      if (null == this.Api || this.IsNewSession)
      {
        if (null != this.Api)
        {
          this._sessionIdentifier = this.Api.SessionIdentifier();
        }
        else
        {
          this._sessionIdentifier = null;
        }

        this.ClearContext();
      }

      // Clears any suppression left by an earlier ClearContext(true), so later user tab changes
      // load again; DoSelectedTab then runs even when the session did not change.
      this._suppressDoSelectedTab = false;
      this.DoSelectedTab();
    }

    public void ClearContext(bool supressDoSelectedTab = false)
    {
      _CreateNewArchiveGrid.ClearContext();
      this._archiveViewAttached.CloseColumnChooser();
      this._archiveViewAttached.ViewModel.ClearContext();

      // When true, the tab switch below and any later ones are ignored by the change handler until
      // LoadContext resets the flag.
      this._suppressDoSelectedTab = supressDoSelectedTab;
      this._tabControl.SelectedTabPage = this._CreateNewArchiveTabPage;
    }

    public void HideColumnChooser()
    {
      this._CreateNewArchiveGrid.HideColumnChooser();
      this._archiveViewAttached.HideColumnChooser();
    }

    private void DoCreateNewArchiveTabPageSelected()
    {
      this._CreateNewArchiveGrid.LoadContext(this.Api?.ArchiveVesselsApi());
    }

    private void DoViewDeviceAttachedArchVesselsTabPageSelected()
    {

      var viewDeviceAttachedArchVesselsApi = this.Api?.ViewDeviceAttachedArchVesselsApi();
      // User prefs are reloaded on every visit; with no API a null sub-API and null prefs are
      // passed on.
      this._archiveViewAttached.ViewModel.GridViewModel.LoadUserPrefs(viewDeviceAttachedArchVesselsApi?.UserPrefs());

      if (!this.HasLoadedViewDeviceAttachedArchives)
      {
        this._archiveViewAttached.LoadColumnLayout();
        this.HasLoadedViewDeviceAttachedArchives = true;
      }

      this._archiveViewAttached.ViewModel.Initialize(viewDeviceAttachedArchVesselsApi);
    }

    private void _tabControl_SelectedPageChanged(object sender, DevExpress.XtraTab.TabPageChangedEventArgs e)
    {
      if (this._suppressDoSelectedTab)
      {
        return;
      }

      this.DoSelectedTab();
    }

    private void DoSelectedTab()
    {
        if (this._tabControl.SelectedTabPage == this._CreateNewArchiveTabPage)
        {
          // Sticky hide column chooser
          this._archiveViewAttached.HideColumnChooser();
          // Reshow column chooser (if required)
          this._CreateNewArchiveGrid.ReShowColumnChooser();
          // API driven logic to load models
          this.DoCreateNewArchiveTabPageSelected();
        }
        else if (this._tabControl.SelectedTabPage == this._ViewDeviceAttachedArchVesselsTabPage)
        {
          // Sticky hide column chooser
          this._CreateNewArchiveGrid.HideColumnChooser();
          // Reshow column chooser (if required)
          this._archiveViewAttached.ReShowColumnChooser();
          // API driven logic to load models
          this.DoViewDeviceAttachedArchVesselsTabPageSelected();
        }
        else
        {
          // Only the two pages exist, so any other selection is treated as impossible.
          throw new UnexpectedCaseException();
        }

        this._tabControl.SelectedTabPage.BringToFront();
    }

    public void ResetUserPrefs()
    {
      // Only the create-archive grid has its visibilities reset; the attached-archive view is left
      // alone.
      this._CreateNewArchiveGrid.ManageVisibilities();
    }
  }
}
