/*
 * Checks whether a set of wells forms a filled rectangle and, if so, records its bounds in
 * row/column index space. Validation counts the wells in each row and column and requires all rows
 * to share one count and all columns to share one count. It then collects the sorted distinct rows
 * and columns and builds the rectangle from the first of each plus their counts. Last, it requires
 * consecutive indexes and no duplicate positions.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using Solletra.IncuCyte.Models.Domain.Vessels;

namespace Solletra.IncuCyte.Models.Domain.PlateMaps
{
	public class DilutionRectangle
	{
		public DilutionRectangle(IEnumerable<Swell> anArea)
		{
			_area = anArea.ToList();
			IsValid = Validate();
		}

		private Dictionary<int, int> _rowDict;
		private Dictionary<int, int> _colDict;
		private List<Swell> _area;
		private List<int> _rows;
		private List<int> _cols;

		public Rectangle IndexRectangle { get; private set; }

		public IEnumerable<int> RowIndexes { get { return _rows.AsEnumerable(); } }
		public IEnumerable<int> ColumnIndexes { get { return _cols.AsEnumerable(); } }


		public bool IsValid { get; private set; }
		private bool Validate()
		{
			LoadRowColDictionaries();
			// An empty area fails here because no count is shared. The method returns before the
			// lists are built, so RowIndexes, ColumnIndexes and IndexRectangle stay unset.
			if (!IsSquare)
			{
				return false;
			}

			CollectRowCols();
			SetRectangle();

			// Example: wells at rows 0–1 and columns 2–4 give the rectangle (x 2, y 0, width 3,
			// height 2). Their six distinct positions equal 2 × 3, so the area is valid.
			return AreRowsAdjacent && AreColsAdjacent
				&& _area.Select(s => new { s.RowZeroBased, s.ColumnZeroBased }).Distinct().Count() == _rows.Count * _cols.Count;
		}

		void LoadRowColDictionaries()
		{
			_rowDict = new Dictionary<int, int>();
			_colDict = new Dictionary<int, int>();
			foreach (var swell in _area)
			{
				AccountFor(swell.RowZeroBased, _rowDict);
				AccountFor(swell.ColumnZeroBased, _colDict);
			}
		}

		bool IsSquare
		{
			get { return HasSingleCommonValue(_rowDict) && HasSingleCommonValue(_colDict); }
		}

		bool HasSingleCommonValue(Dictionary<int, int> dict)
		{
			return dict.Values.Distinct().Count() == 1;
		}

		void CollectRowCols()
		{
			_rows = new List<int>();
			_cols = new List<int>();
			foreach (var swell in _area)
			{
				if (!_rows.Contains(swell.RowZeroBased))
				{
					_rows.Add(swell.RowZeroBased);
				}
				if (!_cols.Contains(swell.ColumnZeroBased))
				{
					_cols.Add(swell.ColumnZeroBased);
				}
			}
			_rows.Sort();
			_cols.Sort();
		}

		void AccountFor(int key, Dictionary<int, int> dict)
		{
			if (dict.ContainsKey(key))
			{
				dict[key] = dict[key] + 1;
			}
			else
			{
				dict[key] = 1;
			}
		}

		void SetRectangle()
		{
			var r = _rows[0];
			var c = _cols[0];
			IndexRectangle = new Rectangle(c, r, _cols.Count, _rows.Count);
		}

		bool AreRowsAdjacent
		{
			get { return AreAdjacent(_rows); }
		}

		bool AreColsAdjacent
		{
			get { return AreAdjacent(_cols); }
		}

		/// <summary>
		/// Expects a sorted list: each neighbour must differ by exactly 1, so 3, 4, 5 passes and 3,
		/// 5 fails.
		/// </summary>
		bool AreAdjacent(List<int> ints)
		{
			for (var i = 0; i < ints.Count - 1; i++)
			{
				var n = ints[i];
				var nn = ints[i + 1];
				if (Math.Abs(nn - n) != 1)
				{
					return false;
				}
			}
			return true;
		}
	}
}
