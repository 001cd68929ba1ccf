using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Solletra.IncuCyte.Client.Models.PlateMaps;
using Solletra.IncuCyte.Models.Domain.PlateMaps;
using Solletra.IncuCyte.Models.Domain.Vessels;
using Solletra.Win;

namespace Solletra.IncuCyte.Win.PlateMaps
{
	/// <summary>
	/// A panel for use with the plate map editor. Supports well selection.
	/// </summary>
	public class PlateMapPanel : PanelControl
	{
		#region Fields

		private PlateMapGrid _grid;

		#endregion

		#region Public Properties

		/// <summary>
		/// Gets the plate map model.
		/// </summary>
		public PlateMap Map => Actioneer.Map;

		/// <summary>
		/// Gets the plate map actioneer.
		/// </summary>
		public PlateMapActioneer Actioneer { get; private set; }

		#endregion

		#region Events

		/// <summary>
		/// Gets or sets the callback to call when wells are selected.
		/// </summary>
		public Action<bool> OnWellsSelected { get; set; }

		#endregion

		#region Constructors

		/// <summary>
		/// Initialises a new instance of the <see cref="PlateMapPanel"/> class.
		/// </summary>
		/// <param name="count">
		/// The number of wells in the platemap.
		/// </param>
		public PlateMapPanel( int count )
		{
			// Actioneer must be set before MapSet, which reads Map through it to size the grid.
			Actioneer = StandalonePlateMapDesignerActioneer.CreateDefault( count );

			// Every change to the plate map reapplies the map to the grid and repaints the panel.
			Actioneer.PlateMapChanged += PlatemapChanged;

			MapSet();
		}

		/// <summary>
		/// Initialises a new instance of the <see cref="PlateMapPanel"/> class.
		/// </summary>
		/// <param name="fileName">
		/// The name of a plate map file.
		/// </param>
		public PlateMapPanel( string fileName )
		{
			Actioneer = StandalonePlateMapDesignerActioneer.CreateDefault( fileName );

			Actioneer.PlateMapChanged += PlatemapChanged;

			MapSet();
		}

		#endregion

		#region Public Methods

		/// <summary>
		/// Creates a new compound using a prompted reference item editor.
		/// </summary>
		/// <returns>
		/// The newly created compound.
		/// </returns>
		public Compound CreateCompound()
		{
			var comp = new Compound();

			// The new compound is added to the reference item manager only when the dialog returns
			// OK; on cancel nothing is added and null is returned.
			using( var dlg = new ReferenceItemEditor( Map.ReferenceItemManager, comp ) )
			{
				if( dlg.ShowDialog( this ) != DialogResult.OK )
					return null;

				Map.ReferenceItemManager.Add( comp );
				return comp;
			}
		}

		/// <summary>
		/// Applies a compound to the selected wells.
		/// </summary>
		/// <param name="compound">
		/// The compound.
		/// </param>
		/// <param name="maintainSelection">
		/// A value indicating whether to keep the wells selected.
		/// </param>
		public void ApplyCompound( Compound compound, bool maintainSelection )
		{
			// The applicator receives the live selected-wells collection and the current grid
			// font.
			using( var editor = new CompoundApplicator( compound, _grid.SelectedWells, _grid.Font, Map.ReferenceItemManager ) )
			{
				if( editor.ShowDialog( this ) != DialogResult.OK )
					return;

				editor.ApplyToPlateMap( Map );

				// Clearing happens after the compound is written to the map, so the applied wells
				// are not affected; UpdateSelection then pushes the new selection to the well set
				// editor.
				if( !maintainSelection )
					_grid.SelectedWells.Clear();

				UpdateSelection();
			}
		}

		/// <summary>
		/// Creates a new cell type using a prompted reference item editor.
		/// </summary>
		/// <returns>
		/// The newly created cell type.
		/// </returns>
		public CellType CreateCell()
		{
			var cell = new CellType();

			using( var dlg = new ReferenceItemEditor( Map.ReferenceItemManager, cell ) )
			{
				if( dlg.ShowDialog( this ) != DialogResult.OK )
					return null;

				Map.ReferenceItemManager.Add( cell );
				return cell;
			}
		}

