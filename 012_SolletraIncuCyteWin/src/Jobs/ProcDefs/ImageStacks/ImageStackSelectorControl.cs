/*
 * Lets the user step through the image stacks of a ProcDef's stack set one at a time, showing
 * vessel, scan time and image site for the current one, and lets them add or remove stacks.
 * LoadContext builds a parallel ImageStackSet from the ProcDef stacks, using optics settings from
 * the API given to SetApi, which must therefore be set first; it then resets the position and
 * selects a stack. The navigation buttons, NextStack and PreviousStack move a 1-based index that
 * is mirrored in a label and fed to SelectImageStack, which raises events so owners can swap the
 * shown images. Preview results and clear requests replace or dispose images held in the parallel
 * set. Adding runs a blocking wizard and removing edits the ProcDef's stack set; both then reload
 * the context and raise their own events.
 */
using System;
using System.Windows.Forms;
using Solletra.FlowControl;
using Solletra.IncuCyte.Apis;
using System.Collections.Generic;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Win.Controls;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.Win.Forms;
using Solletra.Drawing;
using Solletra.IncuCyte.Models.Domain.Jobs.ProcDefs.ImageStacks;
using System.Linq;
using Solletra.IncuCyte.Models.Domain.Vessels;
using DevExpress.Mvvm;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Win.Analysis.Creation.Contexts;
using Solletra.IncuCyte.Win.Analysis.Creation.Wizards;
using Solletra.Win.Controls;
using Solletra.IncuCyte.Client.Mvvm.Services.Messaging;
using Solletra.IncuCyte.Models.Domain.Images.ImageStacks;
using Solletra.IncuCyte.Rules;
using Solletra.IncuCyte.Models.Data.Interfaces;
using Solletra.IncuCyte.Models.Devices.Optics;

namespace Solletra.IncuCyte.Win.Jobs.ProcDefs.ImageStacks
{
    public partial class ImageStackSelectorControl : IcControlBase
    {
        /// <summary>
        /// Raised before the selection moves, with the old stack (null on the first selection or
        /// after a removal) and the new one; it fires before the old stack's payloads are cleared.
        /// Like the two events below, it starts with an empty handler, so it can be raised without
        /// a null check.
        /// </summary>
        public event Action<ImageStack, ImageStack> BeforeSelectedStackChangesFromTo = (a, b) => { };
        /// <summary>
        /// Carries the stack set, the selected ImageStack, the name context, the demo API, the
        /// ProcDef, the matching ProcDef stack and the vessel label text. A cleared selection is
        /// signalled by six nulls and an empty string.
        /// </summary>
        public event Action<ProcDefImageStackSet, ImageStack, 
            IProcDefObjectNameContext, IDeepViewDemoApi, ProcDef, ProcDefImageStack, string> SelectedStackChanged = 
            (a, b, c, d, e, f, g) => { };
        public event Action<ImageStackSet> ImageStackSetLoaded = a => { };

        ProcDef ProcDef;
        IProcDefObjectNameContext _objectNameCache;
        bool _clearPhaseModelOnStacksEdit;
        /// <summary>
        /// Derived from ProcDef on every read, so it becomes null as soon as ClearContext drops
        /// ProcDef.
        /// </summary>
        private ProcDefImageStackSet StackSet => ProcDef?.StackSet;
        /// <summary>
        /// Built by InitImageStackSet in the same order as StackSet.Stacks, so position n here
        /// matches position n there; SelectImageStack relies on this when it indexes by position.
        /// </summary>
        private ImageStackSet _iSet;
        private readonly Muteable _mute;
        private bool _isPreviewing;
        /// <summary>
        /// 1-based position of the current stack, from 1 to the stack count; it is 0 only briefly
        /// while a removal resets the selection.
        /// </summary>
        private int _selectedIndex;
        private ImageStack _selectedStack;
        private IImageStackSelectionApi _api;
        private bool _showAddButton;

