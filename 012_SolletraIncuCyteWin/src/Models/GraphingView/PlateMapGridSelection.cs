using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars;
using Solletra.IncuCyte.Win.PlateMaps;
using Solletra.Win.Controls;

namespace Solletra.IncuCyte.Win.Models.GraphingView
{
	/// <summary>
	/// Represents a utility for enabling plate map selection by dragging, paint, and picture clicks.
	/// 
	/// To use:
	/// 
	/// Create a PlateMapGridSelection() instance.
	/// Pass the DoubleBufferedPictureBox to PictureBox(pictureBox).
	/// Pass a PlateMapGrid to PlateMapGrid(grid).
	/// Call EnableSelection() to register events and respond to selecting wells.
	/// 
	/// Subscribe to the PropertyChanged event for selection change notifications.
	/// </summary>
	public class PlateMapGridSelection : INotifyPropertyChanged, IDisposable
	{
		public event PropertyChangedEventHandler PropertyChanged;

		private DoubleBufferedPictureBox _pictureBox;
		private PopupMenu _popupMenu;
		private PlateMapGrid _plateMapGrid;
		private Point _popupMenuCell;
		private System.Collections.Generic.List<Point> _selectedCells;
		private System.Collections.Generic.List<Point> _selectedReplicateCells;

		private bool _registeredEvents;

		public PlateMapGridSelection() { }

		public PlateMapGridSelection PictureBox(DoubleBufferedPictureBox pictureBox)
		{
			if (pictureBox == null) throw new ArgumentNullException(nameof(pictureBox));

			_pictureBox = pictureBox;

			return this;
		}

		public PlateMapGridSelection PopupMenu(PopupMenu popupMenu)
		{
			if (popupMenu == null) throw new ArgumentNullException(nameof(popupMenu));

			_popupMenu = popupMenu;

			return this;
		}

		public PlateMapGridSelection PlateMapGrid(PlateMapGrid plateMapGrid)
		{
			if (plateMapGrid == null) throw new ArgumentNullException(nameof(plateMapGrid));

			_plateMapGrid = plateMapGrid;

			return this;
		}

