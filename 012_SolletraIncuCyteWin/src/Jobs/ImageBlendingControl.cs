/*
 * A Windows Forms control that shows an image stack in a zoomable, scrollable picture box. A
 * channel-adjustment panel sits on the left and collapsible point-of-interest and printing-mark
 * tools sit on the right. The constructor wires the marking helper, the chipping provider and a
 * controller bound to the channel panel, and it relies on the designer-created child controls
 * already existing when its body runs. The ruler, counting-mark and chipping overlays are
 * registered as drawing providers on the picture box, and the tool-switch handlers turn one
 * overlay off when another is turned on. Most public members are thin forwarders to the channel
 * panel or the picture box, and picture-box events are re-raised as this control's own events.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;

using Solletra.FlowControl;
using Solletra.IncuCyte.Apis;
using Solletra.IncuCyte.Client;
using Solletra.Win.PictureShowing;
using Solletra.Win.PictureShowing.Interfaces;

using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Images.ColorImages;
using Solletra.IncuCyte.Models.Domain.Jobs.ProcDefs.ImageStacks;
using Solletra.IncuCyte.Models.Domain.Images.ImageMarking;
using Solletra.IncuCyte.Win.Imaging.ImageCollections;
using Solletra.IncuCyte.Models.Domain.Images.ColorImages.ColorCorrections;
using Solletra.IncuCyte.Models.Domain.Images.ColorImages.ColorCorrections.Unmixing;

using System.Reflection;

namespace Solletra.IncuCyte.Win.Jobs
{
    /// <summary>
    /// Base class for rendering more than one greyscale image as a single Color or Greyscale image.
    /// </summary>
    public class ImageBlendingControl : Controls.IcControlBase
    {
        private const int splitterlAlignmentOffset = 7;




        #region - data -


        /// <summary>
        /// Built once in the constructor, bound to the channel panel, and given the shared disable
        /// set, so the channel panel and this control share one controller.
        /// </summary>
        public Imaging.ImageCollections.IImageBlendingControlController Controller { get; private set; }


        /// <summary>
        /// Set by BindAdjusters on each bind and passed to the tooltip describer built there.
        /// </summary>
        private Solletra.IncuCyte.Models.Domain.Images.IImageStack _imageStack;

        /// <summary>
        /// Starts empty. The channel panel adds its controls to it, and the set is then handed to
        /// the controller so the controller can disable those controls as a group.
        /// </summary>
        private Solletra.Win.Forms.Collections.ControlSet _disableGroup;

        /// <summary>
        /// Enables or disables the image channel controls.
        /// </summary>
        public void EnableImageChannelAndToolControls( bool enable )
        {
            _adjustImageChannelsControl.EnableControls( enable, false );
        }


        #endregion


        #region - Overlays -


        public ScrollableZoomPictureBox ZoomPictureBox
        {
            get
            {
                return _zoomPictureBox;
            }
        }


        /// <summary>
        /// The setter keeps the picture box's drawing providers in step with the property. The old
        /// ruler is unregistered before the new one is registered, so only one ruler ever draws,
        /// and assigning null just removes the current one.
        /// </summary>
        public RulerOverlay OverlayRuler
        {
            get
            {
                return _OverlayRuler;
            }
            set
            {
                if (_OverlayRuler != null)
                {
                    _zoomPictureBox.RemoveDrawingProvider(_OverlayRuler);
                }
                _OverlayRuler = value;
                if (_OverlayRuler != null)
                {
                    _zoomPictureBox.AddDrawingProvider(_OverlayRuler);
                }
            }
        }


        private RulerOverlay _OverlayRuler;


        /// <summary>
        /// Runs from the constructor. It adds the legend and ruler overlays and turns picture-box
        /// events into this control's public events through the small handlers further down.
        /// </summary>
        private void ZoomPictureBoxInit()
        {
            Win.DragDrop.IcDragDrops.InitScrollableZoomPictureBox( _zoomPictureBox );

            _zoomPictureBox.AddDrawingProvider(new LegendOverlay("µm", 1.0f));

            // Assigned through the property rather than the field, so the setter also registers
            // the ruler with the picture box.
            OverlayRuler = new RulerOverlay();

            _zoomPictureBox.AutoWholeWellNavigationStopRequested += _zoomPictureBox_AutoWholeWellNavigationStopRequested;

            _zoomPictureBox.DoubleClick += _zoomPictureBox_DoubleClick;

            _zoomPictureBox.FieldOfViewChanged += _zoomPictureBox_PictureBoxFovChanged;

            _zoomPictureBox.ZoomLevelChanged += _zoomPictureBox_ZoomLevelChanged;
        }


        /// <summary>
        /// A one-shot image. OnLoad shows it if it was set before loading, then clears the
        /// reference.
        /// </summary>
        public System.Drawing.Image LoadImage { get; set; }

        /// <summary>
        /// Muted inside using blocks while one tool programmatically switches another off, so the
        /// mute ends when the block exits, even on an exception.
        /// </summary>
        private Muteable _toolsChangingMuteable = new Muteable();

        /// <summary>
        /// Base loading runs first, then any pending LoadImage is shown and redrawn. The reference
        /// is dropped afterward whether or not an image was set.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad( e );

            if( LoadImage != null )
            {
                ZoomPictureBox.SetImage( LoadImage, false, true );
                ZoomPictureBox.RequestDraw();
            }

            LoadImage = null;
        }


        /// <summary>
        /// Invalidate the zoompicturebox.
        /// </summary>
        private void ZoomPictureBoxInvalidate()
        {
            // Null-guarded so it is harmless if called when no picture box exists.
            if( ZoomPictureBox != null )
            {
                ZoomPictureBox.Invalidate();
            }
        }


        /// <summary>
        /// Disposes and releases the image of the zoompicturebox.
        /// </summary>
        public void ZoomPictureBoxDisposeAndNullImage()
        {
            if( ZoomPictureBox != null )
            {
                ZoomPictureBox.DisposeAndNullImage();
            }
        }


        /// <summary>
        /// An overlay counts as active only when it exists and its OverlayEnabled flag is set. A
        /// null overlay yields false rather than throwing.
        /// </summary>
        private bool IsUserInputOverlayActive( IUserInputPictureboxOverlay overlay )
        {
            return overlay != null && overlay.OverlayEnabled;
        }


        /// <summary>
        /// Unlike the message methods below, this one has no null guard on the picture box.
        /// </summary>
        public void NavigateWholeWell( WholeWellNavigationToolDirection direction, float overlap )
        {
            _zoomPictureBox.AutoWholeWellNavigation( direction, overlap );
        }


        /// <summary>
        /// Each message method does nothing when the picture box is null.
        /// </summary>
        public void ShowHtmlMessage( string htmlText )
        {
            if( _zoomPictureBox != null )
            {
                _zoomPictureBox.ShowHtmlMessage( htmlText );
            }
        }


        public void ShowPlainTextMessage( string plainText )
        {
            if( _zoomPictureBox != null )
            {
                _zoomPictureBox.ShowPlainTextMessage( plainText );
            }
        }


        public void ShowRtfMessage( string rtfText )
        {
            if( _zoomPictureBox != null )
            {
                _zoomPictureBox.ShowRtfMessage( rtfText );
            }
        }


        public void HideMessage()
        {
            if( _zoomPictureBox != null )
            {
                _zoomPictureBox.HideMessage();
            }
        }


        /// <summary>
        /// Expects OverlayRuler to be non-null, since it is dereferenced without a check. Turning
        /// the ruler on also turns marking off, but only when the counting-mark overlay is
        /// currently active. Turning the ruler off does not turn marking back on.
        /// </summary>
        public void RulerToolButtonCheckedChanged( bool enabled)
        {
            OverlayRuler.OverlayEnabled = enabled;

            if (OverlayRuler.OverlayEnabled)
            {
                if (IsUserInputOverlayActive(OverlayCountingMark))
                {
                    // The mute covers the MarkingEnabled change, so that change happens while the
                    // tools-changing state is muted.
                    using (new Mute(_toolsChangingMuteable))
                    {
                        ImarkingToolsHelper.MarkingEnabled = false;
                    }
                }
            }

            ZoomPictureBoxInvalidate();
        }

        /// <summary>
        /// One flag controls the visibility of all overlays on the picture box, not just the
        /// legend.
        /// </summary>
        public void ShowLegend( bool enabled )
        {
            _zoomPictureBox.ShowOverlays = enabled;
        }

        #endregion

        /// <summary>
        /// Called when the automatic whole well navigation is asked to stop.
        /// </summary>
        private void _zoomPictureBox_AutoWholeWellNavigationStopRequested()
        {
            // Events are pre-initialised with empty delegates, so these handlers can raise them
            // without a null check.
            UserPictureBoxInteractionOccured();
        }


        /// <summary>
        /// Called when the draw area is double clicked to go to the big image
        /// </summary>
        private void _zoomPictureBox_DoubleClick( object sender, EventArgs e )
        {
            LargeImageRequested();
        }


        /// <summary>
        /// Called when the image fov changed.
        /// </summary>
        private void _zoomPictureBox_PictureBoxFovChanged( RectangleF rect )
        {
            ViewFovChanged( rect );
        }

        private void _zoomPictureBox_ZoomLevelChanged( object sender, EventArgs e )
        {
            ImageZoomChanged( _zoomPictureBox.ZoomLevel );
        }



        /// <summary>
        /// Every public event starts with an empty delegate, so raising one with no subscribers is
        /// a no-op rather than a null dereference.
        /// </summary>
        public event Action UserPictureBoxInteractionOccured = delegate { };

        public event Action LargeImageRequested = delegate { };         // double click on image

        public event Action<RectangleF> ViewFovChanged = delegate { };

        public event Action<int> ImageZoomChanged = delegate { };

        /// <summary>
        /// Raised from mark selection with the selected mark's Swell and Site, before the view
        /// scrolls to the mark.
        /// </summary>
        public event Action<Solletra.IncuCyte.Models.Domain.Vessels.Swell,Solletra.IncuCyte.Models.Domain.Vessels.SwellSite> ScrollToRequestsNewSwell = delegate { };

        public event Action ImageMarkAddedOrDeleted = delegate { };


        #region - image marking -

        /// <summary>
        /// Supplied by the owner. It is invoked with false whenever marking or chipping takes over,
        /// and the null-conditional call makes it optional.
        /// </summary>
        public Action<bool> SetRulerEnabled;

        /// <summary>
        /// Created in the constructor from the two tool controls, then disposed and nulled in
        /// Dispose.
        /// </summary>
        public Solletra.IncuCyte.Win.Imaging.ImageMarking.ImageMarkingToolsControlHelper ImarkingToolsHelper { get; private set; }

        public CountingMarkToolsCollapsableUtils CountingMarkCollapseUtils { get; private set; }

        public PrintingMarkToolsCollapsableUtils PrintingMarkCollapseUtils { get; private set; }


        /// <summary>
        /// The setter uses the same unregister-then-register pattern as OverlayRuler.
        /// </summary>
        public Win.PictureShowing.ImageMarkOverlay OverlayCountingMark
        {
            get
            {
                return _OverlayCountingMark;
            }
            set
            {
                if (_OverlayCountingMark != null)
                {
                    _zoomPictureBox.RemoveDrawingProvider(_OverlayCountingMark);
                }
                _OverlayCountingMark = value;
                if (_OverlayCountingMark != null)
                {
                    _zoomPictureBox.AddDrawingProvider(_OverlayCountingMark);
                }
            }
        }

        private Win.PictureShowing.ImageMarkOverlay _OverlayCountingMark;

        /// <summary>
        /// The new selection, including null, is pushed to the counting-mark overlay only while it
        /// is active. A null mark returns early, with no swell request, scroll or invalidate.
        /// Otherwise the owner is asked to switch to the mark's swell and site, and the mark's
        /// location is mapped through the picture box's current rectangles. When scrollTo is set,
        /// the view centres on that point and the selection is applied to the overlay again after
        /// the scroll. The picture box is then invalidated.
        /// </summary>
        private void ImarkingToolsHelper_MarkSelectionChanged(BaseImageMark mark, bool scrollTo)
        {
            if (IsUserInputOverlayActive(this.OverlayCountingMark))
            {
                this.OverlayCountingMark.SetSelectedCountingMark(mark);
            }

            if (mark == null) return;    
            
            this.ScrollToRequestsNewSwell(mark.Swell, mark.Site);

            PointF p = mark.GetMappedLocation(mark.Location, false, _zoomPictureBox.Rectangles);


            if (scrollTo)
            {
                _zoomPictureBox.ScrollToLocation(p);

                if (IsUserInputOverlayActive(this.OverlayCountingMark))
                {
                    this.OverlayCountingMark.SetSelectedCountingMark(mark);
                }

            }

            ZoomPictureBoxInvalidate();
        }

        private void MarkingToolsControl_MarksChanged()
        {
            this.ZoomPictureBoxInvalidate();
        }

        /// <summary>
        /// Does nothing when no ruler overlay exists. Otherwise, under the mute, it disables
        /// chipping, asks the owner to turn the ruler off through SetRulerEnabled, and invalidates.
        /// The ruler's own OverlayEnabled flag is not touched here.
        /// </summary>
        private void ImarkingToolsHelper_MarkingToolSelected()
        {

            if (this.OverlayRuler != null)
            {
                using (new Mute(_toolsChangingMuteable))
                {
                    if (OverlayImageChipping != null)
                    {
                        OverlayImageChipping.OverlayEnabled = false;
                    }
                    SetRulerEnabled?.Invoke(false);
                    ZoomPictureBoxInvalidate();
                }
            }


        }

        /// <summary>
        /// Re-raised unchanged as ImageMarkAddedOrDeleted.
        /// </summary>
        private void ImarkingToolsHelper_MarkAddedOrDeleted()
        {
            ImageMarkAddedOrDeleted();
        }


        /// <summary>
        /// Safe to call repeatedly, because only the first call creates the overlay. It depends on
        /// ImarkingToolsHelper, so it must run after the constructor. Unlike the chipping overlay,
        /// this overlay starts enabled.
        /// </summary>
        public void ImageMarkingInit()
        {
            if (this.OverlayCountingMark == null)
            {
                this.OverlayCountingMark = new Win.PictureShowing.ImageMarkOverlay(this.ImarkingToolsHelper);
                this.OverlayCountingMark.OverlayEnabled = true;
            }
        }


        #endregion - image marking -


        #region - image chipping -


        /// <summary>
        /// Created and subscribed in the constructor. Both the chip-created and chip-cancelled
        /// events end chipping mode.
        /// </summary>
        public Imaging.ImageCollections.ImageChipping.ImageChippingDrawingProvider ChippingProvider { get; private set; }


        public Win.PictureShowing.ImageChippingOverlay OverlayImageChipping
        {
            get
            {
                return _OverlayImageChipping;
            }
            set
            {
                if (_OverlayImageChipping != null)
                {
                    _zoomPictureBox.RemoveDrawingProvider(_OverlayImageChipping);
                }
                _OverlayImageChipping = value;
                if (_OverlayImageChipping != null)
                {
                    _zoomPictureBox.AddDrawingProvider(_OverlayImageChipping);
                }
            }
        }
        private Win.PictureShowing.ImageChippingOverlay _OverlayImageChipping;


        /// <summary>
        /// A finished chip ends chipping mode exactly as a cancel does.
        /// </summary>
        private void ChippingProvider_ChipCreated( AddProcDefImageStackChip obj)
        {
            ImageChippingCancelDisable();
        }


        /// <summary>
        /// Responds to chip cancelled message
        /// </summary>
        private void ChippingProvider_ChipCancelled()
        {
            ImageChippingCancelDisable();
        }


        /// <summary>
        /// Creates the image chipping overlay if it does not exist yet.
        /// </summary>
        public void ImageChippingInit()
        {
            // Idempotent. The chipping overlay starts disabled and is only switched on by
            // ImageChippingEnable.
            if (this.OverlayImageChipping == null)
            {
                this.OverlayImageChipping = new Win.PictureShowing.ImageChippingOverlay(this.ChippingProvider);
                this.OverlayImageChipping.OverlayEnabled = false;
            }
        }


        /// <summary>
        /// Enables the image chipping tool.
        /// </summary>
        public void ImageChippingEnable()
        {
            // Init runs first, so the overlay exists for the checks below. Enabling chipping
            // centres the chip in the current viewport, disables the counting-mark overlay, and
            // asks the owner to turn the ruler off.
            this.ImageChippingInit();

            if (this.OverlayImageChipping != null)
            {
                this.OverlayImageChipping.OverlayEnabled = true;
                this.OverlayImageChipping.CenterChipInViewport( _zoomPictureBox.Rectangles );


                //  tool switching ...
                if (OverlayCountingMark != null)
                {
                    OverlayCountingMark.OverlayEnabled = false;
                }
                SetRulerEnabled?.Invoke(false);

                ZoomPictureBoxInvalidate();
            }
        }


        /// <summary>
        /// Reverses ImageChippingEnable for the counting-mark overlay only: marks are re-enabled
        /// but the ruler is left off. It does nothing if chipping was never initialised.
        /// </summary>
        public void ImageChippingCancelDisable()
        {
            if (this.OverlayImageChipping != null)
            {
                this.OverlayImageChipping.OverlayEnabled = false;

                //  tool switching ...
                if (OverlayCountingMark != null)
                {
                    OverlayCountingMark.OverlayEnabled = true;
                }

                ZoomPictureBoxInvalidate();
            }
        }


        #endregion

        public void PrepareToPreview(ProcDef pdef)
        {
            _adjustImageChannelsControl.PrepareToPreview(pdef);
        }

        public void PreviewCompletedBacksubHandling(ProcDef pdef, bool c1LoadEx, bool c2LoadEx)
        {
            _adjustImageChannelsControl.PreviewCompletedBacksubHandling(pdef, c1LoadEx, c2LoadEx);
        }

        public void PreviewCancelCompleted(ProcDef pdef)
        {
            _adjustImageChannelsControl.PreviewCancelCompleted(pdef);
        }

        public void BeforeSelectedImageStackChanges(PreviewResult aboutToBeSelectedStackPreviewResult)
        {
            _adjustImageChannelsControl.BeforeSelectedImageStackChanges(aboutToBeSelectedStackPreviewResult);
        }

        /// <summary>
        /// Forwards to the controller's Clear_ColorBlendChannelStates_UseImproved_HACK.
        /// </summary>
        public void Clear_ColorBlendChannelStates_UseBackSub_HACK()
        {
            Controller.Clear_ColorBlendChannelStates_UseImproved_HACK();
        }

        public bool UseColor1BackSub => _adjustImageChannelsControl.UseColor1BackSub;

        public bool UseColor2BackSub => _adjustImageChannelsControl.UseColor2BackSub;

        /// <summary>
        /// Handles kludge for term "Missing" (the case where one or both channels are missing but was previously blended)
        /// </summary>
        public bool RequiresReblendForErrorState
        {
            get
            {
                // Guarded because Dispose can null the channel panel. After that, this property
                // reports false instead of throwing.
                if (_adjustImageChannelsControl != null)
                    return _adjustImageChannelsControl.RequiresBlendAfterBindDueToErrorState;

                return false;
            }
        }

        public AdjustImageChannelsControl ImageChannelsControl
        {
            get
            {
                return _adjustImageChannelsControl;
            }
        }

        public void ConfigureForAdjustedImage(ImageType iType)
        {
            _adjustImageChannelsControl.ConfigureForAdjustedImage(iType);
        }

        public bool HasUnsavedUnmixChanges => _adjustImageChannelsControl.HasUnsavedUnmixChanges;

        #region - unmixing -

        /// <summary>
        /// aUnmixPair is optional and passes through as null when omitted.
        /// </summary>
        public void UpdateUnmixEditor(Client.Models.Vessels.UnmixEditorDataSource ds, IUnmixEditorApi api, Solletra.IncuCyte.Models.Domain.Images.ColorImages.ColorCorrections.Unmixing.UnmixPair aUnmixPair = null)
        {
            _adjustImageChannelsControl.UpdateUnmixEditorContext(ds, api, aUnmixPair);
        }

        public void ClearUnmixContext()
        {
            _adjustImageChannelsControl.ClearUnmixEditorContext();
        }

        public void UpdateUnmixEventHandler(EventHandler<UnmixPairEventArgs> HandleUserSavedUnmix)
        {
            _adjustImageChannelsControl.UpdateUnmixEventHandler(HandleUserSavedUnmix);
        }

        public void ClearUnmixEventHandler()
        {
            _adjustImageChannelsControl.ClearUnmixEventHandler();
        }

        public void UpdateUnmixEditorDatasource(Client.Models.Vessels.UnmixEditorDataSource ds)
        {
            _adjustImageChannelsControl.UpdateUnmixEditorDatasource(ds);
        }
        #endregion


        #region - init -


        /// <summary>
        /// The tools side splitter and the channel side splitter are switched to collapse-only,
        /// overriding the designer value of false. The helper and the chipping provider are created
        /// before the controller, and the channel panel registers its controls in _disableGroup
        /// before the set is handed to Controller.
        /// </summary>
        public ImageBlendingControl()
        {
            ZoomPictureBoxInit();
            _rightSplitter.CollapseOnly = true;
            _rightSplitter.CollapsePanelAbsoluteWidth = 243;

            _leftSplitter.CollapseOnly = true;

            // Each collapse helper gets the right splitter plus its own nav-bar group and tool
            // control.
            this.CountingMarkCollapseUtils = new CountingMarkToolsCollapsableUtils( _rightSplitter, _poiToolsNavBarGroup, _poiMarkingToolsControl );
            _poiToolsNavBarGroup.GroupClientHeight = -1;

            this.PrintingMarkCollapseUtils = new PrintingMarkToolsCollapsableUtils( _rightSplitter, _pMarkToolsNavBarGroup, _printingMarksToolControl );
            _pMarkToolsNavBarGroup.GroupClientHeight = -1;

            this.ImarkingToolsHelper = new Win.Imaging.ImageMarking.ImageMarkingToolsControlHelper( _poiMarkingToolsControl, _printingMarksToolControl );
            this.ImarkingToolsHelper.MarkSelectionChanged += new Action<BaseImageMark, bool>( this.ImarkingToolsHelper_MarkSelectionChanged );
            this.ImarkingToolsHelper.MarksChanged += new Action( this.MarkingToolsControl_MarksChanged );
            this.ImarkingToolsHelper.MarkingToolSelected += new Action( this.ImarkingToolsHelper_MarkingToolSelected );
            this.ImarkingToolsHelper.MarkAddedOrDeleted += ImarkingToolsHelper_MarkAddedOrDeleted;


            this.ChippingProvider = new Imaging.ImageCollections.ImageChipping.ImageChippingDrawingProvider();
            this.ChippingProvider.ChipCreated += ChippingProvider_ChipCreated;
            this.ChippingProvider.ChipCancelled += ChippingProvider_ChipCancelled;

            // The controller receives this control and is then bound to the channel panel.
            Controller = new ImageBlendingControlController( this );

            _adjustImageChannelsControl.BindController( Controller );

            _disableGroup = new Solletra.Win.Forms.Collections.ControlSet();

            _adjustImageChannelsControl.AddDisableControlsTo( _disableGroup );

            Controller.SetDisableControlSet( _disableGroup );
        }


        public void BindControl( IImageStack stack, IProcDefObjectNameContext pdef )
        {
            BindAdjusters( stack, pdef );
        }


        /// <summary>
        /// Each bind replaces the stored stack, reloads the channel panel, and installs a new
        /// tooltip describer built from the same stack, the controller and pdef.
        /// </summary>
        private void BindAdjusters( IImageStack stack, IProcDefObjectNameContext pdef )
        {
            _imageStack = stack;
            _adjustImageChannelsControl.LoadImageStack( stack, pdef );
            _zoomPictureBox.TooltipProvider = new ImageStackPointDescriber( _imageStack, Controller, pdef );
        }


        /// <summary>
        /// On disposing, the marking helper is disposed and nulled first. The designer container
        /// and the channel panel are released inside the components check, and the picture box's
        /// image is released last, before base disposal.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if( this.ImarkingToolsHelper != null )
                {
                    ImarkingToolsHelper.Dispose();
                    ImarkingToolsHelper = null;
                }

                if( components != null )
                {
                    components.Dispose();
                    components = null;

                    _adjustImageChannelsControl.Dispose();
                    _adjustImageChannelsControl = null;
                }

                this.ZoomPictureBoxDisposeAndNullImage();
            }
            base.Dispose( disposing );
        }


        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        protected override void InitializeComponent()
        {
            this._leftSplitter = new Solletra.Win.Layout.SnSplitter();
            this._adjustImageChannelsControl = new Solletra.IncuCyte.Win.Jobs.AdjustImageChannelsControl();
            this._rightSplitter = new Solletra.Win.Layout.SnSplitter();
            this._zoomPictureBox = new Solletra.Win.PictureShowing.ScrollableZoomPictureBox();
            this._rightNavBarControl = new DevExpress.XtraNavBar.NavBarControl();
            this._poiToolsNavBarGroup = new DevExpress.XtraNavBar.NavBarGroup();
            this._navBarGroupControlContainer3 = new DevExpress.XtraNavBar.NavBarGroupControlContainer();
            this._poiMarkingToolsControl = new Solletra.IncuCyte.Win.Imaging.POIToolControl();
            this._navBarGroupControlContainer4 = new DevExpress.XtraNavBar.NavBarGroupControlContainer();
            this._printingMarksToolControl = new Solletra.IncuCyte.Win.Imaging.PrintingMarksToolControl();
            this._pMarkToolsNavBarGroup = new DevExpress.XtraNavBar.NavBarGroup();
            
            ((System.ComponentModel.ISupportInitialize)(this._leftSplitter)).BeginInit();
            this._leftSplitter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._rightSplitter)).BeginInit();
            this._rightSplitter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._rightNavBarControl)).BeginInit();
            this._rightNavBarControl.SuspendLayout();
            this._navBarGroupControlContainer3.SuspendLayout();
            this._navBarGroupControlContainer4.SuspendLayout();
            this.SuspendLayout();
            // 
            // _leftSplitter
            // 
            this._leftSplitter.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this._leftSplitter.Appearance.Options.UseBackColor = true;
            this._leftSplitter.CollapseOnly = false;
            this._leftSplitter.CollapsePanel = DevExpress.XtraEditors.SplitCollapsePanel.Panel1;
            this._leftSplitter.CollapsePanelAbsoluteWidth = 240;
            this._leftSplitter.Dock = System.Windows.Forms.DockStyle.Fill;
            this._leftSplitter.FireScrollEventOnMouseWheel = true;
            this._leftSplitter.Location = new System.Drawing.Point(0, 0);
            this._leftSplitter.LookAndFeel.SkinName = "CustomSkin_Lilian";
            this._leftSplitter.LookAndFeel.UseDefaultLookAndFeel = false;
            this._leftSplitter.Name = "_leftSplitter";
            // 
            // _leftSplitter.Panel1
            // 
            this._leftSplitter.Panel1.Controls.Add(this._adjustImageChannelsControl);
            this._leftSplitter.Panel1.Text = "Panel1";
            // 
            // _leftSplitter.Panel2
            // 
            this._leftSplitter.Panel2.Controls.Add(this._rightSplitter);
            this._leftSplitter.Panel2.Text = "Panel2";
            this._leftSplitter.PanelVisibility = DevExpress.XtraEditors.SplitPanelVisibility.Panel2;
            this._leftSplitter.ShowSplitterLabel = false;
            this._leftSplitter.Size = new System.Drawing.Size(653, 471);
            this._leftSplitter.SplitterPosition = 215;
            this._leftSplitter.TabIndex = 1;
            this._leftSplitter.Text = "splitContainerControl1";
            // 
            // _adjustImageChannelsControl
            // 
            this._adjustImageChannelsControl.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._adjustImageChannelsControl.CollapseTriggered = null;
            this._adjustImageChannelsControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this._adjustImageChannelsControl.Location = new System.Drawing.Point(0, 0);
            this._adjustImageChannelsControl.MinimumSize = new System.Drawing.Size(276, 500);
            this._adjustImageChannelsControl.Name = "_adjustImageChannelsControl";
            this._adjustImageChannelsControl.Size = new System.Drawing.Size(276, 500);
            this._adjustImageChannelsControl.TabIndex = 0;
            // 
            // _rightSplitter
            // 
            this._rightSplitter.CollapseOnly = false;
            this._rightSplitter.CollapsePanel = DevExpress.XtraEditors.SplitCollapsePanel.Panel2;
            this._rightSplitter.CollapsePanelAbsoluteWidth = 0;
            this._rightSplitter.Dock = System.Windows.Forms.DockStyle.Fill;
            this._rightSplitter.Location = new System.Drawing.Point(0, 0);
            this._rightSplitter.LookAndFeel.SkinName = "CustomSkin_Lilian";
            this._rightSplitter.LookAndFeel.UseDefaultLookAndFeel = false;
            this._rightSplitter.Name = "_rightSplitter";
            // 
            // _rightSplitter.Panel1
            // 
            this._rightSplitter.Panel1.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(7)))), ((int)(((byte)(40)))), ((int)(((byte)(64)))));
            this._rightSplitter.Panel1.Appearance.Options.UseBackColor = true;
            this._rightSplitter.Panel1.Controls.Add(this._zoomPictureBox);
            this._rightSplitter.Panel1.Text = "Panel1";
            // 
            // _rightSplitter.Panel2
            // 
            this._rightSplitter.Panel2.Controls.Add(this._rightNavBarControl);
            this._rightSplitter.Panel2.Text = "Panel2";
            this._rightSplitter.PanelVisibility = DevExpress.XtraEditors.SplitPanelVisibility.Panel1;
            this._rightSplitter.ShowSplitterLabel = false;
            this._rightSplitter.Size = new System.Drawing.Size(653, 471);
            this._rightSplitter.SplitterPosition = 140;
            this._rightSplitter.TabIndex = 1;
            this._rightSplitter.Text = "snSplitter1";
            // 
            // _zoomPictureBox
            // 
            this._zoomPictureBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this._zoomPictureBox.Location = new System.Drawing.Point(0, 0);
            this._zoomPictureBox.Name = "_zoomPictureBox";
            this._zoomPictureBox.OperationBeingPerformed = false;
            this._zoomPictureBox.Size = new System.Drawing.Size(653, 471);
            this._zoomPictureBox.TabIndex = 3;
            this._zoomPictureBox.Text = "scrollableZoomPictureBox1";
            // 
            // _rightNavBarControl
            // 
            this._rightNavBarControl.ActiveGroup = this._poiToolsNavBarGroup;
            this._rightNavBarControl.Controls.Add(this._navBarGroupControlContainer3);
            this._rightNavBarControl.Controls.Add(this._navBarGroupControlContainer4);
            this._rightNavBarControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this._rightNavBarControl.Groups.AddRange(new DevExpress.XtraNavBar.NavBarGroup[] {
            this._poiToolsNavBarGroup,
            this._pMarkToolsNavBarGroup});
            this._rightNavBarControl.Location = new System.Drawing.Point(0, 0);
            this._rightNavBarControl.Name = "_rightNavBarControl";
            this._rightNavBarControl.OptionsNavPane.ExpandedWidth = 0;
            this._rightNavBarControl.Size = new System.Drawing.Size(0, 0);
            this._rightNavBarControl.TabIndex = 2;
            this._rightNavBarControl.Text = "navBarControl1";
            // 
            // _poiToolsNavBarGroup
            // 
            this._poiToolsNavBarGroup.Caption = "Points of Interest";
            this._poiToolsNavBarGroup.ControlContainer = this._navBarGroupControlContainer3;
            this._poiToolsNavBarGroup.Expanded = true;
            this._poiToolsNavBarGroup.GroupClientHeight = 139;
            this._poiToolsNavBarGroup.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.ControlContainer;
            this._poiToolsNavBarGroup.Name = "_poiToolsNavBarGroup";
            // 
            // _navBarGroupControlContainer3
            // 
            this._navBarGroupControlContainer3.Controls.Add(this._poiMarkingToolsControl);
            this._navBarGroupControlContainer3.Name = "_navBarGroupControlContainer3";
            this._navBarGroupControlContainer3.Size = new System.Drawing.Size(0, 138);
            this._navBarGroupControlContainer3.TabIndex = 3;
            // 
            // _poiMarkingToolsControl
            // 
            this._poiMarkingToolsControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this._poiMarkingToolsControl.Location = new System.Drawing.Point(0, 0);
            this._poiMarkingToolsControl.MarkToolEnabled = false;
            this._poiMarkingToolsControl.Name = "_poiMarkingToolsControl";
            this._poiMarkingToolsControl.Size = new System.Drawing.Size(0, 138);
            this._poiMarkingToolsControl.TabIndex = 0;
            // 
            // _navBarGroupControlContainer4
            // 
            this._navBarGroupControlContainer4.Controls.Add(this._printingMarksToolControl);
            this._navBarGroupControlContainer4.Name = "_navBarGroupControlContainer4";
            this._navBarGroupControlContainer4.Size = new System.Drawing.Size(0, 59);
            this._navBarGroupControlContainer4.TabIndex = 4;
            // 
            // _printingMarksToolControl
            // 
            this._printingMarksToolControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this._printingMarksToolControl.Location = new System.Drawing.Point(0, 0);
            this._printingMarksToolControl.MarkToolEnabled = false;
            this._printingMarksToolControl.Name = "_printingMarksToolControl";
            this._printingMarksToolControl.Size = new System.Drawing.Size(0, 59);
            this._printingMarksToolControl.TabIndex = 0;
            // 
            // _pMarkToolsNavBarGroup
            // 
            this._pMarkToolsNavBarGroup.Caption = "Printing Marks";
            this._pMarkToolsNavBarGroup.ControlContainer = this._navBarGroupControlContainer4;
            this._pMarkToolsNavBarGroup.Expanded = true;
            this._pMarkToolsNavBarGroup.GroupClientHeight = 60;
            this._pMarkToolsNavBarGroup.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.ControlContainer;
            this._pMarkToolsNavBarGroup.Name = "_pMarkToolsNavBarGroup";
            // 
            // ImageBlendingControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this._leftSplitter);
            this.Name = "ImageBlendingControl";
            this.Size = new System.Drawing.Size(653, 471);
            ((System.ComponentModel.ISupportInitialize)(this._leftSplitter)).EndInit();
            this._leftSplitter.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._rightSplitter)).EndInit();
            this._rightSplitter.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._rightNavBarControl)).EndInit();
            this._rightNavBarControl.ResumeLayout(false);
            this._navBarGroupControlContainer3.ResumeLayout(false);
            this._navBarGroupControlContainer4.ResumeLayout(false);
            this.ResumeLayout(false);

        }


        private System.ComponentModel.IContainer components;
        private Solletra.Win.Layout.SnSplitter _leftSplitter;
        /// <summary>
        /// Nulled in Dispose, which is why RequiresReblendForErrorState checks it for null.
        /// </summary>
        private AdjustImageChannelsControl _adjustImageChannelsControl;
        private Solletra.Win.Layout.SnSplitter _rightSplitter;
        private Solletra.Win.PictureShowing.ScrollableZoomPictureBox _zoomPictureBox;
        private DevExpress.XtraNavBar.NavBarControl _rightNavBarControl;
        private DevExpress.XtraNavBar.NavBarGroupControlContainer _navBarGroupControlContainer3;
        private DevExpress.XtraNavBar.NavBarGroup _poiToolsNavBarGroup;
        private Solletra.IncuCyte.Win.Imaging.POIToolControl _poiMarkingToolsControl;
        private DevExpress.XtraNavBar.NavBarGroupControlContainer _navBarGroupControlContainer4;
        private Solletra.IncuCyte.Win.Imaging.PrintingMarksToolControl _printingMarksToolControl;
        private DevExpress.XtraNavBar.NavBarGroup _pMarkToolsNavBarGroup;


        /// <summary>
        /// Base resize handling is skipped while the containing form is minimised. When the control
        /// is not in a form, FindForm returns null and resizing proceeds normally.
        /// </summary>
        protected override void OnResize(EventArgs e)
        {
            if (this.FindForm() is null || this.FindForm().WindowState != FormWindowState.Minimized)
            {
                base.OnResize(e);
            }
        }


        #endregion - component designer -

        #endregion -


    }
}