        public ImageStackSelectorControl() : base()
        {
            _mute = new Muteable();
            btnNextScan.Click += btnNextScan_Click;
            btnPreviousScan.Click += btnPreviousScan_Click;
            btnFirstScan.Click += btnFirstScan_Click;
            btnLastScan.Click += btnLastScan_Click;
            // The vessel label's super tip is set once here and then kept equal to the label text
            // on every text change.
            _vesselLbl.SetSuperTip(_vesselLbl.Text);
            _vesselLbl.TextChanged += ( sender, e) => { _vesselLbl.SetSuperTip(_vesselLbl.Text); };
            InitializeStyles();
            // With ShowAddButton still false, this shrinks the designer sizes by one button width:
            // 316 - 32 = 284 for the control and 305 - 32 = 273 for the button panel.
            UpdateLayout();
        }

        /// <summary>
        /// Replaces the designer appearances at run time, so colours set in the designer, such as
        /// DarkRed on the remove button, are overridden here.
        /// </summary>
        void InitializeStyles()
        {
            InitializeDirectionButton(btnNextScan);
            InitializeDirectionButton(btnPreviousScan);
            InitializeDirectionButton(btnFirstScan);
            InitializeDirectionButton(btnLastScan);
            InitializeDirectionButton(_addImageButton);
            InitializeRedButton(_RemoveImageStackButton);
        }

        void InitializeDirectionButton(SnClickableUltraFlatButton button)
        {
            button.UseDefinedAppearances = true;
            button.Appearance.BackColor = System.Drawing.Color.Black;
            button.Appearance.Font = Solletra.Win.SolletraWinConstants.Button.Font;
            button.Appearance.ForeColor = System.Drawing.Color.White;
            button.AppearanceDisabled.ForeColor = System.Drawing.Color.DimGray;
            button.AppearanceHovered.ForeColor = SolletraConstants.S3GuiBlue;
        }
        void InitializeRedButton(SnClickableUltraFlatButton button)
        {
            button.UseDefinedAppearances = true;
            button.Appearance.BackColor = System.Drawing.Color.Black;
            button.Appearance.Font = Solletra.Win.SolletraWinConstants.Button.Font;
            button.Appearance.ForeColor = System.Drawing.Color.Firebrick;
            button.AppearanceDisabled.ForeColor = System.Drawing.Color.DimGray;
            button.AppearanceHovered.ForeColor = SolletraConstants.S3GuiBlue;
        }

        protected override void OnEnabledChanged(EventArgs e)
        {
            base.OnEnabledChanged(e);
            // Disabling turns off all four navigation buttons. Enabling does not simply turn them
            // back on; it recomputes them from the current position. The add and remove buttons
            // are left untouched either way.
            if (!Enabled)
            {
                btnNextScan.Enabled = Enabled;
                btnPreviousScan.Enabled = Enabled;
                btnFirstScan.Enabled = Enabled;
                btnLastScan.Enabled = Enabled;
            }
            else
                ManageButtonStates();
        }

        public void SetApi(IImageStackSelectionApi api)
        {
            _api = api;
        }

        /// <summary>
        /// Binds the control to a ProcDef and rebuilds everything from it. The selection mode picks
        /// whether the first or the last stack is selected. The API must already be set, because
        /// InitImageStackSet asks it for each vessel's optics settings.
        /// </summary>
        public void LoadContext(ProcDef pdef, IProcDefObjectNameContext objectNames, bool clearPhaseModelOnStacksEdit, ImageStackSelectionMode stackSelectionMode = ImageStackSelectionMode.First)
        {
            Enabled = true;
            _stackValEdit.Visible = true;
            ProcDef = pdef;
            _objectNameCache = objectNames;
            _clearPhaseModelOnStacksEdit = clearPhaseModelOnStacksEdit;
            InitImageStackSet();
            InitUi();

            // InitUi has just reset the position to 1; Last mode overrides both the index and the
            // label, and does nothing when there are no stacks. For example, with 4 stacks the
            // index and the label both become 4.
            if (stackSelectionMode == ImageStackSelectionMode.Last)
            {
                var totalStackSets = StackSet.Stacks.Count();
                if (totalStackSets > 0)
                {
                    _selectedIndex = totalStackSets;
                    _stackValEdit.Text = System.Convert.ToString(totalStackSets);
                }
            }
            // SelectImageStack toggles Enabled off and on, which runs ManageButtonStates through
            // OnEnabledChanged, so the buttons match the position chosen above.
            SelectImageStack();
            UpdateToolTip();
        }

