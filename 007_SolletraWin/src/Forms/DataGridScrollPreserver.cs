/*
 * Saves a grid's horizontal and vertical scroll positions when constructed and writes them back
 * through SetScrollPosition on the first Dispose, so a using block around a grid refresh returns
 * the view to where it was. Dispose is reachable only through IDisposable; a second Dispose does
 * nothing, and the finalizer-style path leaves the grid alone.
 */
using System;

namespace Solletra.Win.Forms
{
	public class DataGridScrollPreserver : IDisposable
	{
		IScrollbarProvider _grid;

		int _horizontalPosition;

		int _verticalPosition;

		bool _isDisposed;

		/// <summary>
		/// Both positions are read here, so wrap the scope in this object before the grid is
		/// changed.
		/// </summary>
		public DataGridScrollPreserver(IScrollbarProvider grid)
		{
			SnAssert.NotNull(grid);

			_grid = grid;

			_horizontalPosition = _grid.HorizontalScrollPosition;
			_verticalPosition = _grid.VerticalScrollPosition;
		}

		#region IDisposable Members
		void IDisposable.Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		protected virtual void Dispose(bool userCalledVsRuntime)
		{
			if (_isDisposed)
			{
				return;
			}

			if (userCalledVsRuntime)
			{
				_grid.SetScrollPosition(_horizontalPosition, _verticalPosition);
			}

			_isDisposed = true;
		}
		#endregion
	}
}
