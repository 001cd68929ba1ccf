using Solletra.IncuCyte.Models.Devices.Editions;
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Models.Domain.Acquisition;
using Solletra.IncuCyte.Models.Domain.VesselWares;
using Solletra.IncuCyte.Win.Controls;
using Solletra.IncuCyte.Win.Properties;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;

namespace Solletra.IncuCyte.Win.VesselWares
{
	partial class VesselTypeBrowserGrid
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private IContainer components = null;

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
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
			this._findVesselsGridControl = new Solletra.IncuCyte.Win.Controls.CustomGridControl();
			this._findVesselsGridView = new Solletra.IncuCyte.Win.Controls.CustomGridView();
			this.gridColumn1 = new global::DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn2 = new global::DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn3 = new global::DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn4 = new global::DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn5 = new global::DevExpress.XtraGrid.Columns.GridColumn();
			((global::System.ComponentModel.ISupportInitialize)(this._findVesselsGridControl)).BeginInit();
			((global::System.ComponentModel.ISupportInitialize)(this._findVesselsGridView)).BeginInit();
			this.SuspendLayout();
			// 
			// _findVesselsGridControl
			// 
			this._findVesselsGridControl.Dock = global::System.Windows.Forms.DockStyle.Fill;
			this._findVesselsGridControl.ExpandColumnCaption = "";
			this._findVesselsGridControl.Location = new global::System.Drawing.Point(0, 0);
			this._findVesselsGridControl.MainView = this._findVesselsGridView;
			this._findVesselsGridControl.Name = "_findVesselsGridControl";
			this._findVesselsGridControl.ReverseScrollWheel = false;
			this._findVesselsGridControl.Size = new global::System.Drawing.Size(1094, 225);
			this._findVesselsGridControl.TabIndex = 0;
			this._findVesselsGridControl.ViewCollection.AddRange(new global::DevExpress.XtraGrid.Views.Base.BaseView[] {
            this._findVesselsGridView});
			// 
			// _findVesselsGridView
			// 
			this._findVesselsGridView.ActionButtonEnabled = true;
			this._findVesselsGridView.ActionButtonImage = null;
			this._findVesselsGridView.ActionTooltip = null;
			this._findVesselsGridView.AllowActionButtonSkinning = false;
			this._findVesselsGridView.AllowsGrouping = false;
			this._findVesselsGridView.AllowsMultiSelect = false;
			this._findVesselsGridView.Appearance.HeaderPanel.Font = new global::System.Drawing.Font("Tahoma", 8.25F, global::System.Drawing.FontStyle.Bold);
			this._findVesselsGridView.Appearance.HeaderPanel.Options.UseFont = true;
			this._findVesselsGridView.Appearance.HeaderPanel.Options.UseTextOptions = true;
			this._findVesselsGridView.Appearance.HeaderPanel.TextOptions.HAlignment = global::DevExpress.Utils.HorzAlignment.Center;
			this._findVesselsGridView.Appearance.HeaderPanel.TextOptions.WordWrap = global::DevExpress.Utils.WordWrap.Wrap;
			this._findVesselsGridView.ColumnPanelRowHeight = 35;
			this._findVesselsGridView.EmptyTextString = "No items exist in this view";
			this._findVesselsGridView.GridControl = this._findVesselsGridControl;
			this._findVesselsGridView.GrouperSorter = null;
			this._findVesselsGridView.GroupingTooltip = null;
			this._findVesselsGridView.HasAction = false;
			this._findVesselsGridView.Name = "_findVesselsGridView";
			this._findVesselsGridView.OptionsBehavior.Editable = false;
			this._findVesselsGridView.OptionsFind.AlwaysVisible = true;
			this._findVesselsGridView.OptionsView.ShowAutoFilterRow = true;
			this._findVesselsGridView.OptionsView.ShowGroupPanel = false;
			this._findVesselsGridView.RefreshButtonTooltip = "Refresh grid data";
			this._findVesselsGridView.SearchControlTooltip = "Search grid data";
			this._findVesselsGridView.SelectedItem = null;
			this._findVesselsGridView.ShowEmptyText = false;
			// 
			// gridColumn1
			// 
			this.gridColumn1.Caption = "Manufacturer";
			this.gridColumn1.FieldName = "Manufacturer";
			this.gridColumn1.Name = "gridColumn1";
			// 
			// gridColumn2
			// 
			this.gridColumn2.Caption = "Wells";
			this.gridColumn2.FieldName = "Wells";
			this.gridColumn2.Name = "gridColumn2";
			// 
			// gridColumn3
			// 
			this.gridColumn3.Caption = "Area";
			this.gridColumn3.FieldName = "Area";
			this.gridColumn3.Name = "gridColumn3";
			// 
			// gridColumn4
			// 
			this.gridColumn4.Caption = "Catalog #\'s";
			this.gridColumn4.FieldName = "Catalog";
			this.gridColumn4.Name = "gridColumn4";
			// 
			// gridColumn5
			// 
			this.gridColumn5.Name = "gridColumn5";
			// 
			// VesselTypeBrowserGrid
			// 
			this.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.None;
			this.Controls.Add(this._findVesselsGridControl);
			this.Name = "VesselTypeBrowserGrid";
			this.Size = new global::System.Drawing.Size(1094, 225);
			((global::System.ComponentModel.ISupportInitialize)(this._findVesselsGridControl)).EndInit();
			((global::System.ComponentModel.ISupportInitialize)(this._findVesselsGridView)).EndInit();
			this.ResumeLayout(false);

		}
		private const int GridMinHeight = 100;
		private Solletra.IncuCyte.Win.Controls.CustomGridControl _findVesselsGridControl;
		private Solletra.IncuCyte.Win.Controls.CustomGridView _findVesselsGridView;

		#endregion

		//Domain
		private VesselTypeFamily _currentFamily;
		private List<VesselTypeTray> _availableVessels;

		//Columns
		private static string MANUFACTURER_COLUMN = "Manufacturer";
		private static string VESSEL_CATEGORY_TYPE_COLUMN = "Vessel Type";
		private static string WELLS_COLUMN = "Wells";
		private static string AREA_COLUMN = "Area (cm²)";
		private static string CATALOG_NUMBERS_COLUMN = "Catalog #s";
		private static string VESSEL_NAME_COLUMN = "Vessel Name";
		private static string TRAY_NAME_COLUMN = "Tray Name";
		private static string SCAN_TYPES_COLUMN = "Scan Types";

		private VesselWare _vesselWare;
		private List<Tuple<int, Solletra.IncuCyte.Models.Devices.Optics.Objective>> _vesselTypeIdToObjective;
		private int _widthOptionalColumns;
		private DataTable _vesselDataTable;
		private Dictionary<VesselTypeTray, DataRow> _gridDictionary = new Dictionary<VesselTypeTray, DataRow>();

		private Solletra.IncuCyte.Apis.IViewSupportedVesselTypesApi Api;

		public CustomGridView FindVesselsGridView { get { return _findVesselsGridView; } }
		private GridColumn gridColumn1;
		private GridColumn gridColumn2;
		private GridColumn gridColumn3;
		private GridColumn gridColumn4;
		private GridColumn gridColumn5;
	}
}
