/*
 * A narrow vertical toolbar for a vessel image view, bound by LoadContext to an
 * IVesselImageControlsContext. Button clicks and check changes are forwarded to that context. Its
 * ZoomLevelChanged, VesselChanged and ScanAdded events enable or disable the zoom and time
 * buttons. The slideshow runs as a loop between two objects: DvSlideshowManager raises Next, which
 * stops the manager and moves the context to another time. The context's DoneLoading then starts
 * the manager again, so each step waits until the new scan has loaded. LoadContext must run before
 * any click, tooltip or PreviewCompleted call, because those paths read _uiState.
 */
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using Solletra;
using Solletra.IncuCyte.Models;
using Solletra.IncuCyte.Models.Domain.VesselViewing;
using Solletra.IncuCyte.Win.Properties;
using Solletra.IncuCyte.Win.VesselViewing.DeepViews.FlyoutControls;
using Solletra.Win.Controls;
using System;
using System.Windows.Forms;

namespace Solletra.IncuCyte.Win.VesselViewing.DeepViews
{
    public partial class DvImageControls : UserControl
    {
        /// <summary>
        /// One image manager per plain button, each bound to its button in InitButtons; _slideShow
        /// is bound again whenever the slideshow image is swapped.
        /// </summary>
        private readonly DvFlyoutButtonImageManager
            _zIn = new DvFlyoutButtonImageManager(),
            _zOut = new DvFlyoutButtonImageManager(),
            _home = new DvFlyoutButtonImageManager(),
            _nextTime = new DvFlyoutButtonImageManager(),
            _prevTime = new DvFlyoutButtonImageManager(),
            _slideShow = new DvFlyoutButtonImageManager();

        private IVesselImageControlsContext _uiState;
        /// <summary>
        /// Remembers where the slideshow button sat in the flow layout when it was removed, so
        /// re-adding it puts it back in the same slot.
        /// </summary>
        private int _slideShowButtonIndex;
        private ToolTipController _tt;

        public DvImageControls()
        {
            InitializeComponent();
            InitToolTip();
            InitButtons();
        }

        private void InitButtons()
        {
            _zIn.LoadContext(_zmInBtn);
            _zOut.LoadContext(_zmOutBtn);
            _home.LoadContext(_fullVesselBtn);
            _nextTime.LoadContext(_nxtTimeBtn);
            _prevTime.LoadContext(_prevTimeBtn);
            _slideShow.LoadContext(_slideShowButton);
        }

        #region PreviewRegion

        /// <summary>
        /// While true, zoom-state updates from the context are ignored; PreviewCompleted clears it
        /// and then re-syncs the zoom buttons at once.
        /// </summary>
        private bool _previewing;

        public void BeginPreview()
        {
            _previewing = true;
            Enabled = false;
        }

        public void PreviewCompleted()
        {
            _previewing = false;
            Enabled = true;
            _uiState_ZoomLevelChanged();
        }

        #endregion PreviewRegion

        /// <summary>
        /// Sets every button except _colorMapScale, which keeps its own Enabled state.
        /// </summary>
        public void EnableControls(bool enable)
        {
            _fullVesselBtn.Enabled = _nxtTimeBtn.Enabled = _prevTimeBtn.Enabled =
            _zmInBtn.Enabled = _zmOutBtn.Enabled = _slideShowButton.Enabled = _rulerToolButton.Enabled =
            _legendOverlayButton.Enabled = enable;
        }

        private void InitToolTip()
        {
            _tt = new ToolTipController();

            _tt.SetToolTip(_zmInBtn, "Zoom in");
            _tt.SetToolTip(_zmOutBtn, "Zoom out");
            _tt.SetToolTip(_fullVesselBtn, "Zoom out to full vessel");
            _tt.SetToolTip(_nxtTimeBtn, "Next Scan");
            _tt.SetToolTip(_slideShowButton, "Start Slide Show");
            _tt.SetToolTip(_prevTimeBtn, "Previous Scan");
            _tt.SetToolTip(_rulerToolButton, IncuCyteConstants.DeepView.DvBlenderControls.ToolTips.MeasureTool);
            _tt.SetToolTip(_legendOverlayButton, IncuCyteConstants.DeepView.DvBlenderControls.ToolTips.ShowLegend);
            _tt.SetToolTip(_colorMapScale,
                IncuCyteConstants.DeepView.DvBlenderControls.ToolTips.ColorMapScale);
        }