        /// <summary>
        /// Unbinds the control and raises a cleared SelectedStackChanged. Setting Enabled to false
        /// disables the navigation buttons through OnEnabledChanged.
        /// </summary>
        public void ClearContext()
        {
            ProcDef = null;
            _totalStackSetsLbl.Text = "";
            Enabled = false;
            SelectedStackChanged(null, null, null, null, null, null, string.Empty);
            _vesselLbl.Text = "";
            _imageSiteLbl.Text = "";
            _timeLabel.Text = "";
            _stackValEdit.Visible = false;
            _stackInfoPanel.SetSuperTip(String.Empty);
        }

        /// <summary>
        /// Marks a preview as running. SelectImageStack then leaves the control disabled until
        /// PreviewCompleted is called.
        /// </summary>
        public void BeginPreview()
        {
            Enabled = false;
            _isPreviewing = true;
        }

        public void PreviewCompleted()
        {
            Enabled = true;
            _isPreviewing = false;
        }

        /// <summary>
        /// Reads the position from the label text rather than from _selectedIndex; the two are kept
        /// equal by InitUi, LoadContext and UpdateSelectedVal.
        /// </summary>
        public ProcDefImageStack CurrentProcDefImageStack
        {
            get
            {
                if (StackSet == null) return null;

                return StackSet.Stacks.ElementAt(int.Parse(_stackValEdit.Text) - 1);
            }
        }

        /// <summary>
        /// Looks up the ImageStack that matches the current ProcDef stack in the parallel set,
        /// rather than indexing it by position.
        /// </summary>
        public ImageStack CurrentImageStack
        {
            get
            {
                if (_iSet == null) return null;

                var currentStack = CurrentProcDefImageStack;
                return _iSet.Stacks.GetImageStack(currentStack);
            }
        }

        /// <summary>
        /// Because the index is 1-based, ElementAt(_selectedIndex) is the next stack and
        /// ElementAt(_selectedIndex - 2) is the previous one. For example, at position 3 the next
        /// is element 3 (the fourth stack) and the previous is element 1 (the second stack).
        /// </summary>
        public ScanDateTime NextScanDateTime
        {
            get
            {
                if (AtLastTime) return null;
                return StackSet.Stacks.ElementAt(_selectedIndex).Identifier.ScanDateTime;
            }
        }

        public ScanDateTime PreviousScanDateTime
        {
            get
            {
                if (AtFirstTime) return null;
                return StackSet.Stacks.ElementAt(_selectedIndex - 2).Identifier.ScanDateTime;
            }
        }

        /// <summary>
        /// Both checks compare the 1-based index, so a single-stack set is at the first and at the
        /// last time at once.
        /// </summary>
        public bool AtLastTime { get { return _selectedIndex == StackSet.Stacks.Count(); } }
        public bool AtFirstTime { get { return _selectedIndex == 1; } }

