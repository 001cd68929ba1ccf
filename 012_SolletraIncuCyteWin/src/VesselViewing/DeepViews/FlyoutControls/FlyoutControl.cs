namespace Solletra.IncuCyte.Win.VesselViewing.DeepViews.FlyoutControls
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using Apis;
    using Solletra.Win.Controls;
    using IncuCyte.Win.Vessels.DeepViews;
    using Solletra.IncuCyte.Models.Domain.Vessels;
    using Solletra.IncuCyte.Models.Domain.Jobs;
    using Properties;

    public class FlyoutControl : UserControl
    {
        /// <summary>
        /// Starts with an empty handler so raising it never needs a null check.
        /// </summary>
        public event Action FlyoutChanged = () => { };

        private Control _topLevelControl;
        private ScrollableDeepViewControl _dvControl;
        public Control _top;
        DvFlyoutButtonImageManager _blender = new DvFlyoutButtonImageManager();
        DvFlyoutButtonImageManager _times = new DvFlyoutButtonImageManager();
        DvFlyoutButtonImageManager _tools = new DvFlyoutButtonImageManager();
        DvFlyoutButtonImageManager _expande = new DvFlyoutButtonImageManager();
        DvFlyoutButtonImageManager _hide = new DvFlyoutButtonImageManager();

        private IContainer components;
        private Button _timeTreeBtn;
        private Button _blenderBtn;
        private Button _toolsBtn;
        private Button _showBtn;
        private Button _hideBtn;
        private FlyoutPanel _flyoutPanel;
        private FlowLayoutPanel _btnPanel;

        public FlyoutControl()
        {
            InitializeComponent();
            InitButtons();
            // Parent is still null here; OnParentChanged sets the real owner once the control is
            // placed.
            _flyoutPanel.OwnerControl = this.Parent;
            _flyoutPanel.FlyoutChanged += _flyoutPanel_FlyoutChanged;
        }

        /// <summary>
        /// The wait cursor stays until PreviewCompleted is called.
        /// </summary>
        public void BeginPreview()
        {
            Cursor = Cursors.WaitCursor;
            _flyoutPanel.BeginPreview();
        }

        public void PreviewCompleted()
        {
            Cursor = Cursors.Default;
            _flyoutPanel.PreviewCompleted();
        }

        void _flyoutPanel_FlyoutChanged()
        {
            FlyoutChanged();
        }

        protected override void OnParentChanged(EventArgs e)
        {
            base.OnParentChanged(e);
            _flyoutPanel.OwnerControl = this.Parent;
        }

        void InitButtons()
        {
            _blender.LoadContext(_blenderBtn);
            _times.LoadContext(_timeTreeBtn);
            _tools.LoadContext(_toolsBtn);
            _expande.LoadContext(_showBtn);
            _hide.LoadContext(_hideBtn);

            _blenderBtn.SetSuperTip(IncuCyteConstants.DeepView.DvBlenderControls.ToolTips.BlenderButtonOrAccordionElement);
            _timeTreeBtn.SetSuperTip(IncuCyteConstants.DeepView.DvBlenderControls.ToolTips.TimeTreeButtonOrAccordionElement);
            _toolsBtn.SetSuperTip(IncuCyteConstants.DeepView.DvBlenderControls.ToolTips.ToolsButtonOrAccordionElement);
            _showBtn.SetSuperTip(IncuCyteConstants.DeepView.DvBlenderControls.ToolTips.ExpandButton);
            _hideBtn.SetSuperTip(IncuCyteConstants.DeepView.DvBlenderControls.ToolTips.HideButton);
        }

        public Point RightBounds
        {
            get
            {
                // When open, the right edge takes in the flyout's width as well. With Location.X
                // 100, Width 40 and a flyout 265 wide, X is 405; when closed it is Right, 140.
                if (!_flyoutPanel.IsFlyoutOpen)
                    return new Point(Right, Top);
                else
                    return new Point(Location.X + Width + _flyoutPanel.Width, Top);
            }
        }


        bool _flyoutPreviouslyHidden = false;
        public void BeforeLajTransition()
        {
            if(_flyoutPanel != null && _flyoutPanel.Visible)
            {
                // Hiding is deferred until the current message finishes. The flag records that the
                // flyout was open, so AfterLajTransition reopens it only in that case.
                this.BeginInvoke((MethodInvoker)(_flyoutPanel.HidePopup));
                _flyoutPreviouslyHidden = true;
            }
        }

        public void AfterLajTransition()
        {
            if (_flyoutPreviouslyHidden)
                this.BeginInvoke((MethodInvoker)(_flyoutPanel.ShowPopup));
            // Cleared in every case, so each hide is restored at most once.
            _flyoutPreviouslyHidden = false;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            if (DesignMode || TopLevelControl == null)
                return;
            // Detach from the previous window before attaching, so a repeated load never doubles
            // the handlers.
            if (_topLevelControl != null)
            {
                _topLevelControl.LocationChanged -= _topLevelControl_LocationChanged;
                _topLevelControl.SizeChanged -= _topLevelControl_SizeChanged;
            }
            _topLevelControl = TopLevelControl;
            _topLevelControl.LocationChanged += _topLevelControl_LocationChanged;
            _topLevelControl.SizeChanged += _topLevelControl_SizeChanged;
        }

        public void LoadContext(int vesselID, ScrollableDeepViewControl dvControl, DeepViewUIState uiState, IDeepViewDemoApi api, IEnumerable<DateTime> availableTimes, ScanDateTime firstScanTime, bool forceRebind, bool supportsEditMetrics, SearchJob job = null,
            ScanDateTime sdt = null)
        {
            _flyoutPanel.LoadContext(vesselID, uiState, api, availableTimes, firstScanTime, forceRebind, supportsEditMetrics, job, sdt);
            _dvControl = dvControl;
            _timeTreeBtn.Visible = uiState.View.ShowsTimes;
            _toolsBtn.Visible = uiState.View.ShowsTools;
            // Forces the button strip to reflow after the visibility changes above, so the
            // remaining buttons stay stacked without gaps.
            _btnPanel.PerformLayout(); // Why? Thanks windows forms.
        }

        public FlyoutPanel FlyoutPanel
        {
            get { return _flyoutPanel; }
        }

        public void GoToScanTime(ScanDateTime sdt)
        {
            _flyoutPanel.GoToScanTime(sdt);
        }

        public void UpdateSelectionInfos(List<DvImageCollectionSelectionInfo> selectionInfos)
        {
            _flyoutPanel.UpdateSelectionInfos(selectionInfos);
        }

        /// <summary>
        /// Forwards window resizes and moves as this control's own events, so listeners can keep
        /// the flyout following the window even when this control itself has not changed.
        /// </summary>
        void _topLevelControl_SizeChanged(object sender, EventArgs e)
        {
            OnSizeChanged(e);
        }

        void _topLevelControl_LocationChanged(object sender, EventArgs e)
        {
            OnLocationChanged(e);
        }

        /// <summary>
        /// Right and Top are in the parent's client coordinates, so the parent converts them to
        /// screen coordinates. Without a parent this returns (0,0).
        /// </summary>
        public Point GetFlyoutLocation()
        {
            if (Parent==null)
                return new Point();
            return Parent.PointToScreen(new Point(Right, Top));
        }

        #region Buttons

        void _timeTreeBtn_Click(object sender, EventArgs e)
        {
            _flyoutPanel.ToggleShow(_flyoutPanel.TimeTreeElement);
            AlignExpCollapseButton();
        }

        private void _blenderBtn_Click(object sender, EventArgs e)
        {
            _flyoutPanel.ToggleShow(_flyoutPanel.BlenderElement);
            AlignExpCollapseButton();
        }

        void _toolsBtn_Click(object sender, EventArgs e)
        {
            _flyoutPanel.ToggleShow(_flyoutPanel.ToolsElement);
            AlignExpCollapseButton();
        }

        void _showBtn_Click(object sender, EventArgs e)
        {
            _flyoutPanel.ShowPopup();
            AlignExpCollapseButton();
        }

        void _hideBtn_Click(object sender, EventArgs e)
        {
            _flyoutPanel.HidePopup();
            AlignExpCollapseButton();
        }

        /// <summary>
        /// Exactly one of show and hide is visible, matching the flyout's open state; every button
        /// click calls this after it changes that state.
        /// </summary>
        void AlignExpCollapseButton()
        {
            if (_flyoutPanel.IsFlyoutOpen)
            {
                _showBtn.Visible = false;
                _hideBtn.Visible = true;
            }
            else
            {
                _showBtn.Visible = true;
                _hideBtn.Visible = false;
            }
        }
        #endregion

        public int GetFlyoutHeight()
        {
            // Before LoadContext supplies the view, this falls back to the strip's own height.
            if (_dvControl == null) return Height;
            return _dvControl.ClientRectangle.Height;
        }

        public IEnumerable<ScanDateTime> ScanDateTimes
        {
            get { return _flyoutPanel.ScanDateTimes; }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this._hideBtn = new Button();
            this._showBtn = new Button();
            this._toolsBtn = new Button();
            this._blenderBtn = new Button();
            this._timeTreeBtn = new Button();
            this._btnPanel = new FlowLayoutPanel();
            this._flyoutPanel = new FlyoutPanel();
            this._btnPanel.SuspendLayout();
            ((ISupportInitialize)(this._flyoutPanel)).BeginInit();
            this.SuspendLayout();
            // 
            // _hideBtn
            // 
            this._hideBtn.BackColor = Color.Black;
            this._hideBtn.BackgroundImageLayout = ImageLayout.Center;
            this._hideBtn.FlatAppearance.BorderColor = Color.Black;
            this._hideBtn.FlatStyle = FlatStyle.Flat;
            this._hideBtn.ForeColor = Color.White;
            this._hideBtn.Image = Resources.LeftArrows_32x32;
            this._hideBtn.Location = new Point(0, 160);
            this._hideBtn.Margin = new Padding(0);
            this._hideBtn.Name = "_hideBtn";
            this._hideBtn.Size = new Size(40, 40);
            this._hideBtn.TabIndex = 5;
            this._hideBtn.UseVisualStyleBackColor = false;
            this._hideBtn.Visible = false;
            this._hideBtn.Click += new EventHandler(this._hideBtn_Click);
            // 
            // _showBtn
            // 
            this._showBtn.BackColor = Color.Black;
            this._showBtn.BackgroundImageLayout = ImageLayout.Center;
            this._showBtn.FlatAppearance.BorderColor = Color.Black;
            this._showBtn.FlatStyle = FlatStyle.Flat;
            this._showBtn.ForeColor = Color.White;
            this._showBtn.Image = Resources.RightArrows_32x32;
            this._showBtn.Location = new Point(0, 120);
            this._showBtn.Margin = new Padding(0);
            this._showBtn.Name = "_showBtn";
            this._showBtn.Size = new Size(40, 40);
            this._showBtn.TabIndex = 4;
            this._showBtn.UseVisualStyleBackColor = false;
            this._showBtn.Click += new EventHandler(this._showBtn_Click);
            // 
            // _toolsBtn
            // 
            this._toolsBtn.BackColor = Color.Black;
            this._toolsBtn.BackgroundImageLayout = ImageLayout.Center;
            this._toolsBtn.FlatAppearance.BorderColor = Color.Black;
            this._toolsBtn.FlatStyle = FlatStyle.Flat;
            this._toolsBtn.ForeColor = Color.White;
            this._toolsBtn.Image = Resources.icon_dv_tools;
            this._toolsBtn.Location = new Point(0, 80);
            this._toolsBtn.Margin = new Padding(0);
            this._toolsBtn.Name = "_toolsBtn";
            this._toolsBtn.Size = new Size(40, 40);
            this._toolsBtn.TabIndex = 3;
            this._toolsBtn.UseVisualStyleBackColor = false;
            this._toolsBtn.Click += new EventHandler(this._toolsBtn_Click);
            // 
            // _blenderBtn
            // 
            this._blenderBtn.BackColor = Color.Black;
            this._blenderBtn.BackgroundImageLayout = ImageLayout.Center;
            this._blenderBtn.FlatAppearance.BorderColor = Color.Black;
            this._blenderBtn.FlatStyle = FlatStyle.Flat;
            this._blenderBtn.ForeColor = Color.White;
            this._blenderBtn.Image = Resources.icon_dv_blender;
            this._blenderBtn.Location = new Point(0, 40);
            this._blenderBtn.Margin = new Padding(0);
            this._blenderBtn.Name = "_blenderBtn";
            this._blenderBtn.Size = new Size(40, 40);
            this._blenderBtn.TabIndex = 1;
            this._blenderBtn.UseVisualStyleBackColor = false;
            this._blenderBtn.Click += new EventHandler(this._blenderBtn_Click);
            // 
            // _timeTreeBtn
            // 
            this._timeTreeBtn.BackColor = Color.Black;
            this._timeTreeBtn.BackgroundImageLayout = ImageLayout.Center;
            this._timeTreeBtn.FlatAppearance.BorderColor = Color.Black;
            this._timeTreeBtn.FlatAppearance.BorderSize = 0;
            this._timeTreeBtn.FlatStyle = FlatStyle.Flat;
            this._timeTreeBtn.ForeColor = Color.White;
            this._timeTreeBtn.Image = Resources.icon_dv_timetree;
            this._timeTreeBtn.Location = new Point(0, 0);
            this._timeTreeBtn.Margin = new Padding(0);
            this._timeTreeBtn.Name = "_timeTreeBtn";
            this._timeTreeBtn.Size = new Size(40, 40);
            this._timeTreeBtn.TabIndex = 2;
            this._timeTreeBtn.UseVisualStyleBackColor = false;
            this._timeTreeBtn.Click += new EventHandler(this._timeTreeBtn_Click);
            // 
            // _btnPanel
            // 
            this._btnPanel.Controls.Add(this._timeTreeBtn);
            this._btnPanel.Controls.Add(this._blenderBtn);
            this._btnPanel.Controls.Add(this._toolsBtn);
            this._btnPanel.Controls.Add(this._showBtn);
            this._btnPanel.Controls.Add(this._hideBtn);
            this._btnPanel.Location = new Point(0, 0);
            this._btnPanel.Name = "_btnPanel";
            this._btnPanel.Size = new Size(40, 160);
            this._btnPanel.TabIndex = 7;
            // 
            // _flyoutPanel
            // 
            this._flyoutPanel.Appearance.BackColor = Color.Black;
            this._flyoutPanel.Appearance.Options.UseBackColor = true;
            this._flyoutPanel.Location = new Point(40, 0);
            this._flyoutPanel.Name = "_flyoutPanel";
            this._flyoutPanel.OptionsBeakPanel.BackColor = Color.Black;
            this._flyoutPanel.Size = new Size(265, 418);
            this._flyoutPanel.TabIndex = 6;
            // 
            // FlyoutControl
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.Black;
            this.Controls.Add(this._btnPanel);
            this.Controls.Add(this._flyoutPanel);
            this.MaximumSize = new Size(40, 160);
            this.MinimumSize = new Size(40, 160);
            this.Name = "FlyoutControl";
            this.Size = new Size(40, 160);
            this._btnPanel.ResumeLayout(false);
            ((ISupportInitialize)(this._flyoutPanel)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