        private void _tt_BeforeShow(object sender, ToolTipControllerShowEventArgs e)
        {
            // Only the two time buttons get a dynamic tooltip; for any other control the handler
            // returns early and the static text from InitToolTip stays.
            var nav = e.SelectedControl == _nxtTimeBtn;
            var prev = e.SelectedControl == _prevTimeBtn;

            IncuCyte.Models.Domain.Vessels.ScanDateTime scan;
            if (nav) scan = _uiState.NextAvailableTime;
            else if (prev) scan = _uiState.PreviousAvailableTime;
            else return;

            var ret = "";
            // A null time means there is no scan in that direction, for example NextAvailableTime
            // while at the last scan.
            if (scan == null) ret = "Time navigation in this direction is unavailable";
            else ret = "Move to scan taken at: {0}".FormatSafe(scan.ToString());
            e.ToolTip = ret;
        }


        /// <summary>
        /// Detaches from any earlier context first, so an old context can no longer change these
        /// buttons, then calls the handlers once to sync the buttons with the new state.
        /// </summary>
        public void LoadContext(IVesselImageControlsContext uiState, IncuCyteUserPreferences userPrefs)
        {
            if (_uiState != null)
            {
                _uiState.ZoomLevelChanged -= _uiState_ZoomLevelChanged;
                _uiState.VesselChanged -= _uiState_VesselChanged;
                _uiState.ScanAdded -= _uiState_ScanAdded;
                _uiState.DoneLoading -= _uiState_DoneLoading;
            }

            _uiState = uiState;
            _uiState.ZoomLevelChanged += _uiState_ZoomLevelChanged;
            _uiState.VesselChanged += _uiState_VesselChanged;
            _uiState.ScanAdded += _uiState_ScanAdded;
            _uiState.DoneLoading += _uiState_DoneLoading;

            _uiState_VesselChanged();
            _uiState_ZoomLevelChanged();

            _nxtTimeBtn.Visible = _prevTimeBtn.Visible = uiState.ShowTimeNavigationButtons;
            _rulerToolButton.Visible = _legendOverlayButton.Visible = _spacerLabel.Visible = uiState.ShowToolButtons;

            // The button is removed from the layout rather than hidden, so the buttons below it
            // close the gap; its index is saved first so it can be restored later.
            if (!_uiState.ShowSlideshowButton)
            {
                if (_flowLayout.Controls.Contains(_slideShowButton))
                    _slideShowButtonIndex = _flowLayout.Controls.GetChildIndex(_slideShowButton);
                _flowLayout.Controls.Remove(_slideShowButton);
            } else
            {
                if (!_flowLayout.Controls.Contains(_slideShowButton))
                {
                    _flowLayout.Controls.Add(_slideShowButton);
                    _flowLayout.Controls.SetChildIndex(_slideShowButton, _slideShowButtonIndex);
                }
                // Disabled when the current time is both the first and the last, i.e. the vessel
                // has a single scan and there is nothing to step through.
                _slideShowButton.Enabled = !(_uiState.AtFirstTime && _uiState.AtLastTime);
            }

            // A new slideshow manager is built for every context, using the given preferences, and
            // the Next handler is moved from the old manager to the new one.
            if (_slideShowManager != null) _slideShowManager.Next -= _slideShowManager_Next;
            _slideShowManager = new DvSlideshowManager(userPrefs);
            _slideShowManager.Next += _slideShowManager_Next;

            _colorMapScale.Visible = _colorMapScale.Checked = _uiState.CanShowColormapScale;
        }

        /// <summary>
        /// Restarts the slideshow timer only while a slideshow is running; Start is posted through
        /// BeginInvoke, so it runs later on the control's thread instead of inside this event.
        /// </summary>
        private void _uiState_DoneLoading()
        {
            if (_isSlideshowing)
            {
                BeginInvoke(new Action(() =>
                {
                    _slideShowManager.Start();
                }));
            }
        }