        /// <summary>
        /// Creates one ImageStack per ProcDef stack, each carrying the stack set's image size and
        /// the optics settings of its vessel. It then raises ImageStackSetLoaded with the new set.
        /// </summary>
        void InitImageStackSet()
        {
            _iSet = new ImageStackSet(StackSet.Name, StackSet.ID);
            _iSet.Stacks.Clear();
            foreach (var stack in StackSet.Stacks)
            {
                OpticsConfig scanConfig = _api.GetScanOpticsConfig(stack.StackVessel.DataVessel.VesselID);

                var imageStack = new ImageStack(stack, StackSet.ImageSize, scanConfig);
                _iSet.Stacks.Add(imageStack);
            }

            ImageStackSetLoaded(_iSet);
        }

        /// <summary>
        /// Shows the total stack count, resets the position to 1 and recomputes the button states.
        /// </summary>
        void InitUi()
        {
            var numberOfStackSets = StackSet.Stacks.Count();
            _totalStackSetsLbl.Text = numberOfStackSets.ToString();
            // With no stacks the whole button panel is disabled, since there is nothing to step
            // through; it is enabled again once stacks are added (Add Image(s) reloads through here).
            pnlButtons.Enabled = numberOfStackSets > 0;
            _selectedIndex = 1;
            // The label text is changed inside a Mute scope on _mute.
            using (new Mute(_mute))
                _stackValEdit.Text = _selectedIndex.ToString();
            ManageButtonStates();
        }

        /// <summary>
        /// The same three-line tip (vessel, time, site) is applied to the panel and to each label
        /// in it, so hovering anywhere over the "n of m" area shows it.
        /// </summary>
        void UpdateToolTip()
        {
            var tip = _vesselLbl.Text + "\n" + _timeLabel.Text + "\n" + _imageSiteLbl.Text;
            _stackInfoPanel.SetSuperTip(tip);
            _stackValEdit.ToolTip = tip;
            label1.ToolTip = tip;
            _totalStackSetsLbl.ToolTip = tip;
        }

        /// <summary>
        /// Does nothing but report a cleared selection when the index is out of range, for example
        /// at 0 after the last stack is removed.
        /// </summary>
        void SelectImageStack()
        {
            using (new CursorChangeRestorer())
            {
                if (_selectedIndex > 0 && _selectedIndex <= StackSet.Stacks.Count())
                {
                    // The parallel set is indexed by the label value minus one; for label "2" this
                    // is element 1.
                    var selectedIssStack = _iSet.Stacks.ElementAt(int.Parse(_stackValEdit.Text) - 1);
                    SetUiStackDetails();
                    try
                    {
                        // Disabling the control while handlers run also disables the navigation
                        // buttons through OnEnabledChanged.
                        Enabled = false;
                        BeforeSelectedStackChangesFromTo(_selectedStack, selectedIssStack);
                        // The old stack's payloads are cleared only after
                        // BeforeSelectedStackChangesFromTo has seen it.
                        _selectedStack?.ClearScanVesselImagePayloads();

                        _selectedStack = selectedIssStack;
                        SelectedStackChanged(StackSet, _selectedStack, _objectNameCache, _api.DeepViewDemoApi(), ProcDef, CurrentProcDefImageStack, VesselDisplayText);
                    }
                    finally
                    {
                        // During a preview the control stays disabled. Otherwise re-enabling it
                        // recomputes the button states.
                        if (!_isPreviewing)
                            Enabled = true;
                    }
                }
                else
                {
                    SelectedStackChanged(null, null, null, null, null, null, String.Empty);
                }
            }
        }

