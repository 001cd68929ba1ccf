/*
 * A DevExpress user control for one colour channel of an image blend: a checkbox turns the channel
 * on, and a content panel holds two tabbed adjustment controls, one for the original image and one
 * for the background-subtracted image. BindColor loads a state pair into both controls, enables or
 * disables the background-subtracted tab, picks a tab and copies weight, min, max and autoscale
 * into the control on that tab. Tab changes the code makes go through SelectTabPage, which copies
 * the selected control's State and raises BackSubChanged; _tabPageSelectingMute stops those
 * changes from being recorded as the user's preferred tab. ErrorState and StandardState switch
 * between error and normal layouts, and when the background-subtracted tab is disabled the tab
 * control is swapped out for the bare original control. InitControl stores the two event handlers
 * and must run before PreEnableForAdjustImage or DisableForAdjustImage.
 */
using System;
using System.Collections.Concurrent;
using System.ComponentModel;
using System.Diagnostics.Contracts;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using DevExpress.LookAndFeel;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraTab;
using Solletra.Diagnostics;
using Solletra.FlowControl;
using Solletra.IncuCyte.Models.Domain;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Win.Imaging.Blending.BlendChannelStates;
using Solletra.IncuCyte.Win.VesselViewing.DeepViews.RollUps;
using Solletra.Win.Controls;
using Solletra.Win.Forms;