		/// <summary>
		/// Applies a cell type to the selected wells.
		/// </summary>
		/// <param name="cellType">
		/// The cell type.
		/// </param>
		/// <param name="maintainSelection">
		/// A value indicating whether to keep the wells selected.
		/// </param>
		public void ApplyCell( CellType cellType, bool maintainSelection )
		{
			int minCellsPerWell;
			int maxCellsPerWell;
			int defaultSeedingPerWell;

			// The plate size is taken from the grid dimensions, e.g. 24 columns by 16 rows gives
			// 384 wells; any count not listed falls back to the 96-well values.
			var wellCount = _grid.Columns * _grid.Rows;
			switch( wellCount )
			{
				// For every listed size the value assigned to minCellsPerWell is larger than the
				// one assigned to maxCellsPerWell, e.g. 10000 and 1000 for 384 wells; they are
				// passed to CellTypeApplicator in that order.
				case 384:
					minCellsPerWell = 10000;
					maxCellsPerWell = 1000;
					defaultSeedingPerWell = 2000;
					break;

				case 96:
					minCellsPerWell = 35000;
					maxCellsPerWell = 5000;
					defaultSeedingPerWell = 5000;
					break;

				case 48:
					minCellsPerWell = 70000;
					maxCellsPerWell = 10000;
					defaultSeedingPerWell = 10000;
					break;

				case 24:
					minCellsPerWell = 150000;
					maxCellsPerWell = 20000;
					defaultSeedingPerWell = 25000;
					break;

				case 12:
					minCellsPerWell = 300000;
					maxCellsPerWell = 50000;
					defaultSeedingPerWell = 150000;
					break;

				case 6:
					minCellsPerWell = 500000;
					maxCellsPerWell = 100000;
					defaultSeedingPerWell = 100000;
					break;

				default:
					minCellsPerWell = 35000;
					maxCellsPerWell = 5000;
					defaultSeedingPerWell = 5000;
					break;
			}

			using( var editor = new CellTypeApplicator( cellType, minCellsPerWell, maxCellsPerWell, _grid.SelectedWells, _grid.Font, defaultSeedingPerWell ) )
			{
				if( editor.ShowDialog( this ) != DialogResult.OK )
					return;

				editor.ApplyToPlateMap( Map );

				if( !maintainSelection )
					_grid.SelectedWells.Clear();

				UpdateSelection();
			}
		}

		/// <summary>
		/// Updates the font being used by all cells.
		/// </summary>
		/// <param name="fontName">
		/// The font name.
		/// </param>
		/// <param name="fontSize">
		/// The font size.
		/// </param>
		/// <param name="bold">
		/// A value indicating whether the font is bold.
		/// </param>
		/// <param name="italic">
		/// A value indicating whether the font is italic.
		/// </param>
		/// <param name="underline">
		/// A value indicating whether the font is underlined.
		/// </param>
		public void UpdateFont( string fontName = null, float? fontSize = null, bool? bold = null, bool? italic = null, bool? underline = null )
		{
			// Each argument left null keeps the matching property of the current grid font, so one
			// attribute can be changed on its own.
			var fontN = ( fontName == null ) ? _grid.Font.Name : fontName;
			var fontS = fontSize.GetValueOrDefault( _grid.Font.Size );
			var fontB = bold.GetValueOrDefault( _grid.Font.Bold ) ? FontStyle.Bold : FontStyle.Regular;
			var fontI = italic.GetValueOrDefault( _grid.Font.Italic ) ? FontStyle.Italic : FontStyle.Regular;
			var fontU = underline.GetValueOrDefault( _grid.Font.Underline ) ? FontStyle.Underline : FontStyle.Regular;
			// The separate style flags are combined, e.g. bold and italic give Bold | Italic;
			// Regular adds nothing.
			UpdateFont( new Font( fontN, fontS, fontB | fontI | fontU ) );
		}

		/// <summary>
		/// Updates the font being used by all cells.
		/// </summary>
		/// <param name="font">
		/// The font.
		/// </param>
		public void UpdateFont( Font font )
		{
			_grid.Font = font;
			// Repaint so the labels are redrawn in the new font.
			Invalidate();
		}

		/// <summary>
		/// Returns the current font being used in all cells.
		/// </summary>
		/// <returns>
		/// Returns the current font being used in all cells.
		/// </returns>
		public Font GetCurrentFont()
		{
			return _grid.Font;
		}

		/// <summary>
		/// Updates the form elements after selecting a well.
		/// </summary>
		public void UpdateAfterItemSelection()
		{
			// OnWellsSelected is invoked without a null check, so a callback must be assigned
			// before any well is clicked or a selection is set or cleared.
			OnWellsSelected( _grid.SelectedWells.Any() );
		}

		/// <summary>
		/// Loads a specific selection
		/// </summary>
		/// <param name="i">
		/// The reference item to select.
		/// </param>
		public void SetSelection( ReferenceItem i )
		{
			// Replaces the selection with exactly the wells holding the item; if no well holds it
			// the selection ends up empty.
			_grid.SelectedWells.Clear();

			foreach( var well in Map.WellSetEditor.GetAllWellsWithReferenceItem( i ) )
			{
				// Selected wells are stored as zero-based column in X and row in Y.
				_grid.SelectedWells.Add( new Point( well.ColumnZeroBased, well.RowZeroBased ) );
			}

			UpdateSelection();
		}

