/*
 * Rich text editor in simple view with its own right-click menu and an optional character limit.
 * Before the menu opens, each item is enabled from the current selection, undo state, clipboard
 * and ReadOnly flag. Clicks call the base editor's commands. The limit works by remembering the
 * last accepted text on each content change and the caret on each selection change. When an edit
 * goes over MaxLength, both are restored.
 */
using System;
using System.Windows.Forms;
using System.Diagnostics.CodeAnalysis;

using DevExpress.XtraBars;
using DevExpress.XtraRichEdit;
using DevExpress.XtraRichEdit.API.Native;

namespace Solletra.Win.Text
{
	[ExcludeFromCodeCoverage]
	public class SolletraRichTextBox : RichEditControl
	{
		#region Fields
		
		System.ComponentModel.IContainer components;
		PopupMenu _popupMenu;
        BarManager _menuManager;
        BarButtonItem _undoBarButtonItem;
        BarButtonItem _cutBarButtonItem;
        BarButtonItem _copyBarButtonItem;
        BarButtonItem _pasteBarButtonItem;
        BarButtonItem _deleteBarButtonItem;
        BarButtonItem _selectAllBarButtonItem;

		/// <summary>
		/// Last text that was within the limit; UndoTextChange rolls back to it.
		/// </summary>
		private string _textContent;
		/// <summary>
		/// Caret offset from the latest SelectionChanged, restored after a rollback.
		/// </summary>
		private int _caretPosition;
		#endregion

		#region Constructor && Dispose

		public SolletraRichTextBox ( )
		{
			// The menu items must exist before InitializeContextMenu can add them to the popup.
			InitializeComponent();
			InitializeContextMenu();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Item Ids run from 0 to 5, and MaxItemId is 6, one past the last.
		/// </summary>
		void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this._popupMenu = new PopupMenu(this.components);
			this._menuManager = new BarManager(this.components);
			this._undoBarButtonItem = new BarButtonItem();
			this._cutBarButtonItem = new BarButtonItem();
			this._copyBarButtonItem = new BarButtonItem();
			this._pasteBarButtonItem = new BarButtonItem();
			this._deleteBarButtonItem = new BarButtonItem();
			this._selectAllBarButtonItem = new BarButtonItem();
			((System.ComponentModel.ISupportInitialize)(this._popupMenu)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._menuManager)).BeginInit();
			this.SuspendLayout();

			// _popupMenu
			this._popupMenu.Manager = this._menuManager;
			this._popupMenu.Name = "_popupMenu";
			this._popupMenu.BeforePopup += new System.ComponentModel.CancelEventHandler(this._popupMenu_BeforePopup);

			// _menuManager
			this._menuManager.AllowCustomization = false;
			this._menuManager.AllowQuickCustomization = false;
			this._menuManager.AllowShowToolbarsPopup = false;
			this._menuManager.DockingEnabled = false;
			this._menuManager.Form = this;
			this._menuManager.Items.AddRange(new BarItem[] {
				this._undoBarButtonItem,
				this._cutBarButtonItem,
				this._copyBarButtonItem,
				this._pasteBarButtonItem,
				this._deleteBarButtonItem,
				this._selectAllBarButtonItem});
			this._menuManager.MaxItemId = 6;

			// _undoBarButtonItem
			this._undoBarButtonItem.Caption = "Undo";
			this._undoBarButtonItem.Id = 0;
			this._undoBarButtonItem.Name = "_undoBarButtonItem";
			this._undoBarButtonItem.ItemClick += new ItemClickEventHandler(this._undoBarButtonItem_ItemClick);

			// _cutBarButtonItem
			this._cutBarButtonItem.Caption = "Cut";
			this._cutBarButtonItem.Id = 1;
			this._cutBarButtonItem.Name = "_cutBarButtonItem";
			this._cutBarButtonItem.ItemClick += new ItemClickEventHandler(this._cutBarButtonItem_ItemClick);

			// _copyBarButtonItem
			this._copyBarButtonItem.Caption = "Copy";
			this._copyBarButtonItem.Id = 2;
			this._copyBarButtonItem.Name = "_copyBarButtonItem";
			this._copyBarButtonItem.ItemClick += new ItemClickEventHandler(this._copyBarButtonItem_ItemClick);

			// _pasteBarButtonItem
			this._pasteBarButtonItem.Caption = "Paste";
			this._pasteBarButtonItem.Id = 3;
			this._pasteBarButtonItem.Name = "_pasteBarButtonItem";
			this._pasteBarButtonItem.ItemClick += new ItemClickEventHandler(this._pasteBarButtonItem_ItemClick);

			// _deleteBarButtonItem
			this._deleteBarButtonItem.Caption = "Delete";
			this._deleteBarButtonItem.Id = 4;
			this._deleteBarButtonItem.Name = "_deleteBarButtonItem";
			this._deleteBarButtonItem.ItemClick += new ItemClickEventHandler(this._deleteBarButtonItem_ItemClick);