        /// <summary>
        /// Fills the vessel, time and site labels from the current ProcDef stack. If there is none,
        /// the whole context is cleared instead.
        /// </summary>
        void SetUiStackDetails()
        {
            var pdStack = CurrentProcDefImageStack;
            if (pdStack == null)
            {
                ClearContext();
                return;
            }
            var stackVes = pdStack.StackVessel;
            _vesselLbl.Text = stackVes.DataVesselDoc.Name;
            _timeLabel.Text = ScanTimeString(pdStack);
            var ident = pdStack.Identifier;
            var rowId = ident.Swell.RowString;
            var colId = ident.Swell.ColumnString;
            // With chip info the site is shown as row, column and chip centre, such as "B3 @
            // (120,45)"; without it, as row, column and site, such as "B3-2".
            if (pdStack.ChipInfo != null)
            {
                var ulPoint = pdStack.ChipInfo.GetCenter();
                _imageSiteLbl.Text = Solletra.StringExtensions.FormatSafe("{0}{1} @ ({2},{3})", rowId, colId,
                    ulPoint.X, ulPoint.Y);
            }
            else
            {
                _imageSiteLbl.Text = Solletra.StringExtensions.FormatSafe("{0}{1}-{2}", rowId, colId,
                    ident.SwellSite.ToString());
            }
            UpdateToolTip();
        }

        public string VesselDisplayText { get { return _vesselLbl.Text; } }
        public string TimeDisplayText { get { return _timeLabel.Text; } }
        public string ImageSiteDisplayText { get { return _imageSiteLbl.Text; } }

        /// <summary>
        /// Shows the time elapsed since the vessel's first scan when that is known; otherwise it
        /// shows the stack's own scan time. For example, a first scan at 10:00 and a stack scan at
        /// 12:30 give a span of 2h30m, which FormatRelativeTime then renders.
        /// </summary>
        string ScanTimeString(ProcDefImageStack pdStack)
        {
            if (pdStack.StackVessel.DataVessel.FirstScanDateTime.HasValue)
            {
                var imageTime = pdStack.StackVessel.DataVessel.FirstScanDateTime.Value;
                return (pdStack.Identifier.ScanDateTime.ToDateTime() - imageTime).FormatRelativeTime(false, false, true);
            }
            else
                return pdStack.Identifier.ScanDateTime.ToString();
        }

        /// <summary>
        /// Starts with every button off and then turns on only what the position allows. With 3
        /// stacks: at position 1 only next and last are on, at 2 all four are on, and at 3 only
        /// previous and first. With no stacks none are on.
        /// </summary>
        void ManageButtonStates()
        {
            btnPreviousScan.Enabled = false;
            btnNextScan.Enabled = false;
            btnFirstScan.Enabled = false;
            btnLastScan.Enabled = false;

            if (_selectedIndex > 1)
            {
                btnPreviousScan.Enabled = true;
                btnFirstScan.Enabled = true;
            }
            if (StackSet != null && StackSet.Stacks != null && _selectedIndex < StackSet.Stacks.Count())
            {
                btnNextScan.Enabled = true;
                btnLastScan.Enabled = true;
            }
        }

        void btnFirstScan_Click(object sender, EventArgs e)
        {
            _selectedIndex = 1;
            UpdateSelectedVal();
        }
        void btnPreviousScan_Click(object sender, EventArgs e)
        {
            PreviousStack();
        }
        void btnNextScan_Click(object sender, EventArgs e)
        {
            NextStack();
        }
        /// <summary>
        /// With no stacks this sets the index to 0, and UpdateSelectedVal then reports a cleared
        /// selection.
        /// </summary>
        void btnLastScan_Click(object sender, EventArgs e)
        {
            _selectedIndex = StackSet.Stacks.Count();
            UpdateSelectedVal();
        }

        /// <summary>
        /// The label is written only for an in-range index. An out-of-range index keeps the old
        /// label, and SelectImageStack treats it as no selection.
        /// </summary>
        void UpdateSelectedVal()
        {
            if (_selectedIndex > 0 && _selectedIndex <= StackSet.Stacks.Count())
            {
                _stackValEdit.Text = _selectedIndex.ToString();
            }
            SelectImageStack();
        }

