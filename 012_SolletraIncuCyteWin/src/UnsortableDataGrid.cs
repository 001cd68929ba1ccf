/*
 * Extends the WinForms DataGrid so that column header clicks never reach the base handler, which
 * stops header sorting. A left click on a cell makes it current and selects its whole row. It also
 * reports and sets scroll bar positions for IScrollbarProvider.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;

namespace Solletra.IncuCyte.Win
{
	public class UnsortableDataGrid : System.Windows.Forms.DataGrid, Solletra.Win.Forms.IScrollbarProvider
	{
		#region component designer generated code
		private System.ComponentModel.Container components = null;

		public UnsortableDataGrid() : base()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		public int HorizontalScrollPosition
		{
			get { return this.HorizScrollBar.Value; }
		}

		public int VerticalScrollPosition
		{
			get { return this.VertScrollBar.Value; }
		}
      
		/// <summary>
		/// Requested positions are clamped to each bar's range, so asking for 500 on a bar with
		/// Maximum 300 gives 300. The grid's scroll handlers are then called so the content follows
		/// the new bar values. If neither position changes, it returns without doing anything.
		/// </summary>
		public void SetScrollPosition(int horizontal, int vertical)
		{
			if(this.HorizScrollBar.Value == horizontal && this.VertScrollBar.Value == vertical)
			{
				return;
			}
			this.SuspendLayout();

			this.HorizScrollBar.Value = Math.Max(this.HorizScrollBar.Minimum, Math.Min(this.HorizScrollBar.Maximum, horizontal));
			this.VertScrollBar.Value = Math.Max(this.VertScrollBar.Minimum, Math.Min(this.VertScrollBar.Maximum, vertical));

			this.GridHScrolled(this, new ScrollEventArgs(ScrollEventType.ThumbPosition, this.HorizScrollBar.Value));	
			GridVScrolled(this, new ScrollEventArgs(ScrollEventType.ThumbPosition, this.VertScrollBar.Value));
			this.ResumeLayout();        
		}

		protected override void Dispose(bool disposing)
		{
			if(disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{	
			((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
               
			((System.ComponentModel.ISupportInitialize)(this)).EndInit();
		}
		#endregion

		protected override void OnMouseDown(MouseEventArgs e)
		{
			Point pt = new Point(e.X, e.Y);
			HitTestInfo hti = HitTest(pt);
         
			if(hti.Type == DataGrid.HitTestType.ColumnHeader)
			{
				if(this.CurrentRowIndex>1)
				{
					this.Select(this.CurrentRowIndex);
				}
				return;
			}
         
			if(e.Button == MouseButtons.Left && hti.Type == DataGrid.HitTestType.Cell)
			{
				base.OnMouseDown (e);
				CurrentCell = new DataGridCell(hti.Row, hti.Column);
				this.Select(hti.Row);
				return;
			}

			base.OnMouseDown (e);
		}
	}
}