		public Point PopupMenuCell
		{
			get
			{
				return _popupMenuCell;
			}
			set
			{
				if (_popupMenuCell != value)
				{
					_popupMenuCell = value;
					PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(PopupMenuCell)));
				}
			}
		}

		public System.Collections.Generic.List<Point> SelectedCells
		{
			get
			{
				return _selectedCells;
			}
			set
			{
				// This is a reference comparison. Assigning a new list with the same contents
				// still raises the event, and mutating the returned list raises nothing.
				if (_selectedCells != value)
				{
					_selectedCells = value;
					PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(SelectedCells)));
				}
			}
		}

		public System.Collections.Generic.List<Point> SelectedReplicateCells
		{
			get
			{
				return _selectedReplicateCells;
			}
			set
			{
				if (_selectedReplicateCells != value)
				{
					_selectedReplicateCells = value;
					PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(SelectedReplicateCells)));
				}
			}
		}

		/// <summary>
		/// PopupMenu is not checked here, but a right-click uses it. It must be set before the user
		/// can right-click.
		/// </summary>
		public PlateMapGridSelection EnableSelection()
		{
			if (_pictureBox == null) throw new InvalidOperationException();
			if (_plateMapGrid == null) throw new InvalidOperationException();

			if (!_registeredEvents)
			{
				_registeredEvents = true;

				_pictureBox.MouseMove += _pictureBox_MouseMove;
				_pictureBox.MouseDown += _pictureBox_MouseDown;
				_pictureBox.MouseUp += _pictureBox_MouseUp;
				_pictureBox.MouseClick += _pictureBox_MouseClick;
				_pictureBox.Paint += _pictureBox_Paint;
				_plateMapGrid.WellsClicked += _plateMapGrid_WellsClicked;
			}

			return this;
		}

		public PlateMapGridSelection DisableSelection()
		{
			if (_registeredEvents)
			{
				if (_pictureBox != null)
				{
					_pictureBox.MouseMove -= _pictureBox_MouseMove;
					_pictureBox.MouseDown -= _pictureBox_MouseDown;
					_pictureBox.MouseUp -= _pictureBox_MouseUp;
					_pictureBox.MouseClick -= _pictureBox_MouseClick;
					_pictureBox.Paint -= _pictureBox_Paint;
				}
				if (_plateMapGrid != null)
				{
					_plateMapGrid.WellsClicked -= _plateMapGrid_WellsClicked;
				}
				_registeredEvents = false;
			}

			return this;
		}

		private void _pictureBox_MouseMove(object sender, MouseEventArgs e)
		{
			// The current client rectangle is passed every time so the grid maps pixels against
			// the picture box's present size.
			_plateMapGrid.MouseMove(e.Location, _pictureBox.ClientRectangle);
		}

		private void _pictureBox_MouseDown(object sender, MouseEventArgs e)
		{
			// Only the left button drives drag selection. The right button is left for the context
			// menu in MouseClick.
			if (e.Button == MouseButtons.Left)
				_plateMapGrid.MouseDown(e, _pictureBox.ClientRectangle);
		}

		private void _pictureBox_MouseUp(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Left)
				_plateMapGrid.MouseUp(e, _pictureBox.ClientRectangle);
		}

		private void _pictureBox_MouseClick(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Right)
			{
				Point cell = _plateMapGrid.PixelToWell(e.Location, _pictureBox.ClientRectangle, true);
				// The cell is stored before the menu opens so that menu item handlers can read
				// which well was right-clicked.
				PopupMenuCell = cell;
				// ShowPopup takes screen coordinates, while e.Location is relative to the picture
				// box.
				_popupMenu.ShowPopup(_pictureBox.PointToScreen(e.Location));
			}
		}

		private void _pictureBox_Paint(object sender, PaintEventArgs e)
		{
			_plateMapGrid.Paint(e.Graphics, _pictureBox.ClientRectangle, PlateMapPaintMode.Screen);
		}

		private void _plateMapGrid_WellsClicked(object sender, MouseEventArgs e, System.Collections.Generic.IEnumerable<Point> wells)
		{
			if (e.Button == MouseButtons.Left)
			{
				// Holds exactly the wells reported by this event, without the replicate expansion
				// that follows.
				SelectedCells = wells.ToList();

				var replicateCellsSelect = new System.Collections.Generic.List<Point>();
				var replicateCellsDeselect = new System.Collections.Generic.List<Point>();
				// Each cell is judged against SelectedWells as it stood before this event, because
				// changes are only applied after the loop. For a replicate of 3 wells with 1
				// selected, clicking that well deselects all 3, and clicking another selects all
				// 3.
				foreach (Point cell in wells)
				{
					foreach (ReplicateBounds replicate in _plateMapGrid.Replicates)
					{
						// See if this cell is part of the replicate.
						if (replicate.InvolvedPoints.Contains(cell))
						{
							// See if any are already selected.
							var alreadySelectedCells = _plateMapGrid.SelectedWells
								.Where(p => replicate.InvolvedPoints.Contains(p));
							// Are any selected already?
							if (alreadySelectedCells.Any())
							{
								// Are all selected already?
								if (alreadySelectedCells.Count() == replicate.InvolvedPoints.Count)
								{
									// All were already selected, so deselect all of them.
									replicate.InvolvedPoints.ForEach(replicateCellsDeselect.Add);
								}
								else
								{
									// If we clicked on a previously-selected point, then maybe we're toggling it off.
									if (_plateMapGrid.SelectedWells.Contains(cell))
									{
										// The cell clicked on was already selected, so treat this as a deselect event
										// and deselect all points of the replicate.
										replicate.InvolvedPoints.ForEach(replicateCellsDeselect.Add);
									}
									else
									{
										// Otherwise, select the interacted point and the others to make them all selected.
										replicate.InvolvedPoints.ForEach(replicateCellsSelect.Add);
									}
								}
							}
							else
							{
								// None are selected, so select them all.
								replicate.InvolvedPoints.ForEach(replicateCellsSelect.Add);
							}
						}
					}
				}
				// Additions run before removals, so a well queued for both ends up removed.
				if (replicateCellsSelect.Count > 0)
				{
					replicateCellsSelect.ForEach(well => _plateMapGrid.SelectedWells.Add(well));
				}
				if (replicateCellsDeselect.Count > 0)
				{
					replicateCellsDeselect.ForEach(well => _plateMapGrid.SelectedWells.Remove(well));
				}
				// SelectionChanged is raised only when a replicate changed. Clicks on wells
				// outside any replicate do not trigger it here.
				if (replicateCellsSelect.Count > 0 || replicateCellsDeselect.Count > 0)
				{
					_plateMapGrid.SelectionChanged();
				}
			}
		}

		#region IDisposable Support
		private bool _disposed = false;

		protected virtual void Dispose(bool disposing)
		{
			if (!_disposed)
			{
				if (disposing)
				{
					DisableSelection();
				}

				_disposed = true;
			}
		}

		public void Dispose()
		{
			Dispose(true);
		}
		#endregion
	}
}