		/// <summary>
		/// Clears all selections.
		/// </summary>
		public void ClearSelection()
		{
			_grid.SelectedWells.Clear();
			UpdateSelection();
		}

		#endregion

		#region Implementation Overrides

		/// <inheritdoc />
		protected override void OnPaint( PaintEventArgs e )
		{
			base.OnPaint( e );

			// The grid draws over the whole client area after the base panel paints its
			// background.
			_grid.Paint( e.Graphics, ClientRectangle, PlateMapPaintMode.Screen );
		}

		/// <inheritdoc />
		protected override void OnMouseDown( MouseEventArgs e )
		{
			base.OnMouseDown( e );
			_grid.MouseDown( e, ClientRectangle );
		}

		/// <inheritdoc />
		protected override void OnMouseLeave( EventArgs e )
		{
			base.OnMouseLeave( e );

			_grid.MouseExit();

			// Repaint so any hover state dropped by MouseExit is no longer shown.
			Invalidate();
		}

		/// <inheritdoc />
		protected override void OnMouseMove( MouseEventArgs e )
		{
			base.OnMouseMove( e );

			_grid.MouseMove( e.Location, ClientRectangle );

			// Repaint on every move so the hover highlight follows the pointer.
			Invalidate();
		}

		/// <inheritdoc />
		protected override void OnMouseUp( MouseEventArgs e )
		{
			base.OnMouseUp( e );
			_grid.MouseUp( e, ClientRectangle );
		}

		#endregion

		#region Implementation

		/// <summary>
		/// Updates the wells selected.
		/// </summary>
		private void UpdateSelection()
		{
			// An empty left-click drives the normal click path without toggling anything, so the
			// grid redraws its selection, the well set editor is reloaded and OnWellsSelected
			// fires.
			grid_WellsClicked( this, new MouseEventArgs( MouseButtons.Left, 0, 0, 0, 0 ), new Point[0] );
		}

		/// <summary>
		/// Creates the grid for the map.
		/// </summary>
		private void MapSet()
		{
			var size = Map.Size;
			_grid = new PlateMapGrid( size.Width, size.Height );
			_grid.ShowHeaders = true;
			// The label font starts from the saved editor preference rather than the control's own
			// font.
			_grid.Font = RegistryPreferences.One.PlateMapEditorFont;

			_grid.WellsClicked += grid_WellsClicked;

			_grid.Activate();

			// Runs the change handler once so the new grid shows the current plate map contents
			// before the first change event arrives.
			PlatemapChanged( this, EventArgs.Empty );
		}

		/// <summary>
		/// The event handler to run when the plate map has changed.
		/// </summary>
		private void PlatemapChanged( object sender, EventArgs e )
		{
			WellDescriptionGenerator.ApplyPlateMapToGrid( Map, _grid );
			Invalidate();
		}

		/// <summary>
		/// The event handler to run when wells are clicked.
		/// </summary>
		private void grid_WellsClicked( object sender, MouseEventArgs e, IEnumerable<Point> wellLocations )
		{
			// Enumerated once into an array so the later checks do not enumerate the source again.
			var locations = wellLocations as Point[] ?? wellLocations.ToArray();
			if( e.Button == MouseButtons.Right && _grid.SelectedWells.Any() && locations.Count() == 1 )
			{
				_grid.SelectedWells.Contains( locations.First() );
			}

			if( e.Button == MouseButtons.Left )
			{
				// If any clicked well is not yet selected, only those are toggled, so a drag over
				// a mix of selected and unselected wells adds to the selection; only when every
				// clicked well is already selected does the click deselect them all.
				var wells = locations.Any( w => !_grid.SelectedWells.Contains( w ) ) ? locations.Where( w => !_grid.SelectedWells.Contains( w ) ) : locations;
				foreach( var well in wells )
				{
					if( _grid.SelectedWells.Contains( well ) )
						_grid.SelectedWells.Remove( well );
					else
						_grid.SelectedWells.Add( well );
				}
				_grid.SelectionChanged();

				// Points hold column in X and row in Y, while Swell is built with Y first and X
				// second.
				Map.WellSetEditor.LoadWells( _grid.SelectedWells.Select( w => new Swell( w.Y, w.X ) ) );

				UpdateAfterItemSelection();
			}
		}

		#endregion
	}
}
