/*
 * Shows a log as read-only plain text, with a combo to choose which senders' log to view and
 * another to limit how many entries are shown. The constructor fills both combos and gets a
 * LogsViewModel from the MVVM context. It registers this view as a service, then wires triggers
 * and events. Combo changes push LogSenders and DisplayedEntries into the view model, and the find
 * control's context sends refresh, filter, export and add-entry requests here. View model property
 * changes come back through triggers: LogText reloads the text box, and the loading and exporting
 * flags lock the controls and show a wait form.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.MVVM;
using DevExpress.Utils.MVVM.Services;
using DevExpress.Utils.MVVM.UI;
using DevExpress.XtraEditors;

using Solletra.DomainModel;
using Solletra.IncuCyte.Client.Mvvm.Services.Messaging;
using Solletra.IncuCyte.Client.Mvvm.Services.Status;
using Solletra.IncuCyte.Client.Mvvm.ViewModels.Common;
using Solletra.IncuCyte.Client.Mvvm.ViewModels.Status;
using Solletra.IncuCyte.Win.Controls;
using Solletra.IncuCyte.Win.Diagnostics;
using Solletra.Mvvm.ViewModels;
using Solletra.Win.Controls;
using Solletra.Win.LocalSystem.FileBrowsing;

namespace Solletra.IncuCyte.Win.Mvvm.Views.Status
{
    /// <summary>
    /// Registered under this view type key and exposed as ILogViewService, so the view model can
    /// ask this view for a log footer.
    /// </summary>
    [ViewType("Status.Log")]
    public class LogsView : LogsViewBase, ILogViewService
    {
        /// <summary>
        /// Text of the top combo's unlimited choice. It maps to -1 entries wherever the combo is
        /// read.
        /// </summary>
        private const string TOP_ALL = "All";

        public LogsView()
        {
            // Items.Add returns the new item's index, so this ends up holding the index of the
            // "All Logs" entry. Every other sender gets a singular "Log" suffix.
            var selected = -1;
            foreach (HistorySenders sender in Enum.GetValues(typeof(HistorySenders)))
            {
                if (sender == HistorySenders.All)
                {
                    selected = _sendersCombo.Properties.Items.Add(sender + " Logs");
                }
                else
                {
                    _sendersCombo.Properties.Items.Add(sender + " Log");
                }
            }
            // These initial selections are made before InitializeEventing subscribes the change
            // handlers, so they do not push values into the view model here.
            _sendersCombo.SelectedIndex = selected;

            _topCombo.Properties.Items.Add(TOP_ALL);
            // The limit is added as an int rather than a string, so TopEntries can cast it
            // directly and the "All" check must go through ToString.
            _topCombo.Properties.Items.Add(1000);
            // Index 1 is the 1000-entry limit, and index 0 is "All".
            _topCombo.SelectedIndex = 1;

            ViewModel = _mvvmContext.GetViewModel<LogsViewModel>();
            // Registers this view so the view model can resolve ILogViewService from the context.
            _mvvmContext.RegisterService(this);
            
            _mvvmContext.RegisterService(DispatcherService.Create());

            var fluentApi = _mvvmContext.OfType<LogsViewModel>();

            InitializeBindings(fluentApi);
            BindCommands(fluentApi);
            InitializeStyles();
            InitializeEventing();

            // The find control and the event wiring above share the same _logFindContext. Its
            // operations therefore reach the handlers bound here.
            _findControl.LoadContext(_logFindContext);
        }
        
        protected override void Dispose( bool disposing )
        {
            base.Dispose(disposing);
        }

        private void InitializeEventing()
        {
            _sendersCombo.SelectedIndexChanged += CboSenders_SelectedIndexChanged;
            _topCombo.SelectedIndexChanged += CboTop_SelectedIndexChanged;
            
            // Refresh, add-entry, export and filter requests from the find control are forwarded
            // to the view model or to local handlers. Filtering passes the search box text through
            // unchanged.
            _logFindContext.RefreshOperation += () =>
                                              {
                                                  ViewModel.ReloadLogs();
                                              };
            _logFindContext.AddServiceLogOperation += () =>
                                                   {
                                                       AddHistory();
                                                   };
            _logFindContext.ExportOperation += () =>
                                             {
                                                 ExportText();
                                             };
            _logFindContext.FilterTextChanged += () => ViewModel.Filter = _findControl.SearchControl.Text;
        }

        private void InitializeStyles()
        {
            _viewLabel.ApplyStandardLookAndFeel();
            _viewLabel.ForeColor = Color.White;

            _entriesLabel.ApplyStandardLookAndFeel();
            _entriesLabel.ForeColor = Color.White;

            _sendersCombo.ApplyStandardLookAndFeel();
            _topCombo.ApplyStandardLookAndFeel();
        }

        private void InitializeBindings(MVVMContextFluentAPI<LogsViewModel> fluentApi)
        {
            // Each trigger runs its action when the view model raises a change for that property.
            // This is how loaded log text and busy states reach the UI.
            fluentApi.SetTrigger(vm => vm.LogText, val => LoadLogTextBox(val));
            fluentApi.SetTrigger(vm => vm.IsLoadingLog, val => IsLoading(val));
            fluentApi.SetTrigger(vm => vm.IsExporting, val => IsExporting(val));
            fluentApi.SetTrigger(vm => vm.IsFiltering, val => IsFiltering(val));
        }

        private void BindCommands(MVVMContextFluentAPI<LogsViewModel> fluentApi)
        {
        }

        private HistorySenders Sender
        {
            get
            {
                // Reads the selection as a HistorySenders value and falls back to All for anything
                // else.
                if (_sendersCombo.SelectedItem is HistorySenders)
                {
                    return (HistorySenders) _sendersCombo.SelectedItem;
                }
                else
                {
                    return HistorySenders.All;
                }
            }
            set
            {
                // Saves the choice as an int user preference before selecting it in the combo.
                StaticUserPreferences.SetPref("historySenders", (int)value);
                _sendersCombo.SelectedItem = value;
            }
        }

        private int TopEntries
        {
            get
            {
                // Returns -1 for no selection or for "All". Otherwise it returns the int item
                // itself, for example 1000.
                if (_topCombo.SelectedIndex < 0 || _topCombo.SelectedItem.ToString() == TOP_ALL)
                {
                    return -1;
                }
                else
                {
                    return (int) _topCombo.SelectedItem;
                }
            }
        }

        private void IsFiltering(bool filtering)
        {
        }

        private void IsLoading(bool loading)
        {
            // Locks user input while a load runs, and unlocks it when the flag goes false.
            EnableControls(!loading);
            if (loading)
            {
                ShowIndicator("Loading Log...");
            }
            else
            {
                HideIndicator();
            }
        }

        private void IsExporting(bool exporting)
        {
            EnableControls(!exporting);
            if (exporting)
            {
                ShowIndicator("Exporting Log...");
            }
            else
            {
                HideIndicator();
            }
        }

        private void EnableControls(bool enable)
        {
            _sendersCombo.Enabled = enable;
            _topCombo.Enabled = enable;
            _findControl.Enabled = enable;
        }

        private void ShowIndicator(string description)
        {
            // Closes any wait form already showing, so switching from loading to exporting
            // replaces the form rather than stacking a second one.
            HideIndicator();
            _splashScreenManager.ShowWaitForm();
            _splashScreenManager.SetWaitFormDescription(description);
        }

        private void HideIndicator()
        {
            // Closes only when a wait form is visible, so calling this while idle is harmless.
            if (_splashScreenManager.IsSplashFormVisible)
            {
                _splashScreenManager.CloseWaitForm();
            }
        }

        private void CboTop_SelectedIndexChanged( object sender, EventArgs e )
        {
            var top = -1;
            // "All" keeps -1. Otherwise the text is parsed, so "1000" gives 1000. TryParse writes
            // 0 on failure, so the value is reset to -1 for unparsable text.
            if (_topCombo.SelectedItem.ToString() != TOP_ALL && !int.TryParse(_topCombo.SelectedItem.ToString(), out top))
            {
                top = -1;
            }

            ViewModel.DisplayedEntries = top;
        }

        private void CboSenders_SelectedIndexChanged( object sender, EventArgs e )
        {
            // Maps the display text, such as "All Logs", back to the enum value through
            // ConvertFromDisplayedString.
            ViewModel.LogSenders = ConvertFromDisplayedString(_sendersCombo.SelectedItem.ToString());
        }

        private HistorySenders ConvertFromDisplayedString( string display )
        {
            // Returns the first enum value, in declaration order, whose name appears in the
            // display string. If one name is contained in another, the earlier one wins. Text that
            // matches no name gives All.
            foreach (HistorySenders sender in Enum.GetValues(typeof(HistorySenders)))
            {
                if (display.Contains(sender.ToString()))
                {
                    return sender;
                }
            }
            return HistorySenders.All;
        }

        private void LoadLogTextBox( string s )
        {
            // The text is encoded with the system default encoding and loaded as plain text,
            // replacing the editor's whole document.
            var stream = new System.IO.MemoryStream(System.Text.Encoding.Default.GetBytes(s));
            this.richTextBox.LoadDocument(stream, DevExpress.XtraRichEdit.DocumentFormat.PlainText);
        }

        private bool ExportText()
        {
            bool exportedServiceFile = false;
            // When either combo is narrowed (a sender other than All, or a numeric limit), the
            // message service is asked about exporting the entire log. A null answer cancels the
            // export. A true answer is passed to ExportData as exportedServiceFile.
            if (!HistorySenders.All.Equals(ConvertFromDisplayedString(_sendersCombo.SelectedItem.ToString())) || !TOP_ALL.Equals(_topCombo.SelectedItem))
            {
                var result = DevExpress.Mvvm.ServiceContainerExtensions.GetRequiredService<IManagementMessageService>(DevExpress.Mvvm.ServiceContainer.Default).ExportEntireLog(this);

                if (result == null)
                {
                    return false;
                }

                exportedServiceFile = result == true;
            }
            // Preferences may be unavailable. In that case the dialog opens with an empty start
            // directory and the last-used folder is not saved.
            var prefs = ViewModel.LogControlApi?.UserPrefs();
            var lastExportSaveDirectory = prefs?.LogsLastExportDirectory ?? string.Empty;
            using (var sfd = new SnSaveFileDialog(string.Empty, lastExportSaveDirectory))
            {
                sfd.Filter = @"Text Files (*.txt)|*.txt";
                // spawn save file dialog file defaults here.
                sfd.Title = @"Export Logs As";
                if (sfd.ShowDialog(this) == DialogResult.OK)
                {
                    try
                    {
                        var targetSaveFile = sfd.FileName;
                        if (prefs != null)
                        {
                            // Remembers the chosen folder so the next export dialog starts there.
                            prefs.LogsLastExportDirectory = System.IO.Path.GetDirectoryName(targetSaveFile);
                        }

                        // Returns true only after ExportData completes. Any exception is traced,
                        // and the method falls through to return false.
                        ViewModel.ExportData(targetSaveFile, exportedServiceFile);
                        return true;
                    }
                    catch (Exception err)
                    {
                        SnTrace.WriteLine(err);
                    }
                }
            }
            return false;
        }

        private void AddHistory()
        {
            if (ViewModel.LogControlApi == null)
            {
                return; // log API instance not ready.
            }
            // Only admin users may add entries. Others get a permissions message and nothing is
            // added.
            if (ViewModel.LogControlApi.User().PermissionLevel.IsAdmin == false)
            {
                DevExpress.Mvvm.ServiceContainerExtensions.GetRequiredService<IManagementMessageService>(DevExpress.Mvvm.ServiceContainer.Default).ShowInadequatePermissionsForAddLogEntryMessage(this);
                return;
            }
            
            // Display a dialog box to allow an admin to type a free text entry in the logs.
            string entry = null;
            Solletra.Mvvm.Services.IWindowingService windowService = DevExpress.Mvvm.ServiceContainerExtensions.GetRequiredService<Solletra.Mvvm.Services.IWindowingService>(DevExpress.Mvvm.ServiceContainer.Default);
            if (windowService != null)
            {
                TextEditViewModel viewModel = null;
                // The initializer captures the dialog's view model so the typed text can be read
                // after the dialog closes. Input is capped at AddHistoryTextLength characters.
                if (windowService.ShowDialog<TextEditViewModel>(this, "Common.TextEdit", "Add Service Log Entry", null, null, (TextEditViewModel vm) =>
                {
                    viewModel = vm;
                    viewModel.LabelText = "Service Log Entry";
                    viewModel.ButtonText = "Add";
                    viewModel.OriginalValue = String.Empty;
                    viewModel.EditValue = String.Empty;
                    viewModel.MaxLength = IncuCyteConstants.AddHistoryTextLength;
                }) != DevExpress.Mvvm.MessageResult.OK)
                {
                    return;
                }
                entry = viewModel.EditValue;
                // A cancelled dialog or an empty entry adds nothing.
                if (String.IsNullOrEmpty(entry))
                {
                    return;
                }
            }
            
            ViewModel.AddServiceEntry(entry);
        }

        /// <summary>
        /// Builds the footer text by letting the diagnostic reporter append device details and the
        /// session identifier to a fresh StringBuilder.
        /// </summary>
        string ILogViewService.LogFooter(string sessionIdentifier, IncuCyte.Models.Devices.IAboutDeviceDetails deviceDetails)
        {
            var sb = new System.Text.StringBuilder();
            IcWinDiagnosticReporter.AppendDeviceReportFooter(sb, sessionIdentifier, deviceDetails);
            return sb.ToString();
        }

        #region View Attributes

        /// <summary>
        /// Shared between the find control and InitializeEventing, and created with the view.
        /// </summary>
        private LogFindControlContext _logFindContext = new LogFindControlContext();

        #region Layout

        #region Components
        private IContainer components;

        private SnComboBoxEdit _sendersCombo;
        private LabelControl _viewLabel;
        private SnComboBoxEdit _topCombo;
        private LabelControl _entriesLabel;
        private PanelControl _viewPanel;

        private PanelControl _gridTextLoadingPanel;

        private Solletra.Win.Text.SolletraRichTextBox richTextBox;

        private MVVMContext _mvvmContext;
        private SnGridFindControlContent _findControl;
        /// <summary>
        /// Drives the wait form used by ShowIndicator and HideIndicator.
        /// </summary>
        public DevExpress.XtraSplashScreen.SplashScreenManager _splashScreenManager;
        #endregion
        #region XtraLayouts
        private Solletra.Win.Controls.SnLayoutControl _rootLayoutControl;
        private DevExpress.XtraLayout.LayoutControlGroup _rootLayoutControlGroup;
        private DevExpress.XtraLayout.LayoutControlItem _findLayoutControlItem;

        private DevExpress.XtraLayout.LayoutControlItem _logTextLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem _viewLayoutControlItem;

        /// <summary>
        /// Builds the control tree for the view. The view panel and the find control sit in a
        /// 50-pixel top row, with the view panel in a fixed 320-pixel first column. The log text
        /// panel spans both columns of the second row and fills the remaining space. The splash
        /// manager keeps a wait form open for at least 500 ms before closing.
        /// </summary>
        protected override void InitializeComponent()
        {

            this.components = new System.ComponentModel.Container();
            _splashScreenManager = new DevExpress.XtraSplashScreen.SplashScreenManager(this, typeof(IncuCyteWaitForm), true, true, typeof(System.Windows.Forms.UserControl));

            this._sendersCombo = new Solletra.Win.Controls.SnComboBoxEdit();
            this._rootLayoutControl = new Solletra.Win.Controls.SnLayoutControl();
            this._viewPanel = new DevExpress.XtraEditors.PanelControl();
            this._topCombo = new Solletra.Win.Controls.SnComboBoxEdit();
            this._entriesLabel = new DevExpress.XtraEditors.LabelControl();
            this._viewLabel = new DevExpress.XtraEditors.LabelControl();
            this._gridTextLoadingPanel = new DevExpress.XtraEditors.PanelControl();
            this.richTextBox = new Solletra.Win.Text.SolletraRichTextBox();
            this._findControl = new Solletra.IncuCyte.Win.Controls.SnGridFindControlContent();
            this._rootLayoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this._findLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this._logTextLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this._viewLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this._mvvmContext = new DevExpress.Utils.MVVM.MVVMContext(this.components);
            ((System.ComponentModel.ISupportInitialize) (this._sendersCombo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (this._rootLayoutControl)).BeginInit();
            this._rootLayoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize) (this._viewPanel)).BeginInit();
            this._viewPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize) (this._topCombo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (this._gridTextLoadingPanel)).BeginInit();
            this._gridTextLoadingPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize) (this._rootLayoutControlGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (this._findLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (this._logTextLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (this._viewLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (this._mvvmContext)).BeginInit();
            this.SuspendLayout();
            // 
            // _splashScreenManager
            // 
            this._splashScreenManager.ClosingDelay = 500;
            // 
            // _sendersCombo
            // 
            this._sendersCombo.Location = new System.Drawing.Point(192, 16);
            this._sendersCombo.Name = "_sendersCombo";
            this._sendersCombo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this._sendersCombo.Properties.DropDownRows = 1;
            this._sendersCombo.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this._sendersCombo.Size = new System.Drawing.Size(100, 22);
            this._sendersCombo.TabIndex = 85;
            // 
            // _rootLayoutControl
            // 
            this._rootLayoutControl.AllowCustomization = false;
            this._rootLayoutControl.Controls.Add(this._viewPanel);
            this._rootLayoutControl.Controls.Add(this._gridTextLoadingPanel);
            this._rootLayoutControl.Controls.Add(this._findControl);
            this._rootLayoutControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this._rootLayoutControl.Location = new System.Drawing.Point(0, 0);
            this._rootLayoutControl.Margin = new System.Windows.Forms.Padding(0);
            this._rootLayoutControl.Name = "_rootLayoutControl";
            this._rootLayoutControl.Root = this._rootLayoutControlGroup;
            this._rootLayoutControl.Size = new System.Drawing.Size(1039, 458);
            this._rootLayoutControl.TabIndex = 194;
            this._rootLayoutControl.Text = "snLayoutControl1";
            // 
            // _viewPanel
            // 
            this._viewPanel.Appearance.BackColor = System.Drawing.Color.FromArgb(((int) (((byte) (60)))), ((int) (((byte) (66)))), ((int) (((byte) (69)))));
            this._viewPanel.Appearance.Options.UseBackColor = true;
            this._viewPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this._viewPanel.Controls.Add(this._topCombo);
            this._viewPanel.Controls.Add(this._entriesLabel);
            this._viewPanel.Controls.Add(this._sendersCombo);
            this._viewPanel.Controls.Add(this._viewLabel);
            this._viewPanel.Location = new System.Drawing.Point(0, 0);
            this._viewPanel.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this._viewPanel.LookAndFeel.UseDefaultLookAndFeel = false;
            this._viewPanel.Margin = new System.Windows.Forms.Padding(0);
            this._viewPanel.Name = "_viewPanel";
            this._viewPanel.Size = new System.Drawing.Size(320, 50);
            this._viewPanel.TabIndex = 197;
            // 
            // _topCombo
            // 
            this._topCombo.Location = new System.Drawing.Point(47, 16);
            this._topCombo.Name = "_topCombo";
            this._topCombo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this._topCombo.Properties.DropDownRows = 1;
            this._topCombo.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this._topCombo.Size = new System.Drawing.Size(53, 22);
            this._topCombo.TabIndex = 190;
            // 
            // _entriesLabel
            // 
            this._entriesLabel.Appearance.ForeColor = System.Drawing.Color.White;
            this._entriesLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this._entriesLabel.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this._entriesLabel.Location = new System.Drawing.Point(108, 18);
            this._entriesLabel.Name = "_entriesLabel";
            this._entriesLabel.Size = new System.Drawing.Size(58, 13);
            this._entriesLabel.TabIndex = 191;
            this._entriesLabel.Text = "entries from";
            // 
            // _viewLabel
            // 
            this._viewLabel.Appearance.ForeColor = System.Drawing.Color.WhiteSmoke;
            this._viewLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this._viewLabel.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this._viewLabel.Location = new System.Drawing.Point(10, 18);
            this._viewLabel.Name = "_viewLabel";
            this._viewLabel.Size = new System.Drawing.Size(22, 13);
            this._viewLabel.TabIndex = 88;
            this._viewLabel.Text = "View";
            // 
            // _gridTextLoadingPanel
            // 
            this._gridTextLoadingPanel.Anchor = ((System.Windows.Forms.AnchorStyles) ((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._gridTextLoadingPanel.Controls.Add(this.richTextBox);
            this._gridTextLoadingPanel.Location = new System.Drawing.Point(2, 52);
            this._gridTextLoadingPanel.Name = "_gridTextLoadingPanel";
            this._gridTextLoadingPanel.Size = new System.Drawing.Size(1035, 394);
            this._gridTextLoadingPanel.TabIndex = 193;
            // 
            // richTextBox
            // 
            this.richTextBox.ActiveViewType = DevExpress.XtraRichEdit.RichEditViewType.Simple;
            this.richTextBox.Appearance.Text.Font = new System.Drawing.Font("Lucida Console", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            this.richTextBox.Appearance.Text.Options.UseFont = true;
            this.richTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.richTextBox.Location = new System.Drawing.Point(2, 2);
            this.richTextBox.Name = "richTextBox";
            this.richTextBox.Options.Bookmarks.ConflictNameResolution = DevExpress.XtraRichEdit.ConflictNameAction.Rename;
            this.richTextBox.ReadOnly = true;
            this.richTextBox.Size = new System.Drawing.Size(1031, 390);
            this.richTextBox.TabIndex = 194;
            this.richTextBox.TabStop = false;
            // 
            // _findControl
            // 
            this._findControl.BackColor = System.Drawing.Color.FromArgb(((int) (((byte) (60)))), ((int) (((byte) (66)))), ((int) (((byte) (69)))));
            this._findControl.GroupingTooltip = "Group rows by user";
            this._findControl.Location = new System.Drawing.Point(320, 0);
            this._findControl.Name = "_findControl";
            this._findControl.Size = new System.Drawing.Size(719, 50);
            this._findControl.TabIndex = 192;
            // 
            // _rootLayoutControlGroup
            // 
            this._rootLayoutControlGroup.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this._rootLayoutControlGroup.GroupBordersVisible = false;
            this._rootLayoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this._findLayoutControlItem,
            this._logTextLayoutControlItem,
            this._viewLayoutControlItem});
            this._rootLayoutControlGroup.LayoutMode = DevExpress.XtraLayout.Utils.LayoutMode.Table;
            this._rootLayoutControlGroup.Location = new System.Drawing.Point(0, 0);
            this._rootLayoutControlGroup.Name = "_rootLayoutControlGroup";
            DevExpress.XtraLayout.ColumnDefinition columnDefinition1 = new DevExpress.XtraLayout.ColumnDefinition();
            columnDefinition1.SizeType = System.Windows.Forms.SizeType.Absolute;
            columnDefinition1.Width = 320;
            DevExpress.XtraLayout.ColumnDefinition columnDefinition2 = new DevExpress.XtraLayout.ColumnDefinition();
            columnDefinition2.SizeType = System.Windows.Forms.SizeType.Percent;
            columnDefinition2.Width = 100;
            this._rootLayoutControlGroup.OptionsTableLayoutGroup.ColumnDefinitions.AddRange(new DevExpress.XtraLayout.ColumnDefinition[] {
            columnDefinition1,
            columnDefinition2});
            DevExpress.XtraLayout.RowDefinition rowDefinition1 = new DevExpress.XtraLayout.RowDefinition();
            rowDefinition1.Height = 50;
            rowDefinition1.SizeType = System.Windows.Forms.SizeType.Absolute;
            DevExpress.XtraLayout.RowDefinition rowDefinition2 = new DevExpress.XtraLayout.RowDefinition();
            rowDefinition2.Height = 100;
            rowDefinition2.SizeType = System.Windows.Forms.SizeType.Percent;
            this._rootLayoutControlGroup.OptionsTableLayoutGroup.RowDefinitions.AddRange(new DevExpress.XtraLayout.RowDefinition[] {
            rowDefinition1,
            rowDefinition2});
            this._rootLayoutControlGroup.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 10);
            this._rootLayoutControlGroup.Size = new System.Drawing.Size(1039, 458);
            this._rootLayoutControlGroup.TextVisible = false;
            // 
            // _findLayoutControlItem
            // 
            this._findLayoutControlItem.Control = this._findControl;
            this._findLayoutControlItem.Location = new System.Drawing.Point(320, 0);
            this._findLayoutControlItem.Name = "_findLayoutControlItem";
            this._findLayoutControlItem.OptionsTableLayoutItem.ColumnIndex = 1;
            this._findLayoutControlItem.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this._findLayoutControlItem.Size = new System.Drawing.Size(719, 50);
            this._findLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this._findLayoutControlItem.TextVisible = false;
            // 
            // _logTextLayoutControlItem
            // 
            this._logTextLayoutControlItem.Control = this._gridTextLoadingPanel;
            this._logTextLayoutControlItem.Location = new System.Drawing.Point(0, 50);
            this._logTextLayoutControlItem.Name = "_logTextLayoutControlItem";
            this._logTextLayoutControlItem.OptionsTableLayoutItem.ColumnSpan = 2;
            this._logTextLayoutControlItem.OptionsTableLayoutItem.RowIndex = 1;
            this._logTextLayoutControlItem.Size = new System.Drawing.Size(1039, 398);
            this._logTextLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this._logTextLayoutControlItem.TextVisible = false;
            // 
            // _viewLayoutControlItem
            // 
            this._viewLayoutControlItem.Control = this._viewPanel;
            this._viewLayoutControlItem.Location = new System.Drawing.Point(0, 0);
            this._viewLayoutControlItem.Name = "_viewLayoutControlItem";
            this._viewLayoutControlItem.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this._viewLayoutControlItem.Size = new System.Drawing.Size(320, 50);
            this._viewLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this._viewLayoutControlItem.TextVisible = false;
            // 
            // _mvvmContext
            // 
            this._mvvmContext.ContainerControl = this;
            this._mvvmContext.ViewModelType = typeof(Solletra.IncuCyte.Client.Mvvm.ViewModels.Status.LogsViewModel);
            // 
            // LogsView
            // 
            this.Appearance.BackColor = System.Drawing.Color.FromArgb(((int) (((byte) (235)))), ((int) (((byte) (236)))), ((int) (((byte) (239)))));
            this.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            this.Appearance.Options.UseBackColor = true;
            this.Appearance.Options.UseFont = true;
            this.Controls.Add(this._rootLayoutControl);
            this.Name = "LogsView";
            this.Size = new System.Drawing.Size(1039, 458);
            ((System.ComponentModel.ISupportInitialize) (this._sendersCombo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this._rootLayoutControl)).EndInit();
            this._rootLayoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize) (this._viewPanel)).EndInit();
            this._viewPanel.ResumeLayout(false);
            this._viewPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize) (this._topCombo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this._gridTextLoadingPanel)).EndInit();
            this._gridTextLoadingPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize) (this._rootLayoutControlGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this._findLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this._logTextLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this._viewLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this._mvvmContext)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        #endregion

        #endregion
    }
}