        /// <summary>
        /// Stops the manager first so it cannot step again while the next scan loads; DoneLoading
        /// starts it again. Example with scans 1 to 3, starting at 2: 2 to 3, then 3 wraps to 1 and
        /// sets _looped, then 1 to 2 to 3, and at 3 the slideshow ends.
        /// </summary>
        private void _slideShowManager_Next()
        {
            _slideShowManager.Stop();
            if (_uiState.AtLastTime)
            {
                if (!_looped)
                {
                    _uiState.FirstTime();
                    _looped = true;
                }
                else
                {
                    // Because _isSlideshowing is now false, DoneLoading will not restart the
                    // manager.
                    _isSlideshowing = false;
                    ManageSlideShowButtonImage();
                }
            }
            else
            {
                _uiState.NextTime();
            }
        }

        #region uiEvents

        private void _uiState_ScanAdded(IncuCyte.Models.Domain.Vessels.ScanDateTime sdt, IncuCyte.Models.Domain.VesselWares.ScanPattern sp)
        {
            ManageNextPrevScanButtons();
        }

        private void _uiState_VesselChanged()
        {
            ManageNextPrevScanButtons();
        }

        private void ManageNextPrevScanButtons()
        {
            // The previous button is disabled at the first scan and the next button at the last.
            _prevTimeBtn.Enabled = !_uiState.AtFirstTime;
            _nxtTimeBtn.Enabled = !_uiState.AtLastTime;
        }

        private void ManageSlideShowButtonImage()
        {
            // Swaps the icon and tooltip between start and stop, then reloads the image manager
            // because the button's Image has changed.
            _slideShowButton.Image = _isSlideshowing ? Resources.Stop : Resources.RightArrow;
            var tt = _isSlideshowing ? "Stop Slide Show" : "Start Slide Show";
            _tt.SetToolTip(_slideShowButton, tt);
            _slideShow.LoadContext(_slideShowButton);
        }


        private void _uiState_ZoomLevelChanged()
        {
            if (!_previewing)
            {
                // At the highest zoom only zoom-in is disabled; at the lowest, zoom-out and
                // full-vessel are both disabled.
                _zmInBtn.Enabled = !_uiState.AtMaxZoom;
                _fullVesselBtn.Enabled = _zmOutBtn.Enabled = !_uiState.AtMinZoom;
            }
        }

        #endregion uiEvents

        #region cmds

        //zoom cmds
        private void _zmInBtn_Click(object sender, EventArgs e)
        {
            _uiState.ZoomIn();
        }

        private void _zmOutBtn_Click(object sender, EventArgs e)
        {
            _uiState.ZoomOut();
        }

        private void _fullVesselBtn_Click(object sender, EventArgs e)
        {
            _uiState.FullVessel();
        }

        //time cmds
        private void _nxtTimeBtn_Click(object sender, EventArgs e)
        {
            _uiState.NextTime();
        }

        private void _prevTimeBtn_Click(object sender, EventArgs e)
        {
            _uiState.PreviousTime();
        }

        //tools cmds
        public void SetRuler(bool enabled) => _rulerToolButton.Checked = enabled;
        /// <summary>
        /// Passes the new checked state to the context; SetRuler above sets the same Checked
        /// property.
        /// </summary>
        private void _rulerToolButton_CheckedChanged(object sender, EventArgs e) => _uiState.RulerStateChanged(_rulerToolButton.Checked);

        private void _legendOverlayButton_CheckedChanged(object sender, EventArgs e) => _uiState.ShowLegend = _legendOverlayButton.Checked;

        private void _colorMapScale_CheckedChanged(object sender, EventArgs e) => _uiState.ShowColorMapScale =
            _colorMapScale.Checked;

        //slideShow
        private DvSlideshowManager _slideShowManager;
        /// <summary>
        /// Both flags are cleared and set only inside this control; _looped allows one wrap from
        /// the last scan to the first per run.
        /// </summary>
        private bool _isSlideshowing;
        private bool _looped;

        private void _slideShowButton_Click(object sender, EventArgs e)
        {
            // Before the first LoadContext there is no manager, so a click does nothing.
            if (_slideShowManager == null) return;
            // Each new start or stop clears the wrap flag, so a restarted slideshow may wrap to
            // the first scan once again.
            _looped = false;
            if (!_isSlideshowing) _slideShowManager.Start();
            else
            {
                _slideShowManager.Stop();
            }

            _isSlideshowing = !_isSlideshowing;
            ManageSlideShowButtonImage();
        }

        #endregion cmds
    }
}