        /// <summary>
        /// Finds every stack in the parallel set whose extended identifier matches the preview
        /// result. It disposes that stack's images and refills it with the preview's images; if the
        /// stack is the selected one, it is reselected so that handlers receive the new images.
        /// </summary>
        public void UpdateImageStacks(PreviewResult previewResult)
        {
            var newImageStack = previewResult.Stack;
            if (_iSet != null)
                foreach (var iss in _iSet.Stacks)
                {
                    if (iss.EqualIdentifierExtended(newImageStack))
                    {
                        ImageStack.ClearAndDisposeAlysImages(iss);
                        iss.Images.AddRange(newImageStack.Images.AllAlysImages());

                        if (iss.EqualIdentifierExtended(_selectedStack))
                            SelectImageStack();
                    }
                }
        }

        public void EnablePreviewCaption()
        {
        }

        public void ClearJobImages(ProcDefImageStackSet deleteSet = null)
        {
            ClearJobImages(true, deleteSet);
        }

        /// <summary>
        /// The select flag decides whether clearing the selected stack also reselects it, so
        /// handlers are told its images are gone. ClearJobImagesWithoutSelection passes false.
        /// </summary>
        private void ClearJobImages(bool select, ProcDefImageStackSet deleteSet = null)
        {
            if (_iSet == null)
                return;
            var iss = _iSet;
            var stacks = GetStacksForIdentifiers(iss, deleteSet);

            foreach (var stack in stacks)
            {
                ImageStack.ClearAndDisposeAlysImages(stack);
                if (select && stack.EqualIdentifierExtended(_selectedStack))
                    SelectImageStack();
            }
        }

        /// <summary>
        /// A null deleteSet stands for every stack in the set. Otherwise stacks are matched on both
        /// identifier and chip info against each stack in deleteSet.
        /// </summary>
        private List<ImageStack> GetStacksForIdentifiers(ImageStackSet iss, ProcDefImageStackSet deleteSet)
        {
            if (deleteSet == null) return iss.Stacks;

            var list = new List<ImageStack>();

            if (deleteSet.Stacks != null)
                foreach (var stack in deleteSet.Stacks)
                {
                    var matches = iss.Stacks.
                        Where(s => ScanVesselImageStackIdentifier.EqualsIdentifierExtended(s.Identifier, s.ChipInfo, stack.Identifier, stack.ChipInfo));

                    list.AddRange(matches);
                }

            return list;
        }

        public void ClearJobImagesWithoutSelection(ProcDefImageStackSet deleteSet)
        {
            ClearJobImages(false, deleteSet);
        }

        /// <summary>
        /// Returns true as soon as one stack has no result that is not stale. For example, with
        /// stacks A and B, a fresh result for A and only a stale one for B give true. An empty set
        /// gives false.
        /// </summary>
        public bool AnyUnpreviewedStacks(List<PreviewResult> previewResults)
        {
            foreach (var s in _iSet.Stacks)
            {
                var prev = previewResults
                    .Where(p => p.Stack.EqualIdentifierExtended(s))
                    .Any(p => !p.Stale);

                if (!prev) return true;
            }
            return false;
        }

