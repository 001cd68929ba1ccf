/*
 * Coordinates image marking for one vessel image stack: it keeps an in-memory list of counting
 * marks (points of interest) and printing marks loaded through an IImageMarkApi, and ties that
 * list to the POI and printing-mark tool controls and to two lazily created grid forms.
 * LoadContext must run before anything else, because it sets the api, identifier, user and mark
 * list that nearly every handler reads. Overlay mouse calls hit-test the list, then create and
 * save, select or move marks, while tool and grid events change visibility, delete marks or reload
 * the grids. Every change is announced through the MarksChanged, MarkSelectionChanged and
 * MarkAddedOrDeleted events so the image view can redraw, and archive sessions block editing in
 * most entry points.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using Solletra.IncuCyte.Models.Domain.Acquisition;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Images.ImageMarking;
using Solletra.IncuCyte.Models.Domain.Users;
using DevExpress.XtraBars;
using Solletra.IncuCyte.Apis;
using System.IO;
using Solletra.Drawing;
using Solletra.IncuCyte.Models;
using Solletra.IncuCyte.Models.Domain.Vessels;
using Solletra.Win;
using System.Windows.Forms;
using Solletra.IncuCyte.Win.Properties;
using Solletra.IncuCyte.Win.PictureShowing;
using Solletra.IncuCyte.Client.Mvvm.Services.Messaging;
using Solletra.IncuCyte.Models.Devices;
using DevExpress.Mvvm;

namespace Solletra.IncuCyte.Win.Imaging.ImageMarking
{
    /// <summary>
    /// Acts as the IImageMarkDrawingProvider for the image view, so the overlay asks this object
    /// which marks to draw, which cursor to show and how to react to mouse input.
    /// </summary>
    public class ImageMarkingToolsControlHelper : DisposableBase, IImageMarkDrawingProvider
    {
        #region Message Service

        /// <summary>
        /// Resolved from ServiceContainer.Default on every access rather than stored, so each
        /// message call uses whatever service is registered at that moment.
        /// </summary>
        IVesselViewMessageService VesselViewMessageService { get { return ServiceContainer.Default.GetRequiredService<IVesselViewMessageService>(); } }

        #endregion

        #region Events

        /// <summary>
        /// The bool is true when the selection comes from a grid's go-to request and false for
        /// overlay clicks; a null mark clears the selection.
        /// </summary>
        public event Action<BaseImageMark, bool> MarkSelectionChanged = (a, b) => { };
        /// <summary>
        /// Each event starts with an empty handler, so it can be raised without a null check even
        /// when nobody has subscribed.
        /// </summary>
        public event Action MarksChanged = () => { };
        public event Action MarkAddedOrDeleted = () => { };
        public event Action MarkingToolSelected = () => { };

        #endregion

        #region Members

        /// <summary>
        /// Filled on first access by the CountingMarkGridForm property; the field is read only by
        /// that property.
        /// </summary>
        private CountingMarkGridForm _countingMarkGridForm;
        private PrintingMarkGridForm _printingMarkGridForm;
        private IImageMarkApi _api;
        private ScanVesselImageStackIdentifier _identifier;
        private bool _isWellVesselType;
        /// <summary>
        /// Null until LoadContext runs; holds both counting and printing marks, and every hit test,
        /// grid load and drawing query is derived from it.
        /// </summary>
        private List<BaseImageMark> _marks;
        /// <summary>
        /// Captured in LoadContext and used for the button and edit-permission checks; other paths
        /// call _api.CurrentUser() again instead.
        /// </summary>
        private User _currUser;
        private PrintingMarksToolControl _pMarkToolControl;
        private POIToolControl _poiToolControl;
        private bool _isCircularSwell;
        /// <summary>
        /// Microns per image pixel, used by MoveMark to turn a mark's size in millimetres into
        /// pixels.
        /// </summary>
        private float _unitsPerPixel_Microns;
        /// <summary>
        /// Static, so the grab and grabbing cursors are built once and shared by every instance of
        /// this helper.
        /// </summary>
        private static Cursor _markGrabableCursor;
        private static Cursor _markMovingCursor;
        #endregion

        #region Ctor/Dtor

        /// <summary>
        /// The handlers wired here read fields that only LoadContext sets, so the tool controls and
        /// grids are expected to raise events only after a context has been loaded.
        /// </summary>
        public ImageMarkingToolsControlHelper(POIToolControl poiToolControl, PrintingMarksToolControl pMarkToolControl)
        {
            _poiToolControl = poiToolControl;
            _poiToolControl.ToolStateChanged += _poiToolControl_ToolStateChanged;
            _poiToolControl.GridRequested += _poiToolControl_GridRequested;
            // Any change to the POI mark groups reloads the whole context from the api rather than
            // patching the list.
            _poiToolControl.MarkGroupChanged += _poiToolControl_MarkGroupDeleted;

            _pMarkToolControl = pMarkToolControl;
            _pMarkToolControl.ToolStateChanged += _pMarkToolControl_ToolStateChanged;
            _pMarkToolControl.GridRequested += _pMarkToolControl_GridRequested;
            _pMarkToolControl.MarkVesselRequest += _pMarkToolControl_MarkVesselRequest;

            CountingMarkGridForm.GoToCountingMarkRequested += _countingMarkGridForm_GoToCountingMarkRequested;
            PrintingMarkGridForm.GoToPrintingMarkRequested += _printingMarkGridForm_GoToPrintingMarkRequested;

            CountingMarkGridForm.MarksFiltered += CountingMarkGridForm_MarksFiltered;
            CountingMarkGridForm.CountingMarksDeleted += CountingMarkGridForm_CountingMarksDeleted;
            PrintingMarkGridForm.PrintingMarksDeleted += PrintingMarkGridForm_PrintingMarksDeleted;

            CountingMarkGridForm.CountingMarkDetailsChanged += CountingMarkGridForm_CountingMarkDetailsChanged;
            
        }

        /// <summary>
        /// Filtering changes which counting marks count as visible, so the overlay is told to
        /// redraw.
        /// </summary>
        private void CountingMarkGridForm_MarksFiltered()
        {
            MarksChanged();
        }

        /// <summary>
        /// The grid has already changed the mark object; this persists it against the current
        /// vessel and lets the overlay redraw.
        /// </summary>
        private void CountingMarkGridForm_CountingMarkDetailsChanged(VesselImageMark obj)
        {
            obj.UpdateMark(_identifier.VesselID, _api);
            MarksChanged();
        }

        /// <summary>
        /// Unsubscribes from every tool control and grid event wired in the constructor, then
        /// closes and disposes both grid forms before the base class finishes disposal.
        /// </summary>
        protected override void Dispose(bool userCalled)
        {
            if (!IsDisposed)
            {
                if(userCalled)
                {
                    _poiToolControl.ToolStateChanged -= _poiToolControl_ToolStateChanged;
                    _poiToolControl.GridRequested -= _poiToolControl_GridRequested;
                    _poiToolControl.MarkGroupChanged -= _poiToolControl_MarkGroupDeleted;

                    _pMarkToolControl.ToolStateChanged -= _pMarkToolControl_ToolStateChanged;
                    _pMarkToolControl.GridRequested -= _pMarkToolControl_GridRequested;
                    _pMarkToolControl.MarkVesselRequest -= _pMarkToolControl_MarkVesselRequest;

                    CountingMarkGridForm.GoToCountingMarkRequested -= _countingMarkGridForm_GoToCountingMarkRequested;
                    PrintingMarkGridForm.GoToPrintingMarkRequested -= _printingMarkGridForm_GoToPrintingMarkRequested;

                    CountingMarkGridForm.MarksFiltered -= CountingMarkGridForm_MarksFiltered;
                    CountingMarkGridForm.CountingMarksDeleted -= CountingMarkGridForm_CountingMarksDeleted;
                    PrintingMarkGridForm.PrintingMarksDeleted -= PrintingMarkGridForm_PrintingMarksDeleted;

                    this.CountingMarkGridForm.Close();
                    this.CountingMarkGridForm.Dispose();

                    this.PrintingMarkGridForm.Close();
                    this.PrintingMarkGridForm.Dispose();
                }
            }

            base.Dispose(userCalled);
        }
        /// <summary>
        /// Each DeleteMark call already reloads both grids; the final reload and filter reset leave
        /// the printing grid unfiltered and current after the whole batch.
        /// </summary>
        private void PrintingMarkGridForm_PrintingMarksDeleted(List<PrintingMark> marks)
        {
            marks.ForEach(m =>
            {
                DeleteMark(m);
            });
            PrintingMarkGridForm.LoadContext(this.PrintingMarks, _api.CurrentUser(), _identifier, _isWellVesselType);
            PrintingMarkGridForm.ClearColumnFilters();
            
        }

        /// <summary>
        /// Same pattern as the printing batch: delete one by one, then reload the counting grid and
        /// clear its column filters.
        /// </summary>
        private void CountingMarkGridForm_CountingMarksDeleted(List<VesselImageMark> marks)
        {
            //remove from db and from the image and from the grid.
            marks.ForEach(m =>
            {
                DeleteMark(m);
            });
            CountingMarkGridForm.LoadContext(this.CountingMarks, _api.CurrentUser(), _identifier, _isWellVesselType,_api.SessionType().IsArchive, _api.UserPrefs());
            CountingMarkGridForm.ClearColumnFilters();
        }

        /// <summary>
        /// Both go-to requests report true as the second argument, which tells listeners the
        /// selection came from a grid.
        /// </summary>
        void _printingMarkGridForm_GoToPrintingMarkRequested(BaseImageMark mark)
        {
            MarkSelectionChanged(mark, true);
        }

        void _countingMarkGridForm_GoToCountingMarkRequested(BaseImageMark mark)
        {
            MarkSelectionChanged(mark, true);
        }

        /// <summary>
        /// Calls LoadContext with the values stored by the previous load, so the mark list is
        /// replaced by what the api now returns.
        /// </summary>
        void _poiToolControl_MarkGroupDeleted()
        {
            LoadContext(_identifier, _api, this.CurrentImageSizePixels, _isWellVesselType, _isCircularSwell, _unitsPerPixel_Microns, this.AcquisitionType);
            MarksChanged();
        }

        /// <summary>
        /// The api's estimate is checked first for a busy device, then for whether marking is
        /// possible, and only then is the user asked to confirm.
        /// </summary>
        void _pMarkToolControl_MarkVesselRequest()
        {
            var estInfo = _api.GetMarkTimeEstimationForVessel(_identifier.VesselID);
            if (!estInfo.IsDeviceReady)
            {
                VesselViewMessageService.DeclineVesselMarkingWhenDeviceBusy(_pMarkToolControl, estInfo.DeviceActivity.ToDeviceActivity());
            }
            else
            {
                if (estInfo.CanMark)
                {
                    if (VesselViewMessageService.ConfirmVesselMarking(_pMarkToolControl, estInfo))
                    {
                        // Demo sessions only show a message; no job is sent to the api.
                        if (_api.SessionType().IsDemo)
                        {
                            ServiceContainer.Default.GetRequiredService<IDemoMessageService>().CannotAddPrintingMarksToVessel(_pMarkToolControl);
                        }
                        else
                        {
                            // The job request returns its own estimate, which is checked again
                            // with the same two tests, busy device first, and a decline message is
                            // shown if either fails.
                            var estInfo2 = _api.AddPrintingMarkJob(_identifier.VesselID);
                            if (!estInfo2.IsDeviceReady)
                            {
                                VesselViewMessageService.DeclineVesselMarkingWhenDeviceBusy(_pMarkToolControl, estInfo2.DeviceActivity.ToDeviceActivity());
                            }
                            else if (!estInfo2.CanMark)
                            {
                                VesselViewMessageService.DeclineVesselMarking(_pMarkToolControl, estInfo2);
                            }
                        }
                    }
                }
                else
                {
                    VesselViewMessageService.DeclineVesselMarking(_pMarkToolControl, estInfo);
                }
            }
        }

        /// <summary>
        /// Lazily evaluated, so each enumeration reflects the current _marks list, ordered by mark
        /// ID.
        /// </summary>
        private IEnumerable<PrintingMark> PrintingMarks
        {
            get
            {
                return _marks.Where(m => m is PrintingMark).Select(m => m as PrintingMark).OrderBy(a => a.ID);
            }
        }

        /// <summary>
        /// The grid is reloaded before Show so it lists the current marks, and its WasMaximized
        /// flag decides which window state it reopens in.
        /// </summary>
        void _pMarkToolControl_GridRequested()
        {
            PrintingMarkGridForm.LoadContext(this.PrintingMarks, _api.CurrentUser(), _identifier, _isWellVesselType);
            this.PrintingMarkGridForm.Show();
            if (this.PrintingMarkGridForm.WasMaximized)
                this.PrintingMarkGridForm.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            else
                this.PrintingMarkGridForm.WindowState = System.Windows.Forms.FormWindowState.Normal;

            this.PrintingMarkGridForm.BringToFront();
        }
        
        /// <summary>
        /// Turning the printing tool on forces the POI tool off, so at most one of the two adds
        /// marks on click; printing-mark visibility follows ShowMarks in either case.
        /// </summary>
        void _pMarkToolControl_ToolStateChanged()
        {
            if (_pMarkToolControl.MarkToolEnabled)
            {
                _poiToolControl.MarkToolEnabled = false;
                MarkingToolSelected();
            }

            foreach (var mark in _marks)
            {
                if (mark is PrintingMark)
                {
                    mark.Visible = _pMarkToolControl.ShowMarks;
                }
            }

            MarksChanged();
        }
        
        /// <summary>
        /// Counting marks in ID order; like PrintingMarks, it is re-filtered on every enumeration.
        /// </summary>
        private IEnumerable<VesselImageMark> CountingMarks
        {
            get
            {
                return _marks.Where(m => m is VesselImageMark).Select(m => m as VesselImageMark).OrderBy(a => a.ID);
            }
        }

        /// <summary>
        /// Mirrors the printing grid request, but also passes the archive flag and user preferences
        /// to the counting grid.
        /// </summary>
        void _poiToolControl_GridRequested()
        {
            CountingMarkGridForm.LoadContext(this.CountingMarks, _api.CurrentUser(), _identifier, _isWellVesselType, _api.SessionType().IsArchive, _api.UserPrefs());
            this.CountingMarkGridForm.Show();
            if (this.CountingMarkGridForm.WasMaximized)
                this.CountingMarkGridForm.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            else
                this.CountingMarkGridForm.WindowState = System.Windows.Forms.FormWindowState.Normal;

            this.CountingMarkGridForm.BringToFront();
        }

        /// <summary>
        /// Pushes the current tool display options onto every loaded mark.
        /// </summary>
        void ApplyOptionsToMarks()
        {
            foreach (var mark in _marks)
            {
                ApplyOptionToMark(mark);
            }
        }

        /// <summary>
        /// Dispatches on the concrete mark type; a mark of any other type is left unchanged.
        /// </summary>
        private void ApplyOptionToMark(BaseImageMark mark)
        {
            if (mark is VesselImageMark)
            {
                var poi = mark as VesselImageMark;
                ApplyOptionsToPoi(poi);
                return;
            }

            if (mark is PrintingMark)
            {
                var pMark = mark as PrintingMark;
                ApplyOptionsToPrintMark(pMark);
                return;
            }
        }

        /// <summary>
        /// POIs take both visibility and label display from the POI tool control.
        /// </summary>
        void ApplyOptionsToPoi(VesselImageMark poi)
        {
            SnAssert.NotNull(poi);
            poi.Visible = _poiToolControl.ShowMarks;
            poi.ShowLabel = _poiToolControl.ShowLabels;
        }

        /// <summary>
        /// Printing marks only take visibility, from the printing tool control.
        /// </summary>
        void ApplyOptionsToPrintMark(PrintingMark pMark)
        {
            SnAssert.NotNull(pMark);
            pMark.Visible = _pMarkToolControl.ShowMarks;
        }

        /// <summary>
        /// Mirror of the printing handler: enabling the POI tool switches the printing tool off,
        /// then display options are reapplied to all marks.
        /// </summary>
        void _poiToolControl_ToolStateChanged()
        {
            if (_poiToolControl.MarkToolEnabled)
            {
                _pMarkToolControl.MarkToolEnabled = false;
                MarkingToolSelected();
            }

            ApplyOptionsToMarks();
            MarksChanged();
        }

        #endregion

        #region Properties

        public POIToolControl POIToolsControl { get; set; }

        public PrintingMarksToolControl PrintingMarkToolsControl { get; set; }

        /// <summary>
        /// Created on first access, which can already happen in the constructor when the grid
        /// events are wired.
        /// </summary>
        public CountingMarkGridForm CountingMarkGridForm 
        { 
            get
            {
                if (_countingMarkGridForm == null)
                {
                    _countingMarkGridForm = new CountingMarkGridForm();
                }
                return _countingMarkGridForm;
            }
        }

        public PrintingMarkGridForm PrintingMarkGridForm
        {
            get
            {
                if (_printingMarkGridForm == null)
                {
                    _printingMarkGridForm = new PrintingMarkGridForm();
                }
                return _printingMarkGridForm;
            }
        }

        /// <summary>
        /// Kept only so the group-change handler can pass it back into LoadContext.
        /// </summary>
        public Size CurrentImageSizePixels { get; private set; }

        /// <summary>
        /// Replaces the mark list with a new one, counting marks first and printing marks after,
        /// then resets the selection, loads both tool controls and both grids, clears the grid
        /// selections and reapplies the tool options.
        /// </summary>
        public void LoadContext(ScanVesselImageStackIdentifier identifier, IImageMarkApi api, Size currentImageSizePixels, bool isWellVessel, bool isCircularSwell,  float unitsPerPixel_Microns, AcquisitionTypeCode acquisitionType)
        {
            this.AcquisitionType = acquisitionType;
            _api = api;
            _identifier = identifier;
            this.CurrentImageSizePixels = currentImageSizePixels;
            _isWellVesselType = isWellVessel;
            _isCircularSwell = isCircularSwell;
            _unitsPerPixel_Microns = unitsPerPixel_Microns;
            _currUser = _api.CurrentUser();
            _marks = new List<BaseImageMark>();

            _marks.AddRange(_api.GetCountingMarksForID(_identifier));
            _marks.AddRange(_api.GetPrintingMarksForID(_identifier));

            // Must come after _currUser and _marks are set, since the button state reads both.
            ManageEnableMarkingButton();
            MarkSelectionChanged(null, false);

            _poiToolControl.LoadContext(api, this._identifier.VesselID, _api.UserPrefs());
            _pMarkToolControl.LoadContext(_api.UserPrefs(), _api.CurrentUser());
            this.PrintingMarkGridForm.LoadContext(this.PrintingMarks, _api.CurrentUser(), _identifier, _isWellVesselType);
            this.PrintingMarkGridForm.SelectMark(null);
            this.CountingMarkGridForm.LoadContext(this.CountingMarks, _api.CurrentUser(), _identifier, _isWellVesselType, _api.SessionType().IsArchive, _api.UserPrefs());
            this.CountingMarkGridForm.SelectMark(null);

            ApplyOptionsToMarks();
            MarksChanged();
        }

        /// <summary>
        /// Returns true only when a visible mark lies under the point outside an archive session;
        /// the point is stored as the mark's DragLocation for the drag that follows.
        /// </summary>
        public bool HandleOverlayMouseDown(PointF p, bool imageSpaceFlippedAlongXYAxis, RectanglePair imageViewportToScreenViewport, float unitFactor)
        {
            if (_api.SessionType().IsArchive)
                return false;
            var mark = GetMarkAtPoint(p, imageSpaceFlippedAlongXYAxis, imageViewportToScreenViewport, unitFactor);
            if (mark == null || !mark.Visible) 
                return false;

            mark.DragLocation = p;
            // Both grids receive the mark whatever its type, so each grid's SelectMark receives
            // marks of either kind.
            PrintingMarkGridForm.SelectMark(mark);
            CountingMarkGridForm.SelectMark(mark);
            MarkSelectionChanged(mark, false);

            return true;
        }

        /// <summary>
        /// Returns the first mark in list order whose ContainsLocation accepts the point; where
        /// marks overlap, the one loaded or added earlier wins, and null means no mark is hit.
        /// </summary>
        private BaseImageMark GetMarkAtPoint(PointF pt, bool imageSpaceFlippedAlongXYAxis, RectanglePair imageViewportToScreenViewport, float unitFactor)
        {
            foreach (var mark in _marks)
            {
                if (mark.ContainsLocation(pt, imageSpaceFlippedAlongXYAxis, imageViewportToScreenViewport, unitFactor))
                {
                    return mark;
                }
            }
            return null;
        }

        /// <summary>
        /// A click on an existing mark only selects it; a click on empty space creates a mark with
        /// the active tool.
        /// </summary>
        public void HandleOverlayMouseClick(PointF p, bool imageSpaceFlippedAlongXYAxis, RectanglePair imageViewportToScreenViewport, float unitFactor)
        {
            if ((_api.SessionType().IsArchive))
                return;
            var mark = GetMarkAtPoint(p, imageSpaceFlippedAlongXYAxis, imageViewportToScreenViewport, unitFactor);

            if (mark == null)
            {
                mark = CreateNewImageMark(p);
                if (mark == null)
                    return;

                // Saved through the api before it is added to the list; if no tool is active or
                // the POI would be filtered, creation returned null and nothing is saved.
                mark.Save(_identifier, _api);
                this.MarkAddedOrDeleted();
                _marks.Add(mark);
                ManageEnableMarkingButton();
                // Each click adds at most one mark, because all addition tools are switched off
                // afterwards.
                DisableAllMarkAdditionTools();

                PrintingMarkGridForm.LoadContext(this.PrintingMarks, _api.CurrentUser(), _identifier, _isWellVesselType);
                PrintingMarkGridForm.SelectMark(mark);

                CountingMarkGridForm.LoadContext(this.CountingMarks, _api.CurrentUser(), _identifier, _isWellVesselType, _api.SessionType().IsArchive, _api.UserPrefs());
                CountingMarkGridForm.SelectMark(mark);
            }

            MarkSelectionChanged(mark, false);
            this.MarksChanged();
        }

        /// <summary>
        /// The chained assignment sets both tools' MarkToolEnabled to false.
        /// </summary>
        private void DisableAllMarkAdditionTools()
        {
            _poiToolControl.MarkToolEnabled =
            _pMarkToolControl.MarkToolEnabled = false;
        }

        /// <summary>
        /// Tools are checked in a fixed order, square, then circle, then POI, and the first enabled
        /// one decides the mark type; the new mark takes the current well and site from the
        /// identifier.
        /// </summary>
        private BaseImageMark CreateNewImageMark(PointF point)
        {
            var user = _api.CurrentUser();
            
            // Printing Marks
            if (_pMarkToolControl.SquareMarkEnabled)
            {
                return new PrintingMark(point, PrintingMarkTypeCode.Square, user, _identifier.Swell, _identifier.SwellSite);
            }            
            if (_pMarkToolControl.CircleMarkEnabled)
            {
                return new PrintingMark(point, PrintingMarkTypeCode.Circle, user, _identifier.Swell, _identifier.SwellSite);            
            }
            // POIs Marks
            if (_poiToolControl.MarkToolEnabled)
            {
                var poi = new VesselImageMark(point, _poiToolControl.CurrentGroup, user, _identifier.Swell, _identifier.SwellSite);
                // A POI that the counting grid's current filter would hide is refused with a
                // message, and the null return makes the caller stop without saving.
                if (this.CountingMarkGridForm.IsMarkFiltered(poi))
                {
                    VesselViewMessageService.POINotAdded(_poiToolControl);
                    return null;
                }
                return poi;
            }

            return null;
        }

        /// <summary>
        /// Does nothing in archive sessions; otherwise deletes through the api, drops the mark from
        /// the list, clears the selection and reloads both grids.
        /// </summary>
        private void DeleteMark(BaseImageMark mark)
        {
            if (_api.SessionType().IsArchive)
                return;
            mark.Delete(_identifier.VesselID, _api);
            _marks.Remove(mark);
            MarkSelectionChanged(null, false);
            MarksChanged();

            CountingMarkGridForm.LoadContext(this.CountingMarks, _api.CurrentUser(), _identifier, _isWellVesselType, _api.SessionType().IsArchive, _api.UserPrefs());
            PrintingMarkGridForm.LoadContext(this.PrintingMarks, _api.CurrentUser(), _identifier, _isWellVesselType);

            ManageEnableMarkingButton();
            MarkAddedOrDeleted();
        }

        /// <summary>
        /// The vessel-marking button is enabled only when the user may mark vessels with the pen
        /// and printing marks exist, either in this list or anywhere on the vessel according to the
        /// api.
        /// </summary>
        private void ManageEnableMarkingButton()
        {
            var list = _marks.Where(m => m is PrintingMark);
            _pMarkToolControl.EnableVesselMarkingButton = _currUser.PermissionLevel.CanMarkVesselWithPen && (list.Any() || _api.VesselHasAnyPrintingMarks(_identifier.VesselID));
        }

        /// <summary>
        /// Uses the same hit test as mouse down; the session type is not consulted here.
        /// </summary>
        public bool IsPointGrabable(PointF p, bool flipped, RectanglePair Rectangles, float unitFactor)
        {
            var mark = GetMarkAtPoint(p, flipped, Rectangles, unitFactor);
            if (mark == null || !mark.Visible)
                return false;
           
            return true;
        }

        /// <summary>
        /// Leaves the menu unchanged in archive sessions or when no visible mark is under the
        /// point, and throws CannotEditImageMarksException when the current user may not edit the
        /// hit mark.
        /// </summary>
        public void RefreshContextMenuForPoint(BarManager barManager, PopupMenu contextMenu, PointF p, bool flipped, RectanglePair rectangles, float unitFactor)
        {
            if ((_api.SessionType().IsArchive))
                return;
            var mark = GetMarkAtPoint(p, flipped, rectangles, unitFactor);
            if (mark == null || !mark.Visible)
                return;
            
            if (!mark.CanEditMarks(_currUser))
                throw new CannotEditImageMarksException();

            RefreshContextMenuForMark(barManager, contextMenu, mark);
        }

        /// <summary>
        /// Clears the menu links and all bar manager items before rebuilding; the three time items
        /// appear only for counting marks.
        /// </summary>
        private void RefreshContextMenuForMark(BarManager barManager, PopupMenu contextMenu, BaseImageMark mark)
        {
            mark.ImageMarkChangedWithContextMenu += mark_ImageMarkChangedWithContextMenu;
            contextMenu.ClearLinks();
            barManager.Items.Clear();

            if (mark is VesselImageMark)
            {
                var vMark = mark as VesselImageMark;
                var mi = new Solletra.IncuCyte.Win.PictureShowing.SetCountingMarkStartTimeMenuItem(vMark, barManager);
                mi.SetStartClicked += new Action<VesselImageMark>(mi_SetStartClicked);

                var mi2 = new Solletra.IncuCyte.Win.PictureShowing.SetCountingMarkEndTimeMenuItem(vMark, barManager);
                mi2.SetEndClicked += new Action<VesselImageMark>(mi2_SetEndClicked);

                var mi3 = new Solletra.IncuCyte.Win.PictureShowing.SetCountingMarkClearTimeMenuItem(vMark, barManager);
                mi3.SetClearClicked += new Action<VesselImageMark>(mi3_SetClearClicked);

                contextMenu.AddItems(new BarItem[] { mi, mi2, mi3 });
                
            }

            // The delete item is offered outside archive sessions to admins, or to users with
            // delete permission who own the mark.
            if (!(_api.SessionType().IsArchive))
            {
                if (_api.CurrentUser().PermissionLevel.IsAdmin ||
                    (_api.CurrentUser().PermissionLevel.CanDeleteImageMarks && (mark.User.ID == _api.CurrentUser().ID)))
                {
                    var mi = new DeleteImageMarkMenuItem(mark, barManager, "Delete");
                    mi.DeleteClicked += new Action<BaseImageMark>(DeleteMark);
                    contextMenu.AddItem(mi);
                }
            }
        }

        /// <summary>
        /// Asks for confirmation first; on yes both start and end times are cleared, saved and
        /// shown in the grid.
        /// </summary>
        void mi3_SetClearClicked(VesselImageMark mark)
        {
            if (!VesselViewMessageService.POIClearTimesMessage(_poiToolControl))
                return;
            mark.MarkStartTime = null;
            mark.MarkEndTime = null;
            mark.UpdateMark(_identifier.VesselID, _api);
            CountingMarkGridForm.RefreshGrid();
        }

        /// <summary>
        /// The end time becomes the scan time of the image currently shown; for example, a mark
        /// starting at the 10:00 scan cannot end at the 09:00 scan, so the illegal-time message is
        /// shown and nothing is saved.
        /// </summary>
        void mi2_SetEndClicked(VesselImageMark mark)
        {
            VesselViewMessageService.POISetEndTimeMessage(_poiToolControl, _api.UserPrefs());
            var currentTime = _identifier.ScanDateTime;
            if (!IsCorrectPOIEndTime(mark.MarkStartDateTime, currentTime.ToDateTime()))
                return;
            mark.MarkEndTime = currentTime;
            mark.UpdateMark(_identifier.VesselID, _api);
            CountingMarkGridForm.RefreshGrid();
        }

        /// <summary>
        /// The start time becomes the current scan time, and it is rejected if it falls after an
        /// existing end time.
        /// </summary>
        void mi_SetStartClicked(VesselImageMark mark)
        {
            VesselViewMessageService.POISetStartTimeMessage(_poiToolControl, _api.UserPrefs());
            var currentTime = _identifier.ScanDateTime;
            if (!IsCorrectPOIStartTime(currentTime.ToDateTime(), mark.MarkEndDateTime))
                return;
            mark.MarkStartTime = currentTime;
            mark.UpdateMark(_identifier.VesselID, _api);
            CountingMarkGridForm.RefreshGrid();
        }

        /// <summary>
        /// With nullable comparison, a null start makes start &gt; end false, so a missing start
        /// time is accepted; a null end skips the check entirely.
        /// </summary>
        private bool IsCorrectPOIStartTime(DateTime? start, DateTime? end)
        {
            if (end != null)
            {
                if (start > end)
                {
                    VesselViewMessageService.IllegalPOIStartTime(_poiToolControl);
                    return false;
                }
            }
            return true;
        }
        /// <summary>
        /// A null end makes end &lt; start false, so only a definite end earlier than a set start
        /// is refused.
        /// </summary>
        private bool IsCorrectPOIEndTime(DateTime? start, DateTime? end)
        {
            if (start != null)
            {
                if (end < start)
                {
                    VesselViewMessageService.IllegalPOIEndTime(_poiToolControl);
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Raised when a context menu item changes a mark, so the overlay redraws.
        /// </summary>
        void mark_ImageMarkChangedWithContextMenu()
        {
            MarksChanged();
        }

        /// <summary>
        /// Write-only switch: false turns both marking tools off, while true changes nothing.
        /// </summary>
        public bool MarkingEnabled
        {
            set
            {
                if (!value)
                {
                    _poiToolControl.MarkToolEnabled = false;
                    _pMarkToolControl.MarkToolEnabled = false;
                }
            }
        }

        #endregion

        #region Image Drawing Provider Properties

        /// <summary>
        /// Only marks on the well and site shown now are drawn, while marks for other sites of the
        /// vessel stay in _marks.
        /// </summary>
        public IEnumerable<BaseImageMark> ImageMarksForCurrent
        {
            get
            {
                return _marks.Where(m => m.Swell.Equals(_identifier.Swell) && m.Site.Equals(_identifier.SwellSite));
            }
        }

        /// <summary>
        /// Called when a drag ends to persist the new position; an invisible mark or one the user
        /// cannot edit is skipped without an error.
        /// </summary>
        public void MoveMarkEnd(BaseImageMark mark)
        {
            if ((_api.SessionType().IsArchive))
                return;
            if (!mark.Visible) 
                return;
            if (!mark.CanEditMarks(this._currUser))
                return;
            mark.UpdateMark(_identifier.VesselID, _api);
        }

        /// <summary>
        /// Moves the mark in memory only, throwing CannotEditImageMarksException when the user may
        /// not edit it; MoveMarkEnd saves the result.
        /// </summary>
        public void MoveMark(BaseImageMark mark, PointF p, RectangleF scaledImageBounds)
        {
            if ((_api.SessionType().IsArchive))
                return;
            if (!mark.Visible)
                return;

            if (!mark.CanEditMarks(this._currUser))
                throw new CannotEditImageMarksException();

            // Converts microns per pixel into millimetres per pixel; for example, 1.5 microns per
            // pixel gives 0.0015, so a 0.3 mm mark becomes 200 pixels wide.
            float conversionFactor = _unitsPerPixel_Microns / 1000f; 
            var bestSize = new SizeF(mark.MarkSize_MM.Width / conversionFactor, mark.MarkSize_MM.Height / conversionFactor);

            // The circular-well constraint applies only when the well is circular and the
            // acquisition type is an all-well acquisition.
            bool isCirc = _isCircularSwell && this.AcquisitionType.ToAcquisitionType().AllWell;

            var bestLocation = ImageMarkMover.CalculateBestLocation(p, scaledImageBounds, isCirc, mark, bestSize);
            mark.MoveMark(bestLocation);
        }

        /// <summary>
        /// Reports the POI tool first, then circle, then square, and returns null when no marking
        /// tool is active.
        /// </summary>
        public string GetMessageForMarkingState()
        {
            var sMessage = "";
            if (_poiToolControl.MarkToolEnabled)
                sMessage = "Click the image to add a Point of Interest";
            else if (_pMarkToolControl.CircleMarkEnabled)
                sMessage = "Click the image to add a Circular Printing Mark";
            else if (_pMarkToolControl.SquareMarkEnabled)
                sMessage = "Click the image to add a Square Printing Mark";
            else
                sMessage = null;

            return sMessage;
        }

        #endregion

        #region Properties

        public AcquisitionTypeCode AcquisitionType { get; private set; }        
        #endregion

        public bool IsCircularSwellType { get { return _isCircularSwell; } }

        #region Cursor Properties

        /// <summary>
        /// The POI tool's cursor takes precedence; null means no marking tool is active.
        /// </summary>
        public Cursor MarkingCursor
        {
            get
            {
                if (_poiToolControl.MarkToolEnabled)
                    return _poiToolControl.MarkingCursor;
                if (_pMarkToolControl.MarkToolEnabled)
                    return _pMarkToolControl.MarkingCursor;
                return null;
            }
        }

        /// <summary>
        /// Built once from the embedded resource bytes; the stream is disposed after the Cursor has
        /// been built from it.
        /// </summary>
        public Cursor MarkGrabableCursor
        {
            get
            {
                if (_markGrabableCursor == null)
                {
                    var stream = new MemoryStream(Resources.Cursor_Grab);
                    _markGrabableCursor = new Cursor(stream);
                    stream.Dispose();
                }
                return _markGrabableCursor;
            }
        }

        public Cursor MarkMovingCursor
        {
            get
            {
                if (_markMovingCursor == null)
                {
                    var stream = new MemoryStream(Resources.Cursor_Grabbing);
                    _markMovingCursor = new Cursor(stream);
                    stream.Dispose();
                }
                return _markMovingCursor;
            }
        }

        #endregion

        #region Message Builders

        /// <summary>
        /// Null when no visible mark is under the point; otherwise the mark builds its own tooltip
        /// text.
        /// </summary>
        public string BuildTooltipForPoint(PointF p, bool flipped, RectanglePair Rectangles, float unitFactor)
        {
            var mark = GetMarkAtPoint(p, flipped, Rectangles, unitFactor);
            if (mark == null || !mark.Visible)
                return null;

            return mark.BuildTooltip();
        }

        #endregion

        public bool IsArchive { get { return _api.SessionType().IsArchive; } }

        private IEnumerable<VesselImageMark> AllVesselImageMarks
        {
            get
            {
                return _marks.Where(m => m is VesselImageMark).Select(m => m as VesselImageMark);
            }
        }

        /// <summary>
        /// Counting marks that are either hidden by the tool option or filtered out in the grid;
        /// printing marks are never included.
        /// </summary>
        public List<VesselImageMark> HiddenMarks
        {
            get
            {
                return AllVesselImageMarks.Where(m => !m.Visible || m.Filtered).ToList();
            }
        }

        /// <summary>
        /// True when at least one counting mark is neither hidden nor filtered; for example, 5
        /// counting marks with 2 hidden gives 2 != 5, true, while an empty list gives 0 == 0,
        /// false.
        /// </summary>
        public bool AnyVisibleMarks
        {
            get
            {
                return HiddenMarks.Count != AllVesselImageMarks.Count();
            }
        }
    }
}
