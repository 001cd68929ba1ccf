/*
 * Shows a plate map in a resizable window. UpdateMap builds a new PlateMapGrid sized from the map,
 * copies the map onto it and repaints. The Paint handler draws that grid inset from the client
 * edges, and each resize forces a full redraw.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Solletra.IncuCyte.Client.Models.PlateMaps ;
using Solletra.IncuCyte.Models.Domain.PlateMaps ;
using Solletra.IncuCyte.Win.Forms;

namespace Solletra.IncuCyte.Win.PlateMaps
{
	public class PlateViewer: IcFormBase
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

		private PlateMapGrid _grid;
		private System.ComponentModel.IContainer components = null;

		public PlateViewer( PlateMap map, string mapTitle )
		{
			DoubleBuffered = true;
			// Builds the grid before sizing the window, so _grid exists before any paint or resize
			// event reads it.
			UpdateMap( map, mapTitle );
			this.IcSizeToWorkingArea();
		}
		public void UpdateMap( PlateMap map, string mapTitle )
		{
			SnAssert.NotNull( map, mapTitle );
			var size = map.Size;
			// Each call replaces the previous grid rather than updating it.
			_grid = new PlateMapGrid( size.Width, size.Height ) ;
			_grid.ShowHeaders = true;
			_grid.HideAllSelector = true;
			_grid.IsEmptyPlateMap = map.IsEmpty;
			_grid.IsInvalidPlateMap = false ;
			_grid.Font = RegistryPreferences.One.PlateMapEditorFont;
			WellDescriptionGenerator.ApplyPlateMapToGrid( map, _grid ) ;
			Text = mapTitle;
			Invalidate();
		}
		/// <summary>
		/// The paint bounds depend on ClientSize, so the whole grid must be redrawn.
		/// </summary>
		private void PlateViewer_Resize(object sender, EventArgs e)
		{
			Invalidate();
		}

		private void PlateViewer_Paint(object sender, PaintEventArgs e)
		{
			// Leaves a 20-pixel margin on every side; a 624x404 client area gives a 584x364 grid
			// at (20,20).
			var bounds = new Rectangle( 20, 20, ClientSize.Width-40, ClientSize.Height - 40 ) ;
			_grid.Paint( e.Graphics, bounds, PlateMapPaintMode.Screen ) ;
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		protected override void InitializeComponent() 
		{ 
            this.SuspendLayout();
            // 
            // PlateViewer
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(624, 404);
            this.MinimumSize = new System.Drawing.Size(300, 200);
            this.Name = "PlateViewer";
            this.Text = "[title bar]";
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.PlateViewer_Paint);
            this.Resize += new System.EventHandler(this.PlateViewer_Resize);
            this.ResumeLayout(false);

		}
		#endregion
	}
}