        void LaunchImageStackNavigator()
        {
            // The whole top-level window is disabled while the checks and the wizard run.
            using (new ControlDisableEnabler(this.TopLevelControl))
            {
                if (!CurrentUserHasPermissionToAddRemoveStack())
                {
                    ServiceContainer.Default.GetRequiredService<IAnalysisJobMessageService>().CurrentUserDoesNotHavePermissionToAddOrRemoveProcDefImages(this.TopLevelControl);
                    return;
                }

                // For job types that can reuse a training model, the user must confirm that adding
                // images will cause retraining.
                if (ProcDef.JobType.AllowsReUseOfTrainingModel)
                {
                    if (!ServiceContainer.Default.GetRequiredService<IAnalysisJobMessageService>().AddingImagesWillCauseRetraining(this.TopLevelControl))
                        return;
                }

                var wizApi = _api.AddProcDefImageStackWizardApi();
                // With fewer than two donor vessels and a primary vessel set, the wizard is not
                // opened and a no-donors message is shown instead.
                if (wizApi.SelectProcDefImageStackDonorVesselBaseApi().GetProcDefImageStackDonorVessels(ProcDef).Count() < 2)
                {
                    if (PrimaryVesselID.HasValue)
                    {
                        ServiceContainer.Default.GetRequiredService<IAnalysisJobMessageService>().ProcDefNoVesselDonors(this);
                        return;
                    }
                }
                int numImagesAddedAlready = StackSet.Stacks.Count();
                var context = new AddProcDefImageStackWizardContext(wizApi, ParentForm, ProcDef, numImagesAddedAlready, PrimaryVesselID);
                context.ClearProcDefPhaseModelOnStacksEdit = _clearPhaseModelOnStacksEdit;
                var wizard = new AddProcDefImageStackWizard(context);

                // Blocks until the wizard closes; only a completed run changes anything.
                wizard.DoItBlocking();

                if (context.CompletedNotCanceled)
                {
                    if (ImagesAddedToSelection == null)
                        ImagesAddedToSelection = new List<DvImageCollectionSelectionInfo>();

                    var hadDuplicates = false;
                    // Walks backwards so that RemoveAt does not shift the entries still to be
                    // checked. An identifier is dropped if it is already in ImagesAddedToSelection
                    // from an earlier run.
                    for (int i = context.SelectedImageStackIdentifiers.Count-1; i > -1; i--)
                    {
                        var sis = context.SelectedImageStackIdentifiers[i];
                        var set = sis.ToProcDefImageStackIdentifier();
                        // Select(n => true).FirstOrDefault() gives true when any entry matches and
                        // false, the bool default, when none does.
                        if (ImagesAddedToSelection.Where(n => n.ToProcDefImageStackIdentifier().Equals(set)).Select(n => true).FirstOrDefault())
                        {
                            context.SelectedImageStackIdentifiers.RemoveAt(i);
                            hadDuplicates = true;
                        }
                    }

                    if (hadDuplicates)
                        ServiceContainer.Default.GetRequiredService<IAnalysisJobMessageService>().ProcDefAddImageStackDuplicates(this);

                    if (context.SelectedImageStackIdentifiers.Count > 0)
                    {
                        ImagesAddedToSelection.AddRange(context.SelectedImageStackIdentifiers);
                        // Records the vessel of the most recent addition that kept at least one
                        // image.
                        ImageAdditionsVesselID = context.SelectedScanVessel.ID();
                    }
                    // Reloads even if every pick was a duplicate. Last mode selects the last stack
                    // in the reloaded set.
                    LoadContext(ProcDef, _objectNameCache, _clearPhaseModelOnStacksEdit, ImageStackSelectionMode.Last);
                    OnImageStackAdded();
                }
            }
        }

        public void LaunchAddImageStack()
        {
            LaunchImageStackNavigator();
        }

        private void _addImageButton_Click(object sender, EventArgs e)
        {
            LaunchAddImageStack();
        }

        public event Action ImageStackAdded;

        /// <summary>
        /// Raised after the reload, so handlers see the updated stack set.
        /// </summary>
        protected virtual void OnImageStackAdded()
        {
            var handler = ImageStackAdded;
            if (handler != null) handler();
        }

        public event Action<ImageStack> ImageStackRemoved;

        protected virtual void OnImageStackRemoved(ImageStack removeStack)
        {
            var handler = ImageStackRemoved;
            if (handler != null) handler(removeStack);
        }

        /// <summary>
        /// UpdateLayout runs only on a real change, so each call adds or removes exactly one button
        /// width.
        /// </summary>
        public bool ShowAddButton
        {
            get { return _showAddButton; }
            set
            {
                if(_showAddButton != value)
                {
                    _showAddButton = value;
                    UpdateLayout();
                }
            }
        }

