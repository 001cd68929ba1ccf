/*
 * Lets the user left-click image sites on a vessel deep view to toggle them in and out of a
 * selection kept on the shared DeepViewUIState, grouped per scan time. On mouse move the site
 * under the pointer is resolved and the cursor shows whether a click would add or remove it. On a
 * click without movement since mouse down, the site is removed if it overlaps an existing entry
 * and added otherwise. Adding can clear the selection first in single-select mode, expand to every
 * image in the well, or stop at an image limit, and each edit writes a status line to the message
 * layer. The mode owns three layers and the cursor bitmaps, and releases them on dispose.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Solletra.IncuCyte.Client.Mvvm.Services.Messaging;
using Solletra.IncuCyte.Models.Domain.Scans;
using Solletra.IncuCyte.Models.Domain.Vessels;
using Solletra.IncuCyte.Win.Vessels.DeepViews.Layers;
using Solletra.IncuCyte.Win.VesselViewing.DeepViews;
using Solletra.IncuCyte.Win.VesselViewing.DeepViews.DvModes;
using Solletra.IncuCyte.Win.Vessels.DeepViews.Modes.ImageCollectionSelection;

using DevExpress.Mvvm;
using Solletra.Win;

namespace Solletra.IncuCyte.Win.Vessels.DeepViews.Modes.ImageColectionSelection
{
	/// <summary>
	/// A Class for methods pertaining to selecting site/s of an acquired eVessel in an instance of an MrDeepView among a collection
	/// of other site selections.
	/// </summary>
	public class ImageCollectionSelectionMode : DisposableBase, IDvMode
	{
		#region Static Methods

		/// <summary>
		/// The constructor is protected, so this factory is how a mode is obtained. The concrete
		/// subclass is chosen from the runtime type of the state's view, and the base mode is the
		/// fallback.
		/// </summary>
		public static ImageCollectionSelectionMode Create(DeepViewUIState state)
		{
			if (state.View is DvImageExportSelectionMode)
			{
				return new ImageExportSelectionMode(state);
			}

			if (state.View is DvSubPopGatingSelectionMode)
			{
				return new SubPopGatingSelectionMode(state);
			}

			return new ImageCollectionSelectionMode(state);
		}

		#endregion

		#region Fields

		protected ImageCollectionSelectionLayer _selectionLayer;
		ImageCollectionSelectionChippingLayer _chippingLayer;
		ImageCollectionSelectionMessageLayer _messageLayer;

		Bitmap AddImage;
		Bitmap SubtractImage;
	  
	  /// <summary>
	  /// Null means no limit. The value starts at 100, is adjusted by
	  /// DecreaseMaxImageSelectionByCurrentSelection, and is checked only when a single image is
	  /// added by click.
	  /// </summary>
	  private int? _maxImageSelection = 100;
		protected DeepViewUIState _uiState;

		/// <summary>
		/// Screen position of the last press. MouseClick compares against it so that a press that
		/// moved before release does not toggle a site.
		/// </summary>
		Point _mouseDownLoc;

		#endregion

		#region .ctor

		/// <summary>
		/// Subclasses can supply their own selection layer by overriding CreateSelectionlayer,
		/// which runs here before the other two layers are built. Multi-select is on and chipping
		/// is off until a caller changes them.
		/// </summary>
		protected ImageCollectionSelectionMode(DeepViewUIState state)
		{
			_uiState = state;

			CreateSelectionlayer();
			_chippingLayer = new ImageCollectionSelectionChippingLayer(state);
			_messageLayer = new ImageCollectionSelectionMessageLayer(state);

			InitializeCursors();

			IsMultiSelect = true;
			UseChipping = false;
		}

		/// <summary>
		/// Each layer reached through Layers is disposed, then the bitmaps, then the cursors. The
		/// cursor handles come from Bitmap.GetHicon, which the caller must release, so each handle
		/// is passed to IconDestroyer.DestroyIcon before its cursor is disposed. base.Dispose runs
		/// whether or not the object was already disposed.
		/// </summary>
		protected override void Dispose(bool userCalled)
		{
			if (!IsDisposed)
			{
				if (userCalled)
				{
					foreach (ILayer layer in Layers)
					{
						layer.Dispose();
					}

					AddImage?.Dispose();
					AddImage = null;

					SubtractImage?.Dispose();
					SubtractImage = null;

					Solletra.IconDestroyer.DestroyIcon(AddCursor.Handle);
					AddCursor?.Dispose();
					AddCursor = null;

					Solletra.IconDestroyer.DestroyIcon(SubtractCursor.Handle);
					SubtractCursor?.Dispose();
					SubtractCursor = null;
				}
			}
			base.Dispose(userCalled);
		}

		/// <summary>
		/// Create the selection layer for the current context,  whether it is a regular image collection selection
		/// or the more specific subpopulation gating.
		/// </summary>
		protected virtual void CreateSelectionlayer()
		{
			_selectionLayer = new ImageCollectionSelectionLayer(this, _uiState);
		}
		#endregion

		#region IMrDvMode Impl

		/// <summary>
		/// Yields the layers in a fixed order: selection, chipping, message. Dispose relies on this
		/// sequence to reach every layer it owns.
		/// </summary>
		public IEnumerable<ILayer> Layers
		{
			get
			{
				yield return _selectionLayer;
				yield return _chippingLayer;
				yield return _messageLayer;
      }
		}

    /// <summary>
    /// The add glyph is recoloured to the GUI blue and the cancel glyph is used as is. These icons
    /// become the cursors that GetCursorForSite returns.
    /// </summary>
    private void InitializeCursors()
		{
			AddImage = new Bitmap(Win.Properties.Resources.add_32x32);
			AddImage = AddImage.ChangeColor(SolletraConstants.S3GuiBlue);

			SubtractImage = new Bitmap(Win.Properties.Resources.cancel_32x32);

			AddCursor = new Cursor(AddImage.GetHicon());
			SubtractCursor = new Cursor(SubtractImage.GetHicon());
		}

		#endregion

		#region Properties

		/// <summary>
		/// True to allow the selection of multiple sites, false to restrict to one.
		/// </summary>
		public bool IsMultiSelect { get; set; }

		/// <summary>
		/// True to use subsite chips, false to use current image modality
		/// </summary>
		public bool UseChipping { get; set; }

		/// <summary>
		/// true if all images in the acquisition volume are to be selected when a site is selected,
		/// false to just use one image
		/// </summary>
		public bool SelectAllImagesInWell { get; set; }
		#endregion

		/// <summary>
		/// In single-select mode, sv is ignored: the first stored scan time's list is filtered to
		/// sites whose physical site exists in the current vessel's scan pattern. In multi-select
		/// mode, the stored list for sv's scan time is returned itself, so changes to it change the
		/// shared state. A new empty list is returned when nothing matches.
		/// </summary>
		public virtual List<DvImageCollectionSelectionInfo> GetImageSites(ScanVessel sv)
		{
			if (!IsMultiSelect)
			{
				if (_uiState.SelectionInfos.Values.Any())
				{
					return _uiState.SelectionInfos.Values.First().Where(v => _uiState.ScanVessel.ScanPattern().ContainsPhysicalSite(v.ScanVessel.ScanPattern().ImagesPerSwell, v.Site)).ToList();
				}

				return new List<DvImageCollectionSelectionInfo>();
			}

			if (_uiState.SelectionInfos.ContainsKey(sv.ScanTime()))
			{
				return _uiState.SelectionInfos[sv.ScanTime()];
			}

			return new List<DvImageCollectionSelectionInfo>();
		}

		#region Site Selection Members

		/// <summary>
		/// Get the selection under the cursor
		/// </summary>
		/// <param name="location_vesselCoords"></param>
		/// <returns></returns>
		DvImageCollectionSelectionInfo CurrentImageSiteUnderCursor(PointF location_vesselCoords)
		{
			if (_uiState.ScanVessel != null)
			{
				MouseOverSwellInfo info = _uiState.ScanVessel.SwellInfoFromPoint(location_vesselCoords);

				if (info.Swell != null)
				{
					RectangleF bounds = RectangleF.Empty;
					Size chipSizePixels = Size.Empty;
					SwellSite site;

					// For all-well acquisitions the site is always SwellSite(0) and the bounds
					// cover the whole image site. With chipping, the bounds shrink to a chip
					// centred on the pointer, and null is returned when that chip does not fit
					// inside the well.
					if (_uiState.ScanVessel.AcquisitionType().AllWell)
					{
						site = new SwellSite(0);
						bounds = info.ImageSiteBounds;

						if (_uiState.ScanVessel.PreviewsChips && UseChipping)
						{
							bounds = GetChipInfoPixels(info.Swell, location_vesselCoords);
							chipSizePixels = _uiState.ChipSize.Size_pixels;

							if (bounds.IsEmpty)
							{
								return null;
							}
						}
          }
					else if (info.Site != null)
					{
						// Per-site acquisitions use the hovered site and its bounds; hovering
						// outside any site yields null.
						bounds = info.ImageSiteBounds;
						site = info.Site;
					}
					else
					{
						return null;
					}

					// When a job is set, wells missing from the job's scan pattern at this scan
					// time cannot be selected.
					if (_uiState.Job != null && !_uiState.Job.ScanPattern(_uiState.ScanVessel.ScanTime()).Swells.Contains(info.Swell))
					{
						return null;
					}

					return new DvImageCollectionSelectionInfo(_uiState.ScanVessel, new ImageSite(info.Swell, site), bounds, chipSizePixels);
				}
			}

			return null;
		}

		/// <summary>
		/// Builds a rectangle of ChipSize.Size_mm centred on the point, in the same units as the
		/// well rectangle. For example, a 0.4×0.3 chip at (10,5) gives (9.8,4.85,0.4,0.3). The
		/// result is empty unless the rectangle lies wholly inside the well.
		/// </summary>
		RectangleF GetChipInfoPixels(Swell swell, PointF locationVessel)
		{
			SizeF chipSize = _uiState.ChipSize.Size_mm;
			RectangleF imageSiteBounds = _uiState.ScanVessel.GeometryProvider.SwellToRectangleF(swell);
			PointF location = new PointF(locationVessel.X, locationVessel.Y);
			RectangleF chipBounds = new RectangleF(location.X - chipSize.Width / 2, location.Y - chipSize.Height / 2, chipSize.Width, chipSize.Height);

			if (!imageSiteBounds.Contains(chipBounds))
			{
				return RectangleF.Empty;
			}

			return chipBounds;
		}

		/// <summary>
		/// Converts the chip's pixel size to millimetres by MicronsPerPixel/1000, draws a dashed
		/// outline with the add glyph centred in it, and replaces AddCursor with the result.
		/// </summary>
		private void CreateChipCursor()
		{
			Size chipSize = _uiState.ChipSize.Size_pixels;
			float micronsPerPixel = _uiState.ScanVessel.ImageSize().MicronsPerPixel / 1000;
			float xMM = chipSize.Width * micronsPerPixel;
			float yMM = chipSize.Height * micronsPerPixel;
			SizeF sizeMM = new SizeF(xMM, yMM);
			Bitmap image = new Bitmap((int)sizeMM.Width + 1, (int)sizeMM.Height + 1);

			using (Graphics g = Graphics.FromImage(image))
			{
				RectangleF rect = new RectangleF(0f, 0f, sizeMM.Width, sizeMM.Height);

				using (Pen p = new Pen(Color.LightGoldenrodYellow))
				{
					p.DashCap = System.Drawing.Drawing2D.DashCap.Round;
					p.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
					g.DrawRectangle(p, rect.X, rect.Y, rect.Width, rect.Height);
				}

				PointF center = rect.Center();
				PointF addLocation = new PointF(center.X - AddImage.Width / 2f, center.Y - AddImage.Height / 2);
				g.DrawImage(AddImage, addLocation);
			}

			AddCursor = new Cursor(image.GetHicon());
		}

		public bool Enabled { get; private set; }

		/// <summary>
		/// The chipping layer is enabled only when chipping is used and the vessel previews chips;
		/// MouseMove narrows this further while hovering.
		/// </summary>
		public void Enable(bool enable)
		{
			Enabled = enable;
			_selectionLayer.LayerEnabled = enable;
			_chippingLayer.LayerEnabled = UseChipping && _uiState.ScanVessel.PreviewsChips && enable;
			_messageLayer.LayerEnabled = enable;
		}

		/// <summary>
		/// ImageSelectionUpdated is set for any non-null site, even when the add is then refused
		/// because the site has no scanned images or the limit is reached.
		/// </summary>
		void ImageSiteSelected(DvImageCollectionSelectionInfo site)
		{
			if (site != null)
			{
				_uiState.ImageSelectionUpdated = true;

				if (ContainsSite(site))
				{
					RemoveIfPresent(site);
				}
				else
				{
					AddIfAbsent(site);
				}
			}
		}

		/// <summary>
		/// Returns the default cursor when there is no site or its pixel rectangle is empty.
		/// Otherwise it returns the subtract cursor if the site overlaps an existing entry, and the
		/// add cursor if not.
		/// </summary>
		Cursor GetCursorForSite(DvImageCollectionSelectionInfo site)
		{
			if (site == null || site.ImageRectangle_Pixels == Rectangle.Empty)
			{
				return Cursors.Default;
			}

			if (ContainsSite(site))
			{
				return SubtractCursor;
			}

			return AddCursor;
		}

		Cursor AddCursor { get; set; }

		Cursor SubtractCursor { get; set; }

		/// <summary>
		/// Looks only at the current scan time. The match uses intersection, not equality, so a
		/// chip overlapping an already selected chip counts as contained.
		/// </summary>
		protected virtual bool ContainsSite(DvImageCollectionSelectionInfo site)
		{
			ScanDateTime time = _uiState.ScanVessel.ScanTime();
			return _uiState.SelectionInfos.ContainsKey(time) && InfosContainsIntersectingSite(_uiState.SelectionInfos[time], site);
		}

		protected bool InfosContainsIntersectingSite(List<DvImageCollectionSelectionInfo> infos, DvImageCollectionSelectionInfo site)
		{
			return infos.Where(i => i.IsIntersectingInfo(site)).Any();
		}

		/// <summary>
		/// Replaces the whole selection and the export sites. Neither IsMultiSelect nor the image
		/// limit is applied here. Bounds and chip size are filled only for all-well acquisitions.
		/// For example, with 4 images per well and 3 sites, the message reads "Images selected from
		/// 3 Wells"; with 1 image per well and 1 site, it reads "Image selected from 1 Well".
		/// </summary>
		public virtual void SelectCustomCollection(List<ImageSite> sitesToSelect)
		{
			_uiState.SelectionInfos.Clear();
			_uiState.ExportSites.Clear();

			ScanDateTime time = _uiState.ScanVessel.ScanTime();

			for (int sitesToSelectIndex = 0; sitesToSelectIndex < sitesToSelect.Count; sitesToSelectIndex++)
			{
				ImageSite imageSiteToSelect = sitesToSelect[sitesToSelectIndex];

				// With SelectAllImagesInWell every image in the well is added. Otherwise only the
				// given site is added.
				if (SelectAllImagesInWell)
				{
					Swell swell = imageSiteToSelect.Swell;

					for (int i = 0; i < _uiState.ScanVessel.ScanPattern().ImagesPerSwell; i++)
					{
						ImageSite siteToAdd = new ImageSite(swell, new SwellSite(i));
						// The lookup point is the well's centre, so every site index in the well
						// receives the same bounds.
						PointF loqc = _uiState.ScanVessel.GeometryProvider.SwellToPointF(swell);
						var mouseOverSwellInfo = _uiState.ScanVessel.SwellInfoFromPoint(loqc);

						RectangleF bounds = RectangleF.Empty;
						Size chipSizePixels = Size.Empty;

						if (_uiState.ScanVessel.AcquisitionType().AllWell)
						{
							bounds = mouseOverSwellInfo.ImageSiteBounds;
							chipSizePixels = _uiState.ChipSize.Size_pixels;
						}

						if (!_uiState.SelectionInfos.ContainsKey(time))
						{
							_uiState.SelectionInfos.Add(time, new List<DvImageCollectionSelectionInfo>());
						}

						_uiState.SelectionInfos[time].Add(new DvImageCollectionSelectionInfo(_uiState.ScanVessel, siteToAdd, bounds, chipSizePixels));
					}

					_uiState.AddExportSite(imageSiteToSelect);
				}
				else
				{
					RectangleF bounds = RectangleF.Empty;
					Size chipSizePixels = Size.Empty;

					if (_uiState.ScanVessel.AcquisitionType().AllWell)
					{
						PointF loqc = _uiState.ScanVessel.GeometryProvider.SwellToPointF(imageSiteToSelect.Swell);
						bounds = _uiState.ScanVessel.SwellInfoFromPoint(loqc).ImageSiteBounds;
						chipSizePixels = _uiState.ChipSize.Size_pixels;
					}

					AddSingleImage(time, new DvImageCollectionSelectionInfo(_uiState.ScanVessel, imageSiteToSelect, bounds, chipSizePixels));
					_uiState.AddExportSite(imageSiteToSelect);
				}
			}

			string imageImages = _uiState.ScanVessel.ScanPattern().ImagesPerSwell == 1 && sitesToSelect.Count == 1 ? "Image" : "Images";
			string wellWells = sitesToSelect.Count == 1 ? " Well" : " Wells";
			_messageLayer.CollectionEditMessage = imageImages + " selected from " + sitesToSelect.Count + wellWells;
		}

		/// <summary>
		/// The checks run in this order: already contained, site has scanned images, single-select
		/// clear, then add. The limit check sits only in the single-image path, after the clear.
		/// The message is singular only when whole wells are selected and each well has one image.
		/// </summary>
		void AddIfAbsent(DvImageCollectionSelectionInfo site)
		{
			if (ContainsSite(site))
			{
				return;
			}

			var time = _uiState.ScanVessel.ScanTime();

			bool canSelect = _uiState.ScanVessel.HasScannedImageInfos(site.Site);

			if (!canSelect)
			{
				IVesselViewMessageService service = ServiceContainer.Default.GetRequiredService<IVesselViewMessageService>();
				service.MissingRequiredImageStackChannels(_uiState.MessagingView);
				return;
			}

			if (!IsMultiSelect)
			{
				_uiState.SelectionInfos.Clear();
				_uiState.ExportSites.Clear();
			}

			if (SelectAllImagesInWell)
			{
				AddAllImages(time, site);
				_uiState.AddExportSite(site.Site);
			}
			else
			{
           if (MaxImagesReached())
			  {
			    IVesselViewMessageService service = ServiceContainer.Default.GetRequiredService<IVesselViewMessageService>();
			    service.MaxImagesReached(_uiState.MessagingView);
			    return;
			  }
				AddSingleImage(time, site);
				_uiState.AddExportSite(site.Site);
			}

			bool plural = true;

			if (SelectAllImagesInWell && _uiState.ScanVessel.ScanPattern().ImagesPerSwell == 1)
			{
				plural = false;
			}

			_messageLayer.CollectionEditMessage = GenerateMessage(IsMultiSelect ? "added" : "selected", site, plural);
		}

		/// <summary>
		/// Creates the list for the scan time on first use. No duplicate or limit check is made
		/// here.
		/// </summary>
		public virtual void AddSingleImage(ScanDateTime time, DvImageCollectionSelectionInfo info)
		{
			if (!_uiState.SelectionInfos.ContainsKey(time))
			{
				_uiState.SelectionInfos.Add(time, new List<DvImageCollectionSelectionInfo>());
			}

			_uiState.SelectionInfos[time].Add(info);
		}

		/// <summary>
		/// Adds one entry per site index from 0 to ImagesPerSwell−1; for example, 9 images per well
		/// adds 9 entries. Existing entries and the limit are not checked.
		/// </summary>
		public virtual void AddAllImages(ScanDateTime time, DvImageCollectionSelectionInfo info)
		{
			Swell swell = info.Site.Swell;

			for (int i = 0; i < _uiState.ScanVessel.ScanPattern().ImagesPerSwell; i++)
			{
				ImageSite siteToAdd = new ImageSite(swell, new SwellSite(i));
				PointF loqc = _uiState.ScanVessel.GeometryProvider.SwellToPointF(swell);
				var mouseOverSwellInfo = _uiState.ScanVessel.SwellInfoFromPoint(loqc);

				RectangleF bounds = RectangleF.Empty;
				Size chipSizePixels = Size.Empty;

				if (_uiState.ScanVessel.AcquisitionType().AllWell)
				{
					bounds = mouseOverSwellInfo.ImageSiteBounds;
					chipSizePixels = _uiState.ChipSize.Size_pixels;
				}

				if (!_uiState.SelectionInfos.ContainsKey(time))
				{
					_uiState.SelectionInfos.Add(time, new List<DvImageCollectionSelectionInfo>());
				}

				_uiState.SelectionInfos[time].Add(new DvImageCollectionSelectionInfo(_uiState.ScanVessel, siteToAdd, bounds, chipSizePixels));
			}
		}

		/// <summary>
		/// In whole-well mode, every entry of the well is removed. Otherwise, every entry
		/// intersecting the site is removed, and the message is plural when at least two were
		/// removed; Take(2) stops the count early.
		/// </summary>
		protected virtual void RemoveIfPresent(DvImageCollectionSelectionInfo site)
		{
			if (!ContainsSite(site))
			{
				return;
			}

			ScanDateTime time = _uiState.ScanVessel.ScanTime();

			if (SelectAllImagesInWell)
			{
				RemoveAllImages(time, site);
				_uiState.RemoveExportSite(site.Site);

				// SelectAllImagesInWell is always true in this branch, so the message is singular
				// only when a well has one image.
				bool plural = SelectAllImagesInWell && _uiState.ScanVessel.ScanPattern().ImagesPerSwell == 1 ? false : true;
				_messageLayer.CollectionEditMessage = GenerateMessage("removed", site, plural);
			}
			else
			{
				bool hasMultipleChips = _uiState.SelectionInfos[time].Where(s => s.IsIntersectingInfo(site)).Take(2).Count() > 1;

				_uiState.SelectionInfos[time].RemoveAll(x => x.IsIntersectingInfo(site));
				_uiState.RemoveExportSite(site.Site);

				_messageLayer.CollectionEditMessage = GenerateMessage("removed", site, hasMultipleChips);
			}
		}

		/// <summary>
		/// Walks the list backwards so that removing an item does not shift entries not yet
		/// visited. Entries match by well alone, whatever their site index.
		/// </summary>
		protected virtual void RemoveAllImages(ScanDateTime time, DvImageCollectionSelectionInfo selectInfo)
		{
			for (int i = _uiState.SelectionInfos[time].Count - 1; i >= 0; i--)
			{
				DvImageCollectionSelectionInfo site = _uiState.SelectionInfos[time][i];
				if (site.Site.Swell.Equals(selectInfo.Site.Swell))
				{
					_uiState.SelectionInfos[time].Remove(site);
				}
			}
		}

		/// <summary>
		/// Lowers the limit by currentSelection minus the total entries across all scan times. For
		/// example, with limit 100, currentSelection 30 and 10 selected, the limit becomes 80. A
		/// negative difference raises the limit, and a null limit stays null.
		/// </summary>
		public void DecreaseMaxImageSelectionByCurrentSelection(int currentSelection)
		{
			var imagesSelected = _uiState.SelectionInfos.Select(i => i.Value.Count).Sum();
			var remainingSelection = currentSelection - imagesSelected;
			_maxImageSelection = _maxImageSelection - remainingSelection;
		}
    
		public void AllowUnLimitedImageSelection()
		{
			_maxImageSelection = null;
		}

	  /// <summary>
	  /// Counts entries across all scan times plus the one about to be added. With limit 100, an
	  /// add from 98 entries passes (99 &lt; 100) but one from 99 does not (100 ≥ 100).
	  /// </summary>
	  private bool MaxImagesReached()
	  {
	    if (_maxImageSelection != null)
	    {
	      var selectedImages = _uiState.SelectionInfos.Select(i => i.Value.Count).Sum() + 1;

	      if (selectedImages >= _maxImageSelection.Value)
	      {
	        return true;
	      }
	    }

	    return false;
	  }

		/// <summary>
		/// In multi-select mode the label names the well when the acquisition is all-well or whole
		/// wells are selected, and the site otherwise, giving text such as "Chips from &lt;well&gt;
		/// removed".
		/// </summary>
		string GenerateMessage(string addedRemoved, DvImageCollectionSelectionInfo info, bool plural)
		{
			if (!IsMultiSelect)
			{
				return GenerateSelectOnlyMessage(info);
			}

			string chipImage = info.IsChip ? "Chip" : "Image";

			string multi = plural ? "s" : "";

			string site = _uiState.ScanVessel.AcquisitionType().AllWell || SelectAllImagesInWell ? info.Site.Swell.ToString() : info.Site.ToString();

			return $"{chipImage}{multi} from {site} {addedRemoved}";
		}

		/// <summary>
		/// Produces "Well &lt;well&gt; selected" for all-well acquisitions and "Image site
		/// &lt;site&gt; selected" otherwise.
		/// </summary>
		string GenerateSelectOnlyMessage(DvImageCollectionSelectionInfo info)
		{
			bool allWell = _uiState.ScanVessel.AcquisitionType().AllWell;

			string swellSite = allWell ? info.Site.Swell.ToString() : info.Site.ToString();

			string siteLabel = allWell ? "Well" : "Image site";

			string message = $"{siteLabel} {swellSite} selected";
			return message;
		}
		#endregion

		#region Mouse Events

		/// <summary>
		/// Only records the press position for MouseClick and always returns false.
		/// </summary>
		public bool MouseDown(MouseEventArgs e, PointF vesselSpacePoint, Point screenLoc)
		{
			_mouseDownLoc = screenLoc;
			return false;
		}

		/// <summary>
		/// Acts only when enabled, on the left button, and with no movement between press and
		/// click. Returns true when a site was found and toggled.
		/// </summary>
		public bool MouseClick(MouseEventArgs e, PointF vesselSpacePoint, Point screenLoc)
		{
			bool hasMovedSinceMouseDown = screenLoc != _mouseDownLoc;

			if (Enabled && e.Button == MouseButtons.Left && !hasMovedSinceMouseDown)
			{
				DvImageCollectionSelectionInfo info = CurrentImageSiteUnderCursor(vesselSpacePoint);

				if (info != null && info.Site.Swell != null)
				{
					ImageSiteSelected(info);
					return true;
				}
			}

			return false;
		}

		public bool MouseUp(MouseEventArgs e, PointF vesselSpacePoint, Point screenLoc)
		{
			return false;
		}

		/// <summary>
		/// The chipping layer is shown only while a site is under the pointer. Its location is
		/// updated on every move while enabled.
		/// </summary>
		public bool MouseMove(MouseEventArgs e, PointF vesselSpacePoint, Point screenLoc, ref Cursor cursor)
		{
			SnAssert.NotNull(cursor);

			if (Enabled)
			{
				DvImageCollectionSelectionInfo info = CurrentImageSiteUnderCursor(vesselSpacePoint);

				_chippingLayer.LayerEnabled = UseChipping && info != null && _uiState.ScanVessel.PreviewsChips;

				cursor = GetCursorForSite(info);
				_chippingLayer.SetLocation(vesselSpacePoint);
			}
			return false;
		}
		#endregion
	}
}
