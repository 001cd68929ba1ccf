/*
 * Shows the details of the image stack set of one ProcDef in a grouped panel. LoadContext stores
 * the object-name context and then sets the ProcDef, and that setter refreshes the details and
 * raises SelectedImageStackSetChanged. ClearContext empties everything and raises no event.
 */
using DevExpress.XtraEditors;
using Solletra.IncuCyte.Win.Imaging.ImageCollections;

namespace Solletra.IncuCyte.Win.Jobs.ProcDefs
{
	using Controls;
	using DevExpress.XtraWaitForm;
	using IncuCyte.Models.Domain.Analysis.ProcDefs;
	using IncuCyte.Models.Domain.Images;
	using IncuCyte.Models.Domain.Jobs.ProcDefs.ImageStacks;
	using IncuCyte.Models.Domain.Vessels;
	using System;
	using System.Drawing;
	using System.Windows.Forms;


	public class ImageStackSetSelectorControl : IcControlBase
	{
		private ProcDef _ProcDef;
		private IProcDefObjectNameContext _objectNamesCache;
		private System.ComponentModel.IContainer components;
		private ImageStackSetDetails _imageStackSetDetails;
		private GroupControl _imageCollectionGrp;


		/// <summary>
		/// Starts with an empty handler, so the event has at least one subscriber until that
		/// handler is removed.
		/// </summary>
		public event Action<ProcDef, IProcDefObjectNameContext> SelectedImageStackSetChanged = (a, b) => { };


		public ImageStackSetSelectorControl()
		{
		}

		public void LoadContext(ProcDef pdef, IProcDefObjectNameContext objectNames)
		{
			// The cache must be set before SelectedProcDef, because the setter passes
			// _objectNamesCache to subscribers.
			_objectNamesCache = objectNames;
			SelectedProcDef = pdef;
		}

		public void ClearContext()
		{
			SelectedProcDef = null;
			_objectNamesCache = null;
			
			// The setter has already cleared the details for null, so this call clears them a
			// second time.
			_imageStackSetDetails.Clear();
		}

		public ProcDef SelectedProcDef
		{
			get => _ProcDef;
			private set
			{
				_ProcDef = value;
				// The event fires only for a non-null ProcDef, and it fires even when the same
				// ProcDef is set again.
				if (_ProcDef != null)
				{
					_imageStackSetDetails.SetImageStackSetDetails(SelectedImageStackSet);

					SelectedImageStackSetChanged?.Invoke(SelectedProcDef, _objectNamesCache);
				}
				else
					_imageStackSetDetails.Clear();
			}
		}

		/// <summary>
		/// Null when no ProcDef is loaded.
		/// </summary>
		public ProcDefImageStackSet SelectedImageStackSet => SelectedProcDef?.StackSet;

		#region Designer 
		protected override void InitializeComponent()
		{
			this._imageCollectionGrp = new DevExpress.XtraEditors.GroupControl();
			this._imageStackSetDetails = new Solletra.IncuCyte.Win.Imaging.ImageCollections.ImageStackSetDetails();
			((System.ComponentModel.ISupportInitialize)(this._imageCollectionGrp)).BeginInit();
			this._imageCollectionGrp.SuspendLayout();
			this.SuspendLayout();
			// 
			// _imageCollectionGrp
			// 
			this._imageCollectionGrp.Appearance.ForeColor = System.Drawing.SystemColors.ControlText;
			this._imageCollectionGrp.Appearance.Options.UseForeColor = true;
			this._imageCollectionGrp.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
			this._imageCollectionGrp.Controls.Add(this._imageStackSetDetails);
			this._imageCollectionGrp.Dock = System.Windows.Forms.DockStyle.Fill;
			this._imageCollectionGrp.Location = new System.Drawing.Point(0, 0);
			this._imageCollectionGrp.LookAndFeel.UseDefaultLookAndFeel = false;
			this._imageCollectionGrp.LookAndFeel.UseWindowsXPTheme = true;
			this._imageCollectionGrp.Margin = new System.Windows.Forms.Padding(0);
			this._imageCollectionGrp.Name = "_imageCollectionGrp";
			this._imageCollectionGrp.Padding = new System.Windows.Forms.Padding(2);
			this._imageCollectionGrp.Size = new System.Drawing.Size(438, 150);
			this._imageCollectionGrp.TabIndex = 16;
			this._imageCollectionGrp.Text = "Image Collection";
			this._imageCollectionGrp.UseDisabledStatePainter = false;
			// 
			// _imageStackSetDetails
			// 
			this._imageStackSetDetails.Location = new System.Drawing.Point(3, 25);
			this._imageStackSetDetails.Name = "_imageStackSetDetails";
			this._imageStackSetDetails.Size = new System.Drawing.Size(432, 104);
			this._imageStackSetDetails.TabIndex = 15;
			// 
			// ImageStackSetSelectorControl
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Controls.Add(this._imageCollectionGrp);
			this.Name = "ImageStackSetSelectorControl";
			this.Size = new System.Drawing.Size(438, 150);
			((System.ComponentModel.ISupportInitialize)(this._imageCollectionGrp)).EndInit();
			this._imageCollectionGrp.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		#endregion
	}
}