namespace Solletra.IncuCyte.Win.Jobs
{
	public class ColorImageAdjustmentControlContainer
		: AdjustImageChannelImageControlBase
		, IDisableableAdjustImageChannelImageControlBase
	{
		/// <summary>
		/// Content panel heights: 80 for the single-control layout set by
		/// ConfigureForNonBacksubModeIfNecessary, 115 for the tabbed layout set by StandardState.
		/// </summary>
		const int			_withoutBacksubOfferedHeight	= 80;
		const int			_withBacksubOfferedHeight		= 115;
		/// <summary>
		/// Tab captions, replaced by BindColor and written back by StandardState after an error
		/// state has set "Unavailable".
		/// </summary>
		string				_improvedTabLabel				= "Background Subtracted";
		string				_origTabLabel					= "Original";

		public event Action					ImageAutoScaleModeChanged = delegate {};
		public event EventHandler			BackSubChanged = delegate {};

		/// <summary>
		/// Tab the user last chose; written only while selection is not muted, or defaulted by
		/// SetPreferredIfNoPreference, and read by PreferImproved.
		/// </summary>
		DevExpress.XtraTab.XtraTabPage		_preferredTabPage;
		bool								_backSubAvailable;
		ColorAdjustmentEventHandler			_originalEventHandler;
		ColorAdjustmentEventHandler			_backSubEventHandler;

		string								_colorName					= "";
		Muteable							_tabPageSelectingMute		= new Muteable ();

		public ColorImageAdjustmentControlContainer ()
		{
			initialHeight						= Height;
			_collapsedHeight					= _color.Location.Y + _color.Height;

			_color.CheckEdit.CheckedChanged		+= _color_CheckedChanged;
			_tabControl.SelectedPageChanged		+= _tabControl_TabIndexChanged;
			_tabControl.SelectedPageChanging	+= _tabControl_Selecting;
			_color.TextChanged					+= _color_TextChanged;
			_contentPanel.SizeChanged			+= _contentPanel_SizeChanged;
			SetupGroupBox						();
		}

		/// <summary>
		/// Keeps the control 30 px taller than the panel, e.g. a 276 x 115 panel gives 276 x 145.
		/// StandardState and ConfigureForNonBacksubModeIfNecessary set Height right after resizing
		/// the panel, which replaces this margin.
		/// </summary>
		void _contentPanel_SizeChanged (object sender, EventArgs e)
		{
			Size = new Size (_contentPanel.Size.Width, _contentPanel.Size.Height + 30);
		}

		/// <summary>
		/// Blocks switching to a disabled tab, such as the background-subtracted tab when there is
		/// no improved image or after BackSubErrorState.
		/// </summary>
		void _tabControl_Selecting (object sender, TabPageChangingEventArgs e)
		{
			if (!e.Page.PageEnabled)
			{
				e.Cancel = true;
			}
		}

		/// <summary>
		/// A change made while not muted counts as the user's choice; SelectTabPage then brings
		/// State and BackSubChanged in line with the new page.
		/// </summary>
		void _tabControl_TabIndexChanged (object sender, EventArgs e)
		{
			if (!_tabPageSelectingMute.IsMuted)
			{
				_preferredTabPage	= _tabControl.SelectedTabPage;
			}
			SelectTabPage			(_tabControl.SelectedTabPage);
		}

		/// <summary>
		/// Adds one space at a time until the text, measured in the checkbox font, is wider than
		/// the checkbox's preferred width.
		/// </summary>
		void SetupGroupBox ()
		{
			string			spaces	= "";
			while (true)
			{
				Size			textSize	= TextRenderer.MeasureText (spaces, _color.Font);
				if (textSize.Width > _color.PreferredSize.Width)
				{
					break;
				}
				spaces					+= " ";
			}
		}

		protected override void OnLoad (EventArgs e)
		{
			base.OnLoad				(e);
			_tabControl.Enabled		= _color.CheckEdit.Checked;
		}

		#region ColorDeepViewBookService setter/getter stuffs

		public Control FlrCheckBoxControl
		{
			get { return _color; }
		}

		public bool FlrChecked
		{
			get { return _color.CheckEdit.Checked; }
			set { _color.CheckEdit.Checked = value; }
		}

		public event EventHandler FlrCheckedChanged;
		protected virtual void OnFlrCheckedChanged (EventArgs args)
		{
			FlrCheckedChanged?.Invoke (this, args);
		}

		public string FLRColorDescription
		{
			get { return _color.Text; }
			set
			{
				_color.Text		= value;
				_colorName		= value;
			}
		}

		/// <summary>
		/// Empty when CurrentSelected is null, otherwise "AutoScale: On" or "AutoScale: Off" from
		/// the selected control's checkbox.
		/// </summary>
		public string AutoScaleString
		{
			get
			{
				ColorImageChannelImageAdjustmentControl		csa		= CurrentSelected;
				if (csa == null)
				{
					return "";
				}
				return "AutoScale: {0}"
					.FormatSafe (csa.AutoScaleCheckBox.Checked ? "On" : "Off");
			}
		}

		#endregion

		/// <summary>
		/// Listeners hear of the change first, then the whole control is enabled or disabled to
		/// match the checkbox and the labels are recoloured.
		/// </summary>
		void _color_CheckedChanged (object sender, EventArgs e)
		{
			OnFlrCheckedChanged							(e);
			Enabled										= _color.CheckEdit.Checked;
			ApplyFunctionToAllLabels					(Controls, ModifyLabelColorForEnabled);
		}

		/// <summary>
		/// True only for an IColorImage with a background; any other image type, or null, gives
		/// false.
		/// </summary>
		bool ImageShouldHaveBS (IIncuCyteImage image)
		{
			IColorImage				ci				= image as IColorImage;
			bool					rv				= false;
			if (ci != null)
			{
				rv									= ci.MyBackground != null;
			}
			return	rv;
		}

		/// <summary>
		/// Starts from StandardState so earlier error markings are cleared. If the failed page is
		/// selected, selection moves to the other page, e.g. background-subtracted selected with
		/// only improvedError set moves to Original; if both failed the selection stays. The mute
		/// keeps these moves from replacing the user's preference.
		/// </summary>
		public void ErrorState (IBlenderColorImage image
			, bool originalError, bool improvedError, bool supportsImproved)
		{
			StandardState										();
			_backSubTabPage.PageEnabled							= supportsImproved;
			ConfigureForNonBacksubModeIfNecessary				();
			string													errorMsg	= _colorName+ " : " + IncuCyteConstants.Blender.ImageNotFoundText;
			XtraTabPage												selPage		= _tabControl.SelectedTabPage;
			using (new Mute (_tabPageSelectingMute))
			{
				bool													shouldHaveB	= image.IsUsingBacksub || improvedError;
				if (shouldHaveB)
				{
					BackSubErrorState											();
					if (selPage == _backSubTabPage && !originalError)
					{
						selPage													= _origTabPage;
					}
					IsErrorState												= true;
				}
				if (originalError)
				{
					_origTabPage.Text											= "Unavailable";
					_color.Text													= errorMsg;
					_contentPanel.Enabled										= false;
					_color.Enabled												= false;
					if (selPage == _origTabPage && !shouldHaveB)
					{
						selPage													= _backSubTabPage;
					}
					IsErrorState												= true;
				}
			}
			SelectTabPage										(selPage);
			base.OnEnabledChanged					(new EventArgs ());
		}

		/// <summary>
		/// Disabling the page makes _tabControl_Selecting refuse any switch to it.
		/// </summary>
		void BackSubErrorState ()
		{
			_backSubTabPage.Text							= "Unavailable";
			_backSubTabPage.PageEnabled						= false;
		}

		/// <summary>
		/// Disables the whole tab control and the checkbox without changing the pages or layout;
		/// StandardState reverses this.
		/// </summary>
		public void ErrorState (string channelName, string errorMessage)
		{
			IsErrorState					= true;
			_color.Text						= _colorName + " : " + errorMessage.ToUpper ();
			_tabControl.Enabled				= false;
			_color.Enabled					= false;
			base.OnEnabledChanged					(new EventArgs ());
		}

		/// <summary>
		/// Undoes ConfigureForNonBacksubModeIfNecessary: the original control goes back into its
		/// tab with a left padding of 0 instead of 50, and the tab control goes back into the
		/// panel.
		/// </summary>
		public void StandardState ()
		{
			IsErrorState					= false;
			_color.Enabled					= true;
			_origTabPage.PageEnabled		= true;
			_backSubTabPage.PageEnabled		= true;
			_origTabPage.Text				= _origTabLabel;
			_backSubTabPage.Text			= _improvedTabLabel;
			_tabControl.Enabled				= true;
			_contentPanel.Height			= _withBacksubOfferedHeight;
			_contentPanel.Controls.Remove			(_origColorControl);
			_origColorControl.Padding				= new Padding (0, _origColorControl.Padding.Top, _origColorControl.Padding.Right, _origColorControl.Padding.Bottom);
			_origTabPage.Controls.Add				(_origColorControl);
			_contentPanel.Controls.Add		(_tabControl);
			Height							= _contentPanel.Height;
			_contentPanel.Enabled			= true;
			_contentPanel.Invalidate		();
		}

		void _color_TextChanged (object sender, EventArgs e)
		{
			SetupGroupBox ();
		}

		#region Public interface

		/// <summary>
		/// The setter is not muted, so if the selected page changes, the change is recorded as the
		/// preferred tab.
		/// </summary>
		public bool ImprovedChecked
		{
			get
			{
				return CurrentSelected == _improvedColorControl;
			}
			set
			{
				if (value)
				{
					SelectTabPage (_backSubTabPage);
				}
				else
				{
					SelectTabPage (_origTabPage);
				}
			}
		}

		/// <summary>
		/// Both handlers are stored by InitControl; before that call these fields are null.
		/// </summary>
		public void PreEnableForAdjustImage ()
		{
			_originalEventHandler.PreEnableForAdjustImage ();
			_backSubEventHandler.PreEnableForAdjustImage ();
		}

		public void DisableForAdjustImage ()
		{
			_originalEventHandler.DisableForAdjustImage ();
			_backSubEventHandler.DisableForAdjustImage ();
		}

		/// <summary>
		/// The page is selected while muted so that the availability flag does not replace the
		/// user's preference.
		/// </summary>
		public bool BackSubAvailable
		{
			get { return _backSubAvailable; }

			set
			{
				_backSubAvailable	= value;

				XtraTabPage			page	= _backSubAvailable
					? _backSubTabPage
					: _origTabPage;

				using (new Mute (_tabPageSelectingMute))
				{
					SelectTabPage	(page);
				}
			}
		}

		/// <summary>
		/// Runs on every selection: with no recorded preference and an enabled
		/// background-subtracted tab, that tab becomes the preference.
		/// </summary>
		void SetPreferredIfNoPreference ()
		{
			if (_preferredTabPage == null && _backSubTabPage.PageEnabled)
			{
				_preferredTabPage	= _backSubTabPage;
			}
		}

		/// <summary>
		/// Sets the page, then copies the selected control's State to this control and raises
		/// BackSubChanged with null EventArgs, so handlers must accept null.
		/// </summary>
		void SelectTabPage (DevExpress.XtraTab.XtraTabPage page, bool muteEvent=false)
		{
			_tabControl.SelectedTabPage		= page;
			SetPreferredIfNoPreference		();
			this.State						= CurrentSelected.State;
			BackSubChanged					(this, null);
		}

		/// <summary>
		/// Unchecking the checkbox disables this control through _color_CheckedChanged if the value
		/// changes; both adjustment controls are then reset and the handlers stored.
		/// </summary>
		internal void InitControl
		(	int							channelNumber
		,	Point						location
		,	ColorAdjustmentEventHandler	backSubEventHandler
		,	ColorAdjustmentEventHandler originalEventHandler
		,	string						defaultColorName
		)
		{
			Location							= location;
			FlrChecked							= false;
			FLRColorDescription					= defaultColorName;
			ImageStackChannelNumber				= channelNumber;
			InitOriginal						(channelNumber, originalEventHandler);
			InitBackSub							(channelNumber, backSubEventHandler);
		}

		/// <summary>
		/// Zeroes the sliders and turns autoscale off. The CheckedChanged subscription is added
		/// again on each call.
		/// </summary>
		void InitBackSub (int channelNumber, ColorAdjustmentEventHandler eventHandler)
		{
			_improvedColorControl.Enabled					= true;
			_improvedColorControl.Available					= true;
			_improvedColorControl.FlrWeight.Value			= 0;
			_improvedColorControl.FlrMax.Value				= 0;
			_improvedColorControl.FlrMin.Value				= 0;
			_improvedColorControl.AutoScaleCheckBox.Checked	= false;
			_improvedColorControl.AutoScaleCheckBox.CheckedChanged	+= AutoScaleCheckBox_CheckedChanged;
			_improvedColorControl.ImageStackChannelNumber	= channelNumber;
			_backSubEventHandler							= eventHandler;
		}

		/// <summary>
		/// Forwards autoscale toggles from either adjustment control as one event.
		/// </summary>
		void AutoScaleCheckBox_CheckedChanged ()
		{
			ImageAutoScaleModeChanged	();
		}

		void InitOriginal (int channelNumber, ColorAdjustmentEventHandler eventHandler)
		{
			_origColorControl.Enabled						= true;
			_origColorControl.Available						= true;
			_origColorControl.FlrWeight.Value				= 0;
			_origColorControl.FlrMax.Value					= 0;
			_origColorControl.FlrMin.Value					= 0;
			_origColorControl.AutoScaleCheckBox.Checked		= false;
			_origColorControl.AutoScaleCheckBox.CheckedChanged	+= AutoScaleCheckBox_CheckedChanged;
			_origColorControl.ImageStackChannelNumber		= channelNumber;
			_originalEventHandler							= eventHandler;
		}

		/// <summary>
		/// Tab captions are set before StandardState so it shows the new captions. The description
		/// is written twice: the tooltip uses colorName, but the text shown ends as the state's
		/// channel colour name.
		/// </summary>
		public void BindColor (
		IColorBlendChannelStateOriginalAndImprovedPair	state
		,	string										colorName
		,	bool										allowNegatives
		,	IBlenderColorImage							img
		,	string										originalTabText
		,	string										improvedTabText
		)
		{
			using (new DrawingSuspender (this))
			{
				_origColorControl.State								= state.Original;
				_improvedColorControl.State							= state.Improved;
				_origTabLabel										= originalTabText;
				_improvedTabLabel									= improvedTabText;

				Enabled												= true;
				Available											= true;
				StandardState										();
				FLRColorDescription									= colorName;
				_color.CheckEdit.SetSuperTip						(IncuCyteConstants.DeepView.DvBlenderControls.ToolTips.ChannelCheckBase.FormatSafe (colorName));
				// FlrChecked is assigned first and the panel gets the same value; the checkbox
				// setter runs _color_CheckedChanged if the value changes.
				_contentPanel.Enabled = FlrChecked					= state.Current.BlendChannelEnabled;
				FLRColorDescription									= state.Current.ColorBlendChannelColorName;
				FLRColorPickerColor									= Color.Transparent;
				// The picker colour stays Transparent with no image, uses the current image's
				// colour, and falls back to the other image's colour when the current one failed
				// to load and the other did not.
				if (state.Current.FlrImage != null)
				{
					FLRColorPickerColor									= state.Current.FlrImage.ChannelColor;
					if (state.Current.FlrImage.HasLoadException && state.Other != null && state.Other.FlrImage != null && !state.Other.FlrImage.HasLoadException)
					{
						FLRColorPickerColor									= state.Other.FlrImage.ChannelColor;
					}
				}
				ImageType											= img.ImageType;
				using (new Mute (_tabPageSelectingMute))
				{
					_backSubTabPage.PageEnabled									= state.HasImproved;
					// The background-subtracted tab is picked only when the state asks for it and
					// an improved image exists; otherwise Original.
					if (state.UseImprovedImageState && state.HasImproved)
					{
						SelectTabPage										(_backSubTabPage);
					}
					else
					{
						SelectTabPage										(_origTabPage);
					}
				}
				// Must follow the PageEnabled assignment, since it reads that flag to choose the
				// layout.
				ConfigureForNonBacksubModeIfNecessary				();
				OriginalImageControl.ImageStackChannelNumber		= BackSubImageControl.ImageStackChannelNumber	= state.Current.ColorBlendChannelImageIndex;
				OriginalImageControl.AllowNegatives					= BackSubImageControl.AllowNegatives			= allowNegatives;
				// Weight is stored times ten and truncated, e.g. 1.25 becomes 12. Only the
				// selected control gets these values.
				CurrentSelected.FlrWeight.Value						= (int)(state.Current.BlendChannelWeight * 10f);
				CurrentSelected.FlrMax.Value						= (decimal)state.Current.ColorBlendChannelMaxIntensity;
				CurrentSelected.FlrMin.Value						= (decimal)state.Current.ColorBlendChannelMinIntensity;
				CurrentSelected.AutoScaleCheckBox.Checked			= state.Current.ColorBlendChannelIntensityAutoScale;
				CurrentSelected.ImageType							= ImageType;
			}
		}

		/// <summary>
		/// Set only by BindColor.
		/// </summary>
		public Color			FLRColorPickerColor						{get; private set; }

		/// <summary>
		/// With the background-subtracted tab disabled, the tabs are removed and the original
		/// control sits in the 80 px panel with a 50 px left padding, the same x offset the
		/// designer gives the tab control.
		/// </summary>
		void ConfigureForNonBacksubModeIfNecessary ()
		{
			if (_backSubTabPage.PageEnabled)
			{
				return;
			}
			_contentPanel.Height		= _withoutBacksubOfferedHeight;
			Height						= _contentPanel.Height;
			_contentPanel.Controls.Remove	(_tabControl);
			_contentPanel.Controls.Add		(_origColorControl);
			_origColorControl.Padding		= new Padding (50, _origColorControl.Padding.Top, _origColorControl.Padding.Right, _origColorControl.Padding.Bottom);
		}

		/// <summary>
		/// On error the load-exception flags decide which pages are marked unavailable; otherwise
		/// only the selected control is refreshed.
		/// </summary>
		public void UpdateCurrentAfterBlend (IColorBlendChannelStateOriginalAndImprovedPair pair)
		{
			if (pair.Current.IsErrorState)
			{
				ErrorState										(
					pair.Current.FlrImage
					, 	pair.OriginalImageHasLoadException
					, 	pair.ImprovedImageHasLoadException
					, 	pair.HasImproved);
				return;
			}

			CurrentSelected.RefreshControl						(pair.Current);
		}

		/// <summary>
		/// The background-subtracted control only when its tab is selected; any other selection
		/// gives the original control.
		/// </summary>
		public ColorImageChannelImageAdjustmentControl	CurrentSelected
			=> _tabControl.SelectedTabPage == _backSubTabPage ? BackSubImageControl : OriginalImageControl;

		public ColorImageChannelImageAdjustmentControl	OriginalImageControl		=> _origColorControl;

		public ColorImageChannelImageAdjustmentControl	BackSubImageControl		=> _improvedColorControl;

		/// <summary>
		/// True only when the recorded preference is the background-subtracted tab; false when none
		/// is recorded.
		/// </summary>
		public bool PreferImproved
		{
			get
			{
				if (_preferredTabPage == _backSubTabPage)
				{
					return true;
				}
				return false;
			}
		}

		public bool IsInputEnabled
		{
			get { return FlrChecked; }
			set { FlrChecked = value; }
		}

		public CheckEdit					EnablingCheckbox					=> _color.CheckEdit;

		public RollupCheckEdit	CheckContainer						=> _color;

		public bool IsErrorState { get; set; }

		#endregion Public interface

		/// <summary>
		/// The handlers are disposed and set to null, so PreEnableForAdjustImage and
		/// DisableForAdjustImage cannot be used afterwards.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				components?.Dispose();
				_originalEventHandler?.Dispose();
				_originalEventHandler = null;
				_backSubEventHandler?.Dispose();
				_backSubEventHandler = null;
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		protected override void InitializeComponent()
		{
			this._tabControl = new DevExpress.XtraTab.XtraTabControl();
			this._origTabPage = new DevExpress.XtraTab.XtraTabPage();
			this._origColorControl = new Solletra.IncuCyte.Win.Jobs.ColorImageChannelImageAdjustmentControl();
			this._backSubTabPage = new DevExpress.XtraTab.XtraTabPage();
			this._improvedColorControl = new Solletra.IncuCyte.Win.Jobs.ColorImageChannelImageAdjustmentControl();
			this._contentPanel = new DevExpress.XtraEditors.PanelControl();
			this._color = new Solletra.IncuCyte.Win.VesselViewing.DeepViews.RollUps.RollupCheckEdit();
			((System.ComponentModel.ISupportInitialize)(this._tabControl)).BeginInit();
			this._tabControl.SuspendLayout();
			this._origTabPage.SuspendLayout();
			this._backSubTabPage.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this._contentPanel)).BeginInit();
			this._contentPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// _tabControl
			// 
			this._tabControl.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top));
			this._tabControl.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(56)))), ((int)(((byte)(59)))));
			this._tabControl.Appearance.Font = new System.Drawing.Font("Arial", 10F);
			this._tabControl.Appearance.ForeColor = System.Drawing.Color.LightGray;
			this._tabControl.Appearance.Options.UseBackColor = true;
			this._tabControl.Appearance.Options.UseFont = true;
			this._tabControl.Appearance.Options.UseForeColor = true;
			this._tabControl.AppearancePage.Header.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(56)))), ((int)(((byte)(59)))));
			this._tabControl.AppearancePage.Header.ForeColor = System.Drawing.Color.LightGray;
			this._tabControl.AppearancePage.Header.Options.UseBackColor = true;
			this._tabControl.AppearancePage.Header.Options.UseForeColor = true;
			this._tabControl.AppearancePage.HeaderActive.ForeColor = System.Drawing.Color.White;
			this._tabControl.AppearancePage.HeaderActive.Options.UseForeColor = true;
			this._tabControl.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this._tabControl.BorderStylePage = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
			this._tabControl.Location = new System.Drawing.Point(50, 2);
			this._tabControl.LookAndFeel.SkinName = "DevExpress Dark Style";
			this._tabControl.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
			this._tabControl.LookAndFeel.UseDefaultLookAndFeel = false;
			this._tabControl.Name = "_tabControl";
			this._tabControl.SelectedTabPage = this._origTabPage;
			this._tabControl.ShowHeaderFocus = DevExpress.Utils.DefaultBoolean.True;
			this._tabControl.ShowTabHeader = DevExpress.Utils.DefaultBoolean.True;
			this._tabControl.Size = new System.Drawing.Size(211, 110);
			this._tabControl.TabIndex = 0;
			this._tabControl.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this._origTabPage,
            this._backSubTabPage});
			this._tabControl.UseDisabledStatePainter = false;
			// 
			// _origTabPage
			// 
			this._origTabPage.Appearance.PageClient.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(56)))), ((int)(((byte)(59)))));
			this._origTabPage.Appearance.PageClient.Font = new System.Drawing.Font("Arial", 9.75F);
			this._origTabPage.Appearance.PageClient.Options.UseBackColor = true;
			this._origTabPage.Appearance.PageClient.Options.UseFont = true;
			this._origTabPage.Controls.Add(this._origColorControl);
			this._origTabPage.Name = "_origTabPage";
			this._origTabPage.Padding = new System.Windows.Forms.Padding(3);
			this._origTabPage.Size = new System.Drawing.Size(209, 86);
			this._origTabPage.Text = "Original";
			// 
			// _origColorControl
			// 
			this._origColorControl.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(56)))), ((int)(((byte)(59)))));
			this._origColorControl.Appearance.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this._origColorControl.Appearance.ForeColor = System.Drawing.Color.LightGray;
			this._origColorControl.Appearance.Options.UseBackColor = true;
			this._origColorControl.Appearance.Options.UseFont = true;
			this._origColorControl.Appearance.Options.UseForeColor = true;
			this._origColorControl.AutoScaleChecked = false;
			this._origColorControl.Available = true;
			this._origColorControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this._origColorControl.Expanded = false;
			this._origColorControl.ImageStackChannelNumber = 0;
			this._origColorControl.ImageType = null;
			this._origColorControl.Location = new System.Drawing.Point(3, 3);
			this._origColorControl.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
			this._origColorControl.LookAndFeel.UseDefaultLookAndFeel = false;
			this._origColorControl.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
			this._origColorControl.MinimumSize = new System.Drawing.Size(200, 75);
			this._origColorControl.Name = "_origColorControl";
			this._origColorControl.Size = new System.Drawing.Size(203, 80);
			this._origColorControl.State = null;
			this._origColorControl.TabIndex = 0;
			// 
			// _backSubTabPage
			// 
			this._backSubTabPage.Appearance.PageClient.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(56)))), ((int)(((byte)(59)))));
			this._backSubTabPage.Appearance.PageClient.Options.UseBackColor = true;
			this._backSubTabPage.Controls.Add(this._improvedColorControl);
			this._backSubTabPage.Name = "_backSubTabPage";
			this._backSubTabPage.Padding = new System.Windows.Forms.Padding(3);
			this._backSubTabPage.Size = new System.Drawing.Size(209, 86);
			this._backSubTabPage.Text = "Background Subtracted";
			// 
			// _improvedColorControl
			// 
			this._improvedColorControl.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(56)))), ((int)(((byte)(59)))));
			this._improvedColorControl.Appearance.ForeColor = System.Drawing.Color.LightGray;
			this._improvedColorControl.Appearance.Options.UseBackColor = true;
			this._improvedColorControl.Appearance.Options.UseForeColor = true;
			this._improvedColorControl.AutoScaleChecked = false;
			this._improvedColorControl.Available = true;
			this._improvedColorControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this._improvedColorControl.Expanded = false;
			this._improvedColorControl.ImageStackChannelNumber = 0;
			this._improvedColorControl.ImageType = null;
			this._improvedColorControl.Location = new System.Drawing.Point(3, 3);
			this._improvedColorControl.LookAndFeel.UseDefaultLookAndFeel = false;
			this._improvedColorControl.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
			this._improvedColorControl.MinimumSize = new System.Drawing.Size(200, 75);
			this._improvedColorControl.Name = "_improvedColorControl";
			this._improvedColorControl.Size = new System.Drawing.Size(203, 80);
			this._improvedColorControl.State = null;
			this._improvedColorControl.TabIndex = 0;
			// 
			// _contentPanel
			// 
			this._contentPanel.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(56)))), ((int)(((byte)(59)))));
			this._contentPanel.Appearance.Options.UseBackColor = true;
			this._contentPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this._contentPanel.Controls.Add(this._tabControl);
			this._contentPanel.Location = new System.Drawing.Point(0, 0);
			this._contentPanel.LookAndFeel.SkinName = "DevExpress Dark Style";
			this._contentPanel.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
			this._contentPanel.LookAndFeel.UseDefaultLookAndFeel = false;
			this._contentPanel.Name = "_contentPanel";
			this._contentPanel.Padding = new System.Windows.Forms.Padding(2);
			this._contentPanel.Size = new System.Drawing.Size(276, 114);
			this._contentPanel.TabIndex = 1;
			this._contentPanel.UseDisabledStatePainter = false;
			// 
			// _color
			// 
			this._color.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Left));
			this._color.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(56)))), ((int)(((byte)(59)))));
			this._color.CheckEditFont = new System.Drawing.Font("Arial", 12F);
			this._color.CheckEditForeColor = System.Drawing.Color.LightGray;
			this._color.CheckEditText = "checkEdit1";
			this._color.Location = new System.Drawing.Point(290, 3);
			this._color.Name = "_color";
			this._color.Size = new System.Drawing.Size(44, 17);
			this._color.TabIndex = 0;
			this._color.Visible = false;
			// 
			// ColorImageAdjustmentControlContainer
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(56)))), ((int)(((byte)(59)))));
			this.Controls.Add(this._color);
			this.Controls.Add(this._contentPanel);
			this.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
			this.MinimumSize = new System.Drawing.Size(276, 117);
			this.Name = "ColorImageAdjustmentControlContainer";
			this.Size = new System.Drawing.Size(276, 117);
			((System.ComponentModel.ISupportInitialize)(this._tabControl)).EndInit();
			this._tabControl.ResumeLayout(false);
			this._origTabPage.ResumeLayout(false);
			this._backSubTabPage.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this._contentPanel)).EndInit();
			this._contentPanel.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		#endregion

		IContainer									components;
		DevExpress.XtraTab.XtraTabControl			_tabControl;
		DevExpress.XtraTab.XtraTabPage				_origTabPage;
		DevExpress.XtraTab.XtraTabPage				_backSubTabPage;
		/// <summary>
		/// Moves between _origTabPage and _contentPanel depending on the layout in use.
		/// </summary>
		ColorImageChannelImageAdjustmentControl		_origColorControl;
		ColorImageChannelImageAdjustmentControl		_improvedColorControl;
		DevExpress.XtraEditors.PanelControl			_contentPanel;
		RollupCheckEdit								_color;
	}
}
