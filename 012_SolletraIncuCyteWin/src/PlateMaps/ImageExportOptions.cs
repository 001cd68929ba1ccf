/*
 * Lets the user choose an image format and output size for a plate map export, then asks where to
 * save it. The caller passes the editor's current size, which labels the first size entry. After
 * the dialog closes, SelectedFormat and SelectedSize turn the combo indexes into a format and
 * pixel size, and RequestFilename opens a save dialog filtered to that format.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using Solletra.Win.Controls;
using Solletra.IncuCyte.Win.Forms;
using Solletra.Win.LocalSystem.FileBrowsing;

namespace Solletra.IncuCyte.Win.PlateMaps
{
	public class ImageExportOptions: IcFormBase
	{
		#region IDisposable Pattern Members
        protected override void Dispose(bool disposing)
        {
            if( disposing )
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }
		#endregion

		private SnSimpleButton _okButton;
		/// <summary>
		/// Editor size in pixels, shown in the first size entry and returned by SelectedSize when
		/// nothing or that entry is selected.
		/// </summary>
		System.Drawing.Size _currentSize;
		private DevExpress.XtraEditors.LabelControl _labelSize;
		private SnComboBoxEdit _exportSize;
		private DevExpress.XtraEditors.LabelControl _fontSizeNote;
		private SnComboBoxEdit _exportType;
		private System.ComponentModel.IContainer components;
		private DevExpress.XtraEditors.LabelControl _labelType;

		public ImageExportOptions( Size currentSize )
		{
			// Must be set before CurrentSizeDescription, whose setter formats this size; for
			// 800x500 the first entry reads "Current size in editor (800x500)".
			_currentSize = currentSize;
			CurrentSizeDescription = "Current size in editor";
			_exportSize.SelectedIndex = 0;
			_exportType.SelectedIndex = 0;

			InitializeStyles();
		}
		private void InitializeStyles()
		{
			_labelType.ApplyStandardLookAndFeel() ;
			_exportType.ApplyStandardLookAndFeel() ;

			_labelSize.ApplyStandardLookAndFeel() ;
			_exportSize.ApplyStandardLookAndFeel() ;

			_fontSizeNote.ApplyStandardLookAndFeel() ;

			_okButton.ApplyStandardLookAndFeel() ;
		}
		public string CurrentSizeDescription
		{
			set
			{
				_exportSize.Properties.Items[0] = string.Format( "{0} ({1}x{2})", value, _currentSize.Width, _currentSize.Height );
			}
		}
		public bool FontSizeNoteShown
		{
			get
			{
				return _fontSizeNote.Visible ;
			}
			set
			{
				_fontSizeNote.Visible = value ;
			}
		}
		public System.Drawing.Size SelectedSize
		{
			get
			{
				// Indexes follow the item order set in InitializeComponent; no selection (-1)
				// falls back to the editor size, and any index past 4 throws.
				switch( _exportSize.SelectedIndex )
				{
					case -1: return _currentSize ;
					case 0: return _currentSize ;
					case 1: return new Size( 600, 400 ); // small
					case 2: return new Size( 900, 600 );
					case 3: return new Size( 1200, 800 );
					case 4: return new Size( 1800, 1200 );
					default:
						throw new InvalidOperationException( "Size not selected." );
				}
			}
		}
		public ImageFormat SelectedFormat
		{
			get
			{
				// No selection (-1) falls back to PNG, like the first item; indexes past 3 throw.
				switch( _exportType.SelectedIndex )
				{
					case -1: return ImageFormat.Png ;
					case 0: return ImageFormat.Png ;
					case 1: return ImageFormat.Tiff ;
					case 2: return ImageFormat.Jpeg;
					case 3: return ImageFormat.Bmp;
					default:
						throw new InvalidOperationException( "Unexpected type selection." );
				}
			}
		}

		public string RequestFilename( string title )
		{
			// Only the filter for the chosen format is set, so the user cannot pick another type
			// here.
			using( var dlg = new SnSaveFileDialog())
			{
				if( SelectedFormat.Equals( ImageFormat.Bmp ) ) {
					dlg.Filter = "Bitmaps (*.bmp)|*.bmp" ;
				}
				if( SelectedFormat.Equals( ImageFormat.Jpeg ) ) {
					dlg.Filter = "JPEG Images (*.jpg)|*.jpg" ;
				}
				if( SelectedFormat.Equals( ImageFormat.Png ) ) {
					dlg.Filter = "PNG Images (*.png)|*.png" ;
				}
				if( SelectedFormat.Equals( ImageFormat.Tiff ) ) {
					dlg.Filter = "TIFF Images (*.tif;*.tiff)|*.tif;*.tiff" ;
				}
				// Picking an existing file brings an overwrite prompt.
				dlg.OverwritePrompt = true ;
				dlg.Title = title ;
				if( dlg.ShowDialog( this ) == DialogResult.OK ) {
					return dlg.FileName ;
				}
			}
			// Null whenever the dialog ends with anything but OK, such as a cancel.
			return null ;
		}

		protected override void OnLoad(EventArgs e)
		{
			// Takes the owner's icon before the base load runs, when the form has an owner.
			if( Owner != null )
				this.Icon = Owner.Icon;
			base.OnLoad (e);
		}
		protected override void InitializeComponent()
		{
            this._okButton = new Solletra.Win.Controls.SnSimpleButton();
            this._labelSize = new DevExpress.XtraEditors.LabelControl();
            this._exportSize = new Solletra.Win.Controls.SnComboBoxEdit();
            this._fontSizeNote = new DevExpress.XtraEditors.LabelControl();
            this._exportType = new Solletra.Win.Controls.SnComboBoxEdit();
            this._labelType = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this._exportSize.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._exportType.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // _okButton
            // 
            this._okButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this._okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this._okButton.Location = new System.Drawing.Point(286, 138);
            this._okButton.Name = "_okButton";
            this._okButton.Size = new System.Drawing.Size(75, 23);
            this._okButton.TabIndex = 5;
            this._okButton.Text = "OK";
            // 
            // _labelSize
            // 
            this._labelSize.Location = new System.Drawing.Point(12, 42);
            this._labelSize.Name = "_labelSize";
            this._labelSize.Size = new System.Drawing.Size(52, 13);
            this._labelSize.TabIndex = 2;
            this._labelSize.Text = "Image Size";
            // 
            // _exportSize
            // 
            this._exportSize.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this._exportSize.Location = new System.Drawing.Point(100, 39);
            this._exportSize.Name = "_exportSize";
            this._exportSize.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this._exportSize.Properties.DropDownRows = 5;
            this._exportSize.Properties.Items.AddRange(new object[] {
            "[current size]",
            "Small (600x400): good for email",
            "Medium (900x600): good for presentations",
            "Large (1200x800): good for printing",
            "Extra Large (1800x1200)"});
            this._exportSize.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this._exportSize.Size = new System.Drawing.Size(261, 20);
            this._exportSize.TabIndex = 3;
            // 
            // _fontSizeNote
            // 
            this._fontSizeNote.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this._fontSizeNote.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this._fontSizeNote.Location = new System.Drawing.Point(12, 72);
            this._fontSizeNote.Name = "_fontSizeNote";
            this._fontSizeNote.Size = new System.Drawing.Size(349, 26);
            this._fontSizeNote.TabIndex = 4;
            this._fontSizeNote.Text = "Note: The editor\'s font will be used.  To increase the text size in the exported" +
                " image, increase the size in the editor.";
            // 
            // _exportType
            // 
            this._exportType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this._exportType.Location = new System.Drawing.Point(100, 12);
            this._exportType.Name = "_exportType";
            this._exportType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this._exportType.Properties.DropDownRows = 4;
            this._exportType.Properties.Items.AddRange(new object[] {
            "PNG: High Quality, Small File Size",
            "TIFF: High Quality, Medium File Size",
            "JPEG: Average Quality, Medium File Size",
            "BMP: High Quality, Large File Size"});
            this._exportType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this._exportType.Size = new System.Drawing.Size(261, 20);
            this._exportType.TabIndex = 1;
            // 
            // _labelType
            // 
            this._labelType.Location = new System.Drawing.Point(12, 15);
            this._labelType.Name = "_labelType";
            this._labelType.Size = new System.Drawing.Size(57, 13);
            this._labelType.TabIndex = 0;
            this._labelType.Text = "Image Type";
            // 
            // ImageExportOptions
            // 
            this.AcceptButton = this._okButton;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(373, 173);
            this.Controls.Add(this._exportType);
            this.Controls.Add(this._labelType);
            this.Controls.Add(this._fontSizeNote);
            this.Controls.Add(this._exportSize);
            this.Controls.Add(this._labelSize);
            this.Controls.Add(this._okButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ImageExportOptions";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Plate Map Image Export";
            ((System.ComponentModel.ISupportInitialize)(this._exportSize.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._exportType.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
	}
}