			// _selectAllBarButtonItem
			this._selectAllBarButtonItem.Caption = "Select All";
			this._selectAllBarButtonItem.Id = 5;
			this._selectAllBarButtonItem.Name = "_selectAllBarButtonItem";
			this._selectAllBarButtonItem.ItemClick += new ItemClickEventHandler(this._selectAllBarButtonItem_ItemClick);

			// SolletraRichTextBox
			this.ActiveViewType = RichEditViewType.Simple;
			this._menuManager.SetPopupContextMenu(this, this._popupMenu);
			this.SelectionChanged += new EventHandler(this.SolletraRichTextBox_SelectionChanged);
			this.ContentChanged += new EventHandler(this.SolletraRichTextBox_ContentChanged);
			((System.ComponentModel.ISupportInitialize)(this._popupMenu)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._menuManager)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion		

		#region Public Properties

		/// <summary>
		/// used to set a text length limit dwin via the 'default' designer
		/// </summary>
		[System.ComponentModel.DefaultValue(0)]
		public int MaxLength
		{
			// Zero means no limit; ContentChanged checks the limit only when it is greater than
			// zero.
			get;
			set;
		}
		#endregion		

		#region Public Methods

		public void Clear()
		{
			// This goes through ContentChanged like any edit, so the remembered text becomes empty
			// too.
			Text = string.Empty;
		}

        void InitializeContextMenu()
        {
            this._popupMenu.AddItem(this._undoBarButtonItem);
            // BeginGroup starts a new group before Cut and before Select All, which separates
            // undo, the clipboard edits and selection.
            this._popupMenu.AddItem(this._cutBarButtonItem).BeginGroup = true;
            this._popupMenu.AddItem(this._copyBarButtonItem);
            this._popupMenu.AddItem(this._pasteBarButtonItem);
            this._popupMenu.AddItem(this._deleteBarButtonItem);
            this._popupMenu.AddItem(this._selectAllBarButtonItem).BeginGroup = true;
        }

        private void _undoBarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (base.CanUndo)
            {
                base.Undo();
            }
        }

        private void _cutBarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            base.Cut();
        }

        private void _copyBarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            base.Copy();
        }

        private void _pasteBarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            base.Paste();
        }

        private void _deleteBarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (base.Document.Selection != null && base.Document.Selection.Length > 0)
            {
	        	// Start is read before the delete so the caret can be put where the removed text
	        	// began.
	        	DocumentPosition start = base.Document.Selection.Start;
                base.Document.Delete ( base.Document.Selection );
                base.Document.CaretPosition = start;
			}
		}

        private void _selectAllBarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (base.CanSelect)
            {
                base.SelectAll();
            }
        }

        private void _popupMenu_BeforePopup(object sender, System.ComponentModel.CancelEventArgs e)
        {
            this._selectAllBarButtonItem.Enabled = base.CanSelect;
            this._undoBarButtonItem.Enabled = base.CanUndo;
            
            System.Windows.Forms.IDataObject clipboardData = Clipboard.GetDataObject();
            string[] formats = clipboardData != null ? clipboardData.GetFormats() : new string[0];
            bool hasSelection = base.Document.Selection != null && base.Document.Selection.Length > 0;
            
            // Paste is enabled whenever the clipboard holds data of any format, whether or not the
            // editor can use it.
            this._pasteBarButtonItem.Enabled = (formats.Length != 0) && !base.ReadOnly;
            this._cutBarButtonItem.Enabled = hasSelection && !base.ReadOnly;
            this._copyBarButtonItem.Enabled = hasSelection;
            this._deleteBarButtonItem.Enabled = hasSelection && !base.ReadOnly;
		}

		void SolletraRichTextBox_ContentChanged(object sender, EventArgs e)
		{
			// Example: with MaxLength 5 and text "abcde", typing "f" gives length 6, so the text
			// reverts to "abcde". Edits within the limit become the new fallback.
			if ((this.MaxLength > 0) && (this.Text.Length > this.MaxLength))
			{
				this.UndoTextChange();
			}
			else
			{
				_textContent = this.Text;
			}
		}

		void SolletraRichTextBox_SelectionChanged(object sender, EventArgs e)
		{
			this._caretPosition = base.Document.CaretPosition.ToInt();
		}
		#endregion

		#region Private Methods
		
		void UndoTextChange()
		{
			base.SuspendLayout();
			// The handler is detached while Text is restored, since that assignment raises
			// ContentChanged again.
			base.ContentChanged -= SolletraRichTextBox_ContentChanged;
			this.Text = _textContent;
			base.ContentChanged += SolletraRichTextBox_ContentChanged;
			
			base.Document.CaretPosition = base.Document.CreatePosition( _caretPosition );
			base.ScrollToCaret();
			
			
			base.ResumeLayout();
		}
		#endregion		
	}
}