        public void UpdateLayout()
        {
            _addImageButton.Visible = _showAddButton;
            // Shown adds the add button's width (32 in the designer) to both the button panel and
            // the control; hidden subtracts it.
            int signOfResize = _showAddButton ? 1 : -1;
            pnlButtons.Size = new System.Drawing.Size(pnlButtons.Width + signOfResize * _addImageButton.Width, pnlButtons.Height);
            Size = new System.Drawing.Size(Width + signOfResize * _addImageButton.Width, Height);
        }

        public int? PrimaryVesselID { get; set; }

        /// <summary>
        /// Accumulates across wizard runs; it is created on the first completed add and trimmed
        /// when a stack is removed.
        /// </summary>
        public List<DvImageCollectionSelectionInfo> ImagesAddedToSelection { get; private set; }

        public int ImageAdditionsVesselID { get; private set; }

        /// <summary>
        /// Returns false with no API or no ProcDef; otherwise the permission rule decides for the
        /// current user.
        /// </summary>
        bool CurrentUserHasPermissionToAddRemoveStack()
        {
            if (_api == null || ProcDef == null) return false;

            return IcPermissionRules.UserMayAddOrRemoveProcDefImageStack(_api.CurrentUser(), ProcDef);
        }

        private void _RemoveImageStackButton_Click(object sender, EventArgs e)
        {
            var pdef = ProcDef;
            var stack = CurrentProcDefImageStack;

            // Take(2) confirms there is exactly one stack without counting them all; the only
            // stack cannot be removed.
            if (ProcDef.StackSet.Stacks.Take(2).Count() == 1)
            {
                ServiceContainer.Default.GetRequiredService<IAnalysisJobMessageService>().YouMayNotRemoveTheOnlyProcDefImageStack(this.TopLevelControl);
                return;
            }

            if (!CurrentUserHasPermissionToAddRemoveStack())
            {
                ServiceContainer.Default.GetRequiredService<IAnalysisJobMessageService>().CurrentUserDoesNotHavePermissionToAddOrRemoveProcDefImages(this.TopLevelControl);
                return;
            }

            if (!ServiceContainer.Default.GetRequiredService<IAnalysisJobMessageService>().ConfirmRemoveProcDefImageStack(this.TopLevelControl, pdef.AllowsReUseOfTrainingModel))
                return;

            // The images are disposed before the stack is removed from the ProcDef, and
            // ImageStackRemoved receives the now-emptied image stack.
            if (_iSet?.Stacks != null)
            {
                var iStackToRemove = _iSet.Stacks.GetImageStack(stack);
                if (iStackToRemove != null)
                {
                    ImageStack.ClearAndDisposeAlysImages(iStackToRemove);

                    pdef.StackSet.RemoveStack(stack.StackIdentifier, _clearPhaseModelOnStacksEdit);
                    // Drops the matching entry so that a later add of the same stack is not
                    // rejected as a duplicate.
                    ImagesAddedToSelection?.RemoveAll(x => x.ToProcDefImageStackIdentifier().Identifier.Equals(stack.Identifier));
                    OnImageStackRemoved(iStackToRemove);
                }
                // Clearing _selectedStack first means SelectImageStack will not clear the payloads
                // of the removed stack, and BeforeSelectedStackChangesFromTo receives null as the
                // old stack.
                _selectedIndex = 0;
                _selectedStack = null;
                SelectedStackChanged(null, null, null, null, null, null, String.Empty);
                LoadContext(pdef, _objectNameCache, _clearPhaseModelOnStacksEdit, ImageStackSelectionMode.First);
            }
        }

        /// <summary>
        /// Both steppers do nothing at the ends of the range, so callers need not check AtLastTime
        /// or AtFirstTime first.
        /// </summary>
        public void NextStack()
        {
            if(AtLastTime)
                return;

            _selectedIndex++;
            UpdateSelectedVal();
        }

        public void PreviousStack()
        {
            if(AtFirstTime)
                return;

            _selectedIndex--;
            UpdateSelectedVal();
        }
    }
}
