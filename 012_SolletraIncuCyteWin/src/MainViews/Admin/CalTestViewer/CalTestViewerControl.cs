/*
 * Shows stored calibration tests. The test-type combo filters the loaded tests into the grid,
 * newest first. Picking a row fills the image-type and image-site combos, and the chosen stack is
 * loaded into the deep-view blending control while the test log fills the report box. Mute objects
 * stop GetImage from loading while combos are being refilled in code, so the image loads once at
 * the end. LoadContext must run first, because _api and _allTests are set only there. The
 * accordion's Tests and Current Test panels are resized on load, on resize and on expand or
 * collapse.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DevExpress.Mvvm;
using DevExpress.Utils;
using DevExpress.XtraBars.Navigation;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraRichEdit;
using Solletra.FlowControl;
using Solletra.IncuCyte.Apis;
using Solletra.IncuCyte.Client.Mvvm.Services.Messaging;
using Solletra.IncuCyte.Drawing;
using Solletra.IncuCyte.Exports.DeepViews;
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Models.Domain.Diagnostics;
using Solletra.IncuCyte.Models.Domain.Diagnostics.DeepView;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Images.CalTests;
using Solletra.IncuCyte.Models.Domain.Images.DeepView;
using Solletra.IncuCyte.Models.Domain.VesselWares;
using Solletra.IncuCyte.Models.Domain.Vessels;
using Solletra.IncuCyte.Win.Controls;
using Solletra.IncuCyte.Win.Diagnostics;
using Solletra.IncuCyte.Win.MainViews.Admin.DeviceTests;
using Solletra.IncuCyte.Win.Properties;
using Solletra.IncuCyte.Win.VesselViewing.DeepViews;
using Solletra.IO;
using Solletra.Win;
using Solletra.Win.Controls;
using Solletra.Win.Text;
using Solletra.Win.LocalSystem.FileBrowsing;

namespace Solletra.IncuCyte.Win.MainViews.Admin.CalTestViewer
{
	public class CalTestViewerControl : IcControlBase
	{
		#region Delegates

		public event Action DoneLoading = delegate { };

		#endregion

		/// <summary>
		/// Assigned only by LoadContext; Bind, GetImage, copy and export all call through it.
		/// </summary>
		private IViewableCalTestApi _api;
		/// <summary>
		/// Snapshot taken by Bind; SelectedTest maps a grid row back to its entry here by matching
		/// CalTest.
		/// </summary>
		private ViewableCalTest[] _allTests;
		/// <summary>
		/// While muted, CalTestSelected and GetImage return at once, so several combo changes can
		/// be made before a single image load.
		/// </summary>
		private readonly Muteable _testSelected = new Muteable();
		/// <summary>
		/// Muted while SelectTestType sets the type combo itself, so the combo handler does not
		/// call SelectTestType again.
		/// </summary>
		private readonly Muteable _calTestSelectedMute = new Muteable();
		private readonly Muteable _loadContextMuteable = new Muteable();
		/// <summary>
		/// Set by CalTestSelected; Dispose releases this test's images.
		/// </summary>
		private ViewableCalTest _currentCalTest;
		private bool _currentElementCollapsed;
		/// <summary>
		/// Set by the type combo; stops GetImage from carrying the previous display config into the
		/// new test type. Cleared when GetImage completes.
		/// </summary>
		private bool _testTypeChanged;
		/// <summary>
		/// Set by every site change, including repopulation in code; makes GetImage recompute
		/// channel ranges. Cleared when GetImage completes.
		/// </summary>
		private bool _imageSiteChanged;

		/// <summary>
		/// Raised after every grid row click, even when no test resolves from the row.
		/// </summary>
		public event Action VesselChanged = delegate { };
		public event Action ZoomLevelChanged = delegate { };

		public event Action<ScanDateTime, ScanPattern> ScanAdded = delegate { };
		/// <summary>
		/// Forwards a zoom change from the blending control as ZoomLevelChanged; the zoom value is
		/// not passed on.
		/// </summary>
		private void _imageBlendingControl_ImageZoomChanged(int obj)
		{
			ZoomLevelChanged();
		}

		/// <summary>
		/// Wires combo, grid and accordion handlers and copies header appearances. The two style
		/// helpers are created only for their effect on the grid and view passed in; no reference
		/// to them is kept.
		/// </summary>
		public CalTestViewerControl()
		{
			_imgSiteCombo.SelectedValueChanged += _imgSiteCombo_SelectedValueChanged;
			_imgTypeCombo.SelectedValueChanged += _imgTypeCombo_SelectedValueChanged;
			_calTestTypeCombo.SelectedValueChanged += _calTestTypeCombo_SelectedValueChanged;
			customGridView1.RowClick += customGridView1_RowClick;
			customGridView1.RowCellStyle += customGridView1_RowCellStyle;
			customGridView1.OptionsSelection.EnableAppearanceFocusedRow = true;

			_imgSiteCombo.ApplyStandardLookAndFeel();
			_imgTypeCombo.ApplyStandardLookAndFeel();
			_calTestTypeCombo.ApplyStandardLookAndFeel();
			_accordion.ExpandStateChanging += _accordion_ExpandStateChanging;
			_accordion.ElementClick += _accordion_ElementClick;
			_accordion.CustomDrawElement += _accordion_CustomDrawElement;
			SetupAccordionElements();
			new CalTestGridCustomStyleHelper(customGridView1);
			customGridView1.OptionsSelection.EnableAppearanceFocusedRow = true;
			new CustomGridStyleManager(_calTestGrid);
		}

		/// <summary>
		/// Draws the header background and text for each element. Every header except Tests also
		/// gets the expander image, drawn upside down while expanded and tinted blue while the
		/// pointer is over any element. Handled stops the default drawing.
		/// </summary>
		private void _accordion_CustomDrawElement(object sender, CustomDrawElementEventArgs e)
		{
			e.DrawHeaderBackground();
			e.DrawText();

			if (e.ObjectInfo.Element != _gridElement)
			{
				var expanderImage = Solletra.IncuCyte.Win.Properties.Resources.Expander_24x24;

				if (e.ObjectInfo.Element.Expanded)
				{
					// Translating to the centre, rotating 180 degrees and translating back turns
					// the image upside down within the same bounds.
					var flippedImage = new Bitmap(expanderImage.Width, expanderImage.Height);
					var gfx = Graphics.FromImage(flippedImage);

					gfx.TranslateTransform(flippedImage.Width / 2f, flippedImage.Height / 2f);
					gfx.RotateTransform(180);
					gfx.TranslateTransform(-flippedImage.Width / 2f, -flippedImage.Height / 2f);
					gfx.DrawImage(expanderImage, 0, 0);
					expanderImage = flippedImage;
					gfx.Dispose();
				}

				// The hit test only checks that the pointer is over some element, not over the
				// element being drawn.
				var info = _accordion.CalcHitInfo(_accordion.PointToClient(MousePosition));
				if (info.HitTest == AccordionControlHitTest.Element)
				{
					expanderImage = expanderImage.ChangeColor(SolletraConstants.S3GuiBlue);
				}

				e.Graphics.DrawImage(expanderImage, e.ObjectInfo.ExpandCollapseButtonBounds);
			}
			e.Handled = true;
		}

		/// <summary>
		/// Copies each header's Normal look into Disabled, Hovered and Pressed, so the headers look
		/// the same in every state.
		/// </summary>
		private void SetupAccordionElements()
		{
			SetupAccordionElements(_gridElement.Appearance.Disabled, _gridElement.Appearance.Normal);
			SetupAccordionElements(_gridElement.Appearance.Hovered, _gridElement.Appearance.Normal);
			SetupAccordionElements(_gridElement.Appearance.Pressed, _gridElement.Appearance.Normal);

			SetupAccordionElements(_currentElement.Appearance.Disabled, _currentElement.Appearance.Normal);
			SetupAccordionElements(_currentElement.Appearance.Hovered, _currentElement.Appearance.Normal);
			SetupAccordionElements(_currentElement.Appearance.Pressed, _currentElement.Appearance.Normal);
		}

		private void SetupAccordionElements(AppearanceObject to, AppearanceObject from)
		{
			to.BackColor = from.BackColor;
			to.ForeColor = from.ForeColor;
			to.Font = from.Font;
			to.Options.UseBackColor = true;
			to.Options.UseForeColor = true;
			to.Options.UseFont = true;
		}

		/// <summary>
		/// Marks clicks on the Tests header as handled so the accordion skips its own handling;
		/// other headers behave normally.
		/// </summary>
		private void _accordion_ElementClick(object sender, ElementClickEventArgs e)
		{
			e.Handled = e.Element == _gridElement;
		}

		/// <summary>
		/// The Current Test content gets the client height left after the grid content, both 36px
		/// headers and a 9px margin. For example, 639 - 225 - 36 - 36 - 9 = 333.
		/// </summary>
		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			_currentElement.ContentContainer.Height = _accordion.ClientSize.Height -
							_gridElement.ContentContainer.Height -
							_gridElement.Height -
							_currentElement.Height -
							9;
		}

		/// <summary>
		/// Only one content area gets the spare height. When Current Test is expanded the grid
		/// content is set to 0, so a 639px accordion gives it 639 - 0 - 36 - 36 - 9 = 558.
		/// Otherwise the grid content gets 639 - 36 - 36 - 9 = 558.
		/// </summary>
		protected override void OnResize(EventArgs e)
		{
			base.OnResize(e);
			if (_currentElement.Expanded)
			{
				_gridElement.ContentContainer.Height = 0;
				_currentElement.ContentContainer.Height = _accordion.Height -
								_gridElement.ContentContainer.Height -
								_gridElement.Height -
								_currentElement.Height -
								9;
			}
			else
			{
				_gridElement.ContentContainer.Height = _accordion.Height -
								_gridElement.Height -
								_currentElement.Height -
								9;
			}
		}

		/// <summary>
		/// Runs before the state changes and only for Current Test. Collapsing it gives the grid
		/// all the spare height; expanding it shrinks the grid content to 0 and gives the height to
		/// Current Test.
		/// </summary>
		private void _accordion_ExpandStateChanging(object sender, ExpandStateChangingEventArgs e)
		{
			if (e.Element == _currentElement)
			{
				var element = (_accordion.GetViewInfo() as AccordionControlViewInfo).GetElementInfo(_currentElement);

				if (e.NewState == AccordionElementState.Collapsed)
				{
					_gridElement.ContentContainer.Height =
									_accordion.Height -
									_gridElement.Height -
									_currentElement.Height -
									9;
				}
				else
				{
					_gridElement.ContentContainer.Height = 0;
					_currentElement.ContentContainer.Height = _accordion.Height -
									_gridElement.ContentContainer.Height -
									_gridElement.Height -
									_currentElement.Height -
									9;
				}
				_currentElementCollapsed = !_currentElementCollapsed;
			}
		}

		/// <summary>
		/// Makes the grid recalculate its layout when the control becomes visible.
		/// </summary>
		protected override void OnVisibleChanged(EventArgs e)
		{
			base.OnVisibleChanged(e);
			customGridView1.LayoutChanged();
		}

		private void customGridView1_RowClick(object sender, RowClickEventArgs e)
		{
			CalTestSelected();
			VesselChanged();
		}

		/// <summary>
		/// Returns if muted or no row resolves to a test. Otherwise it refills the image-type combo
		/// under the mute. That fires ImageTypeSelected, which refills the sites, and its GetImage
		/// calls return early. The single GetImage at the end then loads the image.
		/// </summary>
		private void CalTestSelected()
		{
			if (_testSelected.IsMuted)
			{
				return;
			}

			_currentCalTest = SelectedTest;

			if (_currentCalTest == null)
			{
				return;
			}

			using (new Mute(_testSelected))
			{
				var calTestTypes = _currentCalTest.GetImageTypes();

				var old = _imgTypeCombo.SelectedItem;
				_imgTypeCombo.SelectedItem = null;
				_imgTypeCombo.ClearItemsSetSelectedNull();
				_imgTypeCombo.Properties.Items.AddRange(calTestTypes.ToArray());
				_imgTypeCombo.SelectItemOrDefault(old);
				// With one image type or none there is nothing to choose, so the combo stays
				// disabled.
				_imgTypeCombo.Enabled = _imgTypeCombo.Properties.Items.Count > 1;
			}

			GetImage();
		}

		/// <summary>
		/// Skipped while SelectTestType is setting the combo; a change made by the user or by
		/// LoadContext flags a type change before rebinding.
		/// </summary>
		private void _calTestTypeCombo_SelectedValueChanged(object sender, EventArgs e)
		{
			if (_calTestSelectedMute.IsMuted)
			{
				return;
			}
			_testTypeChanged = true;
			var selectedItem = _calTestTypeCombo.SelectedItem as ICalTestType;
			SelectTestType(selectedItem);
		}
		/// <summary>
		/// Ignores null. Filters _allTests to the type code, sorts them by TestDateTime descending
		/// and rebinds the grid with its columns cleared. The loop that follows makes every column
		/// present after binding read-only. Then CalTestSelected picks up whichever row is selected
		/// after the rebind.
		/// </summary>
		private void SelectTestType(ICalTestType val)
		{
			if (val == null)
			{
				return;
			}

			using (new Mute(_calTestSelectedMute))
			{
				_calTestTypeCombo.SelectedItem = val;
			}

			var selectedType = val.TypeCode;
			var searchCalTests = _allTests.Where(t => t.GetTestType() == selectedType).OrderByDescending(x => x.TestDateTime).Where(t => t.GetTestType() == selectedType).Select(t => t.CalTest);
			_calTestGrid.BeginUpdate();
			customGridView1.Columns.Clear();
			var csm = new CustomGridStyleManager(_calTestGrid);
			_calTestGrid.DataSource = searchCalTests.Cast<object>().ToList();
			foreach (GridColumn col in customGridView1.Columns)
			{
				col.OptionsColumn.ReadOnly = true;
				col.OptionsColumn.AllowEdit = false;
			}

			csm.HandleViewDataSourcerChanged(customGridView1);
			_calTestGrid.EndUpdate();
			CalTestSelected();
		}

		/// <summary>
		/// Result cells get white text on green only when the value is exactly "Pass"; any other
		/// value, null included, gets red. Date columns show the general "G" date and time format.
		/// </summary>
		private void customGridView1_RowCellStyle(object sender, RowCellStyleEventArgs e)
		{
			var grv = sender as GridView;
			if (e.Column.FieldName == "Result")
			{
				var t = (string)grv.GetRowCellValue(e.RowHandle, e.Column);
				e.Appearance.ForeColor = Color.White;
				if (t == "Pass")
				{
					e.Appearance.BackColor = Color.Green;
				}
				else
				{
					e.Appearance.BackColor = Color.Red;
				}
			}

			if (e.Column.RealColumnEdit is RepositoryItemDateEdit)
			{
				var dateEdit = (RepositoryItemDateEdit)e.Column.RealColumnEdit;
				dateEdit.DisplayFormat.FormatType = FormatType.DateTime;
				dateEdit.DisplayFormat.FormatString = "G";
			}

		}

		private void _imgTypeCombo_SelectedValueChanged(object sender, EventArgs e)
		{
			ImageTypeSelected();
		}

		/// <summary>
		/// Needs both a selected test and an image type. It refills the site combo with the
		/// distinct sites for that type, which also sets _imageSiteChanged, then calls GetImage.
		/// </summary>
		private void ImageTypeSelected()
		{
			if (SelectedTest == null || _imgTypeCombo.SelectedItem == null)
			{
				return;
			}
			CalTestImageType v;
			if ((v = SelectedImageType) == null) return;
			var imageSites = SelectedTest.GetImageSites(v.TypeCode);
			var oldSel = _imgSiteCombo.SelectedItem;
			_imgSiteCombo.SelectedItem = null;
			_imgSiteCombo.ClearItemsSetSelectedNull();
			_imgSiteCombo.Properties.Items.AddRange(imageSites.Distinct().ToArray());
			_imgSiteCombo.SelectItemOrDefault(oldSel);
			GetImage();
		}

		private CalTestImageTypeCode GetCurrentImageType(string typeName)
		{
			return (CalTestImageTypeCode)Enum.Parse(typeof(CalTestImageTypeCode), typeName);
		}

		private void _imgSiteCombo_SelectedValueChanged(object sender, EventArgs e)
		{
			_imageSiteChanged = true;
			GetImage();
		}

		/// <summary>
		/// Uses the first selected row handle and returns null when nothing is selected or no
		/// loaded test has that row's CalTest.
		/// </summary>
		private ViewableCalTest SelectedTest
		{
			get
			{
				var rows = customGridView1.GetSelectedRows();
				if (rows.Count() == 0)
				{
					return null;
				}

				var selected = _calTestGrid.MainView.GetRow(rows[0]) as SearchCalTest;
				return _allTests
					.Where(t => t.CalTest == selected)
					.FirstOrDefault();
			}
		}

		/// <summary>
		/// Returns null when nothing is selected or when the item is not a CalTestImageType.
		/// </summary>
		private CalTestImageType SelectedImageType
		{
			get
			{
				if (_imgTypeCombo.SelectedItem == null)
				{
					return null;
				}
				return _imgTypeCombo.SelectedItem as CalTestImageType;
			}
		}

		/// <summary>
		/// Wraps the selected test as a one-timepoint vessel: a single swell at (0, 0), one image
		/// per swell, scanned at TestDateTime. It then loads the chosen type and site into the
		/// blending control and refreshes the log. Nothing loads if either combo is empty, but the
		/// log is still replaced.
		/// </summary>
		private void GetImage()
		{
			if (_testSelected.IsMuted)
			{
				return;
			}

			var selectedTest = SelectedTest;
			if (selectedTest == null) return;
			// Since the combo's are only populated when a Cal test is selected
			// There shouldn't be a case where a Cal Test is selected and no 
			// img type and img sites are available
			if (_imgTypeCombo.SelectedItem != null && _imgSiteCombo.SelectedItem != null)
			{
				var scanState = new ScanPatternState();
				scanState.ImagesPerSwell = 1;
				scanState.Swells = new List<SwellState>();
				scanState.Swells.Add(new SwellState(0, 0));
				var pair = new DateTimeScanPatternPair(SelectedTest.TestDateTime, scanState);
				var timeRangeState = new TimeRangeScanPatternSet(new List<DateTimeScanPatternPair>() { pair });
				var scanTime = new ScanDateTime(timeRangeState.GetAllScanTimes().First());

				var site = (string)_imgSiteCombo.SelectedItem;
				var calTestImages = selectedTest.GetImageStack(SelectedImageType.TypeCode, site);
				
				// If the first image's info has an acquisition objective, it replaces the
				// objective in the test's optics config; the cube is kept.
				var acqObj = ((CalTestImageInfo)calTestImages.Images.First()?.Info)?.AcquisitionObjective;
				var opticsConfig = selectedTest.OpticsConfig;
				if (acqObj != null)
				{
					opticsConfig = new OpticsConfig(acqObj, opticsConfig.Cube);
				}
				var uiState = new DeepViewUIStateContext(
					CalTestVessel.Create(selectedTest, opticsConfig, calTestImages.ImageSize, site),
					_api.CurrentUser(),
					null,
					new ImageSize(),
					new List<DvImageCollectionSelectionInfo>());


				// If the first image is not a CalTestImage, the method returns before loading. The
				// report text and both change flags are then left as they were.
				var calTestImage = selectedTest.GetImageStack(SelectedImageType.TypeCode, site).Images.FirstOrDefault() as CalTestImage;
				if (calTestImage == null) return;
				
				// Dont set the config if cal test type cahnged, use the default instead of the previously saved config
				string previousConfigState = null;
				// The current display config is serialised and reapplied only when the test type
				// did not change; after a type change, null is passed.
				if (_testTypeChanged == false)
				{
					if (_imageBlendingControl != null && _imageBlendingControl.UiState != null)
					{
						previousConfigState = _imageBlendingControl.UiState.ConfigManager.SerializeToString();
					}
				}
				
				_imageBlendingControl.LoadContext(0, new CalTestDvDataFetcher(_api.DeepViewImageProviderApi(), selectedTest, calTestImage.Info.CalTestImageSiteFilePrefix), timeRangeState, scanTime, _api.DeepViewDemoApi(), new Solletra.IncuCyte.Win.VesselViewing.DeepViews.DvModes.DvCalTestMode(), previousConfigState, null, false, null, null, null, uiState, true, null, null);

				//// Handle the case where were not changing test types, but the site is changing to different invalid pixel values.
				if (_imageSiteChanged == true)
				{
					// When the site changes, every channel gets a new display range auto-scaled
					// from the colour images of this fluorescence test and site, clipped at 0.3%
					// and 99.7%, so the darkest and brightest 0.3% of pixels fall outside it.
					foreach (var channelConfig in _imageBlendingControl.UiState.ConfigManager.ColorConfigList.ChannelConfigs)
					{
						var info2 = new CalTestImageStackIdentifierState();
						info2.CalTestID = SelectedTest.CalTest.CalTestID;
						info2.ImageType = CalTestImageTypeCode.CalTestColor;
						info2.TestType = CalTestTypeCode.FlrCalTest;
						info2.CalTestImageSiteFilePrefix = calTestImage.Info.CalTestImageSiteFilePrefix;
						info2.CalTestImageSiteFriendlyName = site;
						var newRange = _api.GetCalTestAutoScales(.003f, .997f, info2);
						channelConfig.ColorConfig.Range = newRange;
					}
					// Reports the new ranges to the config manager, then calls ConfigDefaultsSet.
					_imageBlendingControl.UiState.ConfigManager.ConfigsUpdated();
					_imageBlendingControl.UiState.ConfigManager.ConfigDefaultsSet();
				}
				// Export is enabled only when the loaded vessel's image size is not Tiny.
				_exportImageBtn.Enabled = !_imageBlendingControl.UiState.ScanVessel.ImageSize().Equals(Solletra.IncuCyte.Models.Domain.Images.ImageSize.Tiny);
			}
			else
			{
				_exportImageBtn.Enabled = false;
			}

			_reportTextBox.Clear();
			_reportTextBox.Text = selectedTest.GetTestLog();
			_testTypeChanged = false;
			_imageSiteChanged = false;
		}

		/// <summary>
		/// Binds the tests, then selects the first test type, which rebinds the grid through the
		/// combo handler. It then selects row handle 1 and the first site and image type. Any combo
		/// with no items is set to -1.
		/// </summary>
		public void LoadContext(IViewableCalTestApi api)
		{
			_api = api;
			Bind();
			_calTestTypeCombo.SelectedIndex = _calTestTypeCombo.Properties.Items.Count > 0 ? 0 : -1;
			customGridView1.SelectRow(1);
			_imgSiteCombo.SelectedIndex = _imgSiteCombo.Properties.Items.Count > 0 ? 0 : -1;
			_imgTypeCombo.SelectedIndex = _imgTypeCombo.Properties.Items.Count > 0 ? 0 : -1;
		}

		/// <summary>
		/// The base load runs under the test mute so no image loads yet. The loop then stops at the
		/// first item that is not a CalTestType. On a type match it rebinds the grid, selects the
		/// row with the given ID and returns; with no match, the state left by the base load stays.
		/// </summary>
		public void LoadContext(IViewableCalTestApi api, CalTestTypeCode calTestTypeCode, int calTestID)
		{
			using (new Mute(_testSelected))
			{
				LoadContext(api);
			}
			foreach (var type in _calTestTypeCombo.Properties.Items)
			{
				var item = type as CalTestType;
				if (item == null) return;
				if (item.TypeCode == calTestTypeCode)
				{
					SelectTestType(type as ICalTestType);
					SelectTestByID(calTestID);
					return;
				}
			}
		}

		/// <summary>
		/// Focuses every row whose CalTestID matches, so with duplicate IDs the last one wins.
		/// ImageTypeSelected refills the sites under the mute, and the image loads once, after the
		/// mute ends.
		/// </summary>
		private void SelectTestByID(int calTestID)
		{
			using (new Mute(_testSelected))
			{
				for (int i = 0; i < _calTestGrid.MainView.RowCount; i++)
				{
					var row = _calTestGrid.MainView.GetRow(i) as SearchCalTest;
					if (row != null && row.CalTestID == calTestID)
					{
						_calTestGrid.ForceInitialize();
						customGridView1.ClearSelection();
						customGridView1.FocusedRowHandle = i;
						CalTestSelected();
						ImageTypeSelected();
					}
				}
			}
			GetImage();
		}

		/// <summary>
		/// One combo entry is kept per distinct CalTestType. The grid is not rebound here; that
		/// happens when a type is selected.
		/// </summary>
		private void Bind()
		{
			_allTests = _api.GetTests().ToArray();
			var calTestType = _allTests.Select(t => t.GetTestType().ToCalTestType()).Distinct();
			_calTestTypeCombo.ClearItemsSetSelectedNull();
			_calTestTypeCombo.Properties.Items.AddRange(calTestType.ToArray());
			CalTestSelected();
		}

		/// <summary>
		/// The current test's images are released only when disposing and components is not null.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();

				if (_currentCalTest != null)
				{
					_currentCalTest.CleanUpCalTestImages();
				}
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Replaces the clipboard text with the report plus a device footer built from the session
		/// identifier and the device details.
		/// </summary>
		private void _cpyBtn_Click(object sender, EventArgs e)
		{
			var sb = new StringBuilder();
			sb.Append(_reportTextBox.Text);
			IcWinDiagnosticReporter.AppendDeviceReportFooter(sb, _api.SessionIdentifier(), _api.GetAboutDeviceDetails());
			Clipboard.Clear();
			Clipboard.SetText(sb.ToString());
		}

		/// <summary>
		/// Shows the not-allowed message when no test is selected, when the first image is not a
		/// CalTestImage, or when orientation returns null. Otherwise it fetches the raw bytes with
		/// a RetrySpec, orients them for export and saves them as TIFF.
		/// </summary>
		private void _exportImage_Click(object sender, EventArgs e)
		{
			if (SelectedTest == null)
			{
				ServiceContainer.Default.GetRequiredService<IManagementMessageService>().CalTestImageExportNotAllowed(this);
				return;
			}

			var selectedImage = SelectedTest.GetImageStack(SelectedImageType.TypeCode, (string)_imgSiteCombo.SelectedItem)
				.Images.FirstOrDefault() as CalTestImage;

			if (selectedImage == null)
			{
				ServiceContainer.Default.GetRequiredService<IManagementMessageService>().CalTestImageExportNotAllowed(this);
				return;
			}

			var imgBytes = _api.DeepViewImageProviderApi().GetCalTestImageBytes(SelectedTest.CalTest.CalTestID, SelectedTest.TestType,
				 SelectedImageType.TypeCode, SelectedImageType.FileTypeOnDisk,
				 selectedImage.Info.CalTestImageSiteFilePrefix, new RetrySpec());
			
			var exportBytes = SelectedImageType.OrientCalTestImageBytesForExport(
				imgBytes, selectedImage.Info);

			if (exportBytes == null)
			{
				ServiceContainer.Default.GetRequiredService<IManagementMessageService>().CalTestImageExportNotAllowed(this);
				return;
			}

			using (var fileDlg = new SnSaveFileDialog())
			{
				fileDlg.Filter = "TIFF Images (*.tif;*.tiff)|*.tif;*.tiff";
				fileDlg.Title = "Export Image As";
				if (fileDlg.ShowDialog(this) == DialogResult.OK)
				{
					// File.Create overwrites any existing file at the chosen path.
					using (var writer = new BinaryWriter(File.Create(fileDlg.FileName)))
					{
						writer.Write(exportBytes);
					}
				}
			}
		}

		#region Component Designer generated code

		/// <summary>
		/// This method is required for Windows Forms designer support.
		/// Do not change the method contents inside the source code editor. The Forms designer might
		/// not be able to load this method if it was changed manually.
		/// </summary>
		protected override void InitializeComponent()
		{
			ExportDesignerSettingsContext exportDesignerSettingsContext1 = new ExportDesignerSettingsContext();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CalTestViewerControl));
			this.groupBox4 = new Solletra.IncuCyte.Win.Controls.SnGroupBox();
			this._cpyBtn = new Solletra.IncuCyte.Win.Controls.SnBlueButton();
			this._reportTextBox = new Solletra.Win.Text.SolletraRichTextBox();
			this.panel2 = new DevExpress.XtraEditors.PanelControl();
			this.label3 = new DevExpress.XtraEditors.LabelControl();
			this.label2 = new DevExpress.XtraEditors.LabelControl();
			this._imgTypeCombo = new Solletra.Win.Controls.SnComboBoxEdit();
			this._imgSiteCombo = new Solletra.Win.Controls.SnComboBoxEdit();
			this._imageBlendingControl = new Solletra.IncuCyte.Win.VesselViewing.ScrollableDvControlFormControl();
			this._exportImageBtn = new Solletra.IncuCyte.Win.Controls.SnBlueButton();
			this.panel1 = new DevExpress.XtraEditors.PanelControl();
			this.label1 = new DevExpress.XtraEditors.LabelControl();
			this._calTestTypeCombo = new Solletra.Win.Controls.SnComboBoxEdit();
			this._calTestGrid = new Solletra.IncuCyte.Win.Controls.CustomGridControl();
			this.customGridView1 = new Solletra.IncuCyte.Win.Controls.CustomGridView();
			this._accordion = new DevExpress.XtraBars.Navigation.AccordionControl();
			this._currentContent = new DevExpress.XtraBars.Navigation.AccordionContentContainer();
			this._blendingPanel = new DevExpress.XtraEditors.PanelControl();
			this._gridContent = new DevExpress.XtraBars.Navigation.AccordionContentContainer();
			this._gridElement = new DevExpress.XtraBars.Navigation.AccordionControlElement();
			this.accordionControlElement1 = new DevExpress.XtraBars.Navigation.AccordionControlElement();
			this._currentElement = new DevExpress.XtraBars.Navigation.AccordionControlElement();
			this._grpPanel = new DevExpress.XtraEditors.PanelControl();
			((System.ComponentModel.ISupportInitialize)(this.groupBox4)).BeginInit();
			this.groupBox4.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.panel2)).BeginInit();
			this.panel2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this._imgTypeCombo.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._imgSiteCombo.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.panel1)).BeginInit();
			this.panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this._calTestTypeCombo.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._calTestGrid)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.customGridView1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._accordion)).BeginInit();
			this._accordion.SuspendLayout();
			this._currentContent.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this._blendingPanel)).BeginInit();
			this._blendingPanel.SuspendLayout();
			this._gridContent.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this._grpPanel)).BeginInit();
			this._grpPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox4
			// 
			this.groupBox4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.groupBox4.AppearanceCaption.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(120)))), ((int)(((byte)(120)))));
			this.groupBox4.AppearanceCaption.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.groupBox4.AppearanceCaption.ForeColor = System.Drawing.Color.White;
			this.groupBox4.AppearanceCaption.Options.UseBackColor = true;
			this.groupBox4.AppearanceCaption.Options.UseFont = true;
			this.groupBox4.AppearanceCaption.Options.UseForeColor = true;
			this.groupBox4.Controls.Add(this._cpyBtn);
			this.groupBox4.Controls.Add(this._reportTextBox);
			this.groupBox4.HeaderHeight = 36;
			this.groupBox4.Location = new System.Drawing.Point(809, 14);
			this.groupBox4.LookAndFeel.UseDefaultLookAndFeel = false;
			this.groupBox4.Name = "groupBox4";
			this.groupBox4.Size = new System.Drawing.Size(511, 644);
			this.groupBox4.TabIndex = 0;
			this.groupBox4.Text = "Description";
			// 
			// _cpyBtn
			// 
			this._cpyBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this._cpyBtn.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(156)))), ((int)(((byte)(233)))));
			this._cpyBtn.Appearance.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
			this._cpyBtn.Appearance.ForeColor = System.Drawing.Color.White;
			this._cpyBtn.Appearance.Options.UseBackColor = true;
			this._cpyBtn.Appearance.Options.UseFont = true;
			this._cpyBtn.Appearance.Options.UseForeColor = true;
			this._cpyBtn.AutoSize = true;
			this._cpyBtn.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
			this._cpyBtn.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
			this._cpyBtn.Location = new System.Drawing.Point(348, 610);
			this._cpyBtn.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
			this._cpyBtn.LookAndFeel.UseDefaultLookAndFeel = false;
			this._cpyBtn.Name = "_cpyBtn";
			this._cpyBtn.Size = new System.Drawing.Size(152, 26);
			this._cpyBtn.TabIndex = 0;
			this._cpyBtn.Text = "Copy to Clipboard";
			this._cpyBtn.Click += new System.EventHandler(this._cpyBtn_Click);
			// 
			// _reportTextBox
			// 
			this._reportTextBox.ActiveViewType = DevExpress.XtraRichEdit.RichEditViewType.Simple;
			this._reportTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this._reportTextBox.Appearance.Text.Font = new System.Drawing.Font("Lucida Console", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this._reportTextBox.Appearance.Text.Options.UseFont = true;
			this._reportTextBox.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this._reportTextBox.Location = new System.Drawing.Point(2, 43);
			this._reportTextBox.Name = "_reportTextBox";
			this._reportTextBox.Options.Bookmarks.ConflictNameResolution = DevExpress.XtraRichEdit.ConflictNameAction.Merge;
			this._reportTextBox.ReadOnly = true;
			this._reportTextBox.Size = new System.Drawing.Size(507, 566);
			this._reportTextBox.TabIndex = 1;
			// 
			// panel2
			// 
			this.panel2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.panel2.Controls.Add(this.label3);
			this.panel2.Controls.Add(this.label2);
			this.panel2.Controls.Add(this._imgTypeCombo);
			this.panel2.Controls.Add(this._imgSiteCombo);
			this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel2.Location = new System.Drawing.Point(0, 0);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(787, 31);
			this.panel2.TabIndex = 1;
			// 
			// label3
			// 
			this.label3.Appearance.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label3.Appearance.FontStyleDelta = System.Drawing.FontStyle.Bold;
			this.label3.Appearance.Options.UseFont = true;
			this.label3.Location = new System.Drawing.Point(225, 7);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(132, 19);
			this.label3.TabIndex = 4;
			this.label3.Text = "Diagnostic Image";
			// 
			// label2
			// 
			this.label2.Appearance.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label2.Appearance.FontStyleDelta = System.Drawing.FontStyle.Bold;
			this.label2.Appearance.Options.UseFont = true;
			this.label2.Location = new System.Drawing.Point(4, 7);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(55, 19);
			this.label2.TabIndex = 3;
			this.label2.Text = "Source";
			// 
			// _imgTypeCombo
			// 
			this._imgTypeCombo.Location = new System.Drawing.Point(60, 4);
			this._imgTypeCombo.Name = "_imgTypeCombo";
			this._imgTypeCombo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this._imgTypeCombo.Properties.DropDownRows = 1;
			this._imgTypeCombo.Size = new System.Drawing.Size(155, 22);
			this._imgTypeCombo.TabIndex = 1;
			// 
			// _imgSiteCombo
			// 
			this._imgSiteCombo.Location = new System.Drawing.Point(346, 4);
			this._imgSiteCombo.Name = "_imgSiteCombo";
			this._imgSiteCombo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this._imgSiteCombo.Properties.MaxLength = 75;
			this._imgSiteCombo.Size = new System.Drawing.Size(245, 22);
			this._imgSiteCombo.TabIndex = 2;
			// 
			// _imageBlendingControl
			// 
			this._imageBlendingControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this._imageBlendingControl.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(7)))), ((int)(((byte)(40)))), ((int)(((byte)(64)))));
			exportDesignerSettingsContext1.CropPercent = ((System.Drawing.RectangleF)(resources.GetObject("exportDesignerSettingsContext1.CropPercent")));
			exportDesignerSettingsContext1.FramesPerSecond = 1;
			exportDesignerSettingsContext1.Quality = 9;
			exportDesignerSettingsContext1.Scale = 1F;
			this._imageBlendingControl.ExportSettingsContext = exportDesignerSettingsContext1;
			this._imageBlendingControl.Location = new System.Drawing.Point(37, 32);
			this._imageBlendingControl.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this._imageBlendingControl.Name = "_imageBlendingControl";
			this._imageBlendingControl.PreviewProgressBarHeight = 20;
			this._imageBlendingControl.Size = new System.Drawing.Size(749, 272);
			this._imageBlendingControl.TabIndex = 0;
			// 
			// _exportImageBtn
			// 
			this._exportImageBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this._exportImageBtn.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(156)))), ((int)(((byte)(233)))));
			this._exportImageBtn.Appearance.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
			this._exportImageBtn.Appearance.ForeColor = System.Drawing.Color.White;
			this._exportImageBtn.Appearance.Options.UseBackColor = true;
			this._exportImageBtn.Appearance.Options.UseFont = true;
			this._exportImageBtn.Appearance.Options.UseForeColor = true;
			this._exportImageBtn.AutoSize = true;
			this._exportImageBtn.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
			this._exportImageBtn.Location = new System.Drawing.Point(658, 305);
			this._exportImageBtn.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
			this._exportImageBtn.LookAndFeel.UseDefaultLookAndFeel = false;
			this._exportImageBtn.Name = "_exportImageBtn";
			this._exportImageBtn.Size = new System.Drawing.Size(113, 26);
			this._exportImageBtn.TabIndex = 1;
			this._exportImageBtn.Text = "Export Image";
			this._exportImageBtn.Click += new System.EventHandler(this._exportImage_Click);
			// 
			// panel1
			// 
			this.panel1.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(236)))), ((int)(((byte)(239)))));
			this.panel1.Appearance.Options.UseBackColor = true;
			this.panel1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.panel1.Controls.Add(this.label1);
			this.panel1.Controls.Add(this._calTestTypeCombo);
			this.panel1.Controls.Add(this._calTestGrid);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel1.Location = new System.Drawing.Point(0, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(792, 225);
			this.panel1.TabIndex = 0;
			// 
			// label1
			// 
			this.label1.Appearance.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label1.Appearance.ForeColor = System.Drawing.Color.Black;
			this.label1.Appearance.Options.UseFont = true;
			this.label1.Appearance.Options.UseForeColor = true;
			this.label1.Location = new System.Drawing.Point(2, 7);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(162, 19);
			this.label1.TabIndex = 4;
			this.label1.Text = "Calibration Test Type";
			// 
			// _calTestTypeCombo
			// 
			this._calTestTypeCombo.Location = new System.Drawing.Point(148, 4);
			this._calTestTypeCombo.Name = "_calTestTypeCombo";
			this._calTestTypeCombo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this._calTestTypeCombo.Size = new System.Drawing.Size(314, 22);
			this._calTestTypeCombo.TabIndex = 3;
			// 
			// _calTestGrid
			// 
			this._calTestGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this._calTestGrid.ExpandColumnCaption = "";
			this._calTestGrid.Location = new System.Drawing.Point(4, 28);
			this._calTestGrid.LookAndFeel.UseDefaultLookAndFeel = false;
			this._calTestGrid.MainView = this.customGridView1;
			this._calTestGrid.Name = "_calTestGrid";
			this._calTestGrid.ReverseScrollWheel = false;
			this._calTestGrid.Size = new System.Drawing.Size(785, 208);
			this._calTestGrid.TabIndex = 3;
			this._calTestGrid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.customGridView1});
			// 
			// customGridView1
			// 
			this.customGridView1.ActionButtonEnabled = false;
			this.customGridView1.ActionButtonImage = null;
			this.customGridView1.ActionTooltip = null;
			this.customGridView1.AllowActionButtonSkinning = true;
			this.customGridView1.AllowsGrouping = false;
			this.customGridView1.AllowsMultiSelect = false;
			this.customGridView1.Appearance.HeaderPanel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this.customGridView1.Appearance.HeaderPanel.Options.UseFont = true;
			this.customGridView1.Appearance.HeaderPanel.Options.UseTextOptions = true;
			this.customGridView1.Appearance.HeaderPanel.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.customGridView1.Appearance.HeaderPanel.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
			this.customGridView1.AutoRefreshEnabled = false;
			this.customGridView1.AutoRefreshInterval = 10000D;
			this.customGridView1.EmptyTextString = "No items exist in this view";
			this.customGridView1.GridControl = this._calTestGrid;
			this.customGridView1.GrouperSorter = null;
			this.customGridView1.GroupingTooltip = null;
			this.customGridView1.HasAction = false;
			this.customGridView1.Name = "customGridView1";
			this.customGridView1.OptionsBehavior.Editable = false;
			this.customGridView1.OptionsSelection.UseIndicatorForSelection = false;
			this.customGridView1.OptionsView.ShowGroupPanel = false;
			this.customGridView1.RefreshButtonTooltip = null;
			this.customGridView1.SearchControlTooltip = null;
			this.customGridView1.SelectedItem = null;
			this.customGridView1.ShowEmptyText = false;
			this.customGridView1.ShowFindOptions = false;
			// 
			// _accordion
			// 
			this._accordion.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this._accordion.Controls.Add(this._currentContent);
			this._accordion.Controls.Add(this._gridContent);
			this._accordion.DistanceBetweenRootGroups = 0;
			this._accordion.Elements.AddRange(new DevExpress.XtraBars.Navigation.AccordionControlElement[] {
            this._gridElement,
            this._currentElement});
			this._accordion.ExpandElementMode = DevExpress.XtraBars.Navigation.ExpandElementMode.Single;
			this._accordion.ItemHeight = 36;
			this._accordion.Location = new System.Drawing.Point(1, 0);
			this._accordion.Name = "_accordion";
			this._accordion.ScrollBarMode = DevExpress.XtraBars.Navigation.ScrollBarMode.Default;
			this._accordion.ShowGroupExpandButtons = false;
			this._accordion.Size = new System.Drawing.Size(792, 639);
			this._accordion.TabIndex = 4;
			this._accordion.Text = "accordionControl1";
			// 
			// _currentContent
			// 
			this._currentContent.Appearance.BackColor = System.Drawing.SystemColors.Control;
			this._currentContent.Appearance.Options.UseBackColor = true;
			this._currentContent.Controls.Add(this._blendingPanel);
			this._currentContent.Name = "_currentContent";
			this._currentContent.Size = new System.Drawing.Size(792, 336);
			this._currentContent.TabIndex = 1;
			// 
			// _blendingPanel
			// 
			this._blendingPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this._blendingPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this._blendingPanel.Controls.Add(this._exportImageBtn);
			this._blendingPanel.Controls.Add(this._imageBlendingControl);
			this._blendingPanel.Controls.Add(this.panel2);
			this._blendingPanel.Location = new System.Drawing.Point(2, 0);
			this._blendingPanel.Name = "_blendingPanel";
			this._blendingPanel.Size = new System.Drawing.Size(787, 346);
			this._blendingPanel.TabIndex = 0;
			// 
			// _gridContent
			// 
			this._gridContent.Appearance.BackColor = System.Drawing.SystemColors.Control;
			this._gridContent.Appearance.Options.UseBackColor = true;
			this._gridContent.Controls.Add(this.panel1);
			this._gridContent.MinimumSize = new System.Drawing.Size(78, 225);
			this._gridContent.Name = "_gridContent";
			this._gridContent.Size = new System.Drawing.Size(792, 225);
			this._gridContent.TabIndex = 2;
			// 
			// _gridElement
			// 
			this._gridElement.Appearance.Normal.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(120)))), ((int)(((byte)(120)))));
			this._gridElement.Appearance.Normal.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this._gridElement.Appearance.Normal.ForeColor = System.Drawing.Color.White;
			this._gridElement.Appearance.Normal.Options.UseBackColor = true;
			this._gridElement.Appearance.Normal.Options.UseFont = true;
			this._gridElement.Appearance.Normal.Options.UseForeColor = true;
			this._gridElement.ContentContainer = this._gridContent;
			this._gridElement.Elements.AddRange(new DevExpress.XtraBars.Navigation.AccordionControlElement[] {
            this.accordionControlElement1});
			this._gridElement.Expanded = true;
			this._gridElement.Height = 36;
			this._gridElement.Name = "_gridElement";
			this._gridElement.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
			this._gridElement.Text = "Tests";
			// 
			// accordionControlElement1
			// 
			this.accordionControlElement1.Expanded = true;
			this.accordionControlElement1.HeaderVisible = false;
			this.accordionControlElement1.Name = "accordionControlElement1";
			this.accordionControlElement1.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
			this.accordionControlElement1.Text = "Element1";
			this.accordionControlElement1.Visible = false;
			// 
			// _currentElement
			// 
			this._currentElement.Appearance.Normal.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(120)))), ((int)(((byte)(120)))));
			this._currentElement.Appearance.Normal.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this._currentElement.Appearance.Normal.ForeColor = System.Drawing.Color.White;
			this._currentElement.Appearance.Normal.Options.UseBackColor = true;
			this._currentElement.Appearance.Normal.Options.UseFont = true;
			this._currentElement.Appearance.Normal.Options.UseForeColor = true;
			this._currentElement.ContentContainer = this._currentContent;
			this._currentElement.Expanded = true;
			this._currentElement.HeaderTemplate.AddRange(new DevExpress.XtraBars.Navigation.HeaderElementInfo[] {
            new DevExpress.XtraBars.Navigation.HeaderElementInfo(DevExpress.XtraBars.Navigation.HeaderElementType.ExpandButton),
            new DevExpress.XtraBars.Navigation.HeaderElementInfo(DevExpress.XtraBars.Navigation.HeaderElementType.Image),
            new DevExpress.XtraBars.Navigation.HeaderElementInfo(DevExpress.XtraBars.Navigation.HeaderElementType.Text),
            new DevExpress.XtraBars.Navigation.HeaderElementInfo(DevExpress.XtraBars.Navigation.HeaderElementType.ContextButton)});
			this._currentElement.Height = 36;
			this._currentElement.Name = "_currentElement";
			this._currentElement.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
			this._currentElement.Text = "Current Test";
			// 
			// _grpPanel
			// 
			this._grpPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this._grpPanel.Controls.Add(this._accordion);
			this._grpPanel.Location = new System.Drawing.Point(9, 14);
			this._grpPanel.Name = "_grpPanel";
			this._grpPanel.Size = new System.Drawing.Size(794, 644);
			this._grpPanel.TabIndex = 12;
			// 
			// CalTestViewerControl
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Controls.Add(this._grpPanel);
			this.Controls.Add(this.groupBox4);
			this.Name = "CalTestViewerControl";
			this.Size = new System.Drawing.Size(1323, 665);
			((System.ComponentModel.ISupportInitialize)(this.groupBox4)).EndInit();
			this.groupBox4.ResumeLayout(false);
			this.groupBox4.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.panel2)).EndInit();
			this.panel2.ResumeLayout(false);
			this.panel2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this._imgTypeCombo.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._imgSiteCombo.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.panel1)).EndInit();
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this._calTestTypeCombo.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._calTestGrid)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.customGridView1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._accordion)).EndInit();
			this._accordion.ResumeLayout(false);
			this._currentContent.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this._blendingPanel)).EndInit();
			this._blendingPanel.ResumeLayout(false);
			this._blendingPanel.PerformLayout();
			this._gridContent.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this._grpPanel)).EndInit();
			this._grpPanel.ResumeLayout(false);
			this.ResumeLayout(false);

		}


		#endregion

		#region private fields

		private System.ComponentModel.IContainer components;
		private PanelControl panel1;
		private LabelControl label1;
		private SnComboBoxEdit _calTestTypeCombo;
		private CustomGridControl _calTestGrid;
		/// <summary>
		/// Main view of _calTestGrid; its first selected row decides SelectedTest.
		/// </summary>
		private CustomGridView customGridView1;
		private SnComboBoxEdit _imgSiteCombo;
		private SnComboBoxEdit _imgTypeCombo;
		/// <summary>
		/// Deep-view control loaded by GetImage; its UiState holds the per-channel colour configs
		/// and the scan vessel that GetImage reads.
		/// </summary>
		private Solletra.IncuCyte.Win.VesselViewing.ScrollableDvControlFormControl _imageBlendingControl;
		private SnGroupBox groupBox4;
		private PanelControl panel2;
		private LabelControl label2;
		private SolletraRichTextBox _reportTextBox;
		private SnBlueButton _cpyBtn;
		private LabelControl label3;
		private SnBlueButton _exportImageBtn;
		private AccordionControl _accordion;
		private AccordionControlElement _gridElement;
		private AccordionControlElement _currentElement;
		private AccordionContentContainer _currentContent;
		private PanelControl _blendingPanel;
		private AccordionContentContainer _gridContent;
		private AccordionControlElement accordionControlElement1;
		private PanelControl _grpPanel;
		#endregion
	}
}
